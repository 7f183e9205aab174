/*
 * A formula member of a query view: it is both an IObject and a characteristic member, holds its
 * formula elements below one root element, carries a name, text and ValueType, and creates new
 * elements by FormulaElementType.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.base." +
        "IObject" , "dramevel.ip.bi.bics.dataaccess.provider.queryview." +
        "IProviderQvCharacteristicMember" })]
    public interface IProviderQvFormula
            : IObject,IProviderQvCharacteristicMember
    {
        IProviderQvFormulaElement getRootElement();
        void setRootElement(IProviderQvFormulaElement ipqfe);
        void setName(string s);
        void setText(string s);
        /// <summary>
        /// Verifies if the formula is valid
        /// </summary>
        bool isValid();
        // refresh reports its outcome as a bool.
        bool refresh();
        /// <summary>
        /// Method to create a formula element
        /// </summary>
        /// <returns>An object of IProviderQvFormulaElement</returns>
        IProviderQvFormulaElement createFormulaElement(QvFormula.FormulaElementType qffet);
        // The ValueType set here is one of the values that
        // IProviderQvFormulaSupport.getFormulaValueTypes lists.
        ValueType getValueType();
        void setValueType(ValueType vt);
    }
}
