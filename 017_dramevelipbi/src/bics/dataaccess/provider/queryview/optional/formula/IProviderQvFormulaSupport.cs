/*
 * Formula support of a query view: whether new formulas may be made, the value types, operators,
 * variables and members formulas can use, a factory for IProviderQvFormula, and the member
 * Presentation for input strings.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    public interface IProviderQvFormulaSupport
    {
        bool supportsNewFormulas();
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/base/ValueType;>;")]
        java.util.List getFormulaValueTypes();
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$FormulaOperator;>;")]
        java.util.List getFormulaOperators();
        /// <summary>
        /// getFormulaVariables and getFormulaMembers carry no Signature attribute, so their element
        /// types are not stated.
        /// </summary>
        java.util.List getFormulaVariables();
        IProviderQvFormula createFormula();
        java.util.List getFormulaMembers();
        Presentation getMemberPresentationForInputString();
    }
}
