/*
 * Wraps a connector IRfcTable as a list-like table with its own row cursor, cached row objects and
 * collection methods. The cursor (currentRow) moves independently of the connector's CurrentIndex;
 * setFocus copies it across and throws if it lies outside 0 to size()-1. The row count is cached
 * in msize: appends and inserts adjust it, while removals and clear reset it to -1 so the next
 * size() rereads it. Row objects are created on demand, kept in an RfcTableRowHandler that is told
 * about inserts, removals and clears, and each Row pins its own index into the same connector
 * table.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3
{
    using System;
    using System.Text;

    using java;

    using java.globals;

    using dramevel.ip.bi.@base.application.service.rfcproxy.@base;
    using dramevel.ip.bi.@base.application.service.validator;

    public class Nco3Table : Nco3Structure, IRfcTable, IServerCallStateSerializer
    {

        private int currentRow = 0;
        private SAP.Middleware.Connector.IRfcTable RfcTable = null;
        /// <summary>
        /// A value of -1 means the count is unknown, and size() then fills it from RowCount.
        /// </summary>
        private int msize = -1;

        internal Nco3Table(SAP.Middleware.Connector.IRfcTable lRfcTable, Nco3Proxy Nco3Proxy)
            : base(lRfcTable, Nco3Proxy)
        {
            this.RfcTable = lRfcTable;
            this.currentRow = 0;
            this.supportsFocus = true;
        }

        public override IRfcStructure createNewInstance()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Copies the cursor into the connector's CurrentIndex. A cursor of -1 (before the first
        /// row, or lastRow on an empty table) or one at or past size() throws
        /// IndexOutOfBoundsException, with a message naming the bound that was broken.
        /// </summary>
        protected override void setFocus()
        {
            if (this.currentRow < 0 || this.currentRow >= this.size())
            {
                if (this.currentRow < 0)
                    throw new java.lang.IndexOutOfBoundsException("Current row: " + this.currentRow + " < 0");
                else
                    throw new java.lang.IndexOutOfBoundsException("Current row >= size: " + this.currentRow + " >= " + this.size());
            }
            else
            {
                this.RfcTable.CurrentIndex = this.currentRow;
            }
        }

        public int size()
        {
            // Because of this cache, a row change made on the connector table outside these
            // methods stays unseen until msize is reset.
            if (this.msize == -1)
            {
                this.msize = this.RfcTable.RowCount;
            }
            return this.msize;
        }

        /// <summary>
        /// Only moves the cursor; the connector's CurrentIndex changes later, in setFocus.
        /// </summary>
        public virtual void setRow(int index)
        {
            if (index >= 0 && index < this.size())
            {
                this.currentRow = index;
            }
            else
            {
                throw new java.lang.IndexOutOfBoundsException();
            }
        }

        public virtual int getRow()
        {
            // Returns -1 only if size() is negative. Otherwise it returns the cursor, which is -1
            // after beforeFirstRow and after lastRow on an empty table.
            if (this.size() >= 0)
            {
                return this.currentRow;
            }
            else
            {
                return -1;
            }
        }

        public void beforeFirstRow()
        {
            // After this, the first nextRow() call lands on row 0, and field access before that
            // throws in setFocus.
            this.currentRow = -1;
        }

        public void firstRow()
        {
            // Sets 0 even on an empty table, so field access then throws in setFocus.
            this.currentRow = 0;
        }

        public void lastRow()
        {
            this.currentRow = this.size() - 1;
        }

        /// <summary>
        /// Starting from -1, a while (nextRow()) loop visits each row exactly once and returns
        /// false on an empty table.
        /// </summary>
        public bool nextRow()
        {
            if (this.currentRow + 1 < this.size())
            {
                this.currentRow++;
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool previousRow()
        {
            if (this.currentRow - 1 >= 0)
            {
                this.currentRow--;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Answers exactly what nextRow would do. For example, with size 3 it is true at cursor -1
        /// or 1 and false at 2.
        /// </summary>
        public bool hasNext()
        {
            if (this.size() == 0)
            {
                return false;
            }
            else
            {
                return this.currentRow < this.size() - 1;
            }
        }

        public bool hasPrevious()
        {
            if (this.size() == 0)
            {
                return false;
            }
            else
            {
                // Matches previousRow, which stops at row 0.
                return this.currentRow >= 1;
            }
        }

        public void appendRow()
        {
            this.appendRows(1);
        }

        /// <summary>
        /// Bumps the cached count only when it is already known; otherwise the next size() reads
        /// RowCount, which already includes the new rows. The cursor goes to the first new row, so
        /// appending 3 rows to 5 puts it at 5. A count of zero or less appends nothing and moves
        /// the cursor to the last row.
        /// </summary>
        public void appendRows(int number)
        {
            if (number > 0)
            {
                this.RfcTable.Append(number);
                if (this.msize != -1)
                {
                    this.msize = this.msize + number;
                }
                this.setRow(this.size() - number);
            }
            else
            {
                this.lastRow();
            }
        }

        /// <summary>
        /// Walks the live table by index and fetches each row object through getTableRow. remove
        /// deletes the row last returned and steps the index back, so the next call to next()
        /// returns the row that moved into its place. Removing goes through the table's
        /// remove(int), which also moves the table's cursor.
        /// </summary>
        private class
        RowIterator : java.util.Iterator
        {
            /// <summary>
            /// Starting at -1 makes the first next() return row 0.
            /// </summary>
            private int index = -1;
            private bool removed = false;
            private Nco3Table ncoTable;

            internal RowIterator(Nco3Table lncoTable)
            {
                this.ncoTable = lncoTable;
                this.index = -1;
            }

            public new void remove()
            {
                if (!this.removed)
                {
                    // A second remove() before the next call to next() deletes nothing but still
                    // moves the index back.
                    this.ncoTable.remove(this.index);
                }
                this.removed = true;
                this.index--;
            }

            public bool hasNext()
            {
                return this.index < this.ncoTable.size() - 1;
            }

            public object next()
            {
                this.index++;
                this.removed = false;
                return this.ncoTable.getTableRow(this.index);
            }

        }

        /// <summary>
        /// Insert row. This function appends a new row at the end of the table and moves the content of that row to
        /// row position index. All rows originally at index >= index will be moved down.
        /// 
        /// <param name="index">The row position where the row will be inserted.
        /// @throws IndexOutOfBoundsException if the index = any value outside of [0, size()]
        /// 
        /// </param>
        /// </summary>
        public void insertRow(int index)
        {
            if (index >= 0 && index <= this.size())
            {
                // The row handler is notified only if row objects have been created, since it does
                // not exist before the first getTableRow call. The cursor then moves to the new
                // row, which stays in range even when index equals the old size.
                this.RfcTable.Insert(1, index);
                if (this.msize != -1)
                {
                    this.msize++;
                }
                if (this.rowHandler != null)
                {
                    this.rowHandler.insertRow(index);
                }
                this.setRow(index);
            }
            else
            {
                throw new java.lang.IndexOutOfBoundsException();
            }
        }
        /// <summary>
        /// Insert rows multiple times at the same position. All rows from index on will be moved
        /// up by the number of inserted rows.
        /// 
        /// <param name="index">The insert position. At this position (and above, if index &lt; size) the rows will be moved up.<p/>
        /// <param name="number">The number of inserted rows<p/>
        /// @throws IndexOutOfBoundsException if the index = any value outside of [0, size()]
        /// 
        /// 
        /// </param>
        /// </param>
        /// </summary>
        public void insertRows(int index, int number)
        {
            if (index >= 0 && index <= this.size())
            {
                // Each pass inserts a single row at the same index and pushes the rows inserted
                // before it down. With a count of zero or less nothing is inserted, but
                // setRow(index) still runs and throws when index equals size().
                for (int loop = 0; loop < number; loop++)
                {
                    this.RfcTable.Insert(1, index);
                }
                if (this.msize != -1)
                {
                    this.msize = this.msize + number;
                }
                if (this.rowHandler != null)
                {
                    this.rowHandler.insertRows(index, number);
                }
                this.setRow(index);
            }
            else
            {
                throw new java.lang.IndexOutOfBoundsException();
            }
        }

        public void removeRow(int index)
        {
            if (index >= 0 && index < this.size())
            {
                // Resets msize instead of decrementing it, so size() rereads RowCount after the
                // delete. The cursor stays at index, now on the following row, or moves to the new
                // last row; that is -1 if the table became empty.
                this.RfcTable.Delete(index);
                this.msize = -1;
                if (this.rowHandler != null)
                {
                    this.rowHandler.removeRow(index);
                }
                if (index < this.size())
                {
                    this.setRow(index);
                }
                else
                {
                    this.lastRow();
                }
            }
            else
            {
                throw new java.lang.IndexOutOfBoundsException();
            }
        }

        public void removeRows(int index, int number)
        {
            // The bound requires index + number <= size(); with size 5 and number 3, only index 0
            // to 2 passes. Rows are deleted one at a time at the same index, because each delete
            // shifts the next target into that position.
            if (index >= 0 && index < this.size() - number + 1)
            {
                for (int loop = 0; loop < number; loop++)
                {
                    this.RfcTable.Delete(index);
                }
                this.msize = -1;
                if (this.rowHandler != null)
                {
                    this.rowHandler.removeRows(index, number);
                }
                if (index < this.size())
                {
                    this.setRow(index);
                }
                else
                {
                    this.lastRow();
                }
            }
            else
            {
                throw new java.lang.IndexOutOfBoundsException();
            }
        }

        /// <summary>
        /// Leaves currentRow unchanged, so after clearing it can point past the end, and setFocus
        /// throws until the cursor is moved.
        /// </summary>
        public void clear()
        {
            this.RfcTable.Clear();
            if (this.rowHandler != null)
            {
                this.rowHandler.clear();
            }
            this.msize = -1;
        }

        /// <summary>
        /// Created lazily by getTableRow. Until then no row objects exist, and inserts, removals
        /// and clear skip notifying it.
        /// </summary>
        RfcTableRowHandler rowHandler = null;

        /// <summary>
        /// Asks the handler for an existing row object at the cursor and creates and registers a
        /// new Row only when none is returned. This lets repeated calls share one object per index.
        /// It throws when the cursor is -1 or the table is empty.
        /// </summary>
        public IRfcTableRow getTableRow()
        {
            if (this.currentRow >= 0 && this.size() > 0)
            {
                if (this.rowHandler == null)
                {
                    this.rowHandler = new RfcTableRowHandler();
                }
                IRfcTableRowBase tableRow = this.rowHandler.getExistingTableRow(this.currentRow);
                if (tableRow == null)
                {
                    tableRow = new Row(this.currentRow, this);
                    this.rowHandler.registerTableRow(tableRow);
                }
                return tableRow;
            }
            else
            {
                throw new java.lang.IndexOutOfBoundsException();
            }
        }

        /// <summary>
        /// Does the same lookup-or-create for an explicit index without moving the cursor. The
        /// iterator, toArray and get use this overload.
        /// </summary>
        public IRfcTableRow getTableRow(int index)
        {
            if (this.size() > index)
            {
                if (this.rowHandler == null)
                {
                    this.rowHandler = new RfcTableRowHandler();
                }
                IRfcTableRowBase tableRow = this.rowHandler.getExistingTableRow(index);
                if (tableRow == null)
                {
                    tableRow = new Row(index, this);
                    this.rowHandler.registerTableRow(tableRow);
                }
                return tableRow;
            }
            else
            {
                throw new java.lang.IndexOutOfBoundsException();
            }
        }

        // Collection functions
        public bool isEmpty()
        {
            return this.size() == 0;
        }
        public object[] toArray()
        {
            // The array is typed IRfcTableRow[] but returned as object[], with row objects in row
            // order.
            IRfcTableRow[] result = new IRfcTableRow[this.size()];
            for (int i = 0, max = this.size(); i < max; i++)
            {
                result[i] = this.getTableRow(i);
            }
            return result;
        }

        // List functions
        public object get(int index)
        {
            return this.getTableRow(index);
        }
        /// <summary>
        /// Inserts an empty row at index and, when the element is an IRfcStructure, fills that row
        /// from it through setCorrespondingFields on the cursor row. Elements of any other type
        /// still leave a new, empty row.
        /// </summary>
        public void add(int index, object element)
        {
            this.insertRow(index);
            this.setRow(index);
            if (element is IRfcStructure)
            {
                IRfcStructure rfcStructureElement = (IRfcStructure)element;
                this.setCorrespondingFields(rfcStructureElement);
            }
        }
        /// <summary>
        /// Does no search by value. Only a valid row object belonging to this table instance
        /// matches, and its own index is the result. lastIndexOf therefore gives the same answer.
        /// </summary>
        public int indexOf(object o)
        {
            if (o is IRfcTableRow)
            {
                IRfcTableRow row = (IRfcTableRow)o;
                if (row.isValid() && row.getTable() == this)
                {
                    return row.getRow();
                }
            }
            return -1;
        }
        public int lastIndexOf(object o)
        {
            return this.indexOf(o);
        }
        /// <summary>
        /// Appends a row, fills it from an IRfcStructure argument and returns false in every case.
        /// </summary>
        public bool add(object o)
        {
            this.appendRow();
            this.lastRow();
            if (o is IRfcStructure)
            {
                IRfcStructure rfcStructureElement = (IRfcStructure)o;
                this.setCorrespondingFields(rfcStructureElement);
            }
            return false;
        }
        public bool contains(object o)
        {
            return this.indexOf(o) >= 0;
        }
        /// <summary>
        /// Returns false for row objects that belong to another table or have been destroyed.
        /// </summary>
        public bool remove(object o)
        {
            this.msize = -1;
            int index = this.indexOf(o);
            if (index >= 0)
            {
                this.remove(index);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Inserts elements in iteration order at consecutive positions starting at index, so they
        /// keep their order. Any non-empty collection returns true.
        /// </summary>
        public bool addAll(int index, java.util.Collection c)
        {
            if (c.isEmpty())
            {
                return false;
            }
            else
            {
                java.util.Iterator iter = c.iterator();
                while (iter.hasNext())
                {
                    this.add(index, iter.next());
                    index++;
                }
                return true;
            }
        }
        public bool addAll(java.util.Collection c)
        {
            if (c.isEmpty())
            {
                return false;
            }
            else
            {
                java.util.Iterator iter = c.iterator();
                while (iter.hasNext())
                {
                    this.add(iter.next());
                }
                return true;
            }
        }
        /// <summary>
        /// Returns true for an empty collection; otherwise every element must be a row object of
        /// this table.
        /// </summary>
        public bool containsAll(java.util.Collection c)
        {
            java.util.Iterator iter = c.iterator();
            while (iter.hasNext())
            {
                if (!this.contains(iter.next()))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true for any non-empty collection, whether or not an element matched.
        /// </summary>
        public bool removeAll(java.util.Collection c)
        {
            if (c.isEmpty())
            {
                return false;
            }
            else
            {
                java.util.Iterator iter = c.iterator();
                while (iter.hasNext())
                {
                    this.remove(iter.next());
                }
                return true;
            }
        }
        public bool retainAll(java.util.Collection c)
        {
            throw new java.lang.UnsupportedOperationException();
        }
        public java.util.Iterator iterator()
        {
            return new RowIterator(this);
        }
        public java.util.List subList(int fromIndex, int toIndex)
        {
            throw new java.lang.UnsupportedOperationException();
        }
        public java.util.ListIterator listIterator()
        {
            throw new java.lang.UnsupportedOperationException();
        }
        public java.util.ListIterator listIterator(int index)
        {
            throw new java.lang.UnsupportedOperationException();
        }
        /// <summary>
        /// Replaces by removing the row at index and inserting a new one filled from element. An
        /// out-of-range index does nothing, and the result is always null.
        /// </summary>
        public object set(int index, object element)
        {
            if (index >= 0 && index < this.size())
            {
                this.remove(index);
                this.add(index, element);
            }
            return null;
        }
        /// <summary>
        /// The argument serves only as a type check. A new array is returned, and a is not filled.
        /// </summary>
        public object[] toArray(object[] a)
        {
            if (a is IRfcTableRow[])
            {
                return this.toArray();
            }
            else
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Creates a structure of the table's line type through the proxy: by name when the line
        /// type has one, otherwise from the line-type metadata itself.
        /// </summary>
        public IRfcStructure createNewStructureOfTableRowType()
        {
	        string structureName = this.ncoTable.Metadata.LineType.Name;

	        if (string.IsNullOrEmpty(structureName))
	        {
	          return this.mNco3Proxy.createStructure(this.ncoTable.Metadata.LineType);
	        }
	        return this.mNco3Proxy.createStructure(structureName);
        }

        /// <summary>
        /// Deletes through removeRow, which also moves the cursor, and always returns null.
        /// </summary>
        public new object remove(int index)
        {
            this.removeRow(index);
            this.msize = -1;
            return null;
        }

        /// <summary>
        /// Writes a row-count header and then each row through the base structure's ToString after
        /// moving the cursor onto it. A single-field line type prints the prefix, two spaces, the
        /// index and a colon before the value; otherwise a "Row i" line comes first and the fields
        /// follow, indented two spaces. The cursor is restored afterwards, or set before the first
        /// row when it was negative.
        /// </summary>
        public override void ToString(string prefix, StringBuilder output) 
        {
            int size = this.size();

            if (size <= 0)
            {
                output.Append("No rows\n");

                return;
            }
        
            int rowIndex = this.getRow();
            if (size == 1)
            {
                output.Append(this.size() + " row\n");
            }
            else
            {
                output.Append(this.size() + " rows\n");
            }

            int nbOfVariables = this.getFields().Length;        
            for (int i = 0; i < size; i++) 
            {
                this.setRow(i);
                if (nbOfVariables == 1) // in case of table with one structure, we only display the one value on one line
		        {     
                    base.ToString(prefix + "  " + i + ": ", output);
		        } 
		        else 
                { // in case of table with a multiple variables, we display the row number and a line per variable
                    output.Append(prefix + "Row " + i + "\n");
                    base.ToString(prefix + "  ", output);
		        }
	        }
	        if (rowIndex >= 0)
	        {
	            this.setRow(rowIndex);
	        }
	        else
	        {
	            this.beforeFirstRow();
	        }
        }

	    /// <summary>
	    /// Gives the base structure's text for the current row only, with no prefix or row-count
	    /// header.
	    /// </summary>
	    protected string superToString()
        {
            StringBuilder sb = new StringBuilder();
            base.ToString("", sb);
            return sb.ToString();
        }

        /// <summary>
        /// A linear scan that sets the connector's CurrentIndex directly rather than the cursor,
        /// reads the field for each row and stops at the first match. CurrentIndex is restored
        /// before returning, and the table's own cursor is untouched. Null comes back for an empty
        /// table, an unknown field or no match.
        /// </summary>
        public IRfcTableRow getTableRowByFieldValue(string fieldName, int value)
        {
            if (this.size() == 0 || !this.hasField(fieldName))
            {
                return null;
            }
            int index = this.RfcTable.CurrentIndex;

            int rowIndexFound = -1;
            int currentValue = -1;

            for (int i = 0, max = this.size(); i < max && rowIndexFound < 0; i++)
            {
                this.RfcTable.CurrentIndex = i;
                currentValue = this.RfcTable.GetInt(fieldName);
                if (value == currentValue)
                {
                    rowIndexFound = i;
                }
            }
            this.RfcTable.CurrentIndex = index;
            if (rowIndexFound >= 0)
            {
                return this.getTableRow(rowIndexFound);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same scan as the int overload, reading the field with GetLong.
        /// </summary>
        public IRfcTableRow getTableRowByFieldValue(string fieldName, long value)
        {
            if (this.size() == 0 || !this.hasField(fieldName))
            {
                return null;
            }
            int index = this.RfcTable.CurrentIndex;

            int rowIndexFound = -1;
            long currentValue = 0L;

            for (int i = 0, max = this.size(); i < max && rowIndexFound < 0; i++)
            {
                this.RfcTable.CurrentIndex = i;
                currentValue = this.RfcTable.GetLong(fieldName);
                if (value == currentValue)
                {
                    rowIndexFound = i;
                }
            }
            this.RfcTable.CurrentIndex = index;
            if (rowIndexFound >= 0)
            {
                return this.getTableRow(rowIndexFound);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same scan with ordinal string Equals on GetString values; a null value returns
        /// null before any row is read.
        /// </summary>
        public IRfcTableRow getTableRowByFieldValue(string fieldName, string value)
        {
            if (value == null || this.size() == 0 || !this.hasField(fieldName))
            {
                return null;
            }
            int index = this.RfcTable.CurrentIndex;

            int rowIndexFound = -1;
            string currentValue = "";

            for (int i = 0, max = this.size(); i < max && rowIndexFound < 0; i++)
            {
                this.RfcTable.CurrentIndex = i;
                currentValue = this.RfcTable.GetString(fieldName);
                if (value.Equals(currentValue))
                {
                    rowIndexFound = i;
                    break;
                }
            }
            this.RfcTable.CurrentIndex = index;
            if (rowIndexFound >= 0)
            {
                return this.getTableRow(rowIndexFound);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// appendRow leaves the cursor on the new last row, so the copied fields land in that row.
        /// </summary>
        public void appendRow(IRfcStructure value)
        {
            this.appendRow();
            this.setCorrespondingFields(value);
        }

        public override string getStateXml(long l)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A row view that is itself a Nco3Table over the same connector table, fixed to one index.
        /// Its setFocus points the connector's CurrentIndex at that index, so field access through
        /// the row reads that row whatever the owning table's cursor is. After destroy the index is
        /// -1, isValid is false, and getTable and setFocus throw UnsupportedOperationException.
        /// setRow re-points the view with no bounds check.
        /// </summary>
        internal class Row : Nco3Table, IRfcTableRowBase, IRfcTableRow, IServerCallStateSerializer
        {
            private int index;
            private Nco3Table Nco3Table;

            /// <summary>
            /// The parent's connector table and proxy go to the base constructor, while the row
            /// keeps its own msize cache and row handler, separate from the parent's.
            /// </summary>
            internal Row(int index, Nco3Table lNco3Table)
                : base(lNco3Table.ncoTable, lNco3Table.mNco3Proxy)
            {
                this.index = index;
                this.Nco3Table = lNco3Table;
                this.currentRow = index;
            }

            protected override void setFocus()
            {
                if (this.isValid())
                {
                    this.ncoTable.CurrentIndex = index;
                }
                else
                {
                    throw new java.lang.UnsupportedOperationException();
                }
            }

            public IRfcTable getTable()
            {
                if (this.isValid())
                {
                    return this.Nco3Table;
                }
                else
                {
                    throw new java.lang.UnsupportedOperationException();
                }
            }

            public void destroy()
            {
                this.index = -1;
                this.RfcTable = null;
                this.Nco3Table = null;
            }

            public bool isValid()
            {
                return index >= 0;
            }

            public override int getRow()
            {
                return this.index;
            }
            public override void setRow(int row)
            {
                this.index = row;
            }

            public override string ToString()
            {
                IRfcTable newTable = (IRfcTable)this.createNewInstance();
                newTable.appendRow();
                newTable.firstRow();
                newTable.setCorrespondingFields(this);
                return newTable.ToString();
            }

            public override IRfcStructure createNewInstance() 
            {
                throw new NotImplementedException();
            }

        }

    }

    /// <summary>
    /// Carries an exception and a system id, both fixed at construction and read-only. Only code in
    /// this assembly can create instances, through the internal constructor.
    /// </summary>
    public class RfcErrorEventArgs : EventArgs
    {
        internal RfcErrorEventArgs(Exception exception, string systemId)
        {
            this.Exception = exception;
            this.SystemId = systemId;
        }

        public Exception Exception { get; }

        public String SystemId { get; }
    }

}
