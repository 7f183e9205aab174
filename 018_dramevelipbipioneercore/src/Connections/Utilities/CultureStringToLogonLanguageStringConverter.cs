using System;
using System.Globalization;

namespace dramevel.ip.bi.pioneer.core.Connections.Utilities
{
    /// <summary>
    /// Turns a culture string of a cloud user, such as "de-DE", "en_US" or "fr", into the logon
    /// language of a system, its two-letter language code in upper case.
    /// </summary>
    public static class CultureStringToLogonLanguageStringConverter
    {
        public static bool TryConvert(string cultureString, out string logonLanguage)
        {
            logonLanguage = null;
            if (string.IsNullOrWhiteSpace(cultureString))
            {
                return false;
            }

            try
            {
                var culture = CultureInfo.GetCultureInfo(cultureString.Trim().Replace('_', '-'));
                if (culture.Equals(CultureInfo.InvariantCulture))
                {
                    return false;
                }

                logonLanguage = culture.TwoLetterISOLanguageName.ToUpperInvariant();
                return true;
            }
            catch (CultureNotFoundException)
            {
                return false;
            }
        }
    }
}
