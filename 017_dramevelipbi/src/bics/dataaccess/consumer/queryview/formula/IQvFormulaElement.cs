/*
 * Base contract of the formula element types. getType reports which FormulaElementType a node is,
 * so callers can branch on it before casting.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
	public interface IQvFormulaElement
	{
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType();
	}
}
