/*
 * A WPF value converter that returns false for a null value and true for any other value, so
 * enablement can be bound to whether an object exists. ConvertBack throws NotSupportedException,
 * so it only supports one-way bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace dramevel.ip.bi.pioneer.powerpoint.controls.PresentationSettings
{
    public class PresentationSettingsToEnablementConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return false;
            }
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
