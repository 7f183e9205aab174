/*
 * Supplies pivot grid data cells from a result set. The constructor caches the row and column
 * counts from the header datasets. getCell combines the row and column header states for one
 * position into display flags and loads the result set's data cell into a single reused cell
 * object.
 */
using java;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data
{
	/// <summary>
	/// For more details, see super interface.
	/// </summary>
	public class Section_IV_Full : Section_IV
	{
		// Rows come from the row header lines and columns from the column header lines.
		public Section_IV_Full(dramevel.ip.bi.@base.application.display.attributes.GenericClientType client, dramevel.ip.bi.@base.application.IApplication app, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III rowInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III columnInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet rs, bool hasDocuments, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory) : base(client, app, rowInfo, columnInfo, rs, hasDocuments, cellFactory)
		{
			// A missing dataset or axis gives a count of 0, so an empty header side yields an
			// empty grid; otherwise the count is the axis size.
			this.m_rowCount = (rowInfo.getDataset() == null || rowInfo.getDataset().getResultsetAxis() == null ? 0 : rowInfo.getDataset().getResultsetAxis().size());
			this.m_columnCount = (columnInfo.getDataset() == null || columnInfo.getDataset().getResultsetAxis() == null ? 0 : columnInfo.getDataset().getResultsetAxis().size());
		}

        /// <param name="x"> </param>
        /// <param name="y"> </param>
        /// <returns> The cell at the given position. </returns>
        ///
		public override IMxGridCell getCell(int x, int y)
		{
			IHeaderState rowHeaderState = m_rowInfo.getLine(y).getHeaderState();
			IHeaderState columnHeaderState = m_columnInfo.getLine(x).getHeaderState();
			// Units are shown only when both headers allow it, but a cell counts as a total when
			// either header is a totals line. For example, a totals row crossing a normal column
			// gives displayUnitInCell 0 if the row disallows units, and totals 1.
			int displayUnitInCell = rowHeaderState.displayUnitInCell() && columnHeaderState.displayUnitInCell() ? 1 : 0;
			int totals = rowHeaderState.isTotals() || columnHeaderState.isTotals() ? 1 : 0;
			// The shared cell is overwritten rather than newly allocated, so the returned object
			// changes on the next getCell call. The scaling-factor flag comes from the column
			// header only.
			m_recycleDataCell.set(m_application, m_resultSet.getDataCell(x, y), CellType.PV_DATACELL, x, y, m_columnCount, - 1, displayUnitInCell != 0, totals != 0, m_hasDocuments, columnHeaderState.getHasNoScalingFactor());
			return m_recycleDataCell;
		}
	}

}
