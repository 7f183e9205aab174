using System;
using System.Collections.Generic;

using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base
{
    /// <summary>
    /// Keeps a sparse array of row wrappers for one remote-call table so that row numbers can be
    /// shifted when rows are inserted or removed. Slots freed by invalid rows are reused before the
    /// array grows.
    /// </summary>
    public class RfcTableRowHandler : java.lang.Object
    {

        /// <summary>
        /// Highest array slot that may hold an entry, or -1 when none does; every scan stops here
        /// instead of at the array length.
        /// </summary>
        private int maxEntryIndex;
        /// <summary>
        /// Highest row number among registered wrappers, or -1 when none is known; lookups for a
        /// larger row number return null at once.
        /// </summary>
        private int maxRowIndex;
        private IRfcTableRowBase[] tableRows;
        /// <summary>
        /// Lowest slot that might be free. Removal lowers it and registration searches forward from
        /// it.
        /// </summary>
        private int nextEmptyIndex;
        private int size;

        /// <summary>
        /// Method to add a row
        /// </summary>
        /// <param name="index">the row where to insert the new rows</param>
        public void insertRow(int index)
        {
            // just calls the insertRows method
            insertRows(index, 1);
        }

        /// <summary>
        /// Method to add a row
        /// </summary>
        /// <param name="index">the row where to insert the new rows</param>
        /// <param name="number">number of rows to insert</param>
        public virtual void insertRows(int index, int number)
        {
            // Nothing has been registered yet, so there are no rows to shift.
            if (tableRows != null)
            {
                bool maxRowIndexUpdated = false;
                // Every slot up to maxEntryIndex is visited, and wrappers found invalid on the way
                // are dropped.
                for (int i = 0; i <= maxEntryIndex; i++)
                {
                    if (tableRows[i] != null)
                    {
                        if (tableRows[i].isValid())
                        {
                            maxRowIndexUpdated = true;
                            int row = tableRows[i].getRow();
                            // Rows at or after the insert position move down by number. For
                            // example, inserting 2 rows at index 3 turns row 3 into row 5 and
                            // leaves row 2 where it is.
                            if (row >= index)
                            {
                                tableRows[i].setRow(row + number);
                            }
                        }
                        else
                        {
                            // removeRowInternal lowers maxEntryIndex when i is the last slot, and
                            // the loop bound is read again on each pass.
                            removeRowInternal(i);
                        }
                    }
                }
                // maxRowIndex grows only when at least one valid wrapper was seen; a table holding
                // only invalid wrappers keeps its old value.
                if (maxRowIndexUpdated)
                {
                    maxRowIndex += number;
                }
            }
        }

        /// <summary>
        /// Method to remove a row
        /// </summary>
        /// <param name="index">the row where to remove the new row</param>
        public void removeRow(int index)
        {
            // just calls the remove Rows method
            removeRows(index, 1);
        }

        /// <summary>
        /// Method to remove a row
        /// </summary>
        /// <param name="index">the row where to remove the row</param>
        /// <param name="number">number of rows to remove</param>
		public virtual void removeRows(int index, int number)
        {
            if (tableRows != null)
            {
                bool maxRowIndexUpdated = false;

                for (int i = 0; i <= maxEntryIndex; i++)
                {
                    if (tableRows[i] != null)
                    {
                        if (tableRows[i].isValid())
                        {
                            int row = tableRows[i].getRow();
                            if (row >= index)
                            {
                                // Rows with index <= row < index + number are destroyed, and
                                // later rows are shifted up by number.
                                if (row < index + number)
                                {
                                    tableRows[i].destroy();
                                    removeRowInternal(i);
                                }
                                else
                                {
                                    tableRows[i].setRow(row - number);
                                    maxRowIndexUpdated = true;
                                }
                            }
                        }
                        else
                        {
                            removeRowInternal(i);
                        }
                    }
                }
                if (maxRowIndexUpdated)
                {
                    // maxRowIndex grows by number here even though rows have moved up.
                    maxRowIndex += number;
                }
            }
        }

        /// <summary>
        /// Method to destroy all rows
        /// </summary>
        public virtual void clear()
        {
            if (tableRows != null)
            {
                // Only valid wrappers are destroyed. The array itself is kept, and the reset
                // indexes below make every slot reusable.
                for (int i = 0; i <= maxEntryIndex; i++)
                {
                    if (tableRows[i] != null && tableRows[i].isValid())
                    {
                        tableRows[i].destroy();
                    }
                }
                maxEntryIndex = -1;
                nextEmptyIndex = 0;
                maxRowIndex = -1;
            }
        }

        public RfcTableRowHandler()
        {
            maxEntryIndex = -1;
            maxRowIndex = -1;
        }

        /// <summary>
        /// Method to get an existing row
        /// </summary>
        /// <param name="index">the index of the row</param>
        /// <returns> the existing row or null if it does not exist </returns>
        public virtual IRfcTableRowBase getExistingTableRow(int index)
        {
            if (tableRows == null)
            {
                return null; // there does not exist any row
            }
            if (maxRowIndex < index)
            {
                return null; // there does not exist a row=index
            }
            // Fast path for the case where a wrapper still sits in the slot that matches its row
            // number.
            if ((maxEntryIndex >= index) && tableRows[index] != null && (tableRows[index].isValid()) && (tableRows[index].getRow() == index))
            { // first try if the row is at the index in the list
                return tableRows[index];
            }

            for (int i = 0; i <= maxEntryIndex; i++)
            {
                if (tableRows[i] == null)
                {
                    continue;
                }
                // Invalid wrappers found during the search are destroyed and their slots freed, so
                // later scans are shorter.
                if (!tableRows[i].isValid())
                {
                    tableRows[i].destroy();
                    removeRowInternal(i);
                }
                else if (tableRows[i].getRow() == index)
                {
                    return tableRows[i];
                }
            }
            return null;
        }

		public virtual void registerTableRow(IRfcTableRowBase row) {
			if(null == tableRows) {
                // On the first registration the array is sized to 1.2 times the current table
                // size, with a floor of 10. For example, a table of 20 rows gives 24 slots, and a
                // table of 3 rows gives 3, which becomes 10.
                size = (int)(((List)((IRfcTableRow)row).getTable()).size() * 1.2);
				if(size < 5)
					size = 10;
				tableRows = new IRfcTableRowBase[size];
			}

			// Moves past slots that hold valid wrappers and clears invalid ones, so the first
			// freed slot is reused.
			while(nextEmptyIndex < size && tableRows[nextEmptyIndex] != null) {
				// Reuse invalidated rows to improve performance by avoiding unneccessary array copying.
				if(tableRows[nextEmptyIndex].isValid())
					nextEmptyIndex++;
				else
					tableRows[nextEmptyIndex] = null;
			}

			if(nextEmptyIndex >= size) {
				// If no empty index was found, reorganize the array.
                size = (int)(tableRows.Length * 1.5);
				IRfcTableRowBase[] newRows = new IRfcTableRowBase[size];
				System2.arraycopy(tableRows, 0, newRows, 0, maxEntryIndex + 1);
				tableRows = newRows;
			}

			tableRows[nextEmptyIndex] = row;

			if(maxEntryIndex < nextEmptyIndex) // Update the maximum array index
				maxEntryIndex = nextEmptyIndex;

			nextEmptyIndex++;
			// Keeps maxRowIndex as an upper bound, so getExistingTableRow can reject a larger row
			// number without scanning.
			if(maxRowIndex < row.getRow()) // Update the maximum row number
				maxRowIndex = row.getRow();
		}
		
		/* 
		 * Row was deleted internally and is no more valid. This allows to reuse internal table row handler array.
		 * The index must only be used as index as the array entry is set to null.
		 */
		private void removeRowInternal(int index) {
			tableRows[index] = null;
			// Lowers the search start so that registerTableRow refills this slot first.
			if(nextEmptyIndex > index)
				nextEmptyIndex = index;
			// Lowers maxEntryIndex by one only. Lower slots that are already empty are not
			// trimmed.
			if(maxEntryIndex == index)
				maxEntryIndex--;
		}

    }
}
