/*
 * Declares one operation that turns a formula string into a read-only list of range references.
 */
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Excel.Formulas
{
    public interface IFormulaRangeReferencesParser
    {
        IReadOnlyList<FormulaRangeReference> ExtractRangesFromFormula(string formula);
    }
}
