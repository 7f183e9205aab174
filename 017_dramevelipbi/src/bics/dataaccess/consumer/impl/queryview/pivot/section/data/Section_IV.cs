/*
 * Base for the data area of a pivot matrix, whose cells are addressed by a row header section and
 * a column header section. The static create method picks a subclass from the result set and the
 * two headers. With no available data cells it builds a new-lines variant; otherwise the choice
 * depends on which header momenta are filled. Subclasses set m_rowCount and m_columnCount and
 * supply the cells. This class holds the shared fields, reports zero fixed lines, and builds fresh
 * cells through createNewDataRow and createNewDataColumn for a line being added along one axis.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data.ISection_IV"
	})]
	public abstract class Section_IV : VirtualMatrix, ISection_IV, IVirtualMatrix, IMxGridMatrix, IMxGridDimension
	{
		// Builds one cell per line of the opposite header, where count is that header's result-set
		// axis size. Each cell is looked up with that line's tuple and the new tuple: (line tuple,
		// new tuple) for a row and (new tuple, line tuple) for a column. Each cell is a fresh
		// factory object, not the recycled one, typed PV_NEWLINE_DATACELL, with lineIndex as its
		// first index and i as its second. For example, a new row against three column lines
		// yields cells (lineIndex, 0), (lineIndex, 1) and (lineIndex, 2).
		[LineNumberTable(new byte[]
		{
			159, 101, 131, 113, 135, 135, 167, 136, 
			175, 137, 233, 69, 102, 117, 101, 181, 
			104, 127, 9, 230, 44, 238, 87
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IPivotCell[] createNewDataCells(IRsAxisTuple tuple, int lineIndex, ISection_II_III headerInfo, bool isRow)
		{
			int byRow = isRow ? 1 : 0;
			int count = headerInfo.getDataset().getResultsetAxis().size();
			IPivotCell[] cells = new IPivotCell[count];
			headerInfo.initMatrix();
			IPivotCellFactory cellFactory = this.getCellFactory();
			for (int i = 0; i < count; i++)
			{
				IHeaderState headerState = headerInfo.getLine(i).getHeaderState();
				// Unit display, totals and scaling flags come from the header line, so each new
				// cell is formatted like the line it sits under.
				int showUnit = headerState.displayUnitInCell() ? 1 : 0;
				int totals = headerState.isTotals() ? 1 : 0;
				IRsDataCell dataCell;
				if (byRow != 0)
				{
					dataCell = this.m_resultSet.getDataCell(headerState.getTuple(), tuple);
				}
				else
				{
					dataCell = this.m_resultSet.getDataCell(tuple, headerState.getTuple());
				}
				IDataPivotCell dataPivotCell = cellFactory.createDataCell();
				dataPivotCell.set(this.m_application, dataCell, CellType.PV_NEWLINE_DATACELL, lineIndex, i, showUnit != 0, totals != 0, this.m_hasDocuments, headerState.getHasNoScalingFactor());
				cells[i] = dataPivotCell;
			}
			return cells;
		}

		// Stores the shared inputs and creates one data cell up front. Section_IV_ColumnsOnly
		// refills and returns that single instance on each getCell call. The row and column counts
		// stay zero here until a subclass constructor sets them.
		[LineNumberTable(new byte[]
		{
			159, 122, 99, 142, 136, 103, 104, 103, 
			104, 135, 205
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Section_IV(GenericClientType client, IApplication app, ISection_II_III rowInfo, ISection_II_III columnInfo, IResultSet rs, bool hasDocuments, IPivotCellFactory cellFactory) : base("Section IV", client)
		{
			int documents = hasDocuments ? 1 : 0;
			this.setCellFactory(cellFactory);
			this.m_application = app;
			this.m_columnInfo = columnInfo;
			this.m_rowInfo = rowInfo;
			this.m_resultSet = rs;
			this.m_hasDocuments = (documents != 0);
			this.m_recycleDataCell = cellFactory.createDataCell();
		}

		// Zero available data cells always gives Section_IV_NewLines, whatever the headers hold.
		// Otherwise: both momenta filled gives Full, only columns gives ColumnsOnly, only rows
		// gives RowsOnly, and neither gives Collapsed. For example, 5 data cells with the column
		// momentum filled and the row momentum empty yields Section_IV_ColumnsOnly.
		[LineNumberTable(new byte[]
		{
			159, 115, 163, 141, 159, 1, 113, 144, 
			113, 144, 177, 209
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Section_IV @create(GenericClientType client, IApplication app, ISection_II_III rowInfo, ISection_II_III columnInfo, IResultSet rs, bool hasDocuments, IPivotCellFactory cellFactory)
		{
			int documents = hasDocuments ? 1 : 0;
			Section_IV result;
			if (rs.getAvailableDataCellCount() > 0)
			{
				if (columnInfo.getMomentum().isFilled() && rowInfo.getMomentum().isFilled())
				{
					result = new Section_IV_Full(client, app, rowInfo, columnInfo, rs, documents != 0, cellFactory);
				}
				else if (columnInfo.getMomentum().isFilled())
				{
					result = new Section_IV_ColumnsOnly(client, app, rowInfo, columnInfo, rs, documents != 0, cellFactory);
				}
				else if (rowInfo.getMomentum().isFilled())
				{
					result = new Section_IV_RowsOnly(client, app, rowInfo, columnInfo, rs, documents != 0, cellFactory);
				}
				else
				{
					result = new Section_IV_Collapsed(client, app, rowInfo, columnInfo, rs, documents != 0, cellFactory);
				}
			}
			else
			{
				result = new Section_IV_NewLines(client, app, rowInfo, columnInfo, rs, documents != 0, cellFactory);
			}
			return result;
		}

		// A new row spans the columns, so its cells are made against m_columnInfo with isRow true.
		[LineNumberTable((ushort)140)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotCell[] createNewDataRow(IRsAxisTuple rowTuple, int index)
		{
			return this.createNewDataCells(rowTuple, index, this.m_columnInfo, true);
		}

		// A new column spans the rows, so its cells are made against m_rowInfo with isRow false.
		[LineNumberTable((ushort)152)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotCell[] createNewDataColumn(IRsAxisTuple columnTuple, int index)
		{
			return this.createNewDataCells(columnTuple, index, this.m_rowInfo, false);
		}

		// This section offers no grid-line objects; any index yields null, and the same holds for
		// getRow.
		public override IMxGridLine getColumn(int x)
		{
			return null;
		}

		public override IMxGridLine getRow(int y)
		{
			return null;
		}

		// The data section has no fixed rows or columns of its own.
		public override int getFixedColumnsCount()
		{
			return 0;
		}

		public override int getFixedRowsCount()
		{
			return 0;
		}

		// Reports zero unless a subclass constructor has set m_columnCount.
		public override int getColumnCount()
		{
			return this.m_columnCount;
		}

		public override int getRowCount()
		{
			return this.m_rowCount;
		}

		// Explicit interface method that forwards to the base class getPivotCell.
		[HideFromJava]
		object IMxGridMatrix.getPivotCell(int x, int y)
		{
			return base.@getPivotCell(x, y);
		}

		protected internal IApplication m_application;

		protected internal ISection_II_III m_columnInfo;

		protected internal ISection_II_III m_rowInfo;

		protected internal IResultSet m_resultSet;

		protected internal bool m_hasDocuments;

		// One cell object reused across getCell calls, so a returned cell is overwritten by the
		// next call.
		protected internal IDataPivotCell m_recycleDataCell;

		protected internal int m_columnCount;

		protected internal int m_rowCount;
	}
}
