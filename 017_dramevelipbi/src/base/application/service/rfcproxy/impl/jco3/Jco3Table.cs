/*
 * Presents an RFC table both as a structure with a movable current-row cursor and as a Java List
 * whose elements are per-row handles. Cursor methods move currentRow, and inherited field access,
 * printing and XML state work on whichever row the cursor points at, so the loops here move the
 * cursor row by row and put it back afterwards. Row handles are kept by a lazily created
 * RfcTableRowHandler so each index maps to one Row object, and the row insert and remove paths
 * pass the shift on to it. The cached count in perf is adjusted on insert and reset to -1 on
 * removal. RowIterator walks rows by its own index without touching the table cursor.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3 {
    using RfcTableRowHandler = dramevel.ip.bi.@base.application.service.rfcproxy.@base.RfcTableRowHandler;
    using IRfcTableRowBase = dramevel.ip.bi.@base.application.service.rfcproxy.@base.IRfcTableRowBase;
    
    internal partial class Jco3Table : Jco3Structure, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure, dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer, java.util.List, java.util.Collection, java.lang.Iterable {
        /// <summary>
        /// Cached row count read by size(); insertRows adds n to it when it is known, and every
        /// removal path sets it back to -1.
        /// </summary>
        private int perf; // -1 if has to be determined, size() otherwise
        /// <summary>
        /// Backing table object; Row handles are built on the same object, so a row and its table
        /// share one backing store.
        /// </summary>
        internal object impl;

        internal Jco3Table(object jcoTable, Jco3Proxy rfcProxy) : base(jcoTable, rfcProxy) {
            impl = jcoTable;
        }
        /// <summary>
        /// Cursor for the focused row; -1 means before the first row, as set by beforeFirstRow and
        /// by lastRow on an empty table.
        /// </summary>
        private int currentRow;
        /// <summary>
        /// Cache of Row handles keyed by row index, created on first getTableRow call and kept in
        /// step by insertRows and removeRows when it exists.
        /// </summary>
        private RfcTableRowHandler rowHandler;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void toString(string pre, dramevel.ip.bi.util.builder.bi.BiStringBuilder buf) {
            // Writes a count header, then dumps each row through the inherited toString after
            // moving the cursor to it; a two-row table gives "2 rows" followed by "Row 0" and "Row
            // 1" blocks.
            int rows = size();
            if (rows == 0) {
                buf.append("No rows\n");
            }
            else {
                // Saved so the loop's cursor moves do not leak to the caller; restoring goes
                // through setRow, which accepts only 0 to size()-1.
                int currentRow = getRow();
                if (rows == 1) {
                    buf.append(size()).append(" row\n");
                }
                else {
                    buf.append(size()).append(" rows\n");
                }
                int fields = getFields().Length;
                for (int i = 0; i < rows; i++) {
                    setRow(i);
                    // A single-field row is printed inline after an "  i: " prefix, while wider
                    // rows get a "Row i" heading and their fields indented two spaces under it.
                    if (fields == 1) {
                        base.toString(new java.lang.StringBuilder(java.lang.String.valueOf((object)pre)).append("  ").append(i).append(": ").ToString(), buf);
                    }
                    else {
                        buf.append(pre).append("Row ").append(i).append("\n");
                        base.toString(new java.lang.StringBuilder(java.lang.String.valueOf((object)pre)).append("  ").ToString(), buf);
                    }
                }
                setRow(currentRow);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public string getStateXml(long session) {
            
            // Produces "<SIZE>n</SIZE>" followed, for a non-empty table, by a ROWS element with
            // one ROW element per row carrying an index attribute and the inherited per-row state
            // XML.
            dramevel.ip.bi.util.builder.bi.BiStringBuilder buf = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Jco3Table).TypeHandle));
            int rows = size();
            if (rows == 0) {
                buf.append("\n").append("<SIZE>").append(size()).append("</SIZE>\n");
            }
            else {
                // The cursor is saved here and restored after the loop, because each setRow(i)
                // moves it so the inherited getStateXml reads row i.
                int currentRow = getRow();
                if (rows == 1) {
                    buf.append("\n").append("<SIZE>").append(size()).append("</SIZE>\n");
                }
                else {
                    buf.append("\n").append("<SIZE>").append(size()).append("</SIZE>\n");
                }

                bool isstructure = getFields().Length != 0;

                buf.append("<ROWS>\n");
                for (int i = 0; i < rows; i++) {
                    // Example for two rows: ROW index="0" wraps row 0's state, then ROW index="1"
                    // wraps row 1's, each closed by "  </ROW>" on its own line.
                    setRow(i);
                    buf.append("  <ROW index=\"").append(i).append("\">");
                    buf.append("\n");

                    buf.append(base.getStateXml(session));
                    buf.append("  </ROW>\n");
                }
                buf.append("</ROWS>\n");
                setRow(currentRow);

            }
            // The buffer taken from the factory at the top is turned into the returned string
            // here.
            return buf.resolveAndRelease();
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader iReader) {
            // Reads the layout written by getStateXml: SIZE is accepted and skipped because the
            // row count follows from the number of ROW nodes, and ROWS rebuilds the table.
            if (iReader.hasChildren()) {
                iReader.firstChild();
                while (true) {
                    string tagName = iReader.getName();
                    // Any top-level child other than SIZE or ROWS aborts with "incorrect node for
                    // deserialization".
                    if (!java.lang.String.instancehelper_equals(tagName, "SIZE")) {
                        if (java.lang.String.instancehelper_equals(tagName, "ROWS")) {
                            if (iReader.hasChildren()) {
                                iReader.firstChild();
                                // The table is cleared before the first row is loaded, so existing
                                // rows are replaced rather than merged.
                                clear();
                                while (true) {
                                    // A row is appended before the tag is checked, and the
                                    // inherited setStateByXml then loads the ROW node's content
                                    // into the table.
                                    appendRow();
                                    tagName = iReader.getName();
                                    if (java.lang.String.instancehelper_equals(tagName, "ROW")) {
                                        base.setStateByXml(iReader);
                                    }
                                    else {
                                        dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                                        throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("incorrect node for deserialization"));
                                    }
                                    if (!iReader.next())
                                        break;
                                }
                                // Each firstChild descent is closed by a matching
                                // childrenCompleted, first for the ROWS children and below for the
                                // top level.
                                iReader.childrenCompleted();
                            }
                        }
                        else {
                            dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("incorrect node for deserialization"));
                        }
                    }
                    if (!iReader.next())
                        break;
                }
                iReader.childrenCompleted();
            }
        }

        

        virtual public int size() {
            // A value of -1 marks the count as unknown; otherwise the cached value is returned.
            if (perf == -1) 
                {
                    _ = impl;
                    throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
                }
            return perf;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public void lastRow() {
            // On an empty table this leaves the cursor at -1, the same as beforeFirstRow.
            currentRow = size() - 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public void setRow(int n) {
            // Valid positions are 0 to size()-1; with three rows setRow(3) throws
            // IndexOutOfBoundsException.
            if (n >= 0 && n < size()) {
                currentRow = n;
            }
            else {
                throw new java.lang.IndexOutOfBoundsException();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow getTableRow(int rowInd) {
            
            // The guard tests only size() > rowInd; the returned handle is the cached Row for that
            // index when one exists, so repeated calls yield the same object.
            if (size() > rowInd) {
                if (rowHandler == null) {
                    rowHandler = new RfcTableRowHandler();
                }
                IRfcTableRowBase rowBase = rowHandler.getExistingTableRow(rowInd);
                if (rowBase == null) {
                    rowBase = new Row(this, rowInd);
                    // Registering the new handle lets later insertRows and removeRows calls on the
                    // handler shift its index along with the data.
                    rowHandler.registerTableRow((Row)rowBase);
                }
                return (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow)rowBase;
            }
            throw new java.lang.IndexOutOfBoundsException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public void insertRow(int pos) {
            // Unlike setRow, pos may equal size(), which places the new row after the last one.
            if (pos >= 0 && pos <= size()) {
                _ = impl;
                throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
            }
            throw new java.lang.IndexOutOfBoundsException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public int indexOf(object o) {
            
            // Looks up no data: only a valid row handle whose getTable() is this very table
            // counts, and its stored index is returned; a structure with equal field values gives
            // -1.
            if (o is dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow) {
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow row = (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow)o;
                if (row.isValid() && row.getTable() == this)
                    return row.getRow();
            }
            return -1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public void appendRow() {
            dramevel.ip.bi.util.memory.MemoryCheck.assureCheckPoint(16384);
            _ = impl;
            throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public object remove(int index) {
            // Delegates to removeRow and then marks the count as unknown; the return value is null
            // rather than the removed element.
            removeRow(index);
            perf = -1;
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public void add(int index, object value) {
            
            // Moves the cursor onto the inserted row so setCorrespondingFields writes into it; a
            // value that is not an IRfcStructure adds a row without copying any fields.
            insertRow(index);
            this.setRow(index);
            if (value is dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) {
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure = (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)value;
                setCorrespondingFields(structure);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool add(object value) {
            // lastRow puts the cursor on the appended row before fields are copied into it; the
            // method returns false whether or not a row was added.
            appendRow();
            lastRow();
            if (value is dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) {
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure = (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)value;
                setCorrespondingFields(structure);
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool contains(object o) {
            // Membership follows indexOf, so only handles of this table's own rows are found.
            if (this.indexOf(o) >= 0)
                return true;
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool remove(object o) {
            // The count is marked unknown before indexOf runs, and the removal itself goes through
            // remove(int).
            perf = -1;
            int index = indexOf(o);
            if (index >= 0) {
                remove(index);
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public object[] toArray() {
            
            // Fills the array with cached Row handles, not copies; the IRfcTableRow[] element type
            // is what toArray(object[]) checks for.
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow[] rows = new dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow[size()];
            for (int i = 0, size = this.size(); i < size; i++) {
                rows[i] = getTableRow(i);
            }
            return rows;

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public void removeRow(int pos) {
            // Accepts positions 0 to size()-1; for others the message carries the index, for
            // example "Incorrect index: 5".
            if (pos >= 0 && pos < size()) {
                _ = impl;
                throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
            }
            throw new java.lang.IndexOutOfBoundsException(new java.lang.StringBuilder("Incorrect index: ").append(pos).ToString());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public int getRow() {
            // Returns the cursor, which may be -1 when positioned before the first row.
            if (size() >= 0) {
                return currentRow;
            }
            return -1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void clear() {
            _ = impl;
            throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure createNewInstance() {
            // Creates a new, separate table with the same DDic name through the proxy.
            return rfcProxy.createTable(getDDicName());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setFocus() {
            
            // The cursor must lie in 0 to size()-1; with the cursor at 5 and three rows the
            // message reads "Current row >= size: 5 >= 3".
            if (currentRow < 0 || currentRow >= size()) {
                if (currentRow < 0)
                    throw new java.lang.IndexOutOfBoundsException(new java.lang.StringBuilder("Current row: ").append(currentRow).append(" < 0").ToString());
                else
                    throw new java.lang.IndexOutOfBoundsException(new java.lang.StringBuilder("Current row >= size: ").append(currentRow).append(" >= ").append(size()).ToString());
            }
            
            _ = impl;
            throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
        }

        virtual public void beforeFirstRow() {
            // Typical loop start: after beforeFirstRow, the first nextRow moves from -1 to 0
            // whenever the table has at least one row.
            currentRow = -1;
        }

        virtual public void firstRow() {
            currentRow = 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool nextRow() {
            // Moves forward only while another row exists; at the last row it returns false and
            // leaves the cursor in place.
            if (currentRow + 1 < size()) {
                currentRow++;
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool previousRow() {
            // Stops at row 0: from 0 it returns false and the cursor does not move to -1.
            if (currentRow - 1 >= 0) {
                currentRow--;
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool hasNext() {
            // Answers relative to the table cursor, not to any RowIterator; with three rows and
            // the cursor at 2, currentRow < 2 is false.
            if (size() == 0)
                return false;
            if (currentRow < size() - 1)
                return true;
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool hasPrevious() {
            if (size() == 0)
                return false;
            // True from row 1 upward, matching previousRow, which moves only when the target index
            // is not negative.
            if (currentRow >= 1)
                return true;
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public void appendRows(int n) {
            // For n of zero or less no row is added and the cursor just moves to the last row.
            if (n > 0) {
                _ = impl;
                throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
            }
            lastRow();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public void insertRows(int position, int n) {
            
            // Like insertRow, position may equal size() to insert after the last row.
            if (position >= 0 && position <= size()) {
                for (int i = 0; i < n; i++) {
                    _ = impl;
                    throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
                }
                // A known count is grown by n so size() stays correct; an unknown count stays -1.
                if (perf != -1)
                    perf += n;
                if (rowHandler != null) {
                    rowHandler.insertRows(position, n);
                }
                // Leaves the cursor on the first inserted row.
                this.setRow(position);
                return;
            }
            throw new java.lang.IndexOutOfBoundsException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public void removeRows(int position, int n) {
            
            // The bound means position + n <= size(); with five rows and n = 2 the allowed
            // positions are 0 to 3.
            if (position >= 0 && position < size() - n + 1) {
                for (int i = 0; i < n; i++) {
                    _ = impl;
                    throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
                }
                perf = -1;
                if (rowHandler != null) {
                    rowHandler.removeRows(position, n);
                }
                // After removal the cursor stays on the same position when a row still exists
                // there, otherwise it moves to the new last row.
                if (position < size()) {
                    this.setRow(position);
                }
                else {
                    lastRow();
                }
            }
            else {
                throw new java.lang.IndexOutOfBoundsException(new java.lang.StringBuilder("Incorrect index: ").append(position).append(" and number: ").append(n).ToString());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow getTableRow() {
            
            // Returns the cached handle for the cursor row, so it needs a non-negative cursor and
            // a non-empty table.
            if (currentRow >= 0 && size() > 0) {
                if (rowHandler == null) {
                    rowHandler = new RfcTableRowHandler();
                }
                IRfcTableRowBase rowBase = rowHandler.getExistingTableRow(currentRow);
                if (rowBase == null) {
                    rowBase = new Row(this, currentRow);
                    rowHandler.registerTableRow((Row)rowBase);
                }
                return (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow)rowBase;
            }
            throw new java.lang.IndexOutOfBoundsException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool isEmpty() {
            if (size() == 0)
                return true;
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public object get(int index) {
            // Returns a live row handle, not a copy of the row's values.
            return getTableRow(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public int lastIndexOf(object o) {
            // Same as indexOf, since a row handle carries exactly one index.
            return indexOf(o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool addAll(int index, java.util.Collection c) {
            // Returns true for any non-empty collection; elements are inserted at index, index+1
            // and so on, so [a, b] added at 2 lands with a at 2 and b at 3.
            if (c.isEmpty())
                return false;
            java.util.Iterator it = c.iterator();
            while (it.hasNext()) {
                this.add(index, it.next());
                index++;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool addAll(java.util.Collection c) {
            // Appends each element through add(object), so only IRfcStructure elements bring field
            // values into their new rows.
            if (c.isEmpty())
                return false;
            java.util.Iterator it = c.iterator();
            while (it.hasNext()) {
                this.add(it.next());
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool containsAll(java.util.Collection c) {
            // An empty collection yields true; otherwise the first element not found through
            // contains ends the check with false.
            java.util.Iterator it = c.iterator();
            while (it.hasNext()) {
                bool contains = this.contains(it.next());
                if (!contains)
                    return false;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool removeAll(java.util.Collection c) {
            // Returns true for any non-empty collection, whether or not any of its elements were
            // rows of this table.
            if (c.isEmpty())
                return false;
            java.util.Iterator it = c.iterator();
            while (it.hasNext()) {
                this.remove(it.next());
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public bool retainAll(java.util.Collection c) {
            throw new java.lang.UnsupportedOperationException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public java.util.Iterator iterator() {
            // Each iterator keeps its own position and does not move the table cursor.
            return new RowIterator(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public java.util.List subList(int fromIndex, int toIndex) {
            throw new java.lang.UnsupportedOperationException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public java.util.ListIterator listIterator() {
            throw new java.lang.UnsupportedOperationException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public java.util.ListIterator listIterator(int index) {
            throw new java.lang.UnsupportedOperationException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public object set(int index, object element) {
            // Replaces by removing the row and inserting the new element at the same index;
            // out-of-range indexes do nothing, and null is returned either way.
            if (index >= 0 && index < size()) {
                this.remove(index);
                this.add(index, element);
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public object[] toArray(object[] a) {
            
            // Only an IRfcTableRow[] argument is accepted, and even then its contents are ignored
            // and a new array from toArray() is returned.
            if (a is dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow[]) {
                return toArray();
            }
            throw new java.lang.UnsupportedOperationException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure createNewStructureOfTableRowType() {
            
            // Creates a structure with the same DDic name as the table, the shape of one row.
            return rfcProxy.createStructure(getDDicName());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual protected internal string superToString() {
            // Calls the inherited toString once with an empty prefix, bypassing the row loop and
            // headers of toString in this class.
            dramevel.ip.bi.util.builder.bi.BiStringBuilder buf = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Jco3Table).TypeHandle));
            base.toString("", buf);
            return buf.resolveAndRelease();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow getTableRowByFieldValue(string fieldName, int fieldValue) {
            // An empty table or an unknown field name yields null before any row is examined.
            if (size() == 0 || hasField(fieldName) == false) {
                return null;
            }
            _ = impl;
            throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow getTableRowByFieldValue(string fieldName, long fieldValue) {
            if (size() == 0 || hasField(fieldName) == false) {
                return null;
            }
            _ = impl;
            throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow getTableRowByFieldValue(string fieldName, string fieldValue) {
            // The string overload also returns null for a null search value.
            if (fieldValue == null || size() == 0 || hasField(fieldName) == false) {
                return null;
            }
            _ = impl;
            throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public void appendRow(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            // Adds a row and copies matching fields from the given structure into the table.
            appendRow();
            setCorrespondingFields(structure);
        }
        
        /// <summary>
        /// Walks rows by its own index, starting at -1, and hands out the same cached Row handles
        /// as getTableRow.
        /// </summary>
        internal sealed class RowIterator : java.lang.Object, java.util.Iterator {
            internal Jco3Table table;
            
            internal bool removed;
            
            internal int index;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal RowIterator(Jco3Table table) {
                this.table = table;
                this.removed = false;
                this.index = -1;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void remove() {
                // Removes the row last returned by next and steps the index back so the following
                // next returns the row that moved into that slot; at index 2, removal leaves index
                // 1 and next yields the former row 3. A second remove without next does nothing.
                if (!removed) {
                    table.remove(index);
                    index--;
                }
                removed = true;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool hasNext() {
                // Reads size() on every call, so removals made through the iterator are taken into
                // account.
                if (index < table.size() - 1)
                    return true;
                return false;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public object next() {
                index++;
                removed = false;
                return table.getTableRow(index);
            }
        }
        
        internal sealed partial class Row : Jco3Table, dramevel.ip.bi.@base.application.service.rfcproxy.@base.IRfcTableRowBase, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure, dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer {
            internal Jco3Table table;
            
            internal int index;

            internal Row(Jco3Table table, int index) : base(table.impl, table.rfcProxy) {
                this.table = table;
                this.index = index;
            }
            
            public bool isValid() {
                // A handle stays valid while its index is non-negative; destroy sets it to -1.
                if (index >= 0)
                    return true;
                return false;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            override public dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure createNewInstance() {
                // Builds a fresh table of the parent's type, the same as the parent's
                // createNewInstance.
                return rfcProxy.createTable(getDDicName());
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            override protected internal void setFocus() {
                if (isValid()) {
                    _ = impl;
                    throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoTable");
                }
                // A destroyed handle cannot take focus and throws UnsupportedOperationException.
                throw new java.lang.UnsupportedOperationException();
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable getTable() {
                // Returns the parent table, which indexOf compares by reference; after destroy
                // this throws instead.
                if (isValid()) {
                    return table;
                }
                throw new java.lang.UnsupportedOperationException();
            }
            
            public void destroy() {
                // Marks the handle invalid and drops its backing reference, so it can no longer
                // reach table data.
                this.index = -1;
                impl = null;
            }
            
            override public int getRow() {
                // Reports the handle's own index rather than the table cursor.
                return this.index;
            }
            
            override public void setRow(int i) {
                // Sets the handle's index directly, with none of the bounds checks of the table's
                // setRow.
                this.index = i;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            override public string ToString() {
                // Builds a one-row copy in a new table of the same type, copies this row's fields
                // into it and returns that table's text.
                IRfcTable table = (IRfcTable)createNewInstance();
                table.appendRow();
                table.firstRow();
                ((IRfcStructure)table).setCorrespondingFields(this);
                return table.ToString();
            }
        }
    }
}
