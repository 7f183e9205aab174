/*
 * A currency translation mode, as an IObject, that states whether its target currency is fixed and
 * creates IProviderQvCurrencyTranslation objects.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.base." +
        "IObject" })]
    public interface IProviderQvCurrencyTranslationMode
            : IObject
    {
        bool hasFixTargetCurrency();
        IProviderQvCurrencyTranslation createTranslation();
    }
}
