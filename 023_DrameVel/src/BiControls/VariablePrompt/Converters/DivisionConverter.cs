/*
 * Divides a bound double by a number given in the converter parameter and subtracts an optional
 * offset, such as sizing an element from a container's size. The parameter has the form "divisor"
 * or "divisor|offset".
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BiControls.VariablePrompt.Converters
{
    public class DivisionConverter : IValueConverter
    {
        private const Double FALLBACK_SIZE = 350;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string szParameter = parameter as string;

            if (!(parameter is string))
            {
                throw new ArgumentException("'parameter' value shold be of type string");
            }

            if (!(value is double))
            {
                throw new ArgumentException("'value' value shold be of type double");
            }

            // when the root grid is not aleady initialized the double value is NAN
            // workaround for initial converter state
            if (((double)value).Equals(double.NaN))
            {
                // Replacing NaN with 350 keeps the result computable before the real size is
                // known; with "2|10" this gives 350 / 2 - 10 = 165.
                value = FALLBACK_SIZE;
            }

            // A parameter with three or more segments, such as "2|10|5", is rejected; one segment
            // leaves the offset at zero.
            string[] szValues = szParameter.Split('|');
            if (szValues.Length < 1 || szValues.Length > 2)
            {
                throw new ArgumentException("Splitting 'parameter' by | did not result of an array of 1 or 2 entry");
            }

            Double firstValue;
            if (!Double.TryParse(szValues[0], out firstValue))
            {
                throw new ArgumentException("First splitted value cannot be parsed to Double");
            }

            Double secondValue = 0;
            if(szValues.Length==2 && !Double.TryParse(szValues[1], out secondValue))
            {
                throw new ArgumentException("Second splitted value cannot be parsed to Double");
            }
            // With value 500 and parameter "2|10" the result is 500 / 2 - 10 = 240; a zero divisor
            // follows double division and does not throw.
            return (Double)value / firstValue - secondValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only source-to-target conversion is provided.
            throw new NotSupportedException();
        }
    }
}
