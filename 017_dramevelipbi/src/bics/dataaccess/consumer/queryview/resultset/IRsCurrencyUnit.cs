/*
 * Declares the currencies and units of a value: element arrays, has- and mixed- flags for each, an
 * isEmpty check, and formatted strings, overall and split by kind or position, with a prefix and a
 * suffix.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// The currency and unit of a data cell value.
    /// </summary>
    public interface IRsCurrencyUnit
    {
        /// <summary>
        /// IRsCurrencyElement extends IRsUnitElement and adds displayBeforeNumber.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyElement[] getCurrencies();
        string getFormatted();
        string getFormattedCurrencies();
        string getFormattedCurrenciesAfterNumbers();
        string getFormattedCurrenciesBeforeNumber();
        string getFormattedUnits();
        string getPrefix();
        string getSuffix();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement[] getUnits();
        bool hasCurrency();
        bool hasUnit();
        bool isEmpty();
        bool isMixedCurrency();
        bool isMixedUnit();
    }
}
