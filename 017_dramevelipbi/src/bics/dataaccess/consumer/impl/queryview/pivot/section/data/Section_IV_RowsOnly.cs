/*
 * Supplies grid cells for a pivot data section that has rows but no columns. The constructor sizes
 * the section from the row dataset, and getCell maps a row index straight onto a result-set data
 * cell. Every call refills and returns one shared, inherited recycled cell object, so a caller
 * must read a cell before asking for the next.
 */
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using Section_IV = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data.Section_IV;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data
{
	public class Section_IV_RowsOnly : Section_IV
	{
		// Only the row axis is filled, so the section is one column wide.
		public Section_IV_RowsOnly(dramevel.ip.bi.@base.application.display.attributes.GenericClientType client, dramevel.ip.bi.@base.application.IApplication app, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III rowInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III columnInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet rs, bool hasDocuments, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory) : base(client, app, rowInfo, columnInfo, rs, hasDocuments, cellFactory)
		{
			// Row count is the size of the row dataset's result-set axis, or 0 when the dataset or
			// its axis is null. For example, an axis of 12 tuples gives 12 rows.
			this.m_rowCount = (rowInfo.getDataset() == null || rowInfo.getDataset().getResultsetAxis() == null ? 0 : rowInfo.getDataset().getResultsetAxis().size());
			this.m_columnCount = 1;
		}

		/// <summary>
		/// Use caching for performance inproving!
		/// <br /> Do not create a new object!
		/// </summary>
		public override IMxGridCell getCell(int x, int y)
		{
			IHeaderState headerState = m_rowInfo.getLine(y).getHeaderState();

			// The header booleans are turned into 1/0 here and back into bool in the set call
			// below. x is never read, because with a single column the row index y is enough.
			int displayUnitInCell = headerState.displayUnitInCell() == true ? 1 : 0;
			int isTotals = headerState.isTotals() == true ? 1 : 0;

			// Data cells are fetched by y alone, so result-set cell y lines up with row line y.
			IRsDataCell dataCell = m_resultSet.getDataCell(y);
			// The shared cell is overwritten with this row's data cell, its header flags, the
			// document flag and the scaling-factor flag, and is then returned as is.
			m_recycleDataCell.set(m_application, dataCell, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.CellType.PV_DATACELL, y, -1, displayUnitInCell == 1, isTotals == 1, m_hasDocuments, headerState.getHasNoScalingFactor());
			return m_recycleDataCell;
		}
	}
}
