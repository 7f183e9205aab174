using System.Runtime.CompilerServices;

using IKVM.Attributes;

using ikvm.runtime;

using java;
using java.lang;
using java.util;


//namespace: dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
namespace dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
{
	/*An entry in the constant pool, describing a class or an interface.*/
	[Implements(new string[]{ "dramevel.ip.bi.scriptengine.assembler.jvm.constantpool.IJvmBxConstant" })]
	public class JvmBxConstantClass : dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxContainer, IJvmBxConstant
	{
	
		[LineNumberTable(new byte[] { 159, 156, 104, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxConstantClass(int nameIndex): base()
		{
			// Tag 7 marks a class constant in the JVM class file format, and a one-byte tag must
			// come before its two-byte operand.
			addU1(7);
			// Index of a UTF-8 name entry in the same constant pool; only the low 16 bits fit the
			// two-byte field.
			addU2(nameIndex);
		}
	}
} //namespace: dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
