/*
 * Declares a constant formula element whose value is an untyped object, and a separate interface
 * that reports a ValueType, so that a type can state the type of its value.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    [ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula." +
        "IProviderQvFormulaElement" })]
    public interface IProviderQvFormulaConstant
            : IProviderQvFormulaElement
    {
        object getValue();
        void setValue(object o);
    }
    public interface IProviderQvFormulaConstantValueType
    {
        ValueType getValueType();
    }
}
