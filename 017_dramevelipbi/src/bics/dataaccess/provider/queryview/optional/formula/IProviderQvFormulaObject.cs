/*
 * Formula element holding an untyped object, with a
 * QvFormula.FormulaDefinition.FormulaSignatureElement that states the object's kind; the object
 * and its kind are set separately.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    [ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula." +
        "IProviderQvFormulaElement" })]
    public interface IProviderQvFormulaObject
            : IProviderQvFormulaElement
    {
        void setObject(object o);
        void setObjectType(QvFormula.FormulaDefinition.FormulaSignatureElement qffdfse);
        QvFormula.FormulaDefinition.FormulaSignatureElement getObjectType();
        object getObject();
        
    }
}
