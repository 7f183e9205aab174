/*
 * Walks a rectangular sub-window of a matrix's data cells in row-major order. The constructor
 * checks that the window's far edges fit within the matrix's row and column counts. Each next
 * reads the cell at the window origin plus the cursor, moves one column right, and wraps to the
 * next row at the window's width. hasNext turns false once the row cursor reaches the window
 * height, and remove is unsupported.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.exceptions;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.impl
{
    /**
     * <p> Represents an internal iterator for results cells of the resultset </p>
     */
    public class RsDataCellIteratorWindow : Iterator
    {
        private readonly IRsMatrixData rsDataCells;
        private readonly int startX;
        private readonly int startY;
        private readonly int sizeX;
        private readonly int sizeY;
        /// <summary>
        /// Both cursors are relative to the window origin and start at 0.
        /// </summary>
        private int cursorY;
        private int cursorX;

        public RsDataCellIteratorWindow(IRsMatrixData rsDataCells, int startX, int startY, int sizeX, int sizeY)
        {
            this.rsDataCells = rsDataCells;
            this.startX = startX;
            this.startY = startY;
            this.sizeX = sizeX;
            this.sizeY = sizeY;

            int rows = this.rsDataCells.getDataCountRow();
            int columns = this.rsDataCells.getDataCountColumn();

            // Only the far edges are checked: with 10 columns, startX 8 and sizeX 3 need 11
            // columns, so the constructor throws.
            if (columns < this.startX + this.sizeX)
            {
                BicsBaseRuntimeException.triggerStaticInitialization();
                throw new BicsBaseRuntimeException("InvalidDataCellWindow", new object[] { java.lang.Integer.valueOf(columns), java.lang.Integer.valueOf(this.startX + this.sizeX) });
            }
            if (rows < this.startY + this.sizeY)
            {
                BicsBaseRuntimeException.triggerStaticInitialization();
                throw new BicsBaseRuntimeException("InvalidDataCellWindowHeight", new object[] { java.lang.Integer.valueOf(rows), java.lang.Integer.valueOf(this.startY + this.sizeY) });
            }
        }

        public virtual IRsDataCellInternal next()
        {
            // cursorX is post-incremented, so the cell read uses the column before the step.
            IRsDataCellInternal element = this.rsDataCells.getDataCellInternal(this.startX + this.cursorX++, this.startY + this.cursorY);

            // With sizeX 2, reading column offset 1 makes cursorX 2, so it resets to 0 and the
            // next call reads the following row.
            if (this.cursorX >= this.sizeX)
            {
                this.cursorX = 0;
                this.cursorY++;
            }

            return element;
        }

        object Iterator.next()
        {
            return next();
        }

        public virtual bool hasNext()
        {
            // A window with zero width or zero height yields no elements.
            if (this.cursorY < this.sizeY && this.cursorX < this.sizeX)
            {
                return true;
            }

            return false;
        }

        public virtual void remove()
        {
            throw new java.lang.UnsupportedOperationException();
        }
    }
}
