/*
 * Builds a source-file attribute: the given source file index is encoded by JvmBxU2, and those
 * bytes, together with the attribute's own index, are passed to the JvmBxAttribute base.
 */
namespace dramevel.ip.bi.scriptengine.assembler.jvm.attribute {
	using JvmBxU2 = dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxU2;
	using System.Runtime.CompilerServices;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	public class JvmBxAttributeSourceFile : JvmBxAttribute {
		[LineNumberTable(new byte[]{159, 158, 146}), MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxAttributeSourceFile(int index, int sourceFileIndex) : base(index, new JvmBxU2(sourceFileIndex).getBytecode()) {
		}
	}
}
