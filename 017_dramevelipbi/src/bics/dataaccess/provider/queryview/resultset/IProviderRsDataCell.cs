/*
 * One result-set cell: a ValueType, a value exception, and getters for a double, long integers, a
 * date, a time span, a string, a boolean and a currency unit string.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset
{
    public interface IProviderRsDataCell
    {
        ResultSet.ValueException getValueException();
        ValueType getValueType();
        double getValue();
        long getInt();
        java.util.Date getDate();
        long getTimeSpan();
        string getString();
        bool getBoolean();
        string getCurrencyUnitString();
        long getLong();
    }
}
