/*
 * Holds the target currency of a currency translation as a get/set pair.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation
{
    public interface IProviderQvCurrencyTranslation
    {
        IProviderQvTargetCurrency getTargetCurrency();
        void setTargetCurrency(IProviderQvTargetCurrency ipqtc);
    }
}
