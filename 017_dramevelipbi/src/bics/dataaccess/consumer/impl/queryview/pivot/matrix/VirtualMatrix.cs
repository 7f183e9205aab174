/*
 * Adapts the generic grid matrix to pivot types by casting the base class's cells, rows and
 * columns to pivot cell and virtual line interfaces. Both interface versions of getPivotCell
 * funnel into the one public override. The matrix also holds a pivot cell factory, which is only
 * stored and returned here.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{
	using IPivotCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell;
	using IPivotCellFactory = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory;
	using IVirtualLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualLine;
	using IVirtualMatrix = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix;
	using GenericClientType = dramevel.ip.bi.@base.application.display.attributes.GenericClientType;
	using IMxGridMatrix = dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix;
	using MxGridMatrix = dramevel.ip.bi.@base.application.display.matrix.impl.MxGridMatrix;

	public class VirtualMatrix : MxGridMatrix, IVirtualMatrix
	{
		/// <summary>
		/// Null after every constructor until setCellFactory is called.
		/// </summary>
		private IPivotCellFactory m_cellFactory;

		public override object getPivotCell(int x, int y)
		{
			// The cast throws InvalidCastException if the base grid holds a cell that is not an
			// IPivotCell.
			return (IPivotCell) getCell(x, y);
		}

		IPivotCell IVirtualMatrix.getPivotCell(int x, int y)
		{
			return (IPivotCell) getPivotCell(x, y);
		}

		

		public VirtualMatrix()
		{}

		public VirtualMatrix(string description, GenericClientType client)
			: base(description, client)
		{}

		public VirtualMatrix(string description, IMxGridMatrix origin)
			: base(description, origin)
		{}

		public IVirtualLine getPivotColumn(int x)
		{
			// Like getPivotCell, this casts the base column, so it throws if the column is not an
			// IVirtualLine.
			return (IVirtualLine) getColumn(x);
		}

		public IVirtualLine getPivotRow(int y)
		{
			return (IVirtualLine) getRow(y);
		}

		

		

		public virtual IPivotCellFactory getCellFactory()
		{
			return m_cellFactory;
		}

		public virtual void setCellFactory(IPivotCellFactory cellFactory)
		{
			m_cellFactory = cellFactory;
		}
		
		object IMxGridMatrix.getPivotCell(int x, int y)
		{
			return getPivotCell(x, y);
		}
	}
}
