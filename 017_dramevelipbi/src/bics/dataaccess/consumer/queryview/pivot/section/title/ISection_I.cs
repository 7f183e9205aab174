using IKVM.Attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.title
{
	[Implements(new[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix" })]
	public interface ISection_I : IVirtualMatrix
	{

	    // This is a jagged array, so its rows are separate arrays whose lengths need not match.
	    IPivotCell[][] getTitleMatrix();

	} // interface ISection_I
}
