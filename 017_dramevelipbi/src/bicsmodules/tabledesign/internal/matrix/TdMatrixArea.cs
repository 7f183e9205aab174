/*
 * Classifies a cell of a table grid into one of seven areas. It compares the cell's x (column) and
 * y (row) with the last fixed column and last fixed row, each being the fixed count minus one.
 * getMatrixArea returns the area as a constant, using the total row and column counts only to
 * resolve the cell where the last fixed row and column cross. The is* predicates test single areas
 * against the same boundaries, without that resolution. getSeparatorPosition gives the index of
 * the last fixed row or column. values, valueOf and __Enum offer lookups by position and by name.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix {
    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/TdMatrixArea;>;")]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Super)]
    public sealed class TdMatrixArea : java.lang.Enum {
        
        /// <summary>
        /// Constant instances created by the static constructor and returned by the matching
        /// upper-case properties.
        /// </summary>
        internal static TdMatrixArea twinCell;
        
        internal static TdMatrixArea rowHeader;
        
        internal static TdMatrixArea columnHeader;
        
        internal static TdMatrixArea topLeftCorner;
        
        internal static TdMatrixArea columnTuple;
        
        internal static TdMatrixArea rowTuple;
        
        internal static TdMatrixArea dataArea;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        private static TdMatrixArea[] valuesArray;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName()]
        public static void __clinit() {
        }
        
        /// <summary>
        /// Decides the area by checks in a fixed order, and the earlier checks win. Example with
        /// fixedRowCount 2 and fixedColCount 3, so the last fixed row is 1 and the last fixed
        /// column is 2: (0,0) is TOP_LEFT_CORNER, (2,0) COLUMN_HEADER, (1,1) ROW_HEADER, (1,5)
        /// ROW_TUPLE, (4,0) COLUMN_TUPLE and (4,5) DATA_AREA. (2,1) goes to the crossing-cell
        /// check. rowCount and colCount matter only for that cell, and x and y are not checked
        /// against them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 163, 100, 100, 104, 136, 124, 103, 134, 103, 
                134, 134, 110, 134, 110, 134, 110, 134, 110, 134, 
                110, 134, 110, 134})]
        public static TdMatrixArea getMatrixArea(int fixedRowCount, int fixedColCount, int rowCount, int colCount, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint) {
            // With a fixed count of 0 the last fixed index is -1, so every non-negative coordinate
            // lies past it. For example, with no fixed rows, every cell falls into ROW_TUPLE or
            // DATA_AREA.
            int lastFixedRow = (fixedRowCount - 1);
            int lastFixedCol = (fixedColCount - 1);
            int x = inputPoint.getX();
            int y = inputPoint.getY();
            // These four tests together hold only when x equals the last fixed column and y equals
            // the last fixed row. That is the single cell where the header row and header column
            // cross.
            if (((((x == lastFixedCol) 
                        && (y <= lastFixedRow)) 
                        && (x <= lastFixedCol)) 
                        && (y == lastFixedRow))) {
                // If all rows are fixed, the crossing cell counts as a column header. Otherwise,
                // if all columns are fixed, it counts as a row header. Only when both axes have
                // non-fixed cells is it TWIN_CELL. With 2 of 2 rows fixed, (2,1) in the example
                // above gives COLUMN_HEADER.
                if ((fixedRowCount == rowCount)) {
                    return COLUMN_HEADER;
                }
                if ((fixedColCount == colCount)) {
                    return ROW_HEADER;
                }
                return TWIN_CELL;
            }
            // Strictly above the last fixed row and strictly left of the last fixed column.
            if (((x < lastFixedCol) 
                        && (y < lastFixedRow))) {
                return TOP_LEFT_CORNER;
            }
            // The rest of the last fixed column within the fixed rows; the crossing cell was
            // already handled above.
            if (((x == lastFixedCol) 
                        && (y <= lastFixedRow))) {
                return COLUMN_HEADER;
            }
            // The last fixed row left of the last fixed column; again the crossing cell was taken
            // above.
            if (((x <= lastFixedCol) 
                        && (y == lastFixedRow))) {
                return ROW_HEADER;
            }
            // From here on the cell lies beyond a fixed boundary. Fixed columns below the fixed
            // rows are ROW_TUPLE, fixed rows right of the fixed columns are COLUMN_TUPLE, and
            // cells past both boundaries are DATA_AREA.
            if (((x <= lastFixedCol) 
                        && (y > lastFixedRow))) {
                return ROW_TUPLE;
            }
            if (((x > lastFixedCol) 
                        && (y <= lastFixedRow))) {
                return COLUMN_TUPLE;
            }
            if (((x > lastFixedCol) 
                        && (y > lastFixedRow))) {
                return DATA_AREA;
            }
            throw java.lang.Throwable.__unmap(((System.Exception)(new java.lang.IndexOutOfBoundsException("The Point does not lie within the matrix"))));
        }
        
        public static TdMatrixArea TWIN_CELL {
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
            [IKVM.Attributes.HideFromJava()]
            get {
                return twinCell;
            }
        }
        
        public static TdMatrixArea ROW_HEADER {
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
            [IKVM.Attributes.HideFromJava()]
            get {
                return rowHeader;
            }
        }
        
        public static TdMatrixArea COLUMN_HEADER {
            [IKVM.Attributes.HideFromJava()]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
            get {
                return columnHeader;
            }
        }
        
        public static TdMatrixArea TOP_LEFT_CORNER {
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
            [IKVM.Attributes.HideFromJava()]
            get {
                return topLeftCorner;
            }
        }
        
        public static TdMatrixArea COLUMN_TUPLE {
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
            [IKVM.Attributes.HideFromJava()]
            get {
                return columnTuple;
            }
        }
        
        public static TdMatrixArea ROW_TUPLE {
            [IKVM.Attributes.HideFromJava()]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
            get {
                return rowTuple;
            }
        }
        
        public static TdMatrixArea DATA_AREA {
            [IKVM.Attributes.HideFromJava()]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
            get {
                return dataArea;
            }
        }
        
        /// <summary>
        /// Returns the index of the last fixed row or column, and 0 for a zero count: 3 gives 2, 1
        /// gives 0 and 0 gives 0. axis is only checked for null, which throws NullPointerException,
        /// and does not affect the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                83, 102, 139, 102, 130})]
        public static int getSeparatorPosition(int fixedCountOfAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis) {
            if ((axis == null)) {
                throw java.lang.Throwable.__unmap(((System.Exception)(new java.lang.NullPointerException())));
            }
            if ((fixedCountOfAxis == 0)) {
                return 0;
            }
            return (fixedCountOfAxis - 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(11)]
        private TdMatrixArea(string name, int ordinal) : 
                base(name, ordinal) {
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Same test as the COLUMN_TUPLE branch of getMatrixArea: right of the last fixed column
        /// and within the fixed rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                43, 100, 100, 103, 135, 110, 130})]
        public static bool isColumnTuple(int fixedRowCount, int fixedColCount, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint) {
            int lastFixedRow = (fixedRowCount - 1);
            int lastFixedCol = (fixedColCount - 1);
            int x = inputPoint.getX();
            int y = inputPoint.getY();
            if (((x > lastFixedCol) 
                        && (y <= lastFixedRow))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Same test as the ROW_TUPLE branch of getMatrixArea: within the fixed columns and below
        /// the last fixed row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                55, 100, 100, 103, 135, 110, 130})]
        public static bool isRowTuple(int fixedRowCount, int fixedColCount, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint) {
            int lastFixedRow = (fixedRowCount - 1);
            int lastFixedCol = (fixedColCount - 1);
            int x = inputPoint.getX();
            int y = inputPoint.getY();
            if (((x <= lastFixedCol) 
                        && (y > lastFixedRow))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Ordinals run 0 to 6 in this order, which values returns and __Enum mirrors. It differs
        /// from the order in which getMatrixArea runs its checks.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 154, 112, 112, 112, 112, 112, 112, 240, 57})]
        static TdMatrixArea() {
            rowHeader = new TdMatrixArea("ROW_HEADER", 0);
            columnHeader = new TdMatrixArea("COLUMN_HEADER", 1);
            rowTuple = new TdMatrixArea("ROW_TUPLE", 2);
            columnTuple = new TdMatrixArea("COLUMN_TUPLE", 3);
            topLeftCorner = new TdMatrixArea("TOP_LEFT_CORNER", 4);
            twinCell = new TdMatrixArea("TWIN_CELL", 5);
            dataArea = new TdMatrixArea("DATA_AREA", 6);
            valuesArray = new TdMatrixArea[7] {
                    ROW_HEADER, 
                    COLUMN_HEADER, 
                    ROW_TUPLE, 
                    COLUMN_TUPLE, 
                    TOP_LEFT_CORNER, 
                    TWIN_CELL, 
                    DATA_AREA};
        }
        
        /// <summary>
        /// Same test as the TOP_LEFT_CORNER branch: the last fixed row and the last fixed column
        /// are both excluded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                7, 100, 100, 103, 135, 110, 130})]
        public static bool isTopLeftCorner(int fixedRowCount, int fixedColCount, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint) {
            int lastFixedRow = (fixedRowCount - 1);
            int lastFixedCol = (fixedColCount - 1);
            int x = inputPoint.getX();
            int y = inputPoint.getY();
            if (((x < lastFixedCol) 
                        && (y < lastFixedRow))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Covers the whole last fixed column within the fixed rows, including the crossing cell.
        /// So it can be true where getMatrixArea answers ROW_HEADER or TWIN_CELL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                19, 100, 100, 103, 135, 110, 130})]
        public static bool isColumnHeader(int fixedRowCount, int fixedColCount, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint) {
            int lastFixedRow = (fixedRowCount - 1);
            int lastFixedCol = (fixedColCount - 1);
            int x = inputPoint.getX();
            int y = inputPoint.getY();
            if (((x == lastFixedCol) 
                        && (y <= lastFixedRow))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Covers the whole last fixed row within the fixed columns, including the crossing cell.
        /// With fixedRowCount 2 and fixedColCount 3, both this and isColumnHeader are true at
        /// (2,1).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                31, 100, 100, 103, 135, 110, 130})]
        public static bool isRowHeader(int fixedRowCount, int fixedColCount, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint) {
            int lastFixedRow = (fixedRowCount - 1);
            int lastFixedCol = (fixedColCount - 1);
            int x = inputPoint.getX();
            int y = inputPoint.getY();
            if (((x <= lastFixedCol) 
                        && (y == lastFixedRow))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Same test as the DATA_AREA branch: past both the last fixed row and the last fixed
        /// column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                67, 100, 100, 103, 135, 110, 130})]
        public static bool isDataCell(int fixedRowCount, int fixedColCount, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint) {
            int lastFixedRow = (fixedRowCount - 1);
            int lastFixedCol = (fixedColCount - 1);
            int x = inputPoint.getX();
            int y = inputPoint.getY();
            if (((x > lastFixedCol) 
                        && (y > lastFixedRow))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// True for column-tuple and row-tuple cells. These two areas never overlap, since one
        /// needs y within the fixed rows and the other needs y beyond them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(129)]
        public static bool isMemberArea(int fixedRowCount, int fixedColCount, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint) {
            if ((!(isColumnTuple(fixedRowCount, fixedColCount, inputPoint) 
                        || isRowTuple(fixedRowCount, fixedColCount, inputPoint)))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Returns a fresh copy, so changes to it leave valuesArray as built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        public static TdMatrixArea[] values() {
            TdMatrixArea[] source = valuesArray;
            int length;
            TdMatrixArea[] copy = new TdMatrixArea[length = source.Length];
            System.Array.Copy(((System.Array)(source)), 0, ((System.Array)(copy)), 0, length);
            return copy;
        }
        
        /// <summary>
        /// Looks up by constant name, for example "DATA_AREA". An unknown name throws
        /// IllegalArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        public static TdMatrixArea valueOf(string s) {
            return ((TdMatrixArea)(java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdMatrixArea).TypeHandle), s)));
        }
        
        [System.Serializable()]
        [IKVM.Attributes.HideFromJava()]
        public enum __Enum {
            
            ROW_HEADER = 0,
            
            COLUMN_HEADER = 1,
            
            ROW_TUPLE = 2,
            
            COLUMN_TUPLE = 3,
            
            TOP_LEFT_CORNER = 4,
            
            TWIN_CELL = 5,
            
            DATA_AREA = 6,
        }
    }
}
