/*
 * Declares string formatting for data cells. Three methods take an IRsDataCellFormattingSource,
 * and a second getFormattedCurrencyUnitScaling overload takes the value type, an int scaling and
 * the currency unit instead.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// Formats the values of data cells.
    /// </summary>
    public interface IRsDataCellFormatter
    {
        string getFormattedCurrencyUnitScaling(dramevel.ip.bi.@base.application.@base.ValueType valueType, int scaling, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit currencyUnit);
        string getFormattedCurrencyUnitScaling(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource dataCell);
        /// <summary>
        /// Separate from getValueString, which takes the same argument.
        /// </summary>
        string getFormattedValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource dataCell);
        string getValueString(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource dataCell);
    }
}
