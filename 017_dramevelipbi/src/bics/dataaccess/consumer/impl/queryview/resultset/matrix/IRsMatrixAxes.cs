/*
 * Declares tuple counts per Axis, with row and column shortcuts.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix
{
	public interface IRsMatrixAxes
	{
		int getTupleCount(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);
		int getTupleCountRow();
		int getTupleCountColumn();
	}
}
