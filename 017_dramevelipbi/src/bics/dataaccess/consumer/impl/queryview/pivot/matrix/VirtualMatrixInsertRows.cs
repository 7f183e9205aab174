/*
 * Shows an underlying matrix (m_origin) with extra rows spliced in at chosen positions, while
 * leaving the underlying matrix unchanged. Until the first insert, row count, cells and rows come
 * from the base class. The first insert builds m_rowPointer, a list with one origin line per
 * underlying row. Each new row is then placed in that list at the requested index. From then on, a
 * row index is resolved through m_rowPointer to either an underlying row or the cells of an
 * inserted row. The width is settled by whichever comes first, initMatrix or an insert, and
 * initMatrix then checks it against the underlying column count.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.@base.application.display.matrix;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using java.util;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{
	public class VirtualMatrixInsertRows : VirtualMatrixInsert
	{
		/// <summary>
		/// Column count reported by this matrix. The constructor sets it to -2, meaning not yet
		/// known. initMatrix replaces it with the underlying count, or an insert replaces it with
		/// its row length while it is still zero or negative.
		/// </summary>
		private int m_width;

		/// <summary>
		/// Blank column descriptors returned by getColumn. They are built only when the underlying
		/// matrix has zero columns and the width was already fixed by inserted rows.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/matrix/IVirtualLine;>;")]
		private global::java.util.List m_columnLines;

		/// <summary>
		/// One Line per visible row, in display order. It stays null until the first insert, and
		/// while it is null every read is passed to the base class.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/pivot/matrix/VirtualMatrixInsert$Line;>;")]
		private global::java.util.List m_rowPointer;

		[LineNumberTable(new byte[] { 19, 107, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRowCount()
		{
			if (m_rowPointer != null)
			{
				return m_rowPointer.size();
			}
			return base.getRowCount();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 88, 107, 107, 140, 103, 51, 232, 69, 104, 104, 109 })]
		public override void insert(int index, IPivotCell[] newRow)
		{
			// On the first insert, record every underlying row as an origin line in its original
			// order, so that later insert indexes refer to the combined list.
			if (m_rowPointer == null)
			{
				m_rowPointer = new ArrayList();
				int rowCount = m_origin.getRowCount();
				for (int i = 0; i < rowCount; i++)
				{
					m_rowPointer.add(createOriginLine(i));
				}
			}
			// While the width is still unknown (-2 or 0), the first non-null row fixes it to that
			// row's length.
			if (m_width <= 0 && newRow != null)
			{
				m_width = newRow.Length;
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixInsert.Line item = createNewRow(newRow);
			// List.add(index, item) shifts the following rows down; the index must lie between 0
			// and the current size. Example: with 3 underlying rows, insert(1, r) gives [o0, r,
			// o1, o2], and getRowCount returns 4.
			m_rowPointer.add(index, item);
		}

		/// <summary>
		/// Builds a non-origin line with exactly m_width cells. Missing or null entries become data
		/// cells with empty text, and entries past the width are dropped. Example: with width 4 and
		/// cells {a, null}, the result is {a, blank, blank, blank}.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 103, 103, 135, 134, 135, 167, 118, 101, 101, 104, 108, 228, 73, 233, 47, 237, 84, 119 })]
		private VirtualMatrixInsert.Line createNewRow(IPivotCell[] cells)
		{
			VirtualMatrixInsert.Line result = new VirtualMatrixInsert.Line(this);
			result.m_isOrigin = false;
			ArrayList arrayList = new ArrayList();
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory = getCellFactory();
			for (int i = 0; i < m_width; i++)
			{
				object entry;
				if (cells != null && i < cells.Length && cells[i] != null)
				{
					entry = cells[i];
				}
				else
				{
					IDataPivotCell cell = cellFactory.createDataCell();
					cell.setText("");
					entry = cell;
				}
				arrayList.add(entry);
			}
			result.m_cells = (IPivotCell[])arrayList.toArray(new IPivotCell[0]);
			return result;
		}

		[LineNumberTable(new byte[] { 159, 160, 232, 75, 232, 53 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VirtualMatrixInsertRows()
		{
			m_width = -2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 180, 135, 135, 109, 103, 197, 102, 139, 103, 55, 173, 113, 223, 22 })]
		public override IMxGridMatrix.MatrixState initMatrix()
		{
			base.initMatrix();
			int columnCount = base.getColumnCount();
			// Width still at the constructor's sentinel, so the underlying column count is
			// adopted, even if it is 0.
			if (m_width == -2)
			{
				m_width = columnCount;
			}
			else if (columnCount == 0)
			{
				// The underlying matrix has no columns but inserted rows fixed a width, so
				// getColumn is given one blank column tuple per column.
				m_columnLines = new ArrayList();
				for (int i = 0; i < m_width; i++)
				{
					m_columnLines.add(new VirtualLine(LineType.COLUMN_TUPLE, null));
				}
			}
			else if (columnCount != m_width)
			{
				// The underlying columns and the inserted rows disagree, so initialization stops
				// rather than show misaligned cells.
				throw new IllegalStateException("Column count in inserted rows is different to underlying matrix: " + columnCount + "!=" + m_width);
			}
			return IMxGridMatrix.MatrixState.INITIALIZED;
		}

		public override int getColumnCount()
		{
			return m_width;
		}

		[LineNumberTable(new byte[] { 28, 107, 139, 146, 107, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridCell getCell(int x, int y)
		{
			if (m_rowPointer == null)
			{
				return (IMxGridCell) getPivotCell(x, y);
			}
			// Resolve the visible row y through the pointer list. An origin line reads the
			// underlying matrix at its original index, and an inserted line indexes its own cells,
			// so x must be below m_width.
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixInsert.Line line = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixInsert.Line)m_rowPointer.get(y);
			if (line.m_isOrigin)
			{
				return m_origin.getCell(x, line.m_originIndex);
			}
			return line.m_cells[x];
		}

		[LineNumberTable(new byte[] { 43, 107, 138, 146, 107, 148 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridLine getRow(int y)
		{
			if (m_rowPointer == null)
			{
				return getPivotRow(y);
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixInsert.Line line = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixInsert.Line)m_rowPointer.get(y);
			if (line.m_isOrigin)
			{
				return m_origin.getRow(line.m_originIndex);
			}
			// Inserted rows have no descriptor of their own, so each call returns a new row tuple
			// with no payload.
			return new VirtualLine(LineType.ROW_TUPLE, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 58, 107, 138 })]
		public override IMxGridLine getColumn(int x)
		{
			if (m_columnLines == null)
			{
				return base.getColumn(x);
			}
			// m_columnLines is non-null only in the zero-column case set up by initMatrix.
			return (IMxGridLine)m_columnLines.get(x);
		}

		[LineNumberTable(new byte[] { 73, 135, 136 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int add(IPivotCell[] newRow)
		{
			// Appends after the current last row and returns the index the new row now occupies.
			int rowCount = getRowCount();
			insert(rowCount, newRow);
			return rowCount;
		}
	}
}
