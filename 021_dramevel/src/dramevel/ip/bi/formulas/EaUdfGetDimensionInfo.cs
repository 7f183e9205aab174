/*
 * Returns one fact about a dimension of a data provider: its name, the text of its active
 * hierarchy, an attribute's text, or whether it is a characteristic or measure structure. The
 * constructor stores the four arguments as parameters and defaults the property to "Name".
 * CalculateValue verifies the data provider key, finds the dimension by its lowercased key in the
 * result set cache, and branches on the property name. Text results get their line breaks
 * normalized, and boolean results end with ValueType String.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.formulas
{
    [Serializable]
    public class EaUdfGetDimensionInfo : EaUdfBase
    {
        /// <summary>
        /// Names accepted as the third argument; every comparison with them ignores case.
        /// </summary>
        public static class PropertiesConst
        {
            internal const string Name = "Name";
            internal const string ActiveHierarchy = "ActiveHierarchy";
            internal const string Attribute = "Attribute";
            internal const string IsCharacteristicStructure = "IsCharacteristicStructure";
            internal const string IsMeasureStructure = "IsMeasureStructure";
        }

        public const string CalculateValueTickerName = "EaUdfGetDimensionInfo.CalculateValue";
        public const string OverallTickerName = "EaUdfGetDimensionInfo.Overall";
        private EaDataProviderParameter mDpKey;
        private EaStringParameter mDimensionTechnicalName;
        private EaStringParameter mPropertyName;
        private EaStringParameter mPropertyValue;

        public EaUdfGetDimensionInfo(string iDpKey, string iDimensionTechnicalName, string iPropertyName, string iPropertyValue) : base(FormulaNames.SAPGetDimensionInfo)
        {
            mDpKey = new EaDataProviderParameter();
            mDpKey.SetUdfFunc(this);
            mDimensionTechnicalName = new EaStringParameter();
            mPropertyName = new EaStringParameter();
            mPropertyValue = new EaStringParameter();
            InitParameters(iDpKey, iDimensionTechnicalName, iPropertyName, iPropertyValue);
        }        

        private void InitParameters(string iDpKey, string iDimensionTechnicalName, string iPropertyName, string iPropertyValue)
        {
            // An omitted property argument means Name, so a formula given only a key and a
            // dimension returns the dimension's name.
            if (string.IsNullOrEmpty(iPropertyName))
            {
                iPropertyName = "Name";
            }

            mDpKey.DpKey = iDpKey;
            mDimensionTechnicalName.StringValue = iDimensionTechnicalName;
            mPropertyName.StringValue = iPropertyName;
            mPropertyValue.StringValue = iPropertyValue;
        }

        /// <summary>
        /// Equal only for instances of this type whose four parameters all compare equal; the
        /// formula name is not compared, and GetHashCode below uses only the formula name.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = true;

            if (obj is EaUdfGetDimensionInfo)
            {
                EaUdfGetDimensionInfo other = (EaUdfGetDimensionInfo)obj;
                if (mDpKey == null && other.mDpKey != null)
                {
                    result = false;
                }
                else if (!mDpKey.Equals(other.mDpKey))
                {
                    result = false;
                }

                if (mDimensionTechnicalName == null &&
                    other.mDimensionTechnicalName != null)
                {
                    result = false;
                }
                else if (!mDimensionTechnicalName.Equals(other.mDimensionTechnicalName))
                {
                    result = false;
                }

                if (mPropertyName == null &&
                    other.mPropertyName != null)
                {
                    result = false;
                }
                else if (!mPropertyName.Equals(other.mPropertyName))
                {
                    result = false;
                }

                if (mPropertyValue == null &&
                    other.mPropertyValue != null)
                {
                    result = false;
                }
                else if (!mPropertyValue.Equals(other.mPropertyValue))
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        public override void CalculateValue()
        {
            InitValue();
            if (string.IsNullOrEmpty(mDimensionTechnicalName.StringValue))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension");
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return;
            }

            ICrDataProvider dataProvider = null;

            // There is no planning function fallback here, unlike EaUdfGetDimensionFilter: any
            // non-null result from VerifyDp is reported as an invalid data source.
            CurrentValue = mDpKey.VerifyDp(out dataProvider);
            if (CurrentValue != null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, mDpKey.DpKey);
                return;
            }

            // The discard reads QueryView only for whatever its getter does, before the result set
            // cache is used.
            _ = dataProvider.CrQueryView.QueryView;
            // The name is lowercased and matched only against dimension keys, not texts, so
            // "Country" and "COUNTRY" look up the same key.
            var dimension = dataProvider.CrQueryView.GetCreateResultSetCache().GetDimensionByKey(mDimensionTechnicalName.StringValue.ToLower());
            if (dimension == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension", mDimensionTechnicalName.StringValue);
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return;
            }

            string displayString = null;

            // A property name that matches none of the branches leaves displayString null and
            // CurrentValue null.
            if (string.Compare(mPropertyName.StringValue, PropertiesConst.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // A structure holding key figures is named by the localized "Measures" label, with
                // "Measures" passed as the default text.
                if (dimension is IMdStructure && ((IMdStructure)dimension).containsKeyfigures())
                {
                    displayString = CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures");
                }
                else
                {
                    displayString = dimension.getText();
                }
            }
            else if (string.Compare(mPropertyName.StringValue, PropertiesConst.ActiveHierarchy, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // Without an assigned hierarchy, or when getHierarchy returns null, displayString
                // stays null and so does the result.
                if (dimension.isHierarchyAssigned())
                {
                    IHierarchy hier = dimension.getHierarchy();
                    if (hier != null)
                    {
                        displayString = hier.getText();
                    }
                }
            }
            else if (string.Compare(mPropertyName.StringValue, PropertiesConst.Attribute, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // An empty attribute name returns the ErrValue error without calling SetLastError.
                // An attribute name that is not found leaves the result null.
                if (string.IsNullOrEmpty(mPropertyValue.StringValue))
                {
                    CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                    return;
                }

                var attribute = dimension.getAttribute(mPropertyValue.StringValue);
                if (attribute != null)
                {
                    displayString = attribute.getText();
                }
            }
            else if (string.Compare(mPropertyName.StringValue, PropertiesConst.IsCharacteristicStructure, true) == 0)
            {
                if (dimension is IMdStructure && !((IMdStructure)dimension).containsKeyfigures())
                {
                    CurrentValue = true;
                }
                else
                {
                    CurrentValue = false;
                }
                //Save the store mode of the property
                ValueType = CreValueType.Bool;
            }
            else if (string.Compare(mPropertyName.StringValue, PropertiesConst.IsMeasureStructure,  true) == 0)
            {
                if (dimension is IMdStructure && ((IMdStructure)dimension).containsKeyfigures())
                {
                    CurrentValue = true;
                }
                else
                {
                    CurrentValue = false;
                }
                //Save the store mode of the property
                ValueType = CreValueType.Bool;
            }
            // Converts Windows line breaks, so a text such as "A\r\nB" becomes "A\nB".
            if (displayString != null)
            {
                CurrentValue = displayString.Replace("\r\n", "\n");
            }
            // The Bool set by the two structure branches is changed to String here, so a bool
            // CurrentValue ends up stored with ValueType String.
            if (ValueType == CreValueType.Bool)
            {
                ValueType = CreValueType.String;
            }
        }
    }
}
