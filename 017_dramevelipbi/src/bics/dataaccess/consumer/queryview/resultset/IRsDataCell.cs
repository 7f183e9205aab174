/*
 * Declares one data cell of a query result set. It joins context, documents, alert, data entry,
 * input, sender, comparison and formatting interfaces into one type. A cell reports its value as
 * formatted text, base and original values, a date or a time span, along with precision, decimal
 * places, value type, value exception and currency units. It links back to its IQvDataCell and to
 * the axis tuple on a given axis, and it takes input through the setValue overloads, resetValue
 * and value locking. The nested __Fields class, hidden from Java, copies the interface's constants
 * in its static constructor.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset {
    /// <summary>
    /// java.lang.Comparable is raw in C#, but the Signature attribute records
    /// Comparable&lt;IRsDataCell&gt;, so a cell is compared with other data cells.
    /// </summary>
    [Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext", "dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry", "dramevel.ip.bi.base.application.base.IInputEnabled", "dramevel.ip.bi.base.application.rri.ISender", "java.lang.Comparable", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues"})]
    [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsContext;Lcom/sap/ip/bi/bics/dataaccess/consumer/km/IDocumentsEnabled;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAlertContext;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataEntry;Lcom/sap/ip/bi/base/application/base/IInputEnabled;Lcom/sap/ip/bi/base/application/rri/ISender;Ljava/lang/Comparable<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCellFormattingSource;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCellBaseValues;")]
    public interface IRsDataCell : IRsContext, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, IRsAlertContext, IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender, java.lang.Comparable, IRsDataCellFormattingSource, IRsDataCellCoreValues, IRsDataCellBaseValues {
        // The five VALUE_TYPE fields are values of the ValueType that getValueType returns.
        public static readonly dramevel.ip.bi.@base.application.@base.ValueType VALUE_TYPE_DOUBLE;
        public static readonly dramevel.ip.bi.@base.application.@base.ValueType VALUE_TYPE_INTEGER;
        public static readonly dramevel.ip.bi.@base.application.@base.ValueType VALUE_TYPE_CALENDAR_DAY;
        public static readonly dramevel.ip.bi.@base.application.@base.ValueType VALUE_TYPE_TIMESPAN;
        public static readonly dramevel.ip.bi.@base.application.@base.ValueType VALUE_TYPE_DATE_TIME;
        // The four VALUE_EXCEPTION fields share the type that getValueException returns and that
        // isValueExceptionValidValue accepts.
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException VALUE_EXCEPTION_NORMAL;
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException VALUE_EXCEPTION_NULL;
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException VALUE_EXCEPTION_UNDEFINED;
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException VALUE_EXCEPTION_DIFF0;
        IQvDataCell getDataCell();
        // Declared in more than one base interface; named here once so that calls on a data
        // cell are not ambiguous.
        dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException();
        // There are two currency unit getters, getCurrencyUnit and getBaseCurrencyUnit, and both
        // return an IRsCurrencyUnit.
        IRsCurrencyUnit getCurrencyUnit();

        IRsCurrencyUnit getBaseCurrencyUnit();
        dramevel.ip.bi.@base.application.@base.ValueType getValueType();
        bool isDataEntryEnabled();
        string getFormattedValue();
        bool hasListCalculationValue();
        // getBaseFormattedValue and getBaseDefaultDecimalPlaces pair with getFormattedValue and
        // getDefaultDecimalPlaces, so a change to the meaning of one side needs checking against
        // the other.
        string getBaseFormattedValue();
        string getFormattedCurrencyUnitScaling();
        double getBaseRoundedValue();
        int getBaseDecimalPlaces();
        int getBaseDefaultDecimalPlaces();
        // The three original-value getters match, by type, the double, Date and long setValue
        // overloads further down.
        double getOriginalValue();
        java.util.Date getOriginalDate();
        long getOriginalTimeSpan();
        int getNumericalPrecision();
        IRsAxisTuple getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);
        bool isDetail();
        bool hasAggregatedData();
        void setValue(double d);
        void setValue(java.util.Date d);
        void setValue(long l);
        // Of the four setValue overloads, only the string one returns a result, as a bool.
        bool setValue(string s);
        string getInvalidValue();
        void resetValue();
        // Value locking uses three calls: a capability check, a setter and a query.
        bool supportsValueLocking();
        void setValueLock(bool b);
        bool isValueLocked();
        int getDefaultDecimalPlaces();
        int getDefaultScalingFactor();
        bool isPermaObject();
        // getPermaObject returns another IRsDataCell, and isPermaObject tells whether this cell is
        // one.
        IRsDataCell getPermaObject();
        bool isValueExceptionValidValue(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException rsve);
        [HideFromJava]
        public sealed class __Fields {
            public static readonly dramevel.ip.bi.@base.application.@base.ValueType VALUE_TYPE_DOUBLE;
            public static readonly dramevel.ip.bi.@base.application.@base.ValueType VALUE_TYPE_INTEGER;
            public static readonly dramevel.ip.bi.@base.application.@base.ValueType VALUE_TYPE_CALENDAR_DAY;
            public static readonly dramevel.ip.bi.@base.application.@base.ValueType VALUE_TYPE_TIMESPAN;
            public static readonly dramevel.ip.bi.@base.application.@base.ValueType VALUE_TYPE_DATE_TIME;
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException VALUE_EXCEPTION_NORMAL;
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException VALUE_EXCEPTION_NULL;
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException VALUE_EXCEPTION_UNDEFINED;
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException VALUE_EXCEPTION_DIFF0;
            private __Fields() {
            }
            /// <summary>
            /// Runs before __Fields is first used and copies all nine static values from the
            /// interface, so both views refer to the same objects.
            /// </summary>
            static __Fields() {
                VALUE_TYPE_DOUBLE = IRsDataCell.VALUE_TYPE_DOUBLE;
                VALUE_TYPE_INTEGER = IRsDataCell.VALUE_TYPE_INTEGER;
                VALUE_TYPE_CALENDAR_DAY = IRsDataCell.VALUE_TYPE_CALENDAR_DAY;
                VALUE_TYPE_TIMESPAN = IRsDataCell.VALUE_TYPE_TIMESPAN;
                VALUE_TYPE_DATE_TIME = IRsDataCell.VALUE_TYPE_DATE_TIME;
                VALUE_EXCEPTION_NORMAL = IRsDataCell.VALUE_EXCEPTION_NORMAL;
                VALUE_EXCEPTION_NULL = IRsDataCell.VALUE_EXCEPTION_NULL;
                VALUE_EXCEPTION_UNDEFINED = IRsDataCell.VALUE_EXCEPTION_UNDEFINED;
                VALUE_EXCEPTION_DIFF0 = IRsDataCell.VALUE_EXCEPTION_DIFF0;
            }
        }
    }
}
