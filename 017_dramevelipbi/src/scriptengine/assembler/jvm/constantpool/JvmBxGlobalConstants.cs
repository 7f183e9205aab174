/*
 * Holds JVM access-flag bit masks for class, field and method access_flags. ACC_SUPER and
 * ACC_SYNCHRONIZED share 32 because the JVM uses that bit for classes and for methods with
 * different meanings.
 */
namespace dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
{
    using java;
    using java.lang;
	
	
	public class JvmBxGlobalConstants : Object
	{
		public const int ACC_PUBLIC = 1;
		public const int ACC_PRIVATE = 2;
		public const int ACC_PROTECTED = 4;
		public const int ACC_STATIC = 8;
		public const int ACC_FINAL = 16;
		public const int ACC_SUPER = 32;
		public const int ACC_SYNCHRONIZED = 32;
		public const int ACC_NATIVE = 256;
		public const int ACC_INTERFACE = 512;
		public const int ACC_ABSTRACT = 1024;
		public const int ACC_STRICT = 2048;
	}
}
