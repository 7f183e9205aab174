namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{
    using System.Runtime.CompilerServices;
    using java;
    using java.lang;
    using ikvm.runtime;
    using IKVM.Attributes;
    using IPivotCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell;
    using IPivotCellFactory = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory;
    using IVirtualLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualLine;
    using IVirtualMatrix = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix;
    using IVirtualMatrixBlockMerge = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrixBlockMerge;
    using MatrixState = dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix.MatrixState;
    using IMxGridCell = dramevel.ip.bi.@base.application.display.matrix.IMxGridCell;
    using IMxGridLine = dramevel.ip.bi.@base.application.display.matrix.IMxGridLine;
    using LineType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.LineType;
    using GenericClientType = dramevel.ip.bi.@base.application.display.attributes.GenericClientType;
    using BiStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
    using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrixBlockMerge" })]
    public class VirtualMatrixBlockMerge : VirtualMatrix, IVirtualMatrixBlockMerge
    {
        private static IVirtualLine UNDEFINED_LINE;

        // Visible sections of the grid. After the sizing pass in initMatrix each one is non-null,
        // either as it was set or as an empty placeholder.
        private IVirtualMatrix m_section_I;

        // Hidden slots hold a section that had no content; it stays out of the grid but is still
        // initialized by initMatrix. A value set here directly is overwritten when initMatrix
        // moves an empty section of the same number into this slot.
        private IVirtualMatrix m_section_I_hidden;

        private IVirtualMatrix m_section_II;

        private IVirtualMatrix m_section_II_hidden;

        private IVirtualMatrix m_section_III;

        private IVirtualMatrix m_section_III_hidden;

        private IVirtualMatrix m_section_IV;

        private IVirtualMatrix m_section_IV_hidden;

        // Width of the left block column and height of the top block row. These are the split
        // points used to route x and y, and they also serve as the fixed column and row counts.
        private int m_width_block_I_and_III;

        private int m_height_block_I_and_II;

        // Drag-and-drop objects given to the placeholder cell when section II or III is replaced
        // by an empty section; they have no effect otherwise.
        private object m_dropObjectBlankSection_II;

        private object m_dropObjectBlankSection_III;

        // Total size: the sum of both block widths and the sum of both block heights. Both stay
        // zero until initMatrix runs its uninitialized branch.
        private int m_width;

        private int m_height;

        private int[] m_preferredColumnWidths;

        [LineNumberTable(103)]
        static VirtualMatrixBlockMerge()
        {
            UNDEFINED_LINE = new VirtualLine(LineType.UNDEFINED, null);
        }

        [LineNumberTable(new byte[] { 66, 102 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VirtualMatrixBlockMerge()
            : base()
        {
        }

        // Before initialization this returns only the state name. Otherwise it prints a "w: .. h:
        // .." header, then each row as bracketed cell texts read through getPivotCell, so a 7x13
        // grid prints 91 cells. The builder comes from BiStringBuilderFactory, and
        // resolveAndRelease produces the final text.
        [LineNumberTable(new byte[] { 161, 214, 112, 144, 103, 135, 108, 104, 108, 104, 204, 103, 104, 139, 108, 110, 236, 59, 235, 72, 236, 55, 232, 76, 137 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            if (getMatrixState() != MatrixState.UNINITIALIZED)
            {
                BiStringBuilder stringBuilder = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(VirtualMatrixBlockMerge).TypeHandle));
                int width = getColumnCount();
                int height = getRowCount();
                stringBuilder.append("w: ");
                stringBuilder.append(width);
                stringBuilder.append("  h: ");
                stringBuilder.append(height);
                stringBuilder.append("\n");
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        IPivotCell cell = (IPivotCell) getPivotCell(x, y);
                        stringBuilder.append("[");
                        stringBuilder.append(cell.ToString());
                        stringBuilder.append("] ");
                    }
                    stringBuilder.append("\r\n");
                }
                return stringBuilder.resolveAndRelease();
            }
            return getMatrixState().getName();
        }

        // Passes the fixed name "Block Merge" to the base setup and stores the cell factory, which
        // createEmptySection uses. Call this before initMatrix whenever a section may be empty.
        [LineNumberTable(new byte[] { 80, 109, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setup(GenericClientType client, IPivotCellFactory cellFactory)
        {
            base.setup("Block Merge", client, null);
            setCellFactory(cellFactory);
        }

        public override int getColumnCount()
        {
            return m_width;
        }

        public override int getRowCount()
        {
            return m_height;
        }

        [LineNumberTable(new byte[] { 89, 135, 235, 77, 98, 130, 123, 108, 167, 107, 108, 236, 69, 98, 131, 123, 108, 167, 107, 108, 237, 69, 99, 131, 123, 108, 167, 107, 109, 237, 69, 99, 131, 123, 108, 167, 107, 109, 237, 69, 110, 142, 106, 171, 107, 223, 1, 107, 223, 2, 107, 223, 2, 107, 248, 69, 111, 239, 70, 140, 107, 172, 140, 107, 172, 140, 107, 172, 140, 107, 172 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override MatrixState initMatrix()
        {
            // Sizing runs only when the base reports UNINITIALIZED, but the section initialization
            // at the end runs on every call.
            MatrixState state = base.initMatrix();
            if (state == MatrixState.UNINITIALIZED)
            {
                int columnCount_sectionI = 0;
                int rowCount_sectionI = 0;
                // A section with no columns or no rows moves to the hidden slot and counts as size
                // 0; the same step repeats for II, III and IV.
                if (m_section_I != null && !hasContent(m_section_I))
                {
                    m_section_I_hidden = m_section_I;
                    m_section_I = null;
                }
                if (m_section_I != null)
                {
                    columnCount_sectionI = m_section_I.getColumnCount();
                    rowCount_sectionI = m_section_I.getRowCount();
                }
                int columnCount_sectionII = 0;
                int rowCount_sectionII = 0;
                if (m_section_II != null && !hasContent(m_section_II))
                {
                    m_section_II_hidden = m_section_II;
                    m_section_II = null;
                }
                if (m_section_II != null)
                {
                    columnCount_sectionII = m_section_II.getColumnCount();
                    rowCount_sectionII = m_section_II.getRowCount();
                }
                int columnCount_sectionIII = 0;
                int rowCount_sectionIII = 0;
                if (m_section_III != null && !hasContent(m_section_III))
                {
                    m_section_III_hidden = m_section_III;
                    m_section_III = null;
                }
                if (m_section_III != null)
                {
                    columnCount_sectionIII = m_section_III.getColumnCount();
                    rowCount_sectionIII = m_section_III.getRowCount();
                }
                int columnCount_sectionIV = 0;
                int rowCount_sectionIV = 0;
                if (m_section_IV != null && !hasContent(m_section_IV))
                {
                    m_section_IV_hidden = m_section_IV;
                    m_section_IV = null;
                }
                if (m_section_IV != null)
                {
                    columnCount_sectionIV = m_section_IV.getColumnCount();
                    rowCount_sectionIV = m_section_IV.getRowCount();
                }
                int width_block_II_and_IV;
                // Each block dimension is the larger of its two sections. Example: I 2x3, II 5x3,
                // III 2x10 and IV 5x10 (columns x rows) give left width 2, right width 5, top
                // height 3 and bottom height 10.
                m_width_block_I_and_III = max(columnCount_sectionI, columnCount_sectionIII);
                m_height_block_I_and_II = max(rowCount_sectionI, rowCount_sectionII);
                width_block_II_and_IV = max(columnCount_sectionII, columnCount_sectionIV);
                int height_block_III_and_IV = max(rowCount_sectionIII, rowCount_sectionIV);
                if (m_section_I == null)
                {
                    m_section_I = createEmptySection(getMatrixClient(), 1, m_width_block_I_and_III, m_height_block_I_and_II, null);
                }
                if (m_section_II == null)
                {
                    m_section_II = createEmptySection(getMatrixClient(), 2, width_block_II_and_IV, m_height_block_I_and_II, m_dropObjectBlankSection_II);
                }
                if (m_section_III == null)
                {
                    m_section_III = createEmptySection(getMatrixClient(), 3, m_width_block_I_and_III, height_block_III_and_IV, m_dropObjectBlankSection_III);
                }
                if (m_section_IV == null)
                {
                    m_section_IV = createEmptySection(getMatrixClient(), 4, width_block_II_and_IV, height_block_III_and_IV, null);
                }
                // In the example the totals are width 2 + 5 = 7 and height 3 + 10 = 13.
                m_width = m_width_block_I_and_III + width_block_II_and_IV;
                m_height = m_height_block_I_and_II + height_block_III_and_IV;
            }
            // Every visible and hidden section is initialized here, including the placeholders
            // created above.
            m_section_I.initMatrix();
            if (m_section_I_hidden != null)
            {
                m_section_I_hidden.initMatrix();
            }
            m_section_II.initMatrix();
            if (m_section_II_hidden != null)
            {
                m_section_II_hidden.initMatrix();
            }
            m_section_III.initMatrix();
            if (m_section_III_hidden != null)
            {
                m_section_III_hidden.initMatrix();
            }
            m_section_IV.initMatrix();
            if (m_section_IV_hidden != null)
            {
                m_section_IV_hidden.initMatrix();
            }
            return state;
        }

        // True only when the matrix is non-null and both its column and row counts are positive,
        // so a 0x5 section counts as empty.
        [LineNumberTable(574)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool hasContent(IVirtualMatrix m)
        {
            if (m != null && m.getColumnCount() > 0 && m.getRowCount() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Chooses the cell kind by position: section 1 gets a title cell, 2 and 3 get header
        // cells, and any other number gets a data cell. The cell receives the drop object, which
        // may be null, and is passed to an EmptyMatrix of the given size labelled "Empty Section
        // n".
        [LineNumberTable(new byte[] { 161, 50, 103, 108, 115, 108, 133, 172, 159, 3, 127, 26 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IVirtualMatrix createEmptySection(GenericClientType client, int sectionNr, int width, int height, object dropObject)
        {
            object cell;
            if (sectionNr == 1)
            {
                cell = getCellFactory().createTitleCell();
            }
            else
            {
                if (sectionNr == 2 || sectionNr == 3)
                {
                    cell = getCellFactory().createHeaderCell();
                }
                else
                {
                    cell = getCellFactory().createDataCell();
                }
            }
            IPivotCell pivotCell = (cell as IPivotCell);
            if (!(cell is IPivotCell) && cell != null)
            {
                throw new IncompatibleClassChangeError("dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell");
            }
            pivotCell.setDragDropObject(dropObject);
            string otherInfo = new StringBuilder("Empty Section ").append(sectionNr).ToString();
            EmptyMatrix emptyMatrix = new EmptyMatrix(client, otherInfo, width, height, pivotCell);
            return emptyMatrix;
        }

        // Picks one section using the two split points and subtracts the split from each
        // coordinate that crosses it. With the example sizes, (4, 1) maps to section II at (2, 1)
        // and (4, 5) maps to section IV at (2, 2). Coordinates are not range-checked here.
        [LineNumberTable(new byte[] { 160, 170, 236, 69, 204, 240, 71, 105, 240, 70, 137, 204, 240, 69, 105 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IPivotCell createVirtualCell(int x, int y)
        {
            int xInSectionII;
            int yInSectionIII;
            int xInSectionIV;
            if (y < m_height_block_I_and_II)
            {
                if (x < m_width_block_I_and_III)
                {
                    return m_section_I.getPivotCell(x, y);
                }
                else
                {
                    xInSectionII = x - m_width_block_I_and_III;
                    return m_section_II.getPivotCell(xInSectionII, y);
                }
            }
            else
            {
                yInSectionIII = y - m_height_block_I_and_II;
                if (x < m_width_block_I_and_III)
                {
                    return m_section_III.getPivotCell(x, yInSectionIII);
                }
                else
                {
                    xInSectionIV = x - m_width_block_I_and_III;
                    return m_section_IV.getPivotCell(xInSectionIV, yInSectionIII);
                }
            }
        }

        [LineNumberTable(new byte[] { 161, 1, 130, 108, 141, 102, 173, 102, 135, 101, 137, 141, 102, 173, 102, 199, 102, 130 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IVirtualLine createColumnInfo(int x)
        {
            IVirtualLine col;
            if (x < m_width_block_I_and_III)
            {
                col = m_section_I.getPivotColumn(x);
                if (col == null)
                {
                    col = m_section_III.getPivotColumn(x);
                }
                if (col != null)
                {
                    col.setIsSelectable(false);
                }
            }
            else
            {
                int xInSection = x - m_width_block_I_and_III;
                col = m_section_II.getPivotColumn(xInSection);
                if (col == null)
                {
                    col = m_section_IV.getPivotColumn(xInSection);
                }
                if (col != null)
                {
                    col.setIsSelectable(true);
                }
            }
            if (col != null)
            {
                return col;
            }
            else
            {
                throw Throwable.__unmap(new IllegalStateException("Assertion: Column is missing"));
            }
        }

        [LineNumberTable(new byte[] { 160, 217, 130, 108, 141, 102, 173, 102, 135, 101, 137, 141, 102, 173, 102, 199, 102, 130 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IVirtualLine createRowInfo(int y)
        {
            IVirtualLine row;
            if (y < m_height_block_I_and_II)
            {
                row = m_section_I.getPivotRow(y);
                if (row == null)
                {
                    row = m_section_II.getPivotRow(y);
                }
                if (row != null)
                {
                    row.setIsSelectable(false);
                }
            }
            else
            {
                int ySection = y - m_height_block_I_and_II;
                row = m_section_III.getPivotRow(ySection);
                if (row == null)
                {
                    row = m_section_IV.getPivotRow(ySection);
                }
                if (row != null)
                {
                    row.setIsSelectable(true);
                }
            }
            if (row != null)
            {
                return row;
            }
            else
            {
                throw Throwable.__unmap(new IllegalStateException("Assertion: Row is missing"));
            }
        }

        // The section setters only store the reference; their effect appears at the next sizing
        // pass in initMatrix.
        public virtual void setSection_I(IVirtualMatrix section)
        {
            m_section_I = section;
        }

        public virtual void setSection_II(IVirtualMatrix section)
        {
            m_section_II = section;
        }

        public virtual void setSection_II_hidden(IVirtualMatrix section)
        {
            m_section_II_hidden = section;
        }

        public virtual void setSection_III(IVirtualMatrix section)
        {
            m_section_III = section;
        }

        public virtual void setSection_III_hidden(IVirtualMatrix section)
        {
            m_section_III_hidden = section;
        }

        public virtual void setSection_IV(IVirtualMatrix section)
        {
            m_section_IV = section;
        }

        // The cell is looked up in the sections on each call; this class keeps no cell storage of
        // its own.
        [LineNumberTable(437)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IMxGridCell getCell(int x, int y)
        {
            return createVirtualCell(x, y);
        }

        [LineNumberTable(462)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] getPreferredColumnWidths()
        {
            // A copy is returned so callers cannot change the stored widths. This returns null if no
            // widths were set first.
            return m_preferredColumnWidths == null ? null : (int[])m_preferredColumnWidths.Clone();
        }

        // Stores the caller's array itself, so later changes the caller makes to it show up here,
        // while getPreferredColumnWidths hands out copies.
        public override void setPreferredColumnWidths(int[] columnWidths)
        {
            m_preferredColumnWidths = columnWidths;
        }

        public virtual void setDropObjectForBlankSectionII(object dropObject)
        {
            m_dropObjectBlankSection_II = dropObject;
        }

        public virtual void setDropObjectForBlankSectionIII(object dropObject)
        {
            m_dropObjectBlankSection_III = dropObject;
        }

        // The fixed counts equal the left block width and the top block height, and both are zero
        // before initMatrix.
        public override int getFixedColumnsCount()
        {
            return m_width_block_I_and_III;
        }

        public override int getFixedRowsCount()
        {
            return m_height_block_I_and_II;
        }

        // Delegates to createColumnInfo, which sets the selectable flag on the returned line on
        // every call.
        [LineNumberTable(559)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IMxGridLine getColumn(int x)
        {
            return createColumnInfo(x);
        }

        [LineNumberTable(564)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IMxGridLine getRow(int y)
        {
            return createRowInfo(y);
        }

        // Returns b when the two values are equal.
        private static int max(int a, int b)
        {
            if (a > b)
            {
                return a;
            }
            else
            {
                return b;
            }
        }
    }
}
