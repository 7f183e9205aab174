/*
 * Holds the running state of one header position while a pivot section is built: the result set
 * tuple it reads, whether units are shown in data cells, the cell that starts the current span and
 * how wide that span is, its totals kind, and a count of visible total cells. reset returns most
 * fields to their starting values. set points the state at a tuple and works out the unit flag.
 * setSpanStartCell followed by repeated incSpan calls grows a span and reports each new width to
 * the start cell. The tuple's data cell details are fetched lazily and shared by set and
 * getScalingFactor.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header {
    [global::IKVM.Attributes.ImplementsAttribute(new String[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState" })]
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
    internal sealed class HeaderState : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState {
        // Only incVisibleTotalCellCount raises this count, and reset sets it back to 0.
        private int m_visibleTotalCellCount = 0;
        private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember m_characteristicMember;
        // First cell of the current span; incSpan tells it each new width. It is null after reset,
        // and incSpan then still counts but informs no cell.
        protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell m_spanStartCell;
        // Width of the current span in cells: 1 right after setSpanStartCell, 0 after reset.
        protected internal int m_span;
        private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total m_total;
        // When not null, getTuple returns this tuple and ignores m_rsAxis and m_tupleIndex.
        private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple m_fixedTuple;
        private int m_tupleIndex;
        private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis m_rsAxis;
        // Filled from the current tuple by set or getScalingFactor and cleared only by reset, so a
        // later set for another tuple keeps reading these cached details until reset runs.
        private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails m_tupleDataCellDetails;
        private bool m_displayUnitInCell;
        // Stored by set and returned by getHasNoScalingFactor; reset leaves it unchanged.
        private bool hasNoScalingFactors;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 27, 232, 54, 231, 75, 102 })]
        protected internal HeaderState() {
            // Running reset here gives m_tupleIndex -1 and m_total NONE rather than the plain
            // field defaults 0 and null.
            reset();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 32, 103, 103, 103, 107, 103, 103, 103, 103, 103, 
                103 })]
        protected internal void reset() {
            m_characteristicMember = null;
            m_spanStartCell = null;
            m_span = 0;
            m_total = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total.NONE;
            m_fixedTuple = null;
            // With both m_fixedTuple and m_rsAxis null after reset, getTuple needs set to run
            // before it can return a tuple.
            m_tupleIndex = -1;
            m_rsAxis = null;
            m_tupleDataCellDetails = null;
            m_displayUnitInCell = false;
            m_visibleTotalCellCount = 0;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 116, 70, 103, 103, 103, 135, 107, 103, 161, 
                134, 103, 101, 107, 177, 108, 140, 107, 103, 139, 113, 103, 101, 135, 101, 167 })]
        public void set(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis rsAxis, int tupleIndex, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple fixedTuple, bool displayUnitInCell, bool hasNoScalingFactors) {
            m_rsAxis = rsAxis;
            m_tupleIndex = tupleIndex;
            m_fixedTuple = fixedTuple;
            this.hasNoScalingFactors = hasNoScalingFactors;
            // With no scaling factors the unit is kept out of the cell, whatever displayUnitInCell
            // is.
            if (this.hasNoScalingFactors) {
                m_displayUnitInCell = false;
            }
            else if (!displayUnitInCell) {
                m_displayUnitInCell = true;
            }
            else {
                // Fetches the tuple's details on first need; getScalingFactor reuses the same
                // cache.
                if (m_tupleDataCellDetails == null) {
                    m_tupleDataCellDetails = getTuple().getDataCellDetails();
                }
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit measureCell = m_tupleDataCellDetails.getUniformCurrencyUnit();
                global::dramevel.ip.bi.@base.application.@base.ValueType uniformValueType = m_tupleDataCellDetails.getUniformValueType();
                // A uniform percent value type keeps the unit out of the cell before the currency
                // unit is checked.
                if (uniformValueType == global::dramevel.ip.bi.@base.application.@base.ValueType.PERCENT) {
                    m_displayUnitInCell = false;
                }
                else if (measureCell != null) {
                    // With a uniform currency unit present, the flag is true only when hasUnit()
                    // is false and no uniform value type exists. For example, hasUnit() false with
                    // a null value type gives true, and hasUnit() true gives false.
                    if (!measureCell.hasUnit() && uniformValueType == null) {
                        m_displayUnitInCell = true;
                    }
                    else {
                        m_displayUnitInCell = false;
                    }
                }
                else {
                    // No uniform currency unit and no percent type leaves the flag true.
                    m_displayUnitInCell = true;
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 107, 107, 135 })]
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getTuple() {
            // A fixed tuple takes precedence over the axis lookup; otherwise m_rsAxis must have
            // been set by set.
            if (m_fixedTuple != null) {
                return m_fixedTuple;
            }
            return m_rsAxis.getTuple(m_tupleIndex);
        }
        
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getCharacteristicMember() {
            return m_characteristicMember;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 120, 107, 177 })]
        public string getScalingFactor() {
            // Shares the lazily filled details with set, so the tuple is asked only once until
            // reset.
            if (m_tupleDataCellDetails == null) {
                m_tupleDataCellDetails = getTuple().getDataCellDetails();
            }
            return m_tupleDataCellDetails.getFormattedUniformCurrencyUnitScaling();
        }
        
        public bool displayUnitInCell() {
            return m_displayUnitInCell;
        }
        
        public void setSpanStartCell(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember m, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell pc) {
            m_characteristicMember = m;
            m_spanStartCell = pc;
            // A new span starts one cell wide, and incSpan raises it from here.
            m_span = 1;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 92, 142, 107, 178 })]
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell incSpan() {
            // Each call widens the span by one and passes the new width to the start cell. For
            // example, setSpanStartCell followed by two calls gives widths 2 and then 3, and the
            // start cell is last told 3. Returns the start cell, or null if none is set.
            m_span++;
            if (m_spanStartCell != null) {
                m_spanStartCell.setColSpanOrigin(m_span, true);
            }
            return m_spanStartCell;
        }
        
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total getTotals() {
            return m_total;
        }
        
        public void setTotals(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total t) {
            m_total = t;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(242)]
        public bool isInheritedTotals() {
            // Only SECONDARY counts as inherited; other kinds that are not NONE are totals but not
            // inherited.
            if (m_total == global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total.SECONDARY) {
                return true;
            }
            return false;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(252)]
        public bool isTotals() {
            // Any kind other than NONE counts as totals.
            if (m_total != global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total.NONE) {
                return true;
            }
            return false;
        }
        
        public int getVisibleTotalCellCount() {
            return m_visibleTotalCellCount;
        }
        
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 156, 110 })]
        public void incVisibleTotalCellCount() {
            m_visibleTotalCellCount++;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 166, 144, 107, 108, 178 })]
        [global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            global::dramevel.ip.bi.util.builder.bi.BiStringBuilder buffer = global::dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(HeaderState).TypeHandle));
            // Only a set characteristic member adds text; without one, the builder is resolved
            // exactly as the factory handed it out.
            if (m_characteristicMember != null) {
                buffer.append(" - Characteristic Member: ");
                buffer.append((string)((global::java.lang.Object)m_characteristicMember).ToString());
            }
            return buffer.resolveAndRelease();
        }
        
        public bool getHasNoScalingFactor() {
            return hasNoScalingFactors;
        }
    }
}
