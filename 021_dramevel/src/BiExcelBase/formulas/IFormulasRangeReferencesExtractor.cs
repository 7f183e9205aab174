/*
 * Declares one operation: from grid formulas grouped per model, produce pairs of an EaRange and
 * its range references, by default skipping external workbooks.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Excel.Formulas;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.utils;
using BiExcelBase.views.grid;

namespace BiExcelBase.formulas
{
	public interface IFormulasRangeReferencesExtractor
	{
		IEnumerable<KeyValuePair<EaRange, IReadOnlyList<FormulaRangeReference>>> ExtractRanges(IDictionary<ICrModel, IEnumerable<GridFormula>> formulas, bool excludeRangesFromExternalWorkbooks = true);
	}
}
