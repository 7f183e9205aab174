/*
 * Sets and reads a formula's currency unit together with a bool argument, toggles percent
 * formatting, and reports whether both are supported.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    public interface IProviderQvFormulaCustomUnitCurrencyPercentSupport
    {
        void setCurrencyUnit(string s, bool b);
        string getCurrencyUnit(bool b);
        void setPercentFormatting(bool b);
        bool isPercentFormatting();
        bool supportsCustomCurrencyUnitAndPercentFormatting();
    }
}
