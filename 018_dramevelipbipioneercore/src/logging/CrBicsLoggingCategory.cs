/*
 * Routes logging from the BICS data-access layer into CoLogger under the Bics category. The
 * category object forwards every check and message to the location it is given. The single
 * location instance filters everything through the ShowBicsEntries setting, maps BICS severities
 * to CoLogger severities, and turns method entry and exit calls into Path-level messages. The
 * location keeps the name of the last entered method so that the next exit message can name it.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using java.util;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.core.logging
{
    /// <summary>
    /// BICS logging class for logging of <see cref="dramevel.ip.bi.bics.dataaccess.consumer.document.DataDocumentImpl" />
    /// </summary>
    internal class CrBicsLoggingCategory : ICategory
    {
        /// <summary>
        /// Shared instance; the type has no fields, so one object serves every caller.
        /// </summary>
        public static CrBicsLoggingCategory Instance { get; } = new CrBicsLoggingCategory();

        /// <summary>
        /// Whether anything is logged is decided by the location alone, not by the category.
        /// </summary>
        public bool isActivated(Severity severity, ILocation location)
        {
            return location.isActivated(severity);
        }

        public void log(Severity severity, ILocation location, ILocalizableText text)
        {
            location.log(severity, text);
        }
    }

    public class CrBicsLoggingLocation : ILocation
    {
        /// <summary>
        /// The only instance, since the constructor is private; the logging service hands it out
        /// for every class.
        /// </summary>
        public static CrBicsLoggingLocation Instance { get; } = new CrBicsLoggingLocation();

        /// <summary>
        /// Set by entering, then read and cleared by exiting; it holds only the most recently
        /// entered name.
        /// </summary>
        private string _currentMethod;
        /// <summary>
        /// Created once; ShowBicsEntries is read from it at the start of every logging call, so
        /// each method checks the switch again.
        /// </summary>
        private readonly LoggingConfiguration _loggingConfiguration;

        private CrBicsLoggingLocation()
        {
            _loggingConfiguration = new LoggingConfiguration();
        }

        public void catching(java.lang.Exception ex)
        {
            // The one-argument form logs as FATAL with no category.
            this.catching(Severity.FATAL, null, ex);
        }

        /// <summary>
        /// Logs an exception
        /// </summary>
        public void catching(Severity severity, ICategory category, java.lang.Exception ex)
        {
            if (!_loggingConfiguration.ShowBicsEntries.Value)
            {
                return;
            }

            // The severity goes through ConvertSeverity, so a level missing from the table is
            // written as Nil.
            CoLogger.Write(ex, ConvertSeverity(severity), AoPluginLogCategory.Bics);
        }

        public void entering(ICategory category, string methodName, object[] methodArgs)
        {
            if (!_loggingConfiguration.ShowBicsEntries.Value)
            {
                return;
            }

            var message = "BICS Method start " + methodName;

            // Arguments are joined by their ToString text. For example, method "open" with args 1
            // and "x" gives "BICS Method start open; Args: 1, x".
            if (methodArgs != null && methodArgs.Any())
            {
                message += "; Args: " + string.Join(", ", methodArgs);
            }

            // Gets exit message informations afterwards
            _currentMethod = methodName;
            CoLogger.Write(message, CoLogger.Severity.Path, AoPluginLogCategory.Bics);
        }

        public void entering(ICategory category, string methodName)
        {
            this.entering(category, methodName, null);
        }

        public void entering(string methodName, object[] methodArgs)
        {
            this.entering(null, methodName, methodArgs);
        }

        public void entering(string methodName)
        {
            this.entering(null, methodName, null);
        }

        public void exiting(object returnValue)
        {
            if (!_loggingConfiguration.ShowBicsEntries.Value)
            {
                return;
            }

            // If no entering was logged before, for instance because the switch was off then,
            // _currentMethod is null and the message ends after "end ".
            var message = "BICS Method end " + _currentMethod;

            if (returnValue != null)
            {
                message += $" Returns: {returnValue}";
            }

            // Reset method
            _currentMethod = null;
            CoLogger.Write(message, CoLogger.Severity.Path, AoPluginLogCategory.Bics);
        }

        public void exiting()
        {
            this.exiting(null);
        }

        public java.lang.Class getLocationClass()
        {
            // No Java class is tied to this location.
            return null;
        }

        public bool isActivated(Severity severity)
        {
            // Both the configuration switch and CoLogger's own level must allow the converted
            // severity.
            return _loggingConfiguration.ShowBicsEntries.Value && CoLogger.IsLogged(ConvertSeverity(severity));
        }

        public bool isActivated(Severity severity, ICategory category)
        {
            return this.isActivated(severity);
        }

        /// <summary>
        /// Logs a ILocalizableText message
        /// </summary>
        public void log(Severity severity, ILocalizableText localizableText)
        {
            // The try covers both the configuration check and the formatting, so a failure is
            // logged as an error here instead of reaching the BICS caller.
            try
            {
                if (!_loggingConfiguration.ShowBicsEntries.Value)
                {
                    return;
                }

                // The text is always formatted in English, whatever locale the location was
                // requested with.
                CoLogger.Write(localizableText.format(Locale.ENGLISH), ConvertSeverity(severity), AoPluginLogCategory.Bics);
            }
            catch (Exception e)
            {
                CoLogger.Write("Exception during BICS logging ", e, CoLogger.Severity.Error, AoPluginLogCategory.Bics, false);
            }
        }

        public void log(Severity severity, ICategory category, ILocalizableText localizableText)
        {
            this.log(severity, localizableText);
        }

        /// <summary>
        /// Logs an exception that is about to be thrown
        /// </summary>
        /// <param name="ex"></param>
        public string throwing(Severity severity, ICategory category, java.lang.Exception ex)
        {
            // Writes only when the switch is on, but returns the same fixed string in both cases.
            if (!_loggingConfiguration.ShowBicsEntries.Value)
            {
                return "AnalysisOffice";
            }

            CoLogger.Write("BICS throwing ", ex, ConvertSeverity(severity), AoPluginLogCategory.Bics, false);
            return "AnalysisOffice";
        }

        public string throwing(java.lang.Exception ex)
        {
            return this.throwing(Severity.FATAL, null, ex);
        }


        /// <summary>
        /// Maps each of six BICS severities to one CoLogger severity.
        /// </summary>
        private static readonly System.Collections.Generic.IDictionary<Severity, CoLogger.Severity> Severities = new System.Collections.Generic.Dictionary<Severity, CoLogger.Severity>
        {
            {Severity.DEBUG, CoLogger.Severity.Verbose},
            {Severity.INFO, CoLogger.Severity.Information},
            {Severity.WARNING, CoLogger.Severity.Warning},
            {Severity.ERROR, CoLogger.Severity.Error},
            {Severity.FATAL, CoLogger.Severity.Critical},
            {Severity.PATH, CoLogger.Severity.Path}
        };

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static CoLogger.Severity ConvertSeverity(Severity bicsSeverity)
        {
            // Severities outside the table map to Nil rather than throwing.
            if (!Severities.TryGetValue(bicsSeverity, out var severity))
            {
                return CoLogger.Severity.Nil;
            }

            return severity;
        }
    }
}
