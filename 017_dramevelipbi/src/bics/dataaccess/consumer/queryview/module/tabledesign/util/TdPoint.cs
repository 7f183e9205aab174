/*
 * Represents an immutable cell coordinate with a non-negative column x and row y. It provides
 * value equality, a matching hash, and an ordering that sorts by column and then by row. It can
 * also test whether the point lies inside a matrix or grid, given that structure's column and row
 * counts. getPosition selects x or y depending on which axis is asked for.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.@base.application.display.matrix;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util {
    [Implements(new string[] {"java.lang.Comparable"})]
    [Signature("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/sap/ip/" +
               "bi/bics/dataaccess/consumer/queryview/module/tabledesig" +
               "n/util/TdPoint;>;")]
    public class TdPoint : java.lang.Object, Comparable, IComparable {
        // Column index. COLUMNS in getPosition reads it, and the column count bounds it in
        // isWithinMatrix.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int x;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int y;

        // Forwards to the object-typed compareTo, which casts to TdPoint, so comparing against any
        // other type throws an invalid-cast exception.
        [HideFromJava] int IComparable.CompareTo( object a) {
            return compareTo(a);
        }

        [LineNumberTable(new byte[] {18, 107, 137, 107, 137})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getPosition(TdAxis axis) {
            // ROWS maps to y and COLUMNS maps to x, compared by reference; any other axis,
            // including null, ends in NullPointerException.
            if (TdAxis.ROWS == axis)
                return getY();
            if (TdAxis.COLUMNS == axis)
                return getX();
            throw Throwable.__unmap(new NullPointerException());
        }

        public virtual int getX() {
            return x;
        }

        public virtual int getY() {
            return y;
        }

        // With zero columns or rows the bound becomes -1, so no point counts as inside an empty
        // matrix.
        [LineNumberTable(58)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isWithinMatrix(ITdMatrixDimension matrix) {
            // Columns bound x and rows bound y. The counts are exclusive, so a point at
            // (columnCount, rowCount) lies outside.
            return isWithinBounds(matrix.getColumnCount() - 1, matrix.getRowCount() - 1);
        }

        [LineNumberTable(new byte[] {159, 167, 104, 110, 144, 103, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TdPoint(int x, int y) {
            // Rejecting negatives here means every instance has x and y of at least 0, which is
            // why isWithinBounds needs only upper limits.
            if (x < 0 || y < 0)
                throw Throwable.__unmap(
                    new IllegalArgumentException("Matrix Points cannot be negative"));
            this.x = x;
            this.y = y;
        }

        [LineNumberTable(new byte[]
                  {58, 103, 130, 102, 130, 113, 130, 103, 113, 130, 113, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj) {
            // Requires the exact same runtime class, so a subclass instance with equal coordinates
            // is not equal to a plain TdPoint.
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            if (getClass() != java.lang.Object.instancehelper_getClass(obj))
                return false;
            TdPoint tdPoint = (TdPoint)obj;
            if (x != tdPoint.x)
                return false;
            if (y != tdPoint.y)
                return false;
            return true;
        }

        [LineNumberTable(new byte[] {159, 181, 120, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isWithinBounds(int x, int y) {
            // Both limits are inclusive: isWithinBounds(2, 3) accepts (2, 3) but rejects (3, 0).
            if (getX() <= x && getY() <= y)
                return true;
            return false;
        }

        [LineNumberTable(new byte[] {85, 127, 3, 130, 113, 130, 127, 3, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int compareTo(TdPoint other) {
            // Orders by x first and uses y only to break ties. (1, 5) versus (2, 0) returns -1
            // because x 1 is smaller. (2, 1) versus (2, 0) returns 1 because the x values tie and
            // y 1 is larger.
            if (other.getX() == getX() && other.getY() == getY())
                return 0;
            if (other.getX() < getX())
                return 1;
            if (other.getX() == getX() && other.getY() < getY())
                return 1;
            return -1;
        }

        [LineNumberTable(50)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isWithinMatrix(IMxGridMatrix matrix) {
            // Same exclusive bounds check as the ITdMatrixDimension overload, using the grid's
            // column and row counts.
            return isWithinBounds(matrix.getColumnCount() - 1, matrix.getRowCount() - 1);
        }

        public override int hashCode() {
            // Uses the same two fields as equals, so equal points hash alike; (2, 3) gives
            // (1*31+2)*31+3 = 1026.
            int j = 1;
            j = j * 31 + x;
            j = j * 31 + y;
            return j;
        }

        [LineNumberTable(153)]
        [NameSig("toString", "()Ljava.lang.String;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            // Produces text such as "[2, 3]".
            return new StringBuilder("[").append(x).append(", ").append(y).append("]")
                     .ToString();
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        public virtual int compareTo(object o) {
            // Untyped entry used by the Comparable contract and by IComparable.CompareTo; a
            // non-TdPoint argument fails at the cast.
            return compareTo((TdPoint)o);
        }
    }
}
