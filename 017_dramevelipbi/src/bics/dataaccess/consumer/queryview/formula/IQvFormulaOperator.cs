/*
 * Formula element that applies a FormulaOperator to a list of operands. The operands are
 * themselves formula elements, so operators nest into an expression tree.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement" })]
	public interface IQvFormulaOperator : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement
	{
		// Per the Signature attribute, this is a modifiable list of IQvFormulaElement, and
		// operands are edited in place through it.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/IQvFormulaElement;>;")]
		global::dramevel.ip.bi.@base.application.@base.IModifiableList getOperands();

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator getOperator();

		void setOperator(global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator qffo);
	}
}
