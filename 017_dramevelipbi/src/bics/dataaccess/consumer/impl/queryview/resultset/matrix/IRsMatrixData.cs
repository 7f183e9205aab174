/*
 * Declares the data side of a result matrix. It provides cell counts overall and per axis, cell
 * lookup by an index pair or by a single index, and iterators over all cells or over a four-int
 * range.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix
{
	public interface IRsMatrixData
	{
		void init(RsAxisInitConstant raic);
		int getDataCount(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);
		int getDataCount();
		int getDataCountRow();
		int getDataCountColumn();
		datacells.IRsDataCellInternal getDataCellInternal(int i1, int i2);
		datacells.IRsDataCellInternal getDataCellInternal(int i);
		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		java.util.Iterator getDataCellsIterator();
		[Signature("(IIII)Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		java.util.Iterator getDataCellsIterator(int i1, int i2, int i3, int i4);
		/// <summary>
		/// Maps two ints to one int, matching the shapes of the two getDataCellInternal overloads.
		/// </summary>
		int getIndex(int i1, int i2);
		bool hasData();
	}
}
