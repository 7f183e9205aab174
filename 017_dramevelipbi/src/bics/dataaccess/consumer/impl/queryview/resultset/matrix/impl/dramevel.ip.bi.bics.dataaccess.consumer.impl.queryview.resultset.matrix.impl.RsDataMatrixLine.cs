/*
 * Holds one line of a result-set data matrix: a fixed-length array of internal data cells and an
 * integer level, both readable by other classes in the assembly.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.impl {
	
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class RsDataMatrixLine : java.lang.Object {
		internal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal[] m_cells;
		internal int m_level;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 158, 104, 108, 103 })]
		internal RsDataMatrixLine(int cellCount, int level) {
			RsDataMatrixLine _this = this;
			// The array is sized once to cellCount and every slot starts as null until filled
			// elsewhere; a negative cellCount throws OverflowException here.
			this.m_cells = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal[cellCount];
			this.m_level = level;
		}
	}
}
