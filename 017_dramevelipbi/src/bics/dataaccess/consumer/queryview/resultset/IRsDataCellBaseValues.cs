/*
 * Declares base-value getters parallel to the value type, value, time span, date and exception
 * getters of IRsDataCellCoreValues, plus a string form.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// The base values of a data cell.
    /// </summary>
    public interface IRsDataCellBaseValues
    {
        dramevel.ip.bi.@base.application.@base.ValueType getBaseValueType();
        double getBaseValue();
        long getBaseTimeSpan();
        java.util.Date getBaseDateValue();
        string getBaseValueString();
        dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getBaseValueException();
    }
}
