/*
 * Declares a single matrix axis: its size, initialisation from an RsAxisInitConstant, and tuple
 * lookup by index.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix
{
	public interface IRsMatrixAxis
	{
		int size();
		void init(RsAxisInitConstant raic);
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple getTuple(int index);
	}
}
