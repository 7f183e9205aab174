/*
 * Shows an underlying matrix with extra columns spliced in. Before the first insert every call
 * defers to the base class. The first insert snapshots the origin's columns as pointer entries,
 * and each insert places a new entry at the given index. Column count, cell and column lookups
 * then resolve a display index either to an origin column or to stored cells. One height applies
 * to all inserted columns: an insert or initMatrix fixes it, and initMatrix checks it against the
 * underlying row count.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.@base.application.display.matrix;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{

    public class VirtualMatrixInsertColumns : VirtualMatrixInsert
    {
        public override int getColumnCount()
        {
            // Once inserts have begun, the pointer list counts both origin and inserted columns.
            if (this.m_columnPointer != null)
            {
                return this.m_columnPointer.size();
            }
            return base.getColumnCount();
        }

        /// <summary>
        /// -2 means unknown; insert overwrites any value of zero or less, while initMatrix replaces
        /// only -2.
        /// </summary>
        private int m_height = -2;

        private List m_rowLines;

        /// <summary>
        /// Null until the first insert, then one Line per visible column in display order.
        /// </summary>
        private List m_columnPointer;

        public override void insert(int index, IPivotCell[] newColumn)
        {
            int columnCount;
            int i;
            if (this.m_columnPointer == null)
            {
                this.m_columnPointer = new ArrayList();
                columnCount = this.m_origin.getColumnCount();
                i = 0;
                while (i < columnCount)
                {
                    this.m_columnPointer.add(createOriginLine(i));
                    i++;
                }
            }
            // Without origin rows, the first inserted column's length sets the height for all later
            // columns and for initMatrix checks.
            if (this.m_height <= 0 && newColumn != null)
            {
                this.m_height = newColumn.Length;
            }
            VirtualMatrixInsert.Line line = createNewColumn(newColumn);
            this.m_columnPointer.add(index, line);
        }

        /// <summary>
        /// Produces exactly m_height cells: non-null array entries are kept, gaps get empty-text
        /// data cells, and entries past the height are dropped. With height 3, [a, null] gives [a,
        /// empty, empty].
        /// </summary>
        private VirtualMatrixInsert.Line createNewColumn(IPivotCell[] array)
        {
            VirtualMatrixInsert.Line column = new VirtualMatrixInsert.Line(this);
            column.m_isOrigin = false;
            ArrayList list = new ArrayList();
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory factory = this.getCellFactory();
            for (int i = 0; i < this.m_height; i++)
            {
                if (array != null && i < array.Length && array[i] != null)
                {
                    list.add(array[i]);
                }
                else
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data.IDataPivotCell cell = factory.createDataCell();
                    cell.setText("");
                    list.add(cell);
                }
            }
            column.m_cells = (IPivotCell[])list.toArray(new IPivotCell[0]);
            return column;
        }


        public VirtualMatrixInsertColumns()
        {
        }

        public override IMxGridMatrix.MatrixState initMatrix()
        {
            base.initMatrix();
            int rowCount = base.getRowCount();
            if (this.m_height == -2)
            {
                this.m_height = rowCount;
            }
            else if (rowCount == 0)
            {
                // An insert fixed the height but the underlying matrix has no rows, so virtual row
                // lines stand in, one per cell row.
                this.m_rowLines = new ArrayList();
                for (int i = 0; i < this.m_height; i++)
                {
                    List rowLines = this.m_rowLines;
                    VirtualLine virtualLine = new VirtualLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.LineType.ROW_TUPLE, null);
                    rowLines.add(virtualLine);
                }
            }
            else if (rowCount != this.m_height)
            {
                // Reached when an insert fixed a height that differs from the underlying rows,
                // e.g. 4 cells per column against 5 rows.
                throw new IllegalStateException(new StringBuilder("Row count in inserted rows is different to underlying matrix: ").append(rowCount).append("!=").append(this.m_height).ToString());
            }
            return IMxGridMatrix.MatrixState.INITIALIZED;
        }

        public override int getRowCount()
        {
            return this.m_height;
        }

        public override IMxGridCell getCell(int x, int y)
        {
            if (this.m_columnPointer == null)
            {
                return (IMxGridCell) getPivotCell(x, y);
            }
            // Origin entries map the display index back to the underlying column index.
            VirtualMatrixInsert.Line line = (VirtualMatrixInsert.Line)this.m_columnPointer.get(x);
            if (line.m_isOrigin)
            {
                return this.m_origin.getCell(line.m_originIndex, y);
            }
            return line.m_cells[y];
        }

        public override IMxGridLine getRow(int y)
        {
            if (this.m_rowLines == null)
            {
                return base.getRow(y);
            }
            return (IMxGridLine)this.m_rowLines.get(y);
        }

        public override IMxGridLine getColumn(int x)
        {
            if (this.m_columnPointer == null)
            {
                return getPivotColumn(x);
            }
            VirtualMatrixInsert.Line line = (VirtualMatrixInsert.Line)this.m_columnPointer.get(x);
            if (line.m_isOrigin)
            {
                return this.m_origin.getColumn(line.m_originIndex);
            }
            // Inserted columns carry no tuple, so a fresh virtual line is returned on each call.
            return new VirtualLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.LineType.COLUMN_TUPLE, null);
        }

        /// <summary>
        /// Appends at the end and returns the new index: with 4 columns the new one lands at, and
        /// returns, 4.
        /// </summary>
        public override int add(IPivotCell[] newColumn)
        {
            int columnCount = this.getColumnCount();
            this.insert(columnCount, newColumn);
            return columnCount;
        }
    }
}
