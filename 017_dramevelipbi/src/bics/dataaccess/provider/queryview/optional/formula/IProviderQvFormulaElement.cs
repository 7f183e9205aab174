using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{


    // IProviderQvFormulaElement
    //      - all elements are derived from this base interface
    //      1. IProviderQvFormulaConstant
    //      2. IProviderQvFormulaOperator
    //      3. IProviderQvFormulaStructureMember
    //      4. IProviderQvFormulaCharacteristicMember
    //      5. IProviderQvFormulaCharacteristic
    //      6. IProviderQvFormulaObject
    //      7. IProviderQvFormulaTransientHierarchy
    //      8. IProviderQvFormulaVariable
    public interface IProviderQvFormulaElement
    {
        /// <summary>
        /// Tells which kind of element this is, so callers can cast to the matching sub-interface.
        /// </summary>
        QvFormula.FormulaElementType getType();
    }
}
