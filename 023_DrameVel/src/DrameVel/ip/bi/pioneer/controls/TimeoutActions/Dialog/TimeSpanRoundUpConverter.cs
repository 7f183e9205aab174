/*
 * Turns a TimeSpan into a short countdown label for one-way binding, rounding partial seconds up
 * and, from one minute on, splitting into minutes and two-digit seconds with localized unit
 * labels.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.TimeoutActions.Dialog
{
    class TimeSpanRoundUpConverter : IValueConverter
    {
        private static string Seconds { get; } = CoLanguageOptions.GetLocalizedText("lbl.ToAct.Seconds", "Sec");
        private static string Minutes { get; } = CoLanguageOptions.GetLocalizedText("lbl.ToAct.Minutes", "Min");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TimeSpan timeSpan;
            if (value is TimeSpan)
            {
                timeSpan = (TimeSpan)value;
            }
            else
            {
                // Binding.DoNothing leaves the target's current text in place for input that is
                // not a TimeSpan.
                return Binding.DoNothing;
            }

            // Negative spans clamp to zero and fractions round up: 4.2 s gives 5, shown as "05
            // Sec"; 125.3 s gives 126, shown as "2 Min 06 Sec".
            int seconds = (int)Math.Ceiling(Math.Max(0, timeSpan.TotalSeconds));

            if (seconds < 60)
            {
                return string.Format("{0:00} {1}", seconds, Seconds);
            }

            int minutes = seconds / 60;
            seconds = seconds % 60;

            // Index {3:00} comes before {2}, so the padded seconds value precedes its label.
            return string.Format("{0} {1} {3:00} {2}", minutes, Minutes, Seconds, seconds);

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
