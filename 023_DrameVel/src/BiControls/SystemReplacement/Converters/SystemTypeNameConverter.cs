/*
 * Maps a SystemType to its short display name from the helper's table, and a short name back to
 * its SystemType with case ignored. The input is returned unchanged when it is not a SystemType,
 * has no short name, or matches no name.
 */
namespace BiControls.SystemReplacement.Converters
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;

    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

    internal class SystemTypeNameConverter : IValueConverter
    {
        /// <summary>
        /// Shared instance; the converter keeps no state.
        /// </summary>
        public static SystemTypeNameConverter Instance { get; } = new SystemTypeNameConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is SystemType type)
            {
                return !SystemReplacementHelper.GetSystemTypeShortNames().TryGetValue(type, out var shortName) ? value : shortName;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string shortName && !string.IsNullOrWhiteSpace(shortName))
            {
                var kvp = SystemReplacementHelper.GetSystemTypeShortNames().FirstOrDefault(kvp2 => string.Equals(shortName, kvp2.Value, StringComparison.OrdinalIgnoreCase));
                // When no name matches, FirstOrDefault yields a default pair whose Value is null,
                // and this check tells that miss from a hit.
                if (!string.IsNullOrEmpty(kvp.Value))
                {
                    return kvp.Key;
                }
            }

            return value;
        }
    }
}
