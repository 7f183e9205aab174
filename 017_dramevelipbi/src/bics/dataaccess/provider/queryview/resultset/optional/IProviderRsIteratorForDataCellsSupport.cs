/*
 * Declares one method that takes four ints and returns an iterator; its Signature attribute types
 * the iterator's elements as IProviderRsDataCell.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsIteratorForDataCellsSupport
	{
		[global::IKVM.Attributes.Signature("(IIII)Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;")]
		global::java.util.Iterator getDataCellRangeIterator(int i1, int i2, int i3, int i4);
	}
}
