/*
 * Builds the title corner of a pivot table as a small matrix of pivot cells, filled from the title
 * states of the row axis and the column axis. The constructor stores the settings, the cell
 * factory and both momentum objects, then calls create once. create picks a layout from which axes
 * are filled: a full grid, a single row, a single column, or no matrix. The grid accessors
 * (getColumnCount, getRowCount, getCell) read the dimensions and matrix fixed at that point.
 * getColumn and getRow hand out virtual lines that are cached per index.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using ikvm.runtime;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.title;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.title
{
	public class Section_I : VirtualMatrix, ISection_I, IVirtualMatrix, IMxGridMatrix, IMxGridDimension
	{
		/// <summary>
		/// Passed to every title cell the factory creates, and consulted by the corner-cell
		/// priority rules.
		/// </summary>
		private IPivotTableSettings m_settings;

		/// <summary>
		/// Source of the column-axis title states; its isFilled result helps choose the layout in
		/// create.
		/// </summary>
		private ISection_I_Momentum m_columnAxisMomentum;

		private ISection_I_Momentum m_rowAxisMomentum;

		/// <summary>
		/// Caches of VirtualLine keyed by "titlex_" plus x and "titley_" plus y, so asking twice
		/// for the same index returns the same object.
		/// </summary>
		private Map m_colLines;

		private Map m_rowLines;

		/// <summary>
		/// Indexed [row][column]; null when no titles are shown.
		/// </summary>
		private IPivotCell[][] m_titleMatrix;

		/// <summary>
		/// Only the create methods assign these, so they stay 0 when the matrix is left null.
		/// </summary>
		private int m_height;

		private int m_width;

		[LineNumberTable(new byte[] { 80, 110, 136, 135, 104, 135, 107, 171, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Section_I(GenericClientType client, IPivotTableSettings settings, ISection_I_Momentum rowAxisMomentum, ISection_I_Momentum columnAxisMomentum, IPivotCellFactory cellFactory)
			: base("Section I", client)
		{
			// Must run before create, because every create method fetches cells through
			// getCellFactory.
			setCellFactory(cellFactory);
			m_settings = settings;
			m_columnAxisMomentum = columnAxisMomentum;
			m_rowAxisMomentum = rowAxisMomentum;
			m_colLines = new HashMap();
			m_rowLines = new HashMap();
			// Runs last, because it reads the momentum objects and settings assigned above.
			create();
		}

		[LineNumberTable(new byte[] { 109, 127, 1, 102, 117, 102, 117, 102, 133, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void create()
		{
			// Both axes are checked first; only when one of them is empty does a single-row or
			// single-column layout apply.
			if (m_rowAxisMomentum.isFilled() && m_columnAxisMomentum.isFilled())
			{
				createFull();
			}
			else if (m_rowAxisMomentum.isFilled())
			{
				createOnlyRowTitle();
			}
			else if (m_columnAxisMomentum.isFilled())
			{
				createOnlyColumnTitle();
			}
			else
			{
				m_titleMatrix = null;
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 111, 159, 11, 103, 101, 109, 141, 104, 136,
			255, 20, 70, 104, 139, 232, 73, 127, 11, 226,
			70, 240, 69, 204, 104, 229, 71, 102, 155, 229,
			69, 204, 102, 104, 183, 105, 101, 102, 230, 70,
			109, 122, 218, 103, 176, 231, 159, 187, 240, 61,
			244, 160, 77
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createFull()
		{
			// The grid is skipped only when neither axis shows titles; if just one shows titles,
			// the full grid is still built.
			if (!m_columnAxisMomentum.getDataset().isTitleVisible() && !m_rowAxisMomentum.getDataset().isTitleVisible())
			{
				m_titleMatrix = null;
				return;
			}
			ITitleState[] rowTitleStates = m_rowAxisMomentum.getTitleStatesCore(false);
			ITitleState[] columnTitleStates = m_columnAxisMomentum.getTitleStatesCore(false);
			// Column-axis titles stack vertically, one grid row each, and row-axis titles lie side
			// by side. For example, 2 column titles and 3 row titles give a 2x3 grid. With 0 row
			// titles the rows are empty and no cell is created.
			m_height = columnTitleStates.Length;
			m_width = rowTitleStates.Length;
			m_titleMatrix = new IPivotCell[m_height][];
			for (int row = 0; row < m_height; row++)
			{
				m_titleMatrix[row] = new IPivotCell[m_width];
			}
			for (int i = 0; i < m_titleMatrix.Length; i++)
			{
				IPivotCell[] line = m_titleMatrix[i];
				for (int j = 0; j < line.Length; j++)
				{
					if (m_rowAxisMomentum.getDataset().isTitleVisible() || m_columnAxisMomentum.getDataset().isTitleVisible())
					{
						IPivotCell pivotCell;
						// The bottom row holds the row-axis titles, except its right end, which is
						// the corner cell. The right column above it holds the column-axis titles,
						// and every other position is a span filler.
						if (i == m_titleMatrix.Length - 1)
						{
							if (j == line.Length - 1)
							{
								pivotCell = createMagicCell();
							}
							else
							{
								ITitleState title = rowTitleStates[j];
								pivotCell = getCellFactory().createTitleCell(m_settings, title, Axis.ROWS, false);
							}
						}
						else if (j == line.Length - 1)
						{
							ITitleState title2 = columnTitleStates[i];
							IPivotCellFactory cellFactory = getCellFactory();
							pivotCell = cellFactory.createTitleCell(m_settings, title2, Axis.COLUMNS, false);
							pivotCell.setColSpanOrigin(1, true);
						}
						else
						{
							// Each filler gets span origins that count to the last row and column,
							// flagged only in the first row or first column. For example, in a 3x4
							// grid cell (0,0) gets row 2 and column 3, both flagged, and cell
							// (1,2) gets 1 and 1, unflagged.
							int lastColumn = rowTitleStates.Length - 1;
							int lastRow = columnTitleStates.Length - 1;
							pivotCell = getCellFactory().createTitleCell();
							pivotCell.setRowSpanOrigin(lastRow - i, i == 0);
							pivotCell.setColSpanOrigin(lastColumn - j, j == 0);
						}
						// A null from the factory aborts construction with a RuntimeException.
						if (pivotCell == null)
						{
							throw new RuntimeException("null-cell not allowed");
						}
						line[j] = pivotCell;
					}
				}
			}
		}

		[LineNumberTable(new byte[] { 125, 117, 109, 131, 103, 135, 159, 20, 104, 134, 123, 237, 60, 235, 70, 133, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createOnlyRowTitle()
		{
			if (!m_rowAxisMomentum.getDataset().isTitleVisible())
			{
				m_titleMatrix = null;
				return;
			}
			// The single row follows the row-axis title order. With zero titles the matrix is one
			// empty row, not null.
			ITitleState[] titleStates = m_rowAxisMomentum.getTitleStatesCore(false);
			int count = titleStates.Length;
			m_height = 1;
			m_width = count;
			m_titleMatrix = new IPivotCell[][] { new IPivotCell[count] };
			for (int i = 0; i < count; i++)
			{
				ITitleState title = titleStates[i];
				IPivotCell pivotCell = getCellFactory().createTitleCell(m_settings, title, Axis.ROWS, false);
				m_titleMatrix[0][i] = pivotCell;
			}
		}

		[LineNumberTable(new byte[] { 160, 86, 117, 109, 131, 103, 135, 159, 20, 104, 134, 123, 237, 60, 235, 70, 133, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createOnlyColumnTitle()
		{
			if (!m_columnAxisMomentum.getDataset().isTitleVisible())
			{
				m_titleMatrix = null;
				return;
			}
			// One grid row of one cell for each column-axis title, in order.
			ITitleState[] titleStates = m_columnAxisMomentum.getTitleStatesCore(false);
			int count = titleStates.Length;
			m_height = count;
			m_width = 1;
			m_titleMatrix = new IPivotCell[count][];
			for (int i = 0; i < count; i++)
			{
				m_titleMatrix[i] = new IPivotCell[1];
				ITitleState title = titleStates[i];
				IPivotCell pivotCell = getCellFactory().createTitleCell(m_settings, title, Axis.COLUMNS, false);
				m_titleMatrix[i][0] = pivotCell;
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 219, 109, 237, 71, 104, 103, 101, 226, 72,
			104, 103, 101, 226, 70, 105, 201, 105, 103, 99,
			101, 131, 110, 99, 101, 227, 69, 168, 123, 168,
			118, 136, 219
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IPivotCell createMagicCell()
		{
			// The corner cell must represent either the last row-axis title or the last
			// column-axis title, or both. An axis without titles is passed as null, which scores
			// priority 0.
			ITitleState[] columnTitleStates = m_columnAxisMomentum.getTitleStatesCore(false);
			ITitleState[] rowTitleStates = m_rowAxisMomentum.getTitleStatesCore(false);
			ITitleState columnTitle;
			if (columnTitleStates.Length > 0)
			{
				columnTitle = columnTitleStates[columnTitleStates.Length - 1];
			}
			else
			{
				columnTitle = null;
			}
			ITitleState rowTitle;
			if (rowTitleStates.Length > 0)
			{
				rowTitle = rowTitleStates[rowTitleStates.Length - 1];
			}
			else
			{
				rowTitle = null;
			}
			int rowPriority = determineMagicTitleCellPriority(rowTitle);
			int columnPriority = determineMagicTitleCellPriority(columnTitle);
			int cellKind;
			// Equal priorities of 0 give a row title cell, possibly built from a null title. Any
			// other equal value (3 with 3, or -1 with -1) gives a twin cell of both titles.
			// Otherwise the higher priority wins: row 3 against column -1 gives the row title, and
			// row 0 against column 3 gives the column title.
			if (rowPriority == columnPriority)
			{
				if (rowPriority == 0)
				{
					cellKind = 1;
				}
				else
				{
					cellKind = 2;
				}
			}
			else if (rowPriority > columnPriority)
			{
				cellKind = 3;
			}
			else
			{
				cellKind = 4;
			}
			switch (cellKind)
			{
			case 1:
				return getCellFactory().createTitleCell(m_settings, rowTitle, Axis.ROWS, false);
			case 2:
				return getCellFactory().createTwinCell(m_settings, rowTitle, columnTitle);
			case 3:
				return getCellFactory().createTitleCell(m_settings, rowTitle, Axis.ROWS, false);
			}
			return getCellFactory().createTitleCell(m_settings, columnTitle, Axis.COLUMNS, false);
		}

		[LineNumberTable(new byte[]
		{
			161, 35, 102, 130, 135, 107, 98, 123, 107, 117,
			130, 130, 118, 135, 107, 135, 107, 112, 162, 112,
			226, 69, 130, 130, 107, 194
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int determineMagicTitleCellPriority(ITitleState titleState)
		{
			// Scores 0 for nothing worth showing: a null title, a scaling factor, an attribute
			// with an empty name, or a structure whose visibility setting is off. Scores 3 for a
			// title to show. Scores -1 for a repeated element when repetition is off, or for a
			// type none of the checks match.
			if (titleState == null)
			{
				return 0;
			}
			ITitleState.Type type = titleState.getType();
			if (type.isScalingFactor())
			{
				return 0;
			}
			// Only the first element of its type can score 3 unless title repetition is enabled.
			if (titleState.isFirstElementOfType() || m_settings.isTitleRepetitionEnabled())
			{
				if (type.isAttribute())
				{
					if (String.instancehelper_equals(titleState.getAttributeName(), ""))
					{
						return 0;
					}
					return 3;
				}
				if (type.isCharacteristic() || type.isHierarchy())
				{
					IQvCharacteristic characteristic = titleState.getCharacteristic();
					// Structures follow the keyfigure or non-keyfigure visibility setting; any
					// other characteristic or hierarchy that got this far scores 3.
					if (characteristic is IQvStructure)
					{
						IQvStructure iQvStructure = (IQvStructure)characteristic;
						if (iQvStructure.containsKeyfigures())
						{
							if (m_settings.isKeyfigureStructureTitleVisible())
							{
								return 3;
							}
						}
						else if (m_settings.isNonKeyfigureStructureTitleVisible())
						{
							return 3;
						}
						return 0;
					}
					return 3;
				}
				if (type.isUniversalHierarchy())
				{
					return 3;
				}
			}
			return -1;
		}

		[LineNumberTable(152)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotCell[][] getTitleMatrix()
		{
			// Clone copies only the outer array. The row arrays and their cells are shared, so
			// writing into a returned row changes this section.
			return (m_titleMatrix == null) ? null : (IPivotCell[][])m_titleMatrix.Clone();
		}

		public override int getColumnCount()
		{
			return m_width;
		}

		public override int getRowCount()
		{
			return m_height;
		}

		public override int getFixedColumnsCount()
		{
			return 0;
		}

		public override int getFixedRowsCount()
		{
			return 0;
		}

		[LineNumberTable(471)]
		public override IMxGridCell getCell(int x, int y)
		{
			// Takes (x = column, y = row), but the matrix is indexed [row][column]. A null matrix
			// or an out-of-range index throws.
			return (IMxGridCell)m_titleMatrix[y][x];
		}

		[LineNumberTable(new byte[] { 161, 106, 118, 114, 102, 108, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridLine getColumn(int x)
		{
			// Any x gets a line, created on first request and reused afterwards.
			string key = new StringBuilder("titlex_").append(x).ToString();
			VirtualLine virtualLine = (VirtualLine)m_colLines.get(key);
			if (virtualLine == null)
			{
				virtualLine = new VirtualLine(LineType.COLUMN_TUPLE, key);
				m_colLines.put(key, virtualLine);
			}
			return virtualLine;
		}

		[LineNumberTable(new byte[] { 161, 117, 118, 114, 102, 108, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridLine getRow(int y)
		{
			string key = new StringBuilder("titley_").append(y).ToString();
			VirtualLine virtualLine = (VirtualLine)m_rowLines.get(key);
			if (virtualLine == null)
			{
				virtualLine = new VirtualLine(LineType.ROW_TUPLE, key);
				m_rowLines.put(key, virtualLine);
			}
			return virtualLine;
		}

		[LineNumberTable(new byte[]
		{
			161, 133, 112, 134, 107, 140, 103, 137, 104, 140,
			118, 108, 142, 108, 142, 108, 137, 103, 104, 101,
			114, 112, 101, 191, 6, 169, 236, 42, 239, 89,
			236, 33, 241, 99
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Each matrix row prints as its index and a pipe, then each cell as [rowSpan x
			// colSpan|text]. The text is cut or padded to the padding's 12 characters, and null
			// text prints as padding alone. For example, "Sales" gets 7 trailing spaces. A null
			// matrix prints nothing.
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(Section_I).TypeHandle));
			string padding = "            ";
			if (m_titleMatrix != null)
			{
				nextAvailable.append("Legend: LineNumber|[RowSpanxColspan|Text]\r\n");
				for (int i = 0; i < m_titleMatrix.Length; i++)
				{
					nextAvailable.append(i);
					nextAvailable.append("|");
					foreach (IPivotCell pivotCell in m_titleMatrix[i])
					{
						nextAvailable.append("[");
						nextAvailable.append(pivotCell.getRowSpan());
						nextAvailable.append("x");
						nextAvailable.append(pivotCell.getColSpan());
						nextAvailable.append("|");
						string cellText = pivotCell.getText();
						if (cellText == null)
						{
							nextAvailable.append(padding);
						}
						else
						{
							if (String.instancehelper_length(cellText) >= String.instancehelper_length(padding))
							{
								cellText = String.instancehelper_substring(cellText, 0, String.instancehelper_length(padding));
							}
							else
							{
								cellText = new StringBuilder(String.valueOf(cellText)).append(String.instancehelper_substring(padding, String.instancehelper_length(cellText))).ToString();
							}
							nextAvailable.append(cellText);
						}
						nextAvailable.append("]");
					}
					nextAvailable.append("\r\n");
				}
			}
			return nextAvailable.resolveAndRelease();
		}

		[HideFromJava]
		object IMxGridMatrix.getPivotCell(int x, int y)
		{
			// Explicit interface member that forwards to the inherited getPivotCell.
			return getPivotCell(x, y);
		}
	}
}
