/*
 * Maps a .NET culture name to an uppercase logon language code for back-ends that expect one.
 * TryConvert first checks two fixed lists: traditional Chinese cultures give ZF and Norwegian
 * cultures give NO. Any other culture is parsed through the localisation converter, and its
 * two-letter ISO language is uppercased. Any exception is logged and reported as a failed
 * conversion rather than thrown.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// This class provides some helper methods for tranlating the .Net culture names (e.g. en-US) to sap logon 
    /// culture names (e.g. EN). We need a multi lingual programming interface because back-ends like TABL and 
    /// BwAdapterAPI use the sap culture name, while the .Net framework uses the dotted culture names.
    /// </summary>
    public static class CultureStringToLogonLanguageStringConverter
    {
        /// <summary>
        /// Each entry is compared case-insensitively against the whole string, so zh-Hant-TW or
        /// zh-CN do not match here and fall through to the generic path.
        /// </summary>
        private static readonly IReadOnlyCollection<string> TraditionalChineseCultures = Array.AsReadOnly(
            new[] { "zh-hant", "zh-hk", "zh-mo", "zh-tw" });

        private static readonly IReadOnlyCollection<string> NorwegianCultures = Array.AsReadOnly(new[]
        {
            "no",
            "nb",
            "nn",
            "nb-no",
            "nb-sj",
            "nn-no",
        });

        /// <summary>
        /// Returns false with logonLanguage left null on null, blank, unparseable or throwing
        /// input. For example, "NB-NO" matches the Norwegian list and gives NO, and "en-US" parses
        /// and gives EN.
        /// </summary>
        public static bool TryConvert(string cultureString, out string logonLanguage)
        {
            logonLanguage = null;

            try
            {
                if (string.IsNullOrWhiteSpace(cultureString))
                {
                    return false;
                }

                if (IsTraditionalChineseCultureString(cultureString))
                {
                    CoLogger.Write("Custom Logon Language: Returning " + cultureString + " as ZF", CoLogger.Severity.Verbose, logCategory: null);
                    logonLanguage = "ZF";
                    return true;
                }

                if (IsNorwegianCultureString(cultureString))
                {
                    CoLogger.Write("Custom Logon Language: Returning " + cultureString + " as NO", CoLogger.Severity.Verbose, logCategory: null);
                    logonLanguage = "NO";
                    return true;
                }

                // On the generic path, a culture whose TwoLetterISOLanguageName is "de" yields DE.
                if (LocalisationGlobals.Converter.TryGetCultureInfoFromCultureString(cultureString, out var cultureInfo))
                {
                    CoLogger.Write("Converted " + cultureString + " to CultureInfo " + cultureInfo.Name + " with "
                        + $"TwoLetterIso {cultureInfo.TwoLetterISOLanguageName} and CLID {cultureInfo.LCID}", CoLogger.Severity.Verbose, logCategory: null);
                    logonLanguage = cultureInfo.TwoLetterISOLanguageName.ToUpperInvariant();
                    return true;
                }
            }
            catch (Exception e)
            {
                CoLogger.Write("Exception occurred during CultureStringToLogonLanguageString conversion", e, CoLogger.Severity.Error, null, false);
            }

            return false;
        }

        private static bool IsNorwegianCultureString(string cultureString)
        {
            // The prefix test is only a quick exit; the full-string match against the list below
            // decides the result.
            if (!cultureString.StartsWith("n", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return NorwegianCultures.Any(nc => nc.Equals(cultureString, StringComparison.OrdinalIgnoreCase));
        }

        private static bool IsTraditionalChineseCultureString(string cultureString)
        {
            if (!cultureString.StartsWith("zh", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return TraditionalChineseCultures.Any(cc => cc.Equals(cultureString, StringComparison.OrdinalIgnoreCase));
        }
    }
}
