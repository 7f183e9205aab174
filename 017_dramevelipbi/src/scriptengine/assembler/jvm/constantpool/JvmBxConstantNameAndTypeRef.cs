/*
 * Builds a JVM class-file constant pool CONSTANT_NameAndType entry: a one-byte tag of 12 followed
 * by two 2-byte indexes pointing at the name and the descriptor entries. The bytes are appended as
 * fragments of the base container, which concatenates them in order when getBytecode is called.
 */
using IKVM.Attributes;

using ikvm.@internal;

using java;
using java.lang;
using java.util;

using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
{
	[Implements(new string[] { "dramevel.ip.bi.scriptengine.assembler.jvm.constantpool.IJvmBxConstant" })]
	public class JvmBxConstantNameAndTypeRef : JvmBxContainer, IJvmBxConstant, IJvmBytecodeFragment
	{
		[LineNumberTable(new byte[] { 159, 157, 104, 104, 103, 103 })]
		public JvmBxConstantNameAndTypeRef(int nameIndex, int descriptorIndex)
		{
			// tag
			this.addU1(12);
			// name index
			this.addU2(nameIndex);
			// descriptor index
			this.addU2(descriptorIndex);
		}
	}
}
