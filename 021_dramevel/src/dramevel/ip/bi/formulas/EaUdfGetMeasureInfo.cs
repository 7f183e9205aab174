/*
 * Looks up one measure in a data provider's query view and returns one of its properties as a
 * formula value. The three text inputs (provider key, measure technical name, property name) are
 * stored as parameter objects. CalculateValue checks them, finds the first structure that holds
 * key figures, and takes the member with that technical name from it. It then sets CurrentValue to
 * a boolean (IsRestricted) or a string (Selection, BaseInfoObject). Each failure records a last
 * error, and most also set an ErrValue Excel error value.
 */
using System;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.exceptions;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.utils;


namespace dramevel.ip.bi.formulas
{
    [System.Serializable]
    public class EaUdfGetMeasureInfo : EaUdfBase
    {
        private EaDataProviderParameter mDpKey;
        private EaStringParameter mMeasureTechnicalName;
        private EaStringParameter mPropertyName;

        /// <summary>
        /// The provider parameter is linked to this function before InitParameters assigns the key.
        /// </summary>
        public EaUdfGetMeasureInfo(
                            string iDpKey, 
                            string iMeasureTechnicalName,
                            string iPropertyName)
            : base(FormulaNames.SAPGetMeasureInfo)
        {
            mDpKey = new EaDataProviderParameter();
            mDpKey.SetUdfFunc(this);
            mMeasureTechnicalName = new EaStringParameter();
            mPropertyName = new EaStringParameter();

            InitParameters(iDpKey, iMeasureTechnicalName, iPropertyName);
        }

        private void InitParameters(string iDpKey,
                                    string iMeasureTechnicalName,
                                    string iPropertyName)
        {
            mDpKey.DpKey = iDpKey;
            mMeasureTechnicalName.StringValue = iMeasureTechnicalName;
            mPropertyName.StringValue = iPropertyName;
        }

        /// <summary>
        /// Starts as true and can only turn false, so the result is true only when obj is of this
        /// type and all three parameter pairs compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool rRetValue = true; //Initial value

            if (obj is EaUdfGetMeasureInfo)
            {
                EaUdfGetMeasureInfo id = (EaUdfGetMeasureInfo)obj;

                //Check parameters
                if (this.mDpKey == null && id.mDpKey != null)
                { rRetValue = false; }
                else if (!(this.mDpKey.Equals(id.mDpKey)))
                { rRetValue = false; }

                if (this.mMeasureTechnicalName == null && id.mMeasureTechnicalName != null)
                { rRetValue = false; }
                else if (!(this.mMeasureTechnicalName.Equals(id.mMeasureTechnicalName)))
                { rRetValue = false; }

                if (this.mPropertyName == null && id.mPropertyName != null)
                { rRetValue = false; }
                else if (!(this.mPropertyName.Equals(id.mPropertyName)))
                { rRetValue = false; }
            }
            else
            {
                rRetValue = false;
            }

            return rRetValue;
        }

        /// <summary>
        /// Hashes on the formula name alone, so instances with different parameters share a hash
        /// and are told apart only by Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        public override void CalculateValue()
        {
            InitValue();

            // A null or empty measure name stops here with a missing-parameter error, before any
            // provider lookup.
            if (string.IsNullOrEmpty(mMeasureTechnicalName.StringValue))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Measure");
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return;
            }

            ICrDataProvider dp = null;
            // VerifyDp returns null and fills dp when the key is valid; any non-null result is an
            // error value and is kept as the cell value.
            this.CurrentValue = mDpKey.VerifyDp(out dp);
            if (this.CurrentValue != null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, mDpKey.DpKey);
                return;
            }

            // Only the first characteristic that is a structure containing key figures is used;
            // later ones are never searched.
            var iList = dp.CrQueryView.QueryView.getCharacteristicsExt();
            IQvStructure measureDataStructure = null;
            for (int i = 0, n = iList.size(); i < n; i++)
            {
                ICharacteristic iChar = null;
                iChar = (ICharacteristic)iList.get(i);
                if (iChar.isStructure() && ((IMdStructure)iChar).containsKeyfigures())
                {
                    measureDataStructure = (IQvStructure)iChar;
                    break;
                }
            }

            IQvStructureMember measure = null;
            if (measureDataStructure != null)
            {
                // If no key-figure structure exists, measure stays null and the invalid-parameter
                // branch below reports it.
                measure = measureDataStructure.getMember(mMeasureTechnicalName.StringValue);
            }
            if (measure == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Measure");
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return;
            }


            string strValue = null;
            // Property names are matched case-insensitively, so "isrestricted" selects the same
            // branch as "IsRestricted".
            if (string.Compare(mPropertyName.StringValue, PropertiesConst.IsRestricted, true) == 0)
            {
                // A measure counts as restricted only when it has a selection and that selection
                // is not "all"; both other cases give false.
                if (!measure.hasSelection() || measure.getSelection() == null)
                {
                    this.CurrentValue = false;
                }
                else if (measure.getSelection().isAll())
                {
                    this.CurrentValue = false;
                }
                else
                {
                    this.CurrentValue = true;
                }
                this.ValueType = CreValueType.Bool;
            }
            else if (string.Compare(mPropertyName.StringValue, PropertiesConst.Selection, true) == 0)
            {
                if (measure.getSelection() != null)
                {
                    strValue = measure.getSelection().getDisplayString();
                }
                else
                {
                    strValue = string.Empty;
                }
            }
            else if (string.Compare(mPropertyName.StringValue, PropertiesConst.BaseInfoObject, true) == 0)
            {
                if (measure.getKeyfigure() != null)
                {
                    strValue = measure.getKeyfigure().getName();
                }
                else
                {
                    strValue = string.Empty;
                }
            }

            if (strValue != null)
            {
                // Line breaks are normalized, so "a\r\nb" becomes "a\nb" in the cell.
                this.CurrentValue = strValue.Replace("\r\n", "\n");
            }
            // Only the IsRestricted branch sets a type; every other path ends up typed as String.
            if (this.ValueType == CreValueType.Unknown)
            {
                this.ValueType = CreValueType.String;
            }
        }

        /// <summary>
        /// The accepted property names; callers compare them ignoring case.
        /// </summary>
        public static class PropertiesConst
        {
            internal const string IsRestricted = "IsRestricted";
            internal const string Selection = "Selection";
            internal const string BaseInfoObject = "BaseInfoObject";
        }
    }
}
