/*
 * Currency translation settings of a query view: whether a default translation is supported and
 * applied, the lists of target currencies and translation modes, and the translation currently
 * set.
 */
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation
{
    public interface IProviderQvCurrencyTranslationSetting
    {
        bool supportsDefaultTranslation();
        bool getApplyDefaultTranslation();
        void setApplyDefaultTranslation(bool b);
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/currencytranslation/IProviderQvTargetCurrency;>;")]
        java.util.List getCurrencies();
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/currencytranslation/IProviderQvCurrencyTranslationMode;>;")]
        java.util.List getTranslationModes();
        /// <summary>
        /// The translation read and set here has the same IProviderQvCurrencyTranslation type that
        /// IProviderQvCurrencyTranslationMode.createTranslation returns.
        /// </summary>
        IProviderQvCurrencyTranslation getTranslation();
        void setTranslation(IProviderQvCurrencyTranslation ipqct);
    }
}
