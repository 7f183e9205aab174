/*
 * Declares typed readings of one cell value: boolean, long, double, date and time span. Beside
 * them stand its value type, value exception, currency unit, numerical precision, default decimal
 * places and default scaling factor.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// The core values of a data cell.
    /// </summary>
    public interface IRsDataCellCoreValues
    {
        bool getBoolean();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit getCurrencyUnit();
        java.util.Date getDate();
        int getDefaultDecimalPlaces();
        int getDefaultScalingFactor();
        long getLong();
        int getNumericalPrecision();
        long getTimeSpan();
        dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException();
        dramevel.ip.bi.@base.application.@base.ValueType getValueType();
        double getValue();
    }
}
