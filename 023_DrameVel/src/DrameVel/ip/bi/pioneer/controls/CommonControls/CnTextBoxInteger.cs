/*
 * Validates text as an integer of a chosen kind (natural without zero, whole including zero, or
 * signed) within inclusive minimum and maximum limits, and parses it. The instance's Validate
 * passes its Text, empty-value setting, kind and limits to the static ValidateIntegerValue, which
 * can also be called without a control. That method checks the kind's regular expression first,
 * then int.TryParse and the limits. Value returns 0 whenever this check fails.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnTextBoxInteger : CnTextBoxRegEx
    {
        #region enums

        /// <summary>
        /// IntegerType
        /// </summary>
        public enum CneIntegerType
        {
            NaturalNumber,
            WholeNumber,
            SignedInteger
        }

        #endregion

        #region Constants

        /// <summary>
        /// Leading zeros are allowed but at least one non-zero digit is required: "007" matches,
        /// while "0" and "000" do not.
        /// </summary>
        private static string mRegExNaturalNumber = @"^0*[1-9][0-9]*$";

        /// <summary>
        /// Unsigned digits only, so "0" matches and "-1" or "+1" do not.
        /// </summary>
        private static string mRegExWholeNumber = @"^\d+$";

        /// <summary>
        /// One optional sign before the digits, so "+5", "-5" and "0" all match.
        /// </summary>
        private static string mRegExSignedInteger = @"^(\+|-)?\d+$";

        #endregion

        #region Member variables

        private NumberFormatInfo mNumberFormat;

        private CneIntegerType mIntegerType = CneIntegerType.SignedInteger;

        /// <summary>
        /// Both limits are inclusive and default to the full Int32 range; if MinLimit is greater
        /// than MaxLimit, no non-empty text passes.
        /// </summary>
        private int mMaxLimit = Int32.MaxValue;

        private int mMinLimit = Int32.MinValue;

        #endregion

        #region Properties

        [Browsable(true), Category("P4O")]
        public int MaxLimit
        {
            get { return mMaxLimit; }
            set { mMaxLimit = value; }
        }


        [Browsable(true), Category("P4O")]
        public int MinLimit
        {
            get { return mMinLimit; }
            set { mMinLimit = value; }
        }

        public NumberFormatInfo NumberFormat
        {
            get { return mNumberFormat; }
            set { mNumberFormat = value; }
        }

        /// <summary>
        /// mRegExNaturalNumber
        /// </summary>
        [Browsable(true), Category("P4O"), Description("Regular expression used for validation of numbers of type positive integer without 0")]
        public string RegExNaturalNumber
        {
            get
            {
                return mRegExNaturalNumber;
            }
        }


        /// <summary>
        /// mRegExWholeNumber
        /// </summary>
        [Browsable(true), Category("P4O"), Description("Regular expression used for validation of numbers of type positive integer incl. 0")]
        public string RegExWholeNumber
        {
            get
            {
                return mRegExWholeNumber;
            }
        }

        /// <summary>
        /// mRegExSignedInteger
        /// </summary>
        [Browsable(true), Category("P4O"), Description("Regular expression used for validation of numbers of type positive and negative numbers incl. 0")]
        public string RegExSignedInteger
        {
            get
            {
                return mRegExSignedInteger;
            }
        }

        [Browsable(true), Category("P4O"), DefaultValue(CneIntegerType.SignedInteger)]
        public CneIntegerType IntegerType
        {
            get { return mIntegerType; }
            set { mIntegerType = value; }
        }

        public int Value
        {
            get
            {
                int value = 0;

                if (IsValid)
                {
                    // Reached only after validation succeeded; otherwise value stays 0.
                    Int32.TryParse(Text, NumberStyles.Integer, mNumberFormat, out value);
                }
                return value;
            }
        }

        #endregion

        #region Constructors
        public CnTextBoxInteger() : base()
        {
            mNumberFormat = NumberFormatInfo.CurrentInfo;
        }
        #endregion

        #region Protected methods

        protected override bool Validate()
        {
            return CnTextBoxInteger.ValidateIntegerValue(Text, AllowsEmptyValue, mIntegerType, MinLimit, MaxLimit);
        }

        /// <summary>
        /// Validates if the text is of type Integer (int32, int64, ...).
        /// If the iAllowEmptyValue is set to true, the validation is succesful if the user type in an empty string.
        /// </summary>
        /// <param name="iTextToValidate"></param>
        /// <param name="iAllowEmptyValue"></param>
        /// <returns></returns>
        public static bool ValidateIntegerValue(string iTextToValidate, bool iAllowEmptyValue, CneIntegerType iIntegerType, int iMinLimit = Int32.MinValue, int iMaxLimit = Int32.MaxValue)
        {
            bool valid = false;

            // Empty or null text skips the pattern and the limits, so an allowed empty value
            // passes even when MinLimit excludes 0.
            if (string.IsNullOrEmpty(iTextToValidate))
            {
                //Validate empty text
                if (iAllowEmptyValue)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            Regex integerRegex;

            // An IntegerType value outside the enum falls back to the signed-integer pattern, the
            // same one SignedInteger uses.
            switch (iIntegerType)
            {
                case CneIntegerType.NaturalNumber:
                    integerRegex = new Regex(mRegExNaturalNumber);
                    break;
                case CneIntegerType.WholeNumber:
                    integerRegex = new Regex(mRegExWholeNumber);
                    break;
                case CneIntegerType.SignedInteger:
                    integerRegex = new Regex(mRegExSignedInteger);
                    break;
                default:
                    integerRegex = new Regex(mRegExSignedInteger);
                    break;
            }

            int checkValue;
            // The regex alone does not bound the size: "3000000000" matches WholeNumber, but
            // int.TryParse fails, so it is rejected. With MinLimit 1 and MaxLimit 10, "10" passes
            // and "11" fails. Short-circuiting means parsing only runs after the pattern matched.
            if (integerRegex.IsMatch(iTextToValidate) && int.TryParse(iTextToValidate, out checkValue) && checkValue <= iMaxLimit && checkValue >= iMinLimit)
            {
                valid = true;
            }

            return valid;

        }

        #endregion
    }
}
