/*
 * Declares the data section as a virtual matrix that can grow by one row or one column of pivot
 * cells built for a result-set axis tuple.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data
{
	[Implements(new[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix" })]
	public interface ISection_IV : IVirtualMatrix
	{

	    // Both creators return the new line as a bare cell array, not as a line object.
	    IPivotCell[] createNewDataRow(IRsAxisTuple irat, int i);
		IPivotCell[] createNewDataColumn(IRsAxisTuple irat, int i);

	} // interface ISection_IV
}
