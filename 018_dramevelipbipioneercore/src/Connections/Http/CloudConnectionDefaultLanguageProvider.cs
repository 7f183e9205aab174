/*
 * Picks the logon language for a cloud connection from its culture settings.
 * GetDefaultLogonLanguage computes a fallback first, then asks GetUsersDefaultDataAccessCulture
 * for a usable culture, preferring DataAccessCulture over LogonCulture. A culture that is found is
 * converted by CultureStringToLogonLanguageStringConverter. If conversion fails or no culture is
 * found, the fallback is returned, which is the UI language or "EN" when that is blank.
 */
using System;
using DrameVel.Cof.Interfaces.Localisation;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    public static class CloudConnectionDefaultLanguageProvider
    {
        /// Logon language will be determined like so:
        /// 1. Get the user's DataAccessCulture, else the LogonCulture
        /// Fall back as default:
        /// * UI language, else EN

        public static string GetDefaultLogonLanguage(ICloudConnection cloudConnection)
        {
            if (cloudConnection == null)
            {
                throw new ArgumentNullException(nameof(cloudConnection));
            }

            // The fallback is computed before any culture is checked, so its log line is written
            // on every call, even when a culture converts.
            var fallbackLanguage = GetFallbackLanguage();

            // Example: DataAccessCulture "zz" and LogonCulture "de-DE" give "de-DE", which is then
            // converted. If both are blank or "zz", null comes back and the fallback is returned.
            var defaultCulture = GetUsersDefaultDataAccessCulture(cloudConnection);
            if (!string.IsNullOrWhiteSpace(defaultCulture))
            {
                const string logonLanguageIsNullMessage = "Couldn't convert {0} to CultureInfo. Returning fallback {1}";

                if (CultureStringToLogonLanguageStringConverter.TryConvert(defaultCulture,  out var logonLanguage))
                {
                    return logonLanguage;
                }

                CoLogger.Write(string.Format(logonLanguageIsNullMessage, defaultCulture, fallbackLanguage));

                return fallbackLanguage;
            }

            CoLogger.Write("No DataAccessCulture available. Returning fallback " + fallbackLanguage);

            return fallbackLanguage;
        }

        private static string GetUsersDefaultDataAccessCulture(ICloudConnection cloudConnection)
        {
            var dataAccessCulture = cloudConnection.DataAccessCulture;
            var logonCulture = cloudConnection.LogonCulture;

            // "zz", compared ignoring case, is treated like an empty culture and skipped.
            if (!string.IsNullOrWhiteSpace(dataAccessCulture) &&
                !dataAccessCulture.Equals("zz", StringComparison.OrdinalIgnoreCase))
            {
                return dataAccessCulture;
            }

            if (!string.IsNullOrWhiteSpace(logonCulture) &&
                !logonCulture.Equals("zz", StringComparison.OrdinalIgnoreCase))
            {
                return logonCulture;
            }

            // Reaching this point means neither culture was usable, and the null result makes the
            // caller return the fallback.
            CoLogger.Write(string.Format("Couldn't determine user's default data access language. " +
                                         "DataAccessCulture: \"{0}\" - LogonCulture: \"{1}\"", 
                                        dataAccessCulture, logonCulture));

            return null;
        }

        /// Used as fallback logon language if no default data access or logon culture
        /// could be determined or converted.
        /// Priority:
        /// 1. UI language
        /// 2. EN
        private static string GetFallbackLanguage()
        {
            var uiLanguage = LocalisationGlobals.Locale.SapUiLanguage;
            if (!string.IsNullOrWhiteSpace(uiLanguage))
            {
                CoLogger.Write("Using UI language as fallback " + uiLanguage);
            }
            else
            {
                uiLanguage = "EN";
                CoLogger.Write("Couldn't read UI language. Using fallback " + uiLanguage);
            }

            return uiLanguage;
        }
    }
}
