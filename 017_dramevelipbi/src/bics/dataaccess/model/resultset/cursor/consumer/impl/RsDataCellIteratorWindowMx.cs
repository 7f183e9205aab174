/*
 * Walks a rectangular window of a ResultSetMx in row-major order, taking the matrix bounds from
 * the sizes of its rows and columns axes. next rejects calls past the end with
 * NoSuchElementException. On the first cell read, it asks the result set to activate the window.
 * Cells are then fetched through getDataCell at the window origin plus the relative cursor,
 * wrapping to the next row at the window width.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.exceptions;

namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
    /**
     * <p> Represents an internal iterator for results cells of the resultset </p>
     */
    public class RsDataCellIteratorWindowMx : Iterator
    {
        /// <summary>
        /// Cleared after the first activation, so activateWindow runs at most once per iterator.
        /// </summary>
        private bool isInitial = true;
        private readonly ResultSetMx rsDataCells;
        private readonly int startX;
        private readonly int startY;
        private readonly int sizeX;
        private readonly int sizeY;
        private int cursorY;
        private int cursorX;

        public RsDataCellIteratorWindowMx(ResultSetMx rsDataCells, int startX, int startY, int sizeX, int sizeY)
        {
            this.rsDataCells = rsDataCells;
            this.startX = startX;
            this.startY = startY;
            this.sizeX = sizeX;
            this.sizeY = sizeY;

            // Both axes are dereferenced directly, so they must be present when the iterator is
            // built.
            int rows = this.rsDataCells.getRowsAxis().size();
            int columns = this.rsDataCells.getColumnsAxis().size();

            // With 5 columns, startX 3 and sizeX 3 need 6 columns, so InvalidDataCellWindow is
            // thrown with the arguments 5 and 6.
            if (columns < this.startX + this.sizeX)
            {
                // triggerStaticInitialization is called before the exception is constructed, in every throw
                // path of this class.
                BicsBaseRuntimeException.triggerStaticInitialization();
                throw new BicsBaseRuntimeException("InvalidDataCellWindow", new object[] { java.lang.Integer.valueOf(columns), java.lang.Integer.valueOf(this.startX + this.sizeX) });
            }
            if (rows < this.startY + this.sizeY)
            {
                BicsBaseRuntimeException.triggerStaticInitialization();
                throw new BicsBaseRuntimeException("InvalidDataCellWindowHeight", new object[] { java.lang.Integer.valueOf(rows), java.lang.Integer.valueOf(this.startY + this.sizeY) });
            }
        }

        public virtual bool hasNext()
        {
            // A zero-sized window is empty from the start, so next throws before any activation.
            if (this.cursorY < this.sizeY && this.cursorX < this.sizeX)
            {
                return true;
            }

            return false;
        }

        public virtual IRsDataCell next()
        {
            // This check comes before activation, so an empty or exhausted iterator never
            // activates the window.
            if (!this.hasNext())
            {
                throw new NoSuchElementException();
            }
            // The window is activated once, lazily, on the first next call, starting at the
            // start row.
            if (isInitial)
            {
                this.rsDataCells.activateWindow(startX, this.startY, sizeX, sizeY);
                isInitial = false;
            }
            // cursorX is post-incremented, so the cell uses the column before the step.
            IRsDataCell element = this.rsDataCells.getDataCell(this.startX + this.cursorX++, this.startY + this.cursorY);

            // With sizeX 3, the third read makes cursorX 3, which resets it to 0 and advances
            // cursorY; hasNext then fails once cursorY equals sizeY.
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

        public virtual void remove()
        {
            throw new java.lang.UnsupportedOperationException();
        }
    }
}
