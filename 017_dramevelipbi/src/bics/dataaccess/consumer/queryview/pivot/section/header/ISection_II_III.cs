/*
 * Declares a header section as a virtual matrix of header lines, which can be fetched by index,
 * listed as an array or created from a result-set axis tuple.
 * IInteractiveMatrixCallback.insertLines takes two of these, one as column header and one as row
 * header.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.display.layout;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header
{
	[Implements(new[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix" })]
	public interface ISection_II_III : IVirtualMatrix
	{
	    ISection_I_Momentum getMomentum();
		IAxisDynamicAttributes getDataset();
		IHeaderLine getLine(int i);
		// Unlike the creators in ISection_IV, this returns a line object rather than a cell array.
		IHeaderLine createNewLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple irat, int i);
	    IHeaderLine[] getLineArray();

	} // interface ISection_II_III
}
