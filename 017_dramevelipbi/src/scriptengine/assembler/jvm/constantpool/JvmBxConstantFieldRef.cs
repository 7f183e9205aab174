/*
 * Emits the bytes of a JVM constant-pool field reference entry. It writes a one-byte tag followed
 * by the class index and the name-and-type index as two-byte values, five bytes in total.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi;
using dramevel.ip.bi.scriptengine.assembler.jvm;
using dramevel.ip.bi.scriptengine.assembler.jvm.constantpool;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
{
	[Implements(new string[] { "dramevel.ip.bi.scriptengine.assembler.jvm.constantpool.IJvmBxConstant" })]
	public class JvmBxConstantFieldRef : JvmBxContainer, IJvmBxConstant, IJvmBytecodeFragment
	{
		#region Constructors

		[LineNumberTable(new byte[] { 159, 157, 104, 104, 103, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxConstantFieldRef(int classIndex, int nameAndTypeIndex) 
		{
			// Tag 9 marks a field reference in the class-file constant pool. It must come first,
			// followed by the class index and then the name-and-type index.
			addU1(9);
			addU2(classIndex);
			addU2(nameAndTypeIndex);
		}
		#endregion
	}
}
