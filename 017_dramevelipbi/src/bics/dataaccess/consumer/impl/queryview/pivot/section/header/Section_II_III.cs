/*
 * Builds the pivot header section for one result-set axis: one header line per axis tuple, one
 * cell per non-anchor title state. The column axis is section 2 and the row axis is section 3.
 * Width comes from the momentum's core title states and height from the axis tuple count. When the
 * axis is ROWS and out-of-order cell getting is disabled, lines are built on demand and a single
 * HeaderLine and a single cell array are reused. Otherwise initMatrix builds every line up front.
 * getLine, getRow and getCell all go through a one-line cursor cache. initMatrix clears that cache
 * and resets the parallel spans that every core line shares.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header
{
    [IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_I" +
            "II"})]
    public class Section_II_III : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrix, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix, dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix, dramevel.ip.bi.@base.application.display.matrix.IMxGridDimension
    {
        // Index of the line held in m_cursorLine. -1 means no line is cached.
        private int m_cursorIndex;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum m_momentum;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes m_dataset;
        private int m_section;
        // Number of core title states, read with the argument false. It is not always equal to the
        // number of cells in a line.
        protected internal int m_width;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int m_height;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private bool m_isOnTheFly;
        // The single line reused by every on-demand build. A line returned earlier is overwritten
        // when a different index is requested.
        protected internal HeaderLine m_recycleLine;
        // Cells reused by on-demand builds, indexed by title-state position and created on first
        // use.
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderPivotCell[] m_recycledHeaderCell;
        // One ParallelSpan per core title state, shared by every core line and reset in
        // initMatrix.
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IParallelSpan[] m_headerStateTitleArray;
        // Prebuilt lines by tuple index. It stays null in on-the-fly mode.
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine[] m_lineArray;
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine m_cursorLine;
        // Builds the header line for an axis tuple by index, using the core title states read with
        // the argument true and the shared spans.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            160, 165, 172, 141})]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine createCoreLine(int tupleIndex, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IParallelSpan[] spans)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis axis = m_dataset.getResultsetAxis();
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] titleStates = m_momentum.getTitleStatesCore(true);
            return this.createLine(axis, tupleIndex, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple) null, titleStates, spans, false);
        }

        // Fills one header line from a tuple. It returns null when there are no title states.
        // Anchor title states add no cell and only mark the line as a total. Each non-anchor state
        // advances the total level and then gets a cell filled by HeaderCellProcessor. New lines
        // are always freshly allocated and carry no type-bound id or index.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            159, 64, 67, 103, 194, 172, 113, 102, 101, 107, 
            167, 117, 107, 101, 235, 69, 102, 98, 101, 168, 
            102, 108, 167, 159, 0, 168, 104, 103, 137, 108, 
            137, 108, 227, 69, 120, 105, 106, 137, 103, 154, 
            113, 191, 0, 103, 172, 133, 137, 140, 108, 133, 
            108, 236, 72, 103, 103, 101, 163, 142, 150, 232, 
            7, 240, 126, 166, 135})]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine createLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis axis, int tupleIndex, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] titleStates, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IParallelSpan[] spans, bool isNewLine)
        {
            int newLine = isNewLine ? 1 : 0;
            if (titleStates == null)
            {
                return null;
            }
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings settings = this.getDataset().getSettings();
            HeaderLine line;
            // Fresh objects are used unless recycling is on and this is a core line. The recycled
            // line is reset first so no cells or state from the previous tuple remain.
            if (!m_isOnTheFly || newLine != 0)
            {
                line = new HeaderLine();
            }
            else
            {
                m_recycleLine.reset();
                line = m_recycleLine;
            }
            if (m_dataset.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
            {
                line.setType(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.LineType.COLUMN_TUPLE);
            }
            else
            {
                line.setType(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.LineType.ROW_TUPLE);
            }
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple axisTuple;
            if (tuple != null)
            {
                axisTuple = tuple;
            }
            else
            {
                axisTuple = axis.getTuple(tupleIndex);
            }
            // Only core lines are tied to a tuple key and index. Lines from createNewLine skip
            // this.
            if (newLine == 0)
            {
                line.setTypeBoundId(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.util.TupleHelper.createTupleKey(axisTuple));
                line.setTypeBoundIndex(tupleIndex);
            }
            // The line receives the tuple argument as passed, which is null for core lines,
            // together with the axis and index.
            line.@set(axis, tupleIndex, tuple, m_dataset.getHasScalingUnitInHeader(), m_dataset.getNoScalingFactor());
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState headerState = line.getHeaderState();
            for (int index = 0; index < titleStates.Length; index++)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState titleState = titleStates[index];
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState.Type type = titleState.getType();
                // Anchor states mark the line as a total, and only while no total level has been
                // set yet.
                if (type.isAnchor())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total totals = headerState.getTotals();
                    if (totals == dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total.NONE)
                    {
                        int isTotal = 0;
                        // For characteristic anchors, the line is a total when the member at the
                        // anchor's element index has the result type. A null member leaves it as
                        // no total.
                        if (type == dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState.Type.CHARACTERISTIC_ANCHOR || type == dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState.Type.CHAR_HIERARCHY_ANCHOR)
                        {
                            int elementIndex = titleState.getIndex();
                            dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element = axisTuple.getElement(elementIndex);
                            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member = element.getCharacteristicMember();
                            if (member != null)
                            {
                                isTotal = member.getType() != dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.TYPE_RESULT ? 0 : 1;
                            }
                        }
                        else
                        {
                            if (type == dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState.Type.UNIVERSAL_HIERARCHY_ANCHOR)
                            {
                                // A universal hierarchy anchor marks a total only for an
                                // overall-result tuple that is not a detail tuple.
                                isTotal = axisTuple.isDetail() || !axisTuple.isOverallResult() ? 0 : 1;
                            }
                        }
                        if (isTotal != 0)
                        {
                            headerState.setTotals(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total.ANCHOR);
                        }
                    }
                }
                else
                {
                    // Each non-anchor state moves ANCHOR to PRIMARY and PRIMARY to SECONDARY. With
                    // states [anchor(total), X, Y], X is processed as PRIMARY and Y as SECONDARY.
                    // Lines that are not totals stay NONE.
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total totals = headerState.getTotals();
                    if (totals == dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total.ANCHOR)
                    {
                        headerState.setTotals(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total.PRIMARY);
                    }
                    else
                    {
                        if (totals == dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total.PRIMARY)
                        {
                            headerState.setTotals(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total.SECONDARY);
                        }
                    }
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IParallelSpan span;
                    if (spans != null)
                    {
                        span = spans[index];
                    }
                    else
                    {
                        span = null;
                    }
                    // The cell slot is the title-state index, anchors included, so the recycled
                    // array is sized to the full title-state count.
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderPivotCell cell = this.allocateHeaderCell(index, titleStates.Length, newLine != 0);
                    HeaderCellProcessor.apply(cell, settings, m_momentum, axisTuple, tupleIndex, titleState, span, headerState);
                    line.addCell(cell);
                }
            }
            // After the cells are added, virtual column spans are worked out and the tuple is
            // attached to the line as its custom object.
            line.processVirtualColSpans();
            ((dramevel.ip.bi.@base.application.display.matrix.impl.MxGridLine) line).setCustomObject((object) axisTuple);
            return line;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes getDataset()
        {
            return m_dataset;
        }

        // Returns a fresh cell unless recycling is on and this is a core line. Then it returns the
        // reset cell at this index from an array that is created once, with the count from the
        // first call, and reused.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            159, 101, 67, 113, 142, 107, 140, 103, 51, 200, 
            105, 102})]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderPivotCell allocateHeaderCell(int index, int count, bool isNewLine)
        {
            int newLine = isNewLine ? 1 : 0;
            if (!m_isOnTheFly || newLine != 0)
            {
                return this.getCellFactory().createHeaderCell();
            }
            int i;
            if (m_recycledHeaderCell == null)
            {
                m_recycledHeaderCell = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderPivotCell[count];
                for (i = 0; i < count; i++)
                {
                    m_recycledHeaderCell[i] = this.getCellFactory().createHeaderCell();
                }
            }
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderPivotCell cell = m_recycledHeaderCell[index];
            cell.reset();
            return cell;
        }

        // Returns the cached line when the index is unchanged. Otherwise it takes the line from
        // the prebuilt array or builds it on demand. An out-of-range index fails on the array
        // lookup or the tuple lookup.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            160, 142, 108, 107, 103, 115, 165, 103, 216})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine getLine(int targetIndex)
        {
            if (targetIndex != m_cursorIndex)
            {
                if (m_lineArray != null)
                {
                    m_cursorIndex = targetIndex;
                    m_cursorLine = m_lineArray[m_cursorIndex];
                }
                else
                {
                    m_cursorIndex = targetIndex;
                    m_cursorLine = this.createCoreLine(m_cursorIndex, m_headerStateTitleArray);
                }
            }
            return m_cursorLine;
        }

        // Derives the section number, width, height and recycling mode from the momentum's
        // dataset. Only in recycling mode is the reusable line allocated.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            85, 238, 27, 231, 102, 135, 103, 140, 117, 103, 
            101, 199, 147, 214, 159, 24, 171, 139})]
        public Section_II_III(dramevel.ip.bi.@base.application.display.attributes.GenericClientType client, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum axisMomentum, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory) : 
                base("Section II III", client)
        {
            m_cursorIndex = -1;
            this.setCellFactory(cellFactory);
            m_momentum = axisMomentum;
            m_dataset = axisMomentum.getDataset();
            if (m_dataset.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
            {
                m_section = 2;
            }
            else
            {
                m_section = 3;
            }
            m_width = m_momentum.getTitleStatesCore(false).Length;
            m_height = m_dataset.getResultsetAxis().size();
            // The expression is true only when the axis is ROWS and out-of-order cell getting is
            // disabled.
            m_isOnTheFly = (m_dataset.getAxisName() != dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS || m_dataset.getSettings().isOutOfOrderCellGettingEnabled() ? 0 : 1) != 0;
            if (m_isOnTheFly)
            {
                m_recycleLine = new HeaderLine();
            }
        }

        // Lets the base class initialize the matrix. On first initialization it creates the shared
        // spans and, without recycling, all lines. On every call it then resets the spans and
        // clears the cursor.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            160, 71, 135, 203, 142, 172, 103, 45, 232, 69, 
            107, 134, 104, 53, 208, 247, 74, 121, 44, 201, 
            103, 135})]
        public override dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix.MatrixState initMatrix()
        {
            dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix.MatrixState state = base.initMatrix();
            int count;
            int i;
            java.util.ArrayList lines;
            int row;
            // Only an UNINITIALIZED state from the base class leads to building spans and lines,
            // so repeated calls keep the existing lines.
            if (state == dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix.MatrixState.UNINITIALIZED)
            {
                count = m_momentum.getTitleStatesCore(true).Length;
                m_headerStateTitleArray = new ParallelSpan[count];
                i = 0;
                while (i < count)
                {
                    m_headerStateTitleArray[i] = new ParallelSpan();
                    i++;
                }
                // Each row is built in order with the shared spans. The spans are reset only after
                // this loop, so later on-demand builds start clean.
                if (!m_isOnTheFly)
                {
                    lines = new java.util.ArrayList();
                    for (row = 0; row < m_height; row++)
                    {
                        lines.add((object) this.createCoreLine(row, m_headerStateTitleArray));
                    }
                    m_lineArray = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine[]) lines.toArray(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine[0]);
                }
            }
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IParallelSpan[] spans = m_headerStateTitleArray;
            int length = spans.Length;
            i = 0;
            for (; i < length; i++)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IParallelSpan span = spans[i];
                ((ParallelSpan) span).reset();
            }
            // Clearing the cursor makes the next getLine rebuild or re-fetch even for the same
            // index.
            m_cursorIndex = -1;
            m_cursorLine = null;
            return state;
        }

        // Builds a stand-alone line for the given tuple from the momentum's new-line title states,
        // always with fresh objects and without spans. It takes no part in the cursor cache.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            160, 182, 109, 108})]
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine createNewLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple, int tupleIndex)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[] titleStates = m_momentum.getTitleStatesNewLines(true);
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis axis = m_dataset.getResultsetAxis();
            return this.createLine(axis, tupleIndex, tuple, titleStates, null, true);
        }

        // Fetches row y through the cursor cache and returns its cell x. An x at or past the
        // line's actual cell count throws IllegalAccessError with both coordinates in the message.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            161, 53, 104, 135, 104, 191, 17})]
        public override dramevel.ip.bi.@base.application.display.matrix.IMxGridCell getCell(int x, int y)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine line = this.getLine(y);
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell[] cells = line.getCells();
            if (cells.Length <= x)
            {
                throw java.lang.Throwable.__unmap((System.Exception) new java.lang.IllegalAccessError(new java.lang.StringBuilder("cells.length <= x; x: ").append(x).append("  y: ").append(y).ToString()));
            }
            return cells[x];
        }

        public override int getRowCount()
        {
            return m_height;
        }

        public override int getColumnCount()
        {
            return m_width;
        }

        // The section offers rows only. There are no column lines.
        public override dramevel.ip.bi.@base.application.display.matrix.IMxGridLine getColumn(int x)
        {
            return null;
        }

        // Same as getLine, so the row object may be the recycled line.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(450)]
        public override dramevel.ip.bi.@base.application.display.matrix.IMxGridLine getRow(int y)
        {
            return this.getLine(y);
        }

        public override int getFixedColumnsCount()
        {
            return 0;
        }

        public override int getFixedRowsCount()
        {
            return 0;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum getMomentum()
        {
            return m_momentum;
        }

        // Debug text with section, size, cursor index and, when one is cached, the cursor line.
        // The builder comes from the factory and is given back by resolveAndRelease.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            161, 115, 144, 108, 141, 108, 109, 108, 141, 108, 
            141, 107, 108, 178})]
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            dramevel.ip.bi.util.builder.bi.BiStringBuilder builder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header.Section_II_III).TypeHandle));
            builder.append("Section:  ");
            builder.append(m_section);
            builder.append("\nWidth:    ");
            builder.append(m_width);
            builder.append("\nHeight:   ");
            builder.append(m_height);
            builder.append("\nCursor:   ");
            builder.append(m_cursorIndex);
            if (m_cursorLine != null)
            {
                builder.append("\nLine:\n");
                builder.append(((java.lang.Object) m_cursorLine).ToString());
            }
            return builder.resolveAndRelease();
        }

        // Returns a clone of the prebuilt line array, so callers can reorder it without touching
        // the cursor lookup.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(508)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine[] getLineArray()
        {
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderLine[]) java.lang.Object.instancehelper_clone((object) m_lineArray);
        }

        // Explicit interface entry that forwards to the class's getPivotCell.
        [IKVM.Attributes.HideFromJava]
        object dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix.getPivotCell(int x, int y)
        {
            return this.getPivotCell(x, y);
        }
    }
}
