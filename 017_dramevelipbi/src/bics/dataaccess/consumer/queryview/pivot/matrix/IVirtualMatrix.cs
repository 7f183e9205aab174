using IKVM.Attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix
{
	/// <summary>
	/// Matrix of pivot cells that also exposes its dimensions. It is the common base for the title,
	/// header and data sections. Cells are reached by a pair of int indices, and whole lines are
	/// reached through getPivotColumn and getPivotRow.
	/// </summary>
	[Implements(new[] { "dramevel.ip.bi.base.application.display.matrix.IMxGridMatrix" })]
	public interface IVirtualMatrix : IMxGridMatrix, IMxGridDimension
	{
		/**
		 * get pivot cell - dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell
		 * @param i1 - int
		 * @param i2 - int
		 * @return pivot cell
		 */
	    IPivotCell getPivotCell(int i1, int i2);

		/**
		 * get pivot column -  dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualLine
		 * @param i - int
		 * @return pivot line
		 */
		IVirtualLine getPivotColumn(int i);

		/**
		 * get pivot row-  dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualLine
		 * @param i - int
		 * @return pivot line
		 */
		IVirtualLine getPivotRow(int i);

		/**
		 * get cell factory - which creates pivot cells -  dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory - for exceptional cells etc.
		 * @return IPivotCellFactory
		 */
	    IPivotCellFactory getCellFactory();

		

	} // interface IVirtualMatrix
}
