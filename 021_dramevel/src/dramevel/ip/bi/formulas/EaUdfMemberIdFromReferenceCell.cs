using System;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// This class is responsible for building a user defined function
    /// SAPMemberIdFromReferenceCell.
    /// </summary>   
    [Serializable]
    public class EaUdfMemberIdFromReferenceCell : EaUdfBase
    {
        /// <summary>
        /// Holds the caller-cache key of another formula cell whose member this formula follows.
        /// </summary>
        private EaStringParameter mReferenceCellUdfKey;


        /// <summary>
        /// Builds the SAPMemberIdFromReferenceCell formula for the cell identified by the given
        /// key.
        /// </summary>
        public EaUdfMemberIdFromReferenceCell(string iReferenceCellUdfKey) : base(FormulaNames.SAPMemberIdFromReferenceCell)
        {
            // initialize the parameters with default and given values
            mReferenceCellUdfKey = new EaStringParameter();
            InitParameters(iReferenceCellUdfKey);
        }

        /// <summary>
        /// Initializes the member <see cref="F:mReferenceCellUdfKey" />.
        /// </summary>
        /// 
        /// <param name="iReferenceCellUdfKey">
        /// The user defined function key which contains a member.
        /// </param>
        ///
        private void InitParameters(string iReferenceCellUdfKey)
        {
            mReferenceCellUdfKey.StringValue = iReferenceCellUdfKey;
        }

        /// <summary>
        /// Compares the current object with another object of the class <see
        /// cref="EaUdfBase" />.
        /// </summary>
	      /// <param name="obj">The object to compare to this object.</param>
        /// 
        /// <returns>
        /// Returns true when the compare object has data
        /// equal to the data of the current object.
        /// </returns>
        /// <seealso cref="CalculateValue"/>
        /// 
        public override bool Equals(object obj)
        {
            /*Look at method description in base class.*/
            bool isObjEqual = true;

            if (obj is EaUdfMemberIdFromReferenceCell)
            {
                EaUdfMemberIdFromReferenceCell compareObj = (EaUdfMemberIdFromReferenceCell) obj;
                // If both keys are null the else branch calls Equals on null and throws; the check
                // only covers the case where this side is null and the other is not.
                if (mReferenceCellUdfKey == null && compareObj.mReferenceCellUdfKey != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mReferenceCellUdfKey.Equals(compareObj.mReferenceCellUdfKey))
                    {
                        isObjEqual = false;
                    }
                }
            }
            else
            {
                isObjEqual = false;
            }
            return isObjEqual;
        }

        /// <summary>
        /// According to the overridden Equals(object obj) the GetHashCode() has to be overriden as
        /// well
        /// </summary>
        /// 
        /// <returns>
        /// see GetHashCode on <see cref="System.Object"/> for details on the expected return value.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses only the formula name, so all instances of this formula share one hash
            // bucket; this still agrees with Equals because equal objects have equal names.
            return FormulaName.GetHashCode();
        }

        /// <summary>
        /// Calculates and stores the value of the user defined function.
        /// </summary>
        /// 
        /// <seealso cref="Object.Equals(object)"/>
        /// 
        public override void CalculateValue()
        {
            //Look at method description in base class.

            InitValue();
            EaFormulaManager formulaManager = GetModelWbApplication().FormulaManager;

            // The lookup result is used only if it implements ICharacteristicMemberFormula; for
            // any other result, including a missing cell, the value stays as InitValue left it.
            if (formulaManager.GetUdfFunctionFromCallerCache(mReferenceCellUdfKey.StringValue, null, false) is ICharacteristicMemberFormula refFormula)
            {
                // During a bulk formula refresh the referenced formula is assumed to be calculated
                // already, so it is recalculated here only outside a refresh.
                if (!formulaManager.IsCurrentlyRefreshingFormulas)
                {
                    refFormula.CalculateValue();
                }
                ICharacteristicMember member = refFormula.CurrentMember;
                if (member == null)
                {
                    // The referenced formula has no resolved member, for example because its own
                    // calculation failed, so a #REF! error is shown.
                    CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrRef);
                }
                else
                {
                    // The member is always written by its technical name with the presentation
                    // INTERNAL_KEY, so the string can be resolved exactly; for member "M1" of
                    // dimension "D" the result is "D{pres=INTERNAL_KEY}=M1".
                    CurrentValue = EaUdfMemberId.BuildMemberString(member.getName(), member.getCharacteristic().getName(), "INTERNAL_KEY", null);
                }
            }
        }
    }
}
