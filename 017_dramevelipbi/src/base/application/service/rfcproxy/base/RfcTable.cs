/*
 * Exposes an abstract table of RFC rows as a java.util.List whose elements are row objects, on top
 * of a cursor that points at one current row. Concrete subclasses supply the cursor moves, row
 * access by index, row insertion and removal, and the typed field getters and setters. This class
 * builds the list operations, the iterator and the searches by field value from those members. The
 * searches move the shared cursor and then set it back to the row it was on, so a caller's current
 * row is unchanged after a lookup. Insertions leave the cursor on the new row, then copy fields
 * from a structure argument into it.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base {
    using System.Runtime.CompilerServices;
    using global::IKVM.Attributes;

    /// <summary>
    /// The table is a list of rows and also a structure with one current row. The searches below
    /// move the cursor before calling the field getters, so they rely on those getters reading
    /// whichever row the cursor is on. Keep the cursor moves and the field reads in that order in
    /// any new code.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcTable" })]
    public abstract class RfcTable : java.lang.Object, IRfcTable, IRfcStructure, dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer, java.util.List, java.util.Collection, java.lang.Iterable {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)17)]
        public RfcTable() {
        }

        // Derived only from the subclass's size(), so it stays correct however rows are stored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)24)]
        public virtual bool isEmpty() {
            if (size() == 0) {
                return true;
            }
            else {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract int size();

        // Delegates to getTableRow(int), so the subclass decides how an out-of-range index is
        // handled.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)44)]
        public virtual object get(int index) {
            return getTableRow(index);
        }

        // Returns null at once when the table has no rows or the field name is unknown. Otherwise
        // it saves the cursor position, starts at the first row and steps with nextRow while the
        // table's hasNext reports more rows. It returns the row at the cursor for the first row
        // whose getInt value equals value, then restores the cursor. For example, if the field
        // holds 3, 7, 7 and value is 7, the first 7 is returned.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 2, 119, 130, 103, 98, 102, 101, 109, 103, 133, 231, 59, 232, 71, 103 })]
        public virtual IRfcTableRow getTableRowByFieldValue(string fieldName, int value) {
            if (size() == 0 || !hasField(fieldName)) {
                return null;
            }
            // Remembered so that setRow can put the cursor back afterwards, whether or not a row
            // matched.
            int a = getRow();
            IRfcTableRow b = null;
            firstRow();
            while (hasNext()) {
                if (getInt(fieldName) == value) {
                    b = getTableRow();
                    break;
                }
                nextRow();
            }
            // This is not in a finally block, so an exception thrown by a getter during the walk
            // leaves the cursor wherever the walk stopped.
            setRow(a);
            return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract IRfcTableRow getTableRow(int p0);

        // Walks the rows exactly as the int overload does. The field is read with getInt and
        // widened to long for the comparison, so a value outside the int range, such as
        // 5000000000, matches no row.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 24, 119, 130, 103, 98, 102, 101, 110, 103, 133, 231, 59, 232, 71, 103 })]
        public virtual IRfcTableRow getTableRowByFieldValue(string fieldName, long value) {
            if (size() == 0 || !hasField(fieldName)) {
                return null;
            }
            int a = getRow();
            IRfcTableRow b = null;
            firstRow();
            while (hasNext()) {
                if (getInt(fieldName) == value) {
                    b = getTableRow();
                    break;
                }
                nextRow();
            }
            setRow(a);
            return b;
        }

        // Same walk and cursor restore as the numeric overloads, but compares the getString
        // result. A null value matches the first row whose field reads as null. A non-null value
        // uses String.equals, so the match is case-sensitive and a null field never matches.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 47, 119, 130, 103, 98, 102, 101, 102, 108, 103, 133, 114, 103, 133, 231, 54, 232, 76, 103 })]
        public virtual IRfcTableRow getTableRowByFieldValue(string fieldName, string value) {
            if (size() == 0 || !hasField(fieldName)) {
                return null;
            }
            int a = getRow();
            IRfcTableRow b = null;
            firstRow();
            while (hasNext()) {
                // Handles null separately because equals cannot be called on a null value. Rows
                // with a non-null field are skipped by advancing the cursor explicitly before
                // continue.
                if (value == null) {
                    if (getString(fieldName) != null) {
                        nextRow();
                        continue;
                    }
                    b = getTableRow();
                    break;
                }
                // value is non-null here, so a null result from getString compares as not equal.
                if (java.lang.String.instancehelper_equals(value, getString(fieldName))) {
                    b = getTableRow();
                    break;
                }
                nextRow();
            }
            setRow(a);
            return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract bool hasField(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract int getRow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void firstRow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract int getInt(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract IRfcTableRow getTableRow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract bool nextRow();

        // Finds a position without scanning. Only an IRfcTableRow that reports isValid and whose
        // getTable is this very instance (reference comparison) counts, and its own getRow gives
        // the answer. Any other object gives -1, including a structure with equal field values or
        // a row of another table.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 87, 107, 103, 119, 169 })]
        public virtual int indexOf(object o) {
            if (o is IRfcTableRow) {
                IRfcTableRow a = (IRfcTableRow)o;
                if (a.isValid() && ((object)a.getTable()) == ((object)this)) {
                    return a.getRow();
                }
            }
            return -1;
        }

        // A row object maps to exactly one position, so the first and last index are the same.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)151)]
        public virtual int lastIndexOf(object o) {
            return indexOf(o);
        }

        // Inserts a row at index and moves the cursor onto it before copying.
        // setCorrespondingFields writes into the current row, so reversing these steps would
        // overwrite a different row. Elements that are not IRfcStructure leave the new row as
        // insertRow created it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 74, 103, 103, 107, 103, 135 })]
        public virtual void add(int index, object element) {
            insertRow(index);
            setRow(index);
            if (element is IRfcStructure) {
                IRfcStructure a = (IRfcStructure)element;
                setCorrespondingFields(a);
            }
        }

        // Appends a row and moves the cursor to the last row, which is the new one, so the field
        // copy lands in it. The same IRfcStructure rule as the indexed add applies.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 109, 102, 102, 107, 103, 135 })]
        public virtual bool add(object o) {
            appendRow();
            lastRow();
            if (o is IRfcStructure) {
                IRfcStructure a = (IRfcStructure)o;
                setCorrespondingFields(a);
            }
            return false;
        }

        // Membership is identity-based through indexOf; a structure that merely has the same field
        // values is not contained.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)173)]
        public virtual bool contains(object o) {
            if (indexOf(o) >= 0) {
                return true;
            }
            else {
                return false;
            }
        }

        // Resolves the object to a position first, so only a valid row of this table is removed.
        // Anything else returns false with the table untouched.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 67, 104, 103, 104, 130 })]
        public virtual bool remove(object o) {
            int a = indexOf(o);
            if (a >= 0) {
                // a is an int, so this calls the abstract remove(int) and not this method again.
                remove(a);
                return true;
            }
            return false;
        }

        // Inserts the elements in iteration order at consecutive positions, so their order is
        // kept. For example, index 2 with three elements places them at 2, 3 and 4, and the old
        // rows from 2 onward shift down by three. An empty collection returns false without
        // touching the table.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 80, 107, 130, 103, 101, 109, 5, 200 })]
        public virtual bool addAll(int index, java.util.Collection c) {
            if (c.isEmpty()) {
                return false;
            }
            java.util.Iterator a = c.iterator();
            while (a.hasNext()) {
                add(index, a.next());
                index++;
            }
            return true;
        }

        // Appends each element through add(object). The result is true whenever the collection is
        // non-empty, whatever the elements are.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 96, 107, 130, 103, 101, 45, 168 })]
        public virtual bool addAll(java.util.Collection c) {
            if (c.isEmpty()) {
                return false;
            }
            java.util.Iterator a = c.iterator();
            while (a.hasNext()) {
                add(a.next());
            }
            return true;
        }

        // Stops at the first element that is not a row of this table. An empty collection gives
        // true.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 111, 98, 103, 101, 109, 102, 226, 61, 232, 70 })]
        public virtual bool containsAll(java.util.Collection c) {
            java.util.Iterator a = c.iterator();
            while (a.hasNext()) {
                if (!contains(a.next())) {
                    return false;
                }
            }
            return true;
        }

        // Removes each element through remove(object); elements that are not rows of this table
        // are skipped. Returns true whenever the collection is non-empty, even if no row was
        // removed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 127, 107, 130, 103, 101, 45, 168 })]
        public virtual bool removeAll(java.util.Collection c) {
            if (c.isEmpty()) {
                return false;
            }
            java.util.Iterator a = c.iterator();
            while (a.hasNext()) {
                remove(a.next());
            }
            return true;
        }

        // Not supported; always throws.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)256)]
        public virtual bool retainAll(java.util.Collection c) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        // Size is read once for the array, and the loop re-reads it each pass. The array's runtime
        // type is IRfcTableRow[], so storing any other object type into it later throws
        // ArrayTypeMismatchException.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 174, 108, 110, 42, 168 })]
        public virtual object[] toArray() {
            IRfcTableRow[] a = new IRfcTableRow[size()];
            for (int b = 0; b < size(); b++) {
                a[b] = getTableRow(b);
            }
            return a;
        }

        // Each call starts a fresh iterator positioned before the first row. It reads rows by
        // index through getTableRow(int) rather than by walking the table cursor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)264)]
        public virtual java.util.Iterator iterator() {
            return new RfcTable.RowIterator(this);
        }

        // Not supported; always throws.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)315)]
        public virtual java.util.List subList(int fromIndex, int toIndex) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        // Not supported; always throws.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)323)]
        public virtual java.util.ListIterator listIterator() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        // Not supported for any start index; always throws.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)331)]
        public virtual java.util.ListIterator listIterator(int index) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        // Replacement is done as a removal followed by an insertion at the same index. The new row
        // takes its fields from element only when element is an IRfcStructure. An index outside 0
        // to size()-1 changes nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 225, 115, 104, 136 })]
        public virtual object set(int index, object element) {
            if ((index >= 0) && (index < size())) {                
                remove(index);
                add(index, element);
            }
            return null;
        }

        // Accepts only an array whose runtime type is IRfcTableRow[] or a subtype. Its length and
        // contents are ignored and a new array from toArray() is returned. Any other array type
        // throws.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 237, 107, 137 })]
        public virtual object[] toArray(object[] a) {
            if (a is IRfcTableRow[]) {
                return toArray();
            }
            else {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
        }

        // Iterates rows by position. index holds the position of the row last returned, starting
        // at -1 before the first call to next.
        [Implements(new string[] { "java.util.Iterator" })]
        [SourceFile("RfcTable.java")]
        [InnerClass(null, default(Modifiers))]
        internal sealed class RowIterator : java.lang.Object, java.util.Iterator {
            // The table whose rows are returned and removed.
            [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
            internal RfcTable cvf;
            // Set after a removal and cleared by next, so the same row is not deleted twice.
            internal bool removed;
            // Starts at -1, so the first next moves to row 0.
            internal int index;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 160, 158, 15, 167, 103 })]
            internal RowIterator(RfcTable a) {
                cvf = a;
                removed = false;
                index = -1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable((ushort)293)]
            public bool hasNext() {
                // Compares with the live size on every call, so rows added or removed during
                // iteration move the end. For example, with size 3 this is true for index -1, 0
                // and 1, and false at 2.
                if (index < cvf.size() - 1) {
                    return true;
                }
                else {
                    return false;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 160, 167, 107, 146, 103, 110 })]
            public void remove() {
                // After deleting, index steps back one because the following rows shift up. For
                // example, removing at index 1 leaves index 0, so next returns position 1, which
                // now holds the former row 2.
                if (!removed) {
                    cvf.remove(index);
                }
                removed = true;
                index--;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 160, 187, 107, 110, 148 })]
            public object next() {
                // Advances first, then fetches, so index always names the row just returned. It
                // also re-allows remove for that row.
                if (hasNext()) {
                    index++;
                    removed = false;
                    return cvf.getTableRow(index);
                }
                else {
                    throw java.lang.Throwable.__unmap(new java.util.NoSuchElementException());
                }
            }
        }

        // Table-level cursor check; the searches use it to bound their walk from firstRow.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract bool hasNext();

        // Used both to put the cursor back after a search and to land on a freshly inserted row.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void setRow(int p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract string getString(string p0);

        // Called by the indexed add before the cursor is moved to index.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void insertRow(int p0);

        // Copies field values from the argument into the current row, so the cursor must already
        // be on the target row.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void setCorrespondingFields(IRfcStructure p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void appendRow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void lastRow();

        // Removal by position. remove(object), set and the iterator's remove all reach the table
        // through this member.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract object remove(int p0);

        // The state members below come from the server-call state serializer interface.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract string getStateXml(long p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void getStateXml(java.io.OutputStream p0, long p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract bool supportsSetState();

        // The setStateByXml overloads take the state from a string, a stream or a DOM reader.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void setStateByXml(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void setStateByXml(java.io.InputStream p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract IRfcProxy getRfcProxy();

        // Each field getter and setter has a name form and a form taking a field accessor from
        // this member.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract IRfcFieldAccessor createFieldAccessor(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract string getFieldDescription(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract string getFieldDescription(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract RfcFieldDataType getFieldType(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract RfcFieldDataType getFieldType(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract bool getBoolean(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract bool getBoolean(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(string p0, bool p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(IRfcFieldAccessor p0, bool p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract string getString(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(string p0, string p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(IRfcFieldAccessor p0, string p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract int getInt(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(string p0, int p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(IRfcFieldAccessor p0, int p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract byte getByte(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract byte getByte(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(string p0, byte p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(IRfcFieldAccessor p0, byte p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract byte[] getBytes(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract byte[] getBytes(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(string p0, byte[] p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(IRfcFieldAccessor p0, byte[] p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract char[] getChars(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract char[] getChars(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(string p0, char[] p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(IRfcFieldAccessor p0, char[] p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract double getDouble(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract double getDouble(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(string p0, double p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(IRfcFieldAccessor p0, double p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract java.util.Date getCalendarDay(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract java.util.Date getCalendarDay(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(string p0, java.util.Date p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(IRfcFieldAccessor p0, java.util.Date p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract long getTimeSpan(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract long getTimeSpan(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void setTimeSpan(string p0, long p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void setTimeSpan(IRfcFieldAccessor p0, long p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract IRfcStructure getStructure(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract IRfcStructure getStructure(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(string p0, IRfcStructure p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(IRfcFieldAccessor p0, IRfcStructure p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract IRfcTable getTable(string p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract IRfcTable getTable(IRfcFieldAccessor p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(string p0, IRfcTable p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void set(IRfcFieldAccessor p0, IRfcTable p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract string[] getFields();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract string getDDicName();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract IRfcStructure createNewInstance();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void clear();

        // Equality and hashing are left to each subclass; this class does not define them.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract override bool Equals(object p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract override int GetHashCode();

        // Used where a structure shaped like one table row is needed, for example as input to add.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract IRfcStructure createNewStructureOfTableRowType();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void beforeFirstRow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract bool hasPrevious();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract bool previousRow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void appendRow(IRfcStructure p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void appendRows(int p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void insertRows(int p0, int p1);

        // Position-based row removal alongside remove(int).
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void removeRow(int p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HideFromReflection]
        public abstract void removeRows(int p0, int p1);
    }
}
