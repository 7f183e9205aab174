/*
 * Entry point for currency translation: a support flag and the setting object.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation
{
    public interface IProviderQvCurrencyTranslationSupport
    {
        bool supportsCurrencyTranslation();
        IProviderQvCurrencyTranslationSetting getCurrencyTranslationSetting();
    }
}
