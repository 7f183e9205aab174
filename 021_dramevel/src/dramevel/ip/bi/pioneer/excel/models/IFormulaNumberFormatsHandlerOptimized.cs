/*
 * Formats in two stages: CacheFormulaNumberFormat returns a format definition for one column and
 * row, which ApplyFormulaNumberFormat later writes to a worksheet; formats can also be applied
 * over a whole range, and the cache reset.
 */
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.excel.views.grid;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public interface IFormulaNumberFormatsHandlerOptimized : IFormulaNumberFormatsHandler
    {
        EaXllRangesDefFormat CacheFormulaNumberFormat(int col, int row, EaUdfBase udfFunc);

        void ResetCache();

        void ApplyFormulaNumberFormat(EaWorksheet worksheet, EaXllRangesDefFormat xllFormatDef);

        void ApplyFormulaNumberFormats(EaWorksheet worksheet, IRange xlRange);
    }
}
