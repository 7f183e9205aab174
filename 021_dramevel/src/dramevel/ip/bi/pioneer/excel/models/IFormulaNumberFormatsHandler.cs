/*
 * Decides from a range count whether number formats may be applied, and switches a formula's
 * format to text.
 */
using dramevel.ip.bi.formulas;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public interface IFormulaNumberFormatsHandler
    {
        bool IsApplyingOfNumberFormatsAllowed(long rangesCount);

        void ChangeFormulaNumberFormatToText(EaUdfBase udfFunc);
    }
}
