/*
 * Represents one data cell of a result set as a cursor: a single object is moved from grid
 * position to grid position rather than one object being built per cell. A provider holds a
 * back-reference set in the constructor and pushes raw values into the cell through the setters.
 * notifyAxisCursorChange records the new position and then hands it to the provider.
 * postprocessCursorChange resolves the currency unit through a map shared by the whole result set
 * and runs the active exceptions against the cell. prepareCursorChange wipes the cached per-cell
 * state so lazily built values, such as the formatted value, value string and alert thresholds,
 * are rebuilt for the next position. Editing, input, list-calculation, RRI and document members
 * answer with fixed values or throw UnsupportedOperationException.
 */
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl {
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsDataCellMx", "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.base.IRsCursorMx" })]
    public sealed partial class RsDataCellMx : java.lang.Object, IRsDataCellMx, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx, global::System.IComparable {
        // Shared read-only empty list that getAlertThresholds returns when no threshold is set, so
        // callers always get a non-null list without each cell allocating one.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
        static java.util.List emptyUnmodifiableList;

		// Has an empty body; because the type declares a static constructor, calling this method
		// is enough to make the runtime run that constructor before the call returns.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void hdm() {
		}
		
		// Wraps a zero-capacity ArrayList in Collections.unmodifiableList, so any attempt to add
		// to the shared empty list throws UnsupportedOperationException instead of leaking entries
		// into every cell.
		[LineNumberTable(133)]
        static RsDataCellMx() {
        		RsDataCellMx.emptyUnmodifiableList = java.util.Collections.unmodifiableList((java.util.List)new java.util.ArrayList(0));
        }
		
        // Owning result set, the source of the query view, selector, data cell formatter, currency
        // unit container and valid exceptions; destroy sets it to null, after which any method
        // that reaches it dereferences null.
        IResultSetMx m_resultSet;
        // Provider that fills this cell with values; the constructor registers this cell with it,
        // so the two objects reference each other until destroy.
        dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsDataCellMx m_provider;
        // Row and column cursor positions; prepareCursorChange sets both to -1, which is what
        // getRowCursorIndex and getColumnCursorIndex report between positions.
        int m_rowIndex;
        int m_columnIndex;
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple m_columnTuple;
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple m_rowTuple;
        // Query-view definition for the current cell; when it is null, getDecimalPlaces falls back
        // to 2 and getScalingFactor to 0.
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell m_qvDataCellDefinition;
        // Fallbacks used only when the definition reports a negative decimal-place count or
        // scaling factor.
        int m_defaultDecimalPlaces;
        int m_defaultScalingFactor;
        string m_formattedCurrencyUnitScaling;
        // Lazy caches for getFormattedValue and getValueString; null means not yet computed for
        // the current position.
        string m_formattedValue;
        bool m_hasVirtualEntry;
        int m_numericalPrecision;
        bool m_hasAggregatedData;
        bool m_isDetail;
        dramevel.ip.bi.@base.application.@base.ValueType m_valueType;
        long m_timeSpan;
        string m_valueString;
        java.util.Date m_dateValue;
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit m_currencyUnit;
        dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException m_valueException;
        // Highest-level threshold set for the current cell; null means no alert.
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold maxAlertThreshold;
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
        java.util.List alertThresholds;
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
        java.util.List unmodifiableAlertThreshold;
        double m_providerValueDouble;

        // Value returned by getValue and all derived reads; only setValueDouble writes it, and
        // prepareCursorChange does not reset it.
        double m_value;
        int m_providerValueInt;
        long m_providerValueLong;
        // Lookup keys for the shared currency-unit map: the provider unit object is used when
        // present, otherwise the string.
        dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit m_providerCurrencyUnit;
        string m_providerCurrencyUnitString;
		
		// The provider must be non-null, because its setDataCell is called here; after this call,
		// the provider can push values into this cell.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 100, 104, 103, 103, 108 })]
        protected internal RsDataCellMx(IResultSetMx resultSet, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsDataCellMx provider) {
            this.m_resultSet = resultSet;
            this.m_provider = provider;
            this.m_provider.setDataCell(this);
        }
		
		
		// Destroys the provider while the reference is still held, then clears the per-cell state,
		// then drops both references; a second call throws because m_provider is already null.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 108, 107, 102, 103, 103 })]
        public void destroy() {
            this.m_provider.destroy();
            this.prepareCursorChange();
            this.m_resultSet = null;
            this.m_provider = null;
        }
		
		
		// Only delegates to the provider; cached formatted value and value string stay as they
		// are.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 116, 107 })]
        public void refreshData() {
            this.m_provider.refreshData();
        }
		
		
        // Resets the cell to its no-position state, with both indexes -1 and caches, flags,
        // thresholds and provider values cleared. Clearing m_currencyUnit matters because
        // postprocessCursorChange only resolves a unit while that field is null; without the
        // reset, the next position would keep the previous cell's unit.
        public void prepareCursorChange() {
            this.m_rowIndex = -1;
            this.m_columnIndex = -1;
            this.m_columnTuple = null;
            this.m_rowTuple = null;
            this.m_qvDataCellDefinition = null;
            this.m_defaultDecimalPlaces = 0;
            this.m_defaultScalingFactor = 0;
            this.m_formattedCurrencyUnitScaling = null;
            this.m_formattedValue = null;
            this.m_hasVirtualEntry = false;
            this.m_numericalPrecision = 0;
            this.m_hasAggregatedData = false;
            this.m_isDetail = false;
            this.m_valueType = null;
            this.m_timeSpan = 0;
            this.m_valueString = null;
            this.m_dateValue = null;
            this.m_currencyUnit = null;
            this.m_valueException = null;
            this.maxAlertThreshold = null;
            this.alertThresholds = null;
            // Cleared together with alertThresholds so the next getAlertThresholds wraps the new
            // list instead of returning a view over the old one.
            this.unmodifiableAlertThreshold = null;
            this.m_providerValueDouble = 0;
            this.m_providerValueInt = 0;
            this.m_providerValueLong = 0;
            this.m_providerCurrencyUnit = null;
            this.m_providerCurrencyUnitString = null;
        }
		
		
		// x is the column index and y the row index; for example, notifyAxisCursorChange(3, 7,
		// ...) makes getColumnCursorIndex return 3 and getRowCursorIndex return 7.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 100, 103, 103, 103, 104, 136, 109 })]
        public void notifyAxisCursorChange(int x, int y, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple columnTuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple rowTuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell qvDataCell) {
            this.m_columnIndex = x;
            this.m_rowIndex = y;
            this.m_columnTuple = columnTuple;
            this.m_rowTuple = rowTuple;
            this.m_qvDataCellDefinition = qvDataCell;
            // Called last so that the provider already sees this cell's new tuples and definition
            // when it reacts to the move.
            this.m_provider.notifyCursorChange(x, y);
        }
		
		
		// Resolves the currency unit, then runs exception checks. Resolution is skipped if a unit
		// is already set, for example through setCurrencyUnit(IRsCurrencyUnit). On a map miss, a
		// new unit is created and stored, so later cells with the same key receive the same
		// instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 111, 107, 140, 135, 134, 146, 107, 114, 142, 133, 103, 146, 107, 113, 238, 70, 102 })]
        public void postprocessCursorChange() {
            if (this.m_currencyUnit == null) {
                // The container belongs to the result set, so units cached here are shared by
                // every cell position read from it.
                java.util.Map currencyUnitContainer = this.getResultSet().getCurrencyUnitContainer();
                dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit providerCurrencyUnit = this.getProviderCurrencyUnit();
                if (providerCurrencyUnit != null) {
                    this.m_currencyUnit = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit)currencyUnitContainer.get(providerCurrencyUnit);
                    if (this.m_currencyUnit == null) {
                        this.m_currencyUnit = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency.RsCurrencyUnit(this.getQueryView(), providerCurrencyUnit);
                        currencyUnitContainer.put(providerCurrencyUnit, this.m_currencyUnit);
                    }
                }
                else {
                    // With no provider unit object, the unit string becomes the map key, and a
                    // string-based unit is created on a miss.
                    var providerCurrencyUnitString = this.getProviderCurrencyUnitString();
                    this.m_currencyUnit = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit)currencyUnitContainer.get(providerCurrencyUnitString);
                    if (this.m_currencyUnit == null) {
                        dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency.RsCurrencyUnitBasedOnString.bfw();
                        this.m_currencyUnit = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency.RsCurrencyUnitBasedOnString((string)providerCurrencyUnitString);
                        currencyUnitContainer.put(providerCurrencyUnitString, this.m_currencyUnit);
                    }
                }
            }
            // Runs after currency resolution, so any exception check that reads getCurrencyUnit
            // sees this cell's resolved unit.
            this.checkExceptions();
        }
		
		
        public IResultSetMx getResultSet() {
            return this.m_resultSet;
        }
		
		
        internal dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit getProviderCurrencyUnit() {
            return this.m_providerCurrencyUnit;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(287)]
        public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal getQueryView() {
            return this.m_resultSet.getQueryView();
        }
		
		
        internal string getProviderCurrencyUnitString() {
            return this.m_providerCurrencyUnitString;
        }
		
		
		// A null or empty exception list does nothing; otherwise each active exception receives
		// this cell, and inactive ones are skipped.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 141, 108, 114, 120, 107, 8, 232, 70 })]
        void checkExceptions() {
            var validExceptions = this.m_resultSet.getValidExceptions();
            if (validExceptions != null && validExceptions.size() > 0) {
                java.util.Iterator iterator = validExceptions.iterator();
                while (iterator.hasNext()) {
                    var exception = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException)iterator.next();
                    if (exception.isActive()) {
                        exception.checkDataCell((IRsDataCellMx)this);
                    }
                }
            }
        }
		
		
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit getCurrencyUnit() {
            return this.m_currencyUnit;
        }
		
		
        public dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException() {
            return this.m_valueException;
        }
		
		
        public java.util.Date getDate() {
            return this.m_dateValue;
        }
		
		
		// Fallback chain: the definition value, then the default, then 0. Example: definition -1
		// and default 3 gives 3; definition -1 and default -1 gives 0; no definition gives 2 and
		// the default is never consulted. The result is never negative.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 79, 135, 103, 167, 103, 162 })]
        public int getDecimalPlaces() {
            int decimals = this.getQvDataCellDecimalPlaces();
            if (decimals < 0) {
                decimals = this.getDefaultDecimalPlaces();
            }
            if (decimals < 0) {
                decimals = 0;
            }
            return decimals;
        }
		
		
        public int getDefaultDecimalPlaces() {
            return this.m_defaultDecimalPlaces;
        }
		
		
		// Returns 2 when there is no definition, which is non-negative, so getDecimalPlaces only
		// reaches the default when a definition exists and reports a negative count.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 93, 135, 102, 201 })]
        int getQvDataCellDecimalPlaces() {
            var dataCell = this.getDataCell();
            if (dataCell != null) {
                return dataCell.getDecimalPlaces();
            }
            return 2;
        }
		
		
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getDataCell() {
            return this.m_qvDataCellDefinition;
        }
		
		
        public dramevel.ip.bi.@base.application.@base.ValueType getValueType() {
            return this.m_valueType;
        }
		
		
		// Computed lazily and cached until prepareCursorChange or setFormattedValue changes it.
		// Because getInvalidValue returns null here, the text always comes from the result set's
		// formatter, which receives this cell.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 133, 107, 135, 102, 103, 101, 215 })]
        public string getFormattedValue() {
            string formattedValue = this.m_formattedValue;
            if (formattedValue == null) {
                string invalidValue = this.getInvalidValue();
                if (invalidValue != null) {
                    this.m_formattedValue = invalidValue;
                } else {
                    this.m_formattedValue = this.getResultSet().getDataCellFormatter().getFormattedValue(this);
                }
            }
            return this.m_formattedValue;
        }
		
		
        // Always null in this class, so getFormattedValue and getValueString always take the
        // formatter path.
        public string getInvalidValue() {
            return null;
        }
		
		
		// Same as getValue, since this cell keeps no separately edited value.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(612)]
        public double getBaseValue() {
            return this.getValue();
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(428)]
        public int getBaseDecimalPlaces() {
            return this.getDecimalPlaces();
        }
		
		
        public long getTimeSpan() {
            return this.m_timeSpan;
        }
		
		
        // Data entry is off: every setValue overload except the string one throws, and hasNewValue
        // is false.
        public bool isDataEntryEnabled() {
            return false;
        }
		
		
        public bool hasNewValue() {
            return false;
        }
		
		
        internal int getProviderValueInt() {
            return this.m_providerValueInt;
        }
		
		
        internal double getProviderValueDouble() {
            return this.m_providerValueDouble;
        }
		
		
		// A negative definition value is replaced by the default, but unlike getDecimalPlaces
		// there is no clamp to 0. Example: definition -1 and default -2 returns -2; no definition
		// returns 0 without consulting the default.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 111, 135, 103, 167 })]
        public int getScalingFactor() {
            int qvDataCellScalingFactor = this.getQvDataCellScalingFactor();
            if (qvDataCellScalingFactor < 0) {
                qvDataCellScalingFactor = this.getDefaultScalingFactor();
            }
            return qvDataCellScalingFactor;
        }
		
		
        public int getNumericalPrecision() {
            return this.m_numericalPrecision;
        }
		
		
		// Exponents 0 to 9 come from the table; any other exponent uses Math.pow, so 12 gives
		// 1.0E12 and -2 gives 0.01.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 163, 157, 159, 20, 134, 138, 138, 138, 138, 138, 138, 138, 138, 138 })]
        static double powerOf10(int exponent) {
            switch (exponent) {
                case 0:
                    return 1;
                case 1:
                    return 10;
                case 2:
                    return 100;
                case 3:
                    return 1000;
                case 4:
                    return 10000;
                case 5:
                    return 100000;
                case 6:
                    return 1000000;
                case 7:
                    return 10000000;
                case 8:
                    return 100000000;
                case 9:
                    return 1000000000;
                default:
                    return java.lang.Math.pow(10, exponent);
            }
        }
		
        
		// Lazily fills and caches the value string through the formatter. A STRING-typed cell is
		// never formatted: unless a string was stored through setValue(string) or setValueString,
		// reading it throws IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 161, 107, 144, 171, 135, 102, 103, 101, 215 })]
        public string getValueString() {
            string valueString = this.m_valueString;
            if (valueString == null) {
                if (this.getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.STRING) {
                    throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
                }
                string invalidValue = this.getInvalidValue();
                if (invalidValue != null) {
                    this.m_valueString = invalidValue;
                } else {
                    this.m_valueString = this.getResultSet().getDataCellFormatter().getValueString(this);
                }
            }
            return this.m_valueString;
        }
		
		
		// Returns 0 when there is no definition; since that is not negative, getScalingFactor then
		// skips the default.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 121, 135, 102, 201 })]
        int getQvDataCellScalingFactor() {
            var dataCell = this.getDataCell();
            if (dataCell != null) {
                return dataCell.getScalingFactor();
            }
            return 0;
        }
		
		
        public int getDefaultScalingFactor() {
            return this.m_defaultScalingFactor;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(292)]
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelector() {
            return this.m_resultSet.getSelector();
        }
        // Returns 0 for every argument, so all cells compare as equal, and an ordering by this
        // comparison leaves cells in their existing order.
        public int compareTo(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell o) {
            return 0;
        }
		
		
        // Intentionally has no body, so there is no value check state to reset.
        public void resetValueCheck() {
        }
		
		
        public int getColumnCursorIndex() {
            return this.m_columnIndex;
        }
		
		
        public int getRowCursorIndex() {
            return this.m_rowIndex;
        }
		
		
		// Any axis other than COLUMNS, including null, returns the row tuple.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 202, 107, 135 })]
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis) {
            if ((axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)) {
                return this.m_columnTuple;
            }
            return this.m_rowTuple;
        }


        // Replaces only the tuples; unlike notifyAxisCursorChange, it changes no indexes and does
        // not notify the provider.
        internal void setAxesTuples(IRsAxisTupleMx columnTuple, IRsAxisTupleMx rowTuple) {
            this.m_columnTuple = columnTuple;
            this.m_rowTuple = rowTuple;
        }
		
		
        // getDecimalPlaces and getScalingFactor read the definition on each call and pick up the
        // change, but a formatted value or value string that is already cached is kept.
        internal void setDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell) {
            this.m_qvDataCellDefinition = dataCell;
        }
		
		
        // Setting a unit here before postprocessCursorChange makes that method skip the shared-map
        // lookup for the current position.
        internal void setCurrencyUnit(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit currencyUnit) {
            this.m_currencyUnit = currencyUnit;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(353)]
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit getBaseCurrencyUnit() {
            return this.getCurrencyUnit();
        }
		
		
        // The overload is chosen by parameter type: this one stores the provider-side key that
        // postprocessCursorChange uses, not the resolved unit.
        public void setCurrencyUnit(dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit currencyUnit) {
            this.m_providerCurrencyUnit = currencyUnit;
        }
		
		
        // Used as the map key only when no provider unit object was set.
        internal void setProviderCurrencyUnitString(string currencyUnitString) {
            this.m_providerCurrencyUnitString = currencyUnitString;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(379)]
        public dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getBaseValueException() {
            return this.getValueException();
        }
		
		
        // Read back by getValueException and getBaseValueException; it is not consulted when
        // formatting in this class.
        public void setValueException(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException) {
            this.m_valueException = valueException;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(398)]
        public java.util.Date getBaseDateValue() {
            return this.getDate();
        }
		
		
        public void setDateValue(java.util.Date value) {
            this.m_dateValue = value;
        }
		
		
		// Date editing is unsupported and always throws UnsupportedOperationException.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(414)]
        public void setValue(java.util.Date newValue) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
		// The original date equals the current date because the cell cannot be edited.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(419)]
        public java.util.Date getOriginalDate() {
            return this.getDate();
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(433)]
        public int getBaseDefaultDecimalPlaces() {
            return this.getDefaultDecimalPlaces();
        }
		
		
        // Used by getDecimalPlaces only when the definition reports a negative count.
        public void setDefaultDecimalPlaces(int defaultDecimalPlaces) {
            this.m_defaultDecimalPlaces = defaultDecimalPlaces;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(479)]
        public dramevel.ip.bi.@base.application.@base.ValueType getBaseValueType() {
            return this.getValueType();
        }
		
		
        // Determines whether getValueString throws for a cell with no stored string: only STRING
        // does.
        public void setValueType(dramevel.ip.bi.@base.application.@base.ValueType valueType) {
            this.m_valueType = valueType;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(498)]
        public string getBaseFormattedValue() {
            return this.getFormattedValue();
        }
		
		
        // A non-null value makes getFormattedValue return it without calling the formatter; null
        // forces the formatter to run on the next read.
        protected internal void setFormattedValue(string formattedValue) {
            this.m_formattedValue = formattedValue;
        }
		
		
        // Same contract as setFormattedValue, but for the cache behind getValueString; this is
        // also how STRING cells get a readable value.
        protected internal void setValueString(string value) {
            this.m_valueString = value;
        }
		
		
		// Rounds half away from zero to the effective decimal places. Example: 12.5 with 0 places
		// gives 13, and -12.5 gives -13.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(564)]
        public double getRoundedValue() {
            return this.round(this.getValue(), this.getDecimalPlaces());
        }
		
		
		// Gives the same result as getRoundedValue, because both base reads delegate to the plain
		// ones.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(569)]
        public double getBaseRoundedValue() {
            return this.round(this.getBaseValue(), this.getBaseDecimalPlaces());
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(578)]
        public long getBaseTimeSpan() {
            return this.getTimeSpan();
        }
		
		
        // Read back unchanged by getTimeSpan, getBaseTimeSpan and getOriginalTimeSpan.
        protected internal void setTimeSpan(long timeSpan) {
            this.m_timeSpan = timeSpan;
        }
		
		
		// Long values cannot be written through the consumer interface; this throws
		// UnsupportedOperationException.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(598)]
        public void setValue(long newValue) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }


        // Rounds half away from zero to the given number of decimals.
        private double round(double value, int precision) {
            // Math.Round with a digit count outside 0 to 15 throws ArgumentOutOfRangeException, so
            // such precisions return the value unrounded instead. Example: precision 20 returns
            // the input unchanged. getDecimalPlaces never yields a negative count.
            if (precision < 0 || precision > 15) {
                return value;
            }
            return global::System.Math.Round(value, precision, global::System.MidpointRounding.AwayFromZero);
        }


        // Numeric editing is unsupported; m_value can only be set through setValueDouble.
        public void setValue(double newValue) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }


        public double getValue() {
            return this.m_value;
        }


        // The value read from the result set.
        public void setValueDouble(double value) {
            // The only writer of m_value; getValue, getBaseValue, getOriginalValue and both
            // rounded reads all return what is stored here.
            this.m_value = value;
        }
		
		
		// The original value equals the current one because the cell cannot be edited.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(603)]
        public long getOriginalTimeSpan() {
            return this.getTimeSpan();
        }
		
		
        // Always false; no boolean value is stored in this cell.
        public bool getBoolean() {
            return false;
        }
		
		
        internal void setProviderValueInt(int providerValueInt) {
            this.m_providerValueInt = providerValueInt;
        }
		
		
        // getLong returns this provider value directly, not m_value.
        internal long getProviderValueLong() {
            return this.m_providerValueLong;
        }
		
		
        internal void setProviderValueLong(long providerValueLong) {
            this.m_providerValueLong = providerValueLong;
        }
		
		
        // Same as getValue, since no edited value is kept apart from the original.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(697)]
        public double getOriginalValue() {
            return this.getValue();
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(706)]
        public string getBaseValueString() {
            return this.getValueString();
        }
		
		
        // Writes straight into the value-string cache and always reports success. After this,
        // getValueString returns the stored string even for STRING cells, until
        // prepareCursorChange clears it.
        public bool setValue(string newValue) {
            this.m_valueString = newValue;
            return true;
        }
		
		
        public string getFormattedCurrencyUnitScaling() {
            return this.m_formattedCurrencyUnitScaling;
        }
		
		
        // Only stored and returned here; it does not affect the formatted value cache.
        internal void setFormattedCurrencyUnitScaling(string formattedCurrencyUnitScaling) {
            this.m_formattedCurrencyUnitScaling = formattedCurrencyUnitScaling;
        }
		
		
        // Used by getScalingFactor only when the definition reports a negative factor.
        public void setDefaultScalingFactor(int defaultScalingFactor) {
            this.m_defaultScalingFactor = defaultScalingFactor;
        }
		
		
        // Stored and returned as given; rounding and formatting here do not read it.
        public void setNumericalPrecision(int numericalPrecision) {
            this.m_numericalPrecision = numericalPrecision;
        }
		
		
        public bool hasAggregatedData() {
            return this.m_hasAggregatedData;
        }
		
		
        // Reset to false by prepareCursorChange, like the detail and virtual-entry flags.
        internal void setHasAggregatedData(bool hasAggregatedData) {
            this.m_hasAggregatedData = hasAggregatedData;
        }
		
		
        // Reports no list calculation value, while all list calculation accessors below throw
        // UnsupportedOperationException.
        public bool hasListCalculationValue() {
            return false;
        }
		
		
        public bool isDetail() {
            return this.m_isDetail;
        }
		
		
        internal void setIsDetail(bool isDetail) {
            this.m_isDetail = isDetail;
        }
		
		
        public bool getHasVirtualEntry() {
            return this.m_hasVirtualEntry;
        }
		
		
        internal void setHasVirtualEntry(bool hasVirtualEntry) {
            this.m_hasVirtualEntry = hasVirtualEntry;
        }
		
		
        // Locking is reported as unsupported and off, and setValueLock throws
        // UnsupportedOperationException.
        public bool isValueLocked() {
            return false;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(843)]
        public void setValueLock(bool @lock) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
        public bool supportsValueLocking() {
            return false;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(855)]
        public void resetValue() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
        // String input is not supported: hasInputString is false and all input-string methods
        // throw UnsupportedOperationException.
        public bool supportsStringInput() {
            return false;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(872)]
        public string getInputString() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
        public bool hasInputString() {
            return false;
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(882)]
        public bool setInputString(string @string) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(887)]
        public bool setInputString(string @string, bool isStrictEarlyCorrection) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(892)]
        public bool validateInputString(string @string) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
        // Returns null rather than an empty list, matching hasInvalidValue being false.
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
        public java.util.List getInvalidValueMessages() {
            return null;
        }
		
		
        public bool hasInvalidValue() {
            return false;
        }
		
		
        // The cell is never an RRI sender: both checks are false, and the RRI accessors return
        // null.
        public bool isGenericRRISender() {
            return false;
        }
		
		
        public bool isRRISender() {
            return false;
        }
		
		
        public dramevel.ip.bi.@base.application.rri.IResult processGenericRRI() {
            return null;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
        public java.util.List getRRIReceivers() {
            return null;
        }
		
		
        public bool subComponentsHaveDifferentRRIReceivers() {
            return false;
        }
		
		
        // Uses the lazy list layout: no max threshold means 0, a max with no list means exactly 1,
        // otherwise the list size. Example: after three setAlertThreshold calls, the list holds
        // three entries and the count is 3.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 163, 68, 107, 130, 107, 130 })]
        public int countAlerts() {
            if (this.maxAlertThreshold == null) {
                return 0;
            }
            if (this.alertThresholds == null) {
                return 1;
            }
            return this.alertThresholds.size();
        }
		
		
        // With exactly one threshold, builds a one-element list on demand. The returned view is
        // read-only but backed by alertThresholds, so thresholds added later appear in a view
        // already handed out.
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 163, 79, 107, 107, 134, 108, 178, 107, 145 })]
        public java.util.List getAlertThresholds() {
            if (this.alertThresholds == null) {
                if (this.maxAlertThreshold == null) {
                    return RsDataCellMx.emptyUnmodifiableList;
                }
                this.alertThresholds = (java.util.List)new java.util.ArrayList(1);
                this.alertThresholds.add(this.maxAlertThreshold);
            }
            if (this.unmodifiableAlertThreshold == null) {
                this.unmodifiableAlertThreshold = java.util.Collections.unmodifiableList(this.alertThresholds);
            }
            return this.unmodifiableAlertThreshold;
        }
		
		
		// With no threshold set, the level is NORMAL.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 163, 95, 107, 134 })]
        public dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getMaxAlertLevel() {
            if (this.maxAlertThreshold == null) {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel.NORMAL;
            }
            return this.maxAlertThreshold.getAlertLevel();
        }
		
		
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold getMaxAlertThreshold() {
            return this.maxAlertThreshold;
        }
		
		
        // The first threshold becomes the max. A second one starts a list holding the previous max
        // and then the new one. The max is replaced only when the new level compares strictly
        // higher, so ties keep the earlier threshold. Duplicates are not filtered: adding one
        // threshold twice counts it twice.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 163, 108, 107, 103, 101, 107, 108, 178, 173, 124, 231, 69, 104 })]
        public void setAlertThreshold(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvThreshold threshold) {
            if (this.maxAlertThreshold == null) {
                this.maxAlertThreshold = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold)threshold;
            }
            else {
                if (this.alertThresholds == null) {
                    this.alertThresholds = (java.util.List)new java.util.ArrayList(4);
                    this.alertThresholds.add(this.maxAlertThreshold);
                }
                this.alertThresholds.add(threshold);
                if (threshold.getAlertLevel().compareTo(this.maxAlertThreshold.getAlertLevel()) > 0) {
                    this.maxAlertThreshold = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold)threshold;
                }
            }
            // Listeners are notified for every added threshold, including those that do not become
            // the max, with this cell passed as both arguments.
            threshold.notifyListeners((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell)this, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell)this);
        }
		
		
        // No documents are attached to this cell: getDocuments returns null and hasDocuments
        // false.
        public dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments() {
            return null;
        }
		
		
        public bool hasDocuments() {
            return false;
        }
		
		
		// List calculation is unsupported; all five list calculation members throw
		// UnsupportedOperationException.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1071)]
        public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValue getListCalculationValue() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1076)]
        public bool isListCalculationResult() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1081)]
        public void resetListCalculationValue() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1086)]
        public void setListCalculationResult(bool isResult) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1091)]
        public void setListCalculationValue(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue listCalculationValue) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
		
		
        // The cell never has a permanent counterpart, so getPermaObject returns null.
        public bool isPermaObject() {
            return false;
        }
		
		
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell getPermaObject() {
            return null;
        }

		// Inspects the argument, not this cell's m_valueException; a null argument throws.
		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1107)]
        public bool isValueExceptionValidValue(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException) {
            return valueException.isValidValue();
        }
		
		
        // Returns the provider's long value as stored, independent of m_value and of any rounding.
        public long getLong() {
            return this.m_providerValueLong;
        }
		
		
        // The flag is ignored, and isDeleteData always reports false.
        public void setDeleteData(bool deleteData) {
        }
		
		
        public bool isDeleteData() {
            return false;
        }

		#region generated
		// Exposes getQueryView under the consumer IQueryView return type, so interfaces declaring
		// that type reach the same result-set query view.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView __n40fb72fefdee8020586f395e()
		{
			return getQueryView();
		}

		
		// Exposes getResultSet under the consumer IResultSet return type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getResultSet", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet __nfdaa8715d30c5e1c06232623()
		{
			return getResultSet();
		}

		
		// Exposes getSelector under the ISelector return type needed by IContext.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector __ndb273c5063fb5e91609ed8f4()
		{
			return getSelector();
		}


		// Routes the IRsContext, IQvContext and IContext members to the forwarding methods above,
		// so each interface call ends in the same accessor.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView()
		{
			return __n40fb72fefdee8020586f395e();
		}


		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getResultSet()
		{
			return __nfdaa8715d30c5e1c06232623();
		}


		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return __n40fb72fefdee8020586f395e();
		}


		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return __ndb273c5063fb5e91609ed8f4();
		}


		// Casts the argument to IRsDataCell and compares; a non-null argument of another type
		// throws InvalidCastException, and null still yields 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int compareTo(object o)
		{
			return compareTo((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell)o);
		}


		// Lets .NET sorting use the same comparison, so every pair of cells compares as 0 there
		// too.
		[HideFromJava]
		int System.IComparable.CompareTo(object other)
		{
			return compareTo(other);
		}
		#endregion
	}
}
