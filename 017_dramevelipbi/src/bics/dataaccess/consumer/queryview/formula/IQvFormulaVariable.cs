/*
 * Formula element that refers to an application variable, of the same IVariable type listed by
 * IQvFormulaCapabilities.getVariables.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement" })]
	public interface IQvFormulaVariable : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement
	{
		void setVariable(global::dramevel.ip.bi.@base.application.variables.IVariable iv);

		global::dramevel.ip.bi.@base.application.variables.IVariable getVariable();
	}
}
