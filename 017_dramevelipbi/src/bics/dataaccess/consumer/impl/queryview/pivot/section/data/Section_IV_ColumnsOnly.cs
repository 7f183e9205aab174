/*
 * Data section used when only the column header is filled: a single row with one cell per column
 * line. getCell reads the x-th data cell straight from the result set and loads it into the shared
 * recycled cell. Callers must therefore copy what they need before asking for another cell.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data
{
	public partial class Section_IV_ColumnsOnly : Section_IV
	{
		// Only the column axis is filled, so the section is one row high.
		public Section_IV_ColumnsOnly(dramevel.ip.bi.@base.application.display.attributes.GenericClientType client, dramevel.ip.bi.@base.application.IApplication app, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III rowInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III columnInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet rs, bool hasDocuments, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory) : base(client, app, rowInfo, columnInfo, rs, hasDocuments, cellFactory)
		{
			this.m_rowCount = 1;
			// The column count is the size of the column axis, or 0 when the dataset or its axis
			// is null.
			this.m_columnCount = (columnInfo.getDataset() == null || columnInfo.getDataset().getResultsetAxis() == null ? 0 : columnInfo.getDataset().getResultsetAxis().size());
		}

		[LineNumberTable(new byte[]
		{
			159, 183, 178, 135, 167, 141, 159, 8
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridCell getCell(int x, int y)
		{
			IHeaderState headerState = this.m_columnInfo.getLine(x).getHeaderState();
			int showUnit = headerState.displayUnitInCell() ? 1 : 0;
			int totals = headerState.isTotals() ? 1 : 0;
			IRsDataCell dataCell = this.m_resultSet.getDataCell(x);
			this.m_recycleDataCell.set(this.m_application, dataCell, CellType.PV_DATACELL, x, -1, showUnit != 0, totals != 0, this.m_hasDocuments, headerState.getHasNoScalingFactor());
			return this.m_recycleDataCell;
		}
	}
}
