/*
 * Declares a tuple count and an iterator taking two ints, whose elements the Signature attribute
 * types as IProviderRsAxisTuple.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsIteratorForTuplesSupport
	{
		int countTuples();

		[global::IKVM.Attributes.Signature("(II)Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsAxisTuple;>;")]
		global::java.util.Iterator getTupleRangeIterator(int i1, int i2);
	}
}
