using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header
{

 	/**
	 * pivot column COLUMN HEADER LINE object - IVirtualLine  (IVirtualLine)
	 * dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualLine
	 * Represents a column in the column header of Pivot Table.
	 */
	[Implements(new[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualLine" })]
	public interface IHeaderLine : IVirtualLine
    {
		/**
		 * Fetches HeaderState associated with this Pivot Column.
		 * @return HeaderState - dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState
		 */
		IHeaderState getHeaderState();

		/**
		 * @return IPivotCell[] - array of cells in this pivot column
		 */
		IPivotCell[] getCells();

		
	} // interface IHeaderLine


}
