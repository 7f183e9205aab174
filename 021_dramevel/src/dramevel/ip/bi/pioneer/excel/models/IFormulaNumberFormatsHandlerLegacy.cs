/*
 * Adds applying a formula's number format directly at one worksheet cell, taking the column before
 * the row.
 */
using dramevel.ip.bi.formulas;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public interface IFormulaNumberFormatsHandlerLegacy : IFormulaNumberFormatsHandler
    {
        void ApplyFormulaNumberFormat(EaWorksheet worksheet, int col, int row, EaUdfBase udfFunc);
    }
}
