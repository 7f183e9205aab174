/*
 * Turns the formulas of each model into the ranges they reference, each paired with the range
 * where the formula itself sits. Each (model, formula text) pair is parsed only once. The parsed
 * references are kept in a dictionary that lives as long as the instance. Entries are added here
 * and never removed. ExtractRanges is an iterator, so parsing and caching happen only as the
 * caller enumerates the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.utils.lowlevel;
using dramevel.ip.bi.pioneer.common.Logging;
using BiExcelBase.views.grid;
using DrameVel.Cof.Interfaces.Excel.Formulas;

namespace BiExcelBase.formulas
{
    public class FormulasRangeReferencesExtractor : IFormulasRangeReferencesExtractor
    {
        private readonly IFormulaRangeReferencesParser _parser;

        /// <summary>
        /// The cache key holds the formula text but not the exclusion flag, so the cache keeps all
        /// references and each call leaves out those of other workbooks as its flag asks.
        /// </summary>
        private readonly Dictionary<KeyValuePair<ICrModel, string>, IReadOnlyList<FormulaRangeReference>> _referencesCache =
            new Dictionary<KeyValuePair<ICrModel, string>, IReadOnlyList<FormulaRangeReference>>();

        public FormulasRangeReferencesExtractor(IFormulaRangeReferencesParser parser)
        {
            _parser = parser ?? throw new ArgumentNullException(nameof(parser));
        }

        public IEnumerable<KeyValuePair<EaRange, IReadOnlyList<FormulaRangeReference>>> ExtractRanges(

            IDictionary<ICrModel, IEnumerable<GridFormula>> formulas, bool excludeRangesFromExternalWorkbooks = true)
        {
            foreach (var gridWithFormulas in formulas)
            {
                foreach (var gridFormula in gridWithFormulas.Value)
                {
                    // The key pairs the model with the formula text. The same text in two cells of
                    // one model is parsed once, but the same text in a different model is parsed
                    // again.
                    var cacheKey = new KeyValuePair<ICrModel, string>(gridWithFormulas.Key, gridFormula.Formula);
                    IReadOnlyList<FormulaRangeReference> rangesReferencedByFormula = null;
                    try
                    {
                        if (!_referencesCache.TryGetValue(cacheKey, out rangesReferencedByFormula))
                        {
                            // If the parser throws, Add is never reached and nothing is cached.
                            // That formula is parsed again on the next call, and each failure is
                            // logged.
                            rangesReferencedByFormula = _parser.ExtractRangesFromFormula(gridFormula.Formula);
                            _referencesCache.Add(cacheKey, rangesReferencedByFormula);
                        }
                        if (excludeRangesFromExternalWorkbooks)
                        {
                            // Filtering makes a new list, so the cached entry still holds
                            // references to other workbooks for calls that pass false. A reference
                            // with an empty or null Workbook counts as local.
                            rangesReferencedByFormula = rangesReferencedByFormula
                                .Where(r => string.IsNullOrEmpty(r.Workbook)).ToList();
                        }
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write($"Couldn't extract references of formula {gridFormula.Formula} (TD Name: {gridFormula.Id}) on Sheet {gridWithFormulas.Key}", e,
                                       CoLogger.Severity.Error, null, false);
                    }
                    // A formula that references nothing, or whose parse failed, yields no pair.
                    // The caller sees only formulas that have at least one reference.
                    if (rangesReferencedByFormula != null && rangesReferencedByFormula.Any())
                    {
                        var rangeFormulaRegistersItself = gridFormula.FormulaPositionAsRange;
                        yield return new KeyValuePair<EaRange, IReadOnlyList<FormulaRangeReference>>(
                            rangeFormulaRegistersItself,
                            rangesReferencedByFormula);
                    }
                }
            }
        }
    }
}
