/*
 * Declares the read-only values a formatter needs from a data cell: decimal places, scaling
 * factor, the rounded value and its string, currency or unit, value exception, value type and two
 * input flags.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// The values a data cell is formatted from.
    /// </summary>
    public interface IRsDataCellFormattingSource
    {
        int getDecimalPlaces();
        bool getHasVirtualEntry();
        double getRoundedValue();
        int getScalingFactor();
        string getValueString();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit getCurrencyUnit();
        dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException();
        dramevel.ip.bi.@base.application.@base.ValueType getValueType();
        bool isDataEntryEnabled();
    }
}
