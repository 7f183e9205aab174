using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.main;

namespace dramevel.ip.bi.pioneer.common.Logging
{
    /// <summary>
    /// Class for mapping CoLogger to TraceLog.
    /// </summary>
    public static class CoLoggerToTraceLogMapper
    {
        /// <summary>
        /// Path has no entry, so it never maps to a log level and is written only when forced.
        /// </summary>
        private static readonly IDictionary<CoLogger.Severity, LogLevel> LogLevelMap =
            new SortedDictionary<CoLogger.Severity, LogLevel>
            {
                { CoLogger.Severity.Nil, LogLevel.Off },
                { CoLogger.Severity.Critical, LogLevel.Fatal },
                { CoLogger.Severity.Error, LogLevel.Error },
                { CoLogger.Severity.Warning, LogLevel.Warn },
                { CoLogger.Severity.Information, LogLevel.Info },
                { CoLogger.Severity.Verbose, LogLevel.Verbose }
            };

        /// <summary>
        /// A severity without a mapped level is reported as not logged.
        /// </summary>
        internal static bool IsLogged(CoLogger.Severity severity)
        {
            LogLevel logLevel;
            return TryGetSeverityToLogLevel(severity, out logLevel) &&
                   TraceLog.IsLogEnabled(AoPluginLogCategory.Default, logLevel);
        }

        /// <summary>
        /// Tries to map a severity to a log level.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <param name="logLevel">The log level.</param>
        /// <returns>True if the severity has a corresponding log level, false otherwise.</returns>
        public static bool TryGetSeverityToLogLevel(CoLogger.Severity severity, out LogLevel logLevel)
        {
            return LogLevelMap.TryGetValue(severity, out logLevel);
        }

        /// <summary>
        /// Writes a log.
        /// <para>By default, the logging category is set to AO default!</para>
        /// </summary>
        /// <param name="type">The type from which we call this method.</param>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception to write to the log. Can be null.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="force">if set to <c>true</c> write the log independent of the <paramref name="type" />.</param>
        public static void Write(
            Type type, String message, Exception exception, CoLogger.Severity severity, bool force = false)
        {
            Write(type, message, exception, severity, force, null);
        }

        /// <summary>
        /// Writes a log.
        /// </summary>
        /// <param name="type">The type from which we call this method.</param>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception to write to the log. Can be null.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="force">if set to <c>true</c> write the log independent of the <paramref name="type" />.</param>
        /// <param name="logCategory">The specific log category to write the log. Can be null.</param>
        public static void Write(
            Type type, String message, Exception exception,
            CoLogger.Severity severity, bool force, ILogCategory logCategory)
        {
            // Without a logging factory, a write at design time returns early so that the designer
            // does not try to log.
            if(LoggingGlobals.Factory == null)
            {
                if(LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                    return;
            }

            // A forced write skips the level checks, so the Nil severity of a forced write still
            // reaches the log.
            if(!force && !IsLogged(severity))
                return;

            LogLevel logLevel = LogLevel.Debug;

            if(!force && !TryGetSeverityToLogLevel(severity, out logLevel))
                return;

            try
            {
                if(logCategory == null)
                    logCategory = AoPluginLogCategory.Default;

                String logMessage = String.IsNullOrEmpty(message) ? string.Empty : message;

                // Exception details need a session; a temporary one is used if none has been set.
                var session = CoSession.Instance ?? new CoSession();

                if(exception != null)
                    logMessage += session.ExceptionHelper.GetExceptionDetails(exception);

                // Forced messages go out at the Off level, the same level that Nil maps to.
                if(force)
                    Tracer.Log(type, LogLevel.Off, logCategory, null, logMessage);
                else
                    Tracer.Log(type, logLevel, logCategory, null, logMessage, null);
            }
            catch(Exception ex)
            {
                // A failure while logging is reported to Trace and never propagates to the caller.
                Trace.TraceError("Exception while logging: {0}", ex);
            }
        }
    }
}
