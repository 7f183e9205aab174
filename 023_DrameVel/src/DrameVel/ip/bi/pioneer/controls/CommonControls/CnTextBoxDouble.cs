/*
 * Validates text as a real number whose decimal separator follows a NumberFormatInfo, and parses
 * it as a double. The separator is kept in step with NumberFormat and is substituted into a
 * regular-expression template on each validation. Validate replaces the base class's
 * expression-list check entirely. Value parses with the same format and returns 0 whenever
 * validation fails.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnTextBoxDouble : CnTextBoxRegEx
    {
        private NumberFormatInfo mNumberFormat;

        protected const string mcDECIMAL_SEPARATOR = ".";

        /// <summary>
        /// Regular expression to validate double values
        /// </summary>
        protected string mRegExRealNumber = @"^[-+]?[0-9]*\{0}?[0-9]+([eE][-+]?[0-9]+)?$";

        protected string mDecimalSeparator = ".";



        /// <summary>
        /// mRegExRealNumber
        /// </summary>
        public string RegExRealNumber
        {
            get
            {
                // With "." this yields ^[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?$, so "+.5" and
                // "-1.5e3" match but "1." does not, because a digit must follow the separator.
                return string.Format(mRegExRealNumber, mDecimalSeparator);
            }
        }

        [Browsable(true), Category("P4O"), DefaultValue(mcDECIMAL_SEPARATOR)]
        public string DecimalSeparator
        {
            get { return mDecimalSeparator; }
        }



        public NumberFormatInfo NumberFormat
        {
            get { return mNumberFormat; }
            set
            {
                mNumberFormat = value;
                // A null format falls back to the current culture's separator, so the pattern
                // still gets a separator to substitute.
                mDecimalSeparator = (value ?? NumberFormatInfo.CurrentInfo).NumberDecimalSeparator;
            }
        }

        public double Value
        {
            get
            {
                double value = 0;

                // Invalid or empty text leaves value at 0, so 0 is also what failing input
                // returns.
                if (IsValid)
                {
                    Double.TryParse(Text, NumberStyles.Float, mNumberFormat, out value);
                }

                return value;
            }
        }



        #region Constructors

        public CnTextBoxDouble()
            : base()
        {
            mNumberFormat = NumberFormatInfo.CurrentInfo;
            mDecimalSeparator = mNumberFormat.NumberDecimalSeparator;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Validates if the text is of type Double (Int, Float, ...)
        /// If the text is empty and empty values are allowed, the validation is also successful.
        /// </summary>
        /// <returns></returns>
        protected override bool Validate()
        {
            bool valid = false;

            string text = Text;

            // Empty text is decided by AllowsEmptyValue alone, before any pattern is built.
            if (string.IsNullOrEmpty(text))
            {
                //Validate empty text
                if (AllowsEmptyValue)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            Regex checkFunc = new Regex(RegExRealNumber);

            if (checkFunc.IsMatch(text))
            {
                valid = true;
            }

            return valid;

        }

        #endregion
    }
}
