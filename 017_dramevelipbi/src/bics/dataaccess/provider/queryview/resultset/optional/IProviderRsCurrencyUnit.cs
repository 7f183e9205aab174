/*
 * Reports whether a result value carries a currency, a unit or a mix of either, and exposes those
 * elements as arrays.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional {
    public interface IProviderRsCurrencyUnit {
        bool isEmpty();
        bool hasCurrency();
        bool hasUnit();
        bool isMixedUnit();
        bool isMixedCurrency();
        IProviderRsUnitElement[] getUnits();
        IProviderRsCurrencyElement[] getCurrencies();
    }
}
