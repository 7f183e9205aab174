/*
 * Formats DateTime values for WPF bindings as 24-hour time, e.g. 14:05:09. Any other value is
 * returned unchanged, and ConvertBack returns its input as is.
 */
using System;
using System.Globalization;
using System.Windows.Data;


namespace BiControls.ErrorDialogs.Converters
{
    internal class DateTimeToTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime dateTime)
                return string.Format("{0:HH:mm:ss}", dateTime);
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
