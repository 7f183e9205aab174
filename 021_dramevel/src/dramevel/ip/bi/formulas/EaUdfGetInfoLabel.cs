using System;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.formulas
{
/// <summary>
/// EaUdfGetInfoLabel class - user defined function returning the label of an info field
/// </summary>
[Serializable()]
public class EaUdfGetInfoLabel : EaUdfBase
{
    #region Private members
    private EaStringParameter mPropertyName;
    #endregion

    #region Constructors and finalizers
    /// <summary>
    /// Initializes class with provided parameters.
    /// </summary>
    /// <param name="iPropertyName">Text which is the name of the property</param>
    public EaUdfGetInfoLabel(String iPropertyName) : base(FormulaNames.SAPGetInfoLabel)
    {
        // The parameter object must exist before InitParameters assigns its text.
        mPropertyName = new EaStringParameter();
        InitParameters(iPropertyName);
    }

    /// <summary>
    /// Initializes class parameters.
    /// </summary>
    /// <param name="iPropertyName">Text which is the name of the property</param>
    private void InitParameters(String iPropertyName)
    {
        mPropertyName.StringValue = iPropertyName;
    }
    #endregion

    #region Helpers
    /// <summary>
    /// Compare method - returns whether two object are considered as equals.
    /// </summary>
    /// <param name="obj">Object to compare with</param>
    /// <returns>Whether both objects are consider as equals</returns>
    public override Boolean Equals(object obj)
    {
        Boolean aRes = true;
        // Only another EaUdfGetInfoLabel with an equal property name parameter counts as equal.
        if (obj is EaUdfGetInfoLabel)
        {        
            EaUdfGetInfoLabel aObj = (EaUdfGetInfoLabel)obj;
            if (mPropertyName == null && aObj.mPropertyName != null)
            {
                aRes = false;
            }
            else if (!mPropertyName.Equals(aObj.mPropertyName))
            {
                aRes = false;
            }
        }
        else
        {
            aRes = false;
        }
        return aRes;
    }

    /// <summary>
    /// Returns an heashcode which is for most cases unique.
    /// </summary>
    /// <returns>Hash code for the current object</returns>
    public override Int32 GetHashCode()
    {
        // Based only on the formula name, so every instance of this class has the same hash and
        // equal instances always agree.
        return FormulaName.GetHashCode();
    }
    #endregion

    #region Implements abstract EaUdfBase
    /// <summary>
    /// Calculates the formula and set the result in the current value.
    /// </summary>
    public override void CalculateValue()
    {
        // Reset before each calculation so nothing from a previous result is left behind.
        InitValue();
        // Null or empty names are caught first so they get their own error number instead of the
        // invalid-enum one.
        if (String.IsNullOrEmpty(mPropertyName.StringValue))
        {
            SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Property Name");
            CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            ValueType = CreValueType.ExcelValue;
        }
        else
        {            
            try
            {     
                // Case is ignored, so "key" and "KEY" pick the same info field type; the text must
                // otherwise name a CreInfoFieldType member.
                CreInfoFieldType aInfoFieldType = (CreInfoFieldType) Enum.Parse(typeof(CreInfoFieldType), mPropertyName.StringValue, true);
                CurrentValue = CrInfoField.GetLabel(aInfoFieldType);
                ValueType = CreValueType.String;
            }
            catch (Exception)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Property Name", mPropertyName.StringValue);
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                ValueType = CreValueType.ExcelValue;
            }
        }
    }

    /// <summary>
    /// Returns value calculated by the udf base definition
    /// </summary>
    /// <returns>value calculated by the udf base definition</returns>
    public override Object GetValue()
    {
        // Always recalculates, then clears the recalculation flag because the value is now
        // current.
        CalculateValue();
        IsFlaggedForRecalculation = false;
        return CurrentValue;
    }
    #endregion
}
}
