/*
 * Two one-way WPF value converters turn the zero and sign presentation options into display text
 * for the measure dialog's lists. The zero converter returns localized labels, and the sign
 * converter returns fixed pictures of a negative number with X standing for the number. Both
 * return an empty string for null or for a value of another type, and both throw
 * InvalidEnumArgumentException for an instance they do not recognise. Both reject ConvertBack.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Data;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;

namespace BiControls.MeasureDisplayDialog
{
    [ValueConversion(typeof(DataCell.ZeroPresentation), typeof(string))]
    public class DataCellZeroPresentationToStringConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object iValue, Type iTargetType, object iParameter, CultureInfo iCulture)
        {
            // Using as here requires ZeroPresentation to be a reference type. Any input of another
            // type becomes null and yields an empty string.
            var lPresentation = iValue as DataCell.ZeroPresentation;

            if (lPresentation == null)
            {
                return string.Empty;
            }
            // Values are compared with Equals against the known instances, so an option added to
            // the dialog's list without a branch here makes Convert throw.
            if (Equals(lPresentation, DataCell.ZeroPresentation.NORMAL))
            {
                return CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroNormal", "With Currency / Unit");
            }
            if (Equals(lPresentation, DataCell.ZeroPresentation.CUSTOM_STRING))
            {
                return CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroUser", "User Defined");
            }
            if (Equals(lPresentation, DataCell.ZeroPresentation.EMPTY_STRING))
            {
                return CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroEmpty", "Empty Cell");
            }
            if (Equals(lPresentation, DataCell.ZeroPresentation.NO_CURRENCIES_UNITS))
            {
                return CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroNoUnits", "Without Currency / Unit");
            }

            throw new InvalidEnumArgumentException("Unexpected DataCell.ZeroPresentation");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings can use this converter.
            throw new NotSupportedException();
        }

        #endregion
    }

    [ValueConversion(typeof(SignPresentation), typeof(string))]
    public class SignPresentationToStringConverter : IValueConverter
    {
        #region IValueConverter implementations

        public object Convert(object iValue, Type iTargetType, object iParameter, CultureInfo iCulture)
        {
            // The pattern match both filters out null and other types and gives a typed value for
            // the comparisons below.
            if (!(iValue is SignPresentation lValue))
            {
                return string.Empty;
            }
            // These pictures are literal and not localized. For example, AFTER_NUMBER shows as X -
            // and BRACKETS as (X).
            if (Equals(lValue, SignPresentation.AFTER_NUMBER))
                return "X -";
            if (Equals(lValue, SignPresentation.BEFORE_NUMBER))
                return "- X";
            if (Equals(lValue, SignPresentation.BRACKETS))
                return "(X)";

            throw new InvalidEnumArgumentException("Unexpected SignPresentation");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion IValueConverter implementations
    }
}
