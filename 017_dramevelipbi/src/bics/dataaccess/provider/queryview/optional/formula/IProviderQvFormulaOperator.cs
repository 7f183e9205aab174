/*
 * Operator node of a formula: it holds a QvFormula.FormulaOperator and a list of operands;
 * operands are reached only through the IModifiableList that getOperands returns, since no operand
 * setter is declared.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    [ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula." +
        "IProviderQvFormulaElement" })]
    public interface IProviderQvFormulaOperator
            : IProviderQvFormulaElement
    {
        QvFormula.FormulaOperator getOperator();
        void setOperator(QvFormula.FormulaOperator qffo);
        IModifiableList getOperands();
    }
}
