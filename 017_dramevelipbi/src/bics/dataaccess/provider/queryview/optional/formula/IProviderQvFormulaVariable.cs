/*
 * Formula element that wraps an IVariable, set and read through a get/set pair, so a formula can
 * refer to a variable.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.variables;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    [ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula." +
        "IProviderQvFormulaElement" })]
    public interface IProviderQvFormulaVariable
            : IProviderQvFormulaElement
    {
        void setVariable(IVariable iv);
        IVariable getVariable();
        
    }
}
