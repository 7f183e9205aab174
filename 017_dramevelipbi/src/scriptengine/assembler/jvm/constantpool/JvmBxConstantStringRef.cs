/*
 * Builds the bytes of a JVM class-file CONSTANT_String entry: a one-byte tag of 8 followed by a
 * two-byte index of the Utf8 constant that holds the text.
 */
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.scriptengine.assembler.jvm.constantpool.IJvmBxConstant"
	})]
	public class JvmBxConstantStringRef : JvmBxContainer, IJvmBxConstant, IJvmBytecodeFragment
	{
		[LineNumberTable(new byte[]
		{
			159,
			156,
			104,
			103,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxConstantStringRef(int utf8Index)
		{
			// The tag must be written first, because readers of the constant pool use it to know
			// that a two-byte index follows.
			this.addU1(8);
			this.addU2(utf8Index);
		}
	}
}
