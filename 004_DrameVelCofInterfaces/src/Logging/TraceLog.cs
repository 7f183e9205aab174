// ReSharper disable All
#pragma warning disable

using System;
using System.IO;
using System.Runtime.CompilerServices;
using DrameVel.Cof.Interfaces.Internal;

namespace DrameVel.Cof.Interfaces.Logging
{
    #region unsupported code
    // In certain extreme scenarios - like massive recursion - inline-aggressive methods can cause stack-overflows!
    // MethodImplOptions.AggressiveInlining tries to inline regardless of the methods size and may thus lead to stack-overflows
    #endregion

    /// <summary>
    /// Provides inversion of control for logging and tracing.
    /// </summary>
    /// 
    /// <list type="bullet">
    ///     <item><description><see cref="Tracer"/> base Service provider for COF.</description></item>
    /// </list>
    public static class TraceLog
    {
        #region Static

        /// <summary>
        /// Appender name passed to the logging service to address the default trace file; exposed
        /// so callers can target the same appender.
        /// </summary>
        public const string DefaultTraceFileAppenderName = "DefaultTraceFileAppender";
        private const string DefaultLogFileAppenderName = "DefaultLogFileAppender";

        /// <summary>
        /// By default, <see cref="TraceLog"/> utilities are enabled.
        /// Set <see cref="IsDisabled"/> to true, if you explicitly want to disable 
        /// <see cref="TraceLog"/> utilities - e.g. for performance reasons.
        /// </summary>
        public static bool IsDisabled
        {
            get { return Tracer.IsDisabled; }
            set { Tracer.IsDisabled = value; }
        }

        /// <summary>
        /// Returns null when tracing is disabled or no logging service is injected; otherwise
        /// whatever path the service reports for the default log appender.
        /// </summary>
        public static string GetDefaultLogFilePath(ILogCategory logCategory)
        {
            return !Tracer.IsDisabled
                ? LoggingInjections.TraceLogBaseService?.GetAppenderPath(logCategory, DefaultLogFileAppenderName)
                : null;
        }

        public static string GetDefaultTraceFilePath(ILogCategory logCategory)
        {
            return !Tracer.IsDisabled
                ? LoggingInjections.TraceLogBaseService?.GetAppenderPath(logCategory, DefaultTraceFileAppenderName)
                : null;
        }

        /// <summary>
        /// Returns null when disabled, but an empty string (never null) when enabled and no file
        /// path is known, so callers can tell "disabled" from "no folder".
        /// </summary>
        public static string GetDefaultLogFolderPath(ILogCategory logCategory, bool returnTraceIfNull)
        {
            if (Tracer.IsDisabled)
            {
                return null;
            }

            string logFile = GetDefaultLogFilePath(logCategory);
            // Falls back to the trace appender only when asked and the log path is null or empty.
            if (string.IsNullOrEmpty(logFile) && returnTraceIfNull)
            {
                logFile = GetDefaultTraceFilePath(logCategory);
            }

            // Path.GetDirectoryName yields null for a null input, so the coalesce turns that into
            // an empty string.
            return Path.GetDirectoryName(logFile) ?? string.Empty;
        }

        /// <summary>
        /// Mirror of GetDefaultLogFolderPath with trace and log swapped: null when disabled, empty
        /// string when no path is found.
        /// </summary>
        public static string GetDefaultTraceFolderPath(ILogCategory logCategory, bool returnLogIfNull)
        {
            if (Tracer.IsDisabled)
            {
                return null;
            }
            string traceFile = GetDefaultTraceFilePath(logCategory);
            if (string.IsNullOrEmpty(traceFile) && returnLogIfNull)
            {
                traceFile = GetDefaultLogFilePath(logCategory);
            }

            return Path.GetDirectoryName(traceFile) ?? string.Empty;
        }


        /// <summary>
        /// Reports success when disabled, so a disabled tracer never makes callers treat the call
        /// as failed. When enabled, the injected service is dereferenced without a null check.
        /// </summary>
        public static bool SetDefaultLogFolderPath(ILogCategory logCategory, string path)
        {
            return Tracer.IsDisabled ||
                   LoggingInjections.TraceLogBaseService.SetAppenderPath(
                       logCategory, DefaultLogFileAppenderName, path, null);
        }

        /// <summary>
        /// Same contract as SetDefaultLogFolderPath. A null fileName is passed through unchanged to
        /// the service.
        /// </summary>
        public static bool SetDefaultTraceFolderPath(ILogCategory logCategory, string path, string fileName = null)
        {
            return Tracer.IsDisabled ||
                   LoggingInjections.TraceLogBaseService.SetAppenderPath(
                       logCategory, DefaultTraceFileAppenderName, path, fileName);
        }

        /// <summary>
        /// No-op when disabled; otherwise needs an injected logging service, since it is
        /// dereferenced directly.
        /// </summary>
        public static void ConfigureFromFile(FileInfo fileInfo)
        {
            if (Tracer.IsDisabled)
            {
                return;
            }
            LoggingInjections.TraceLogBaseService.ConfigureFromFile(fileInfo);
        }

        public static void Configure()
        {
            if (Tracer.IsDisabled)
            {
                return;
            }
            LoggingInjections.TraceLogBaseService.Configure();
        }

        public static void SetLogFilePrefix(string prefix)
        {
            if (Tracer.IsDisabled)
            {
                return;
            }
            LoggingInjections.TraceLogBaseService.SetLogFilePrefix(prefix);
        }

        /// <summary>
        /// Every level method below follows the same pattern: check IsLogEnabled first, so nothing
        /// is formatted or pushed for a disabled level or a null category.
        /// </summary>
        public static void Fatal(ILogCategory category, Exception ex)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Fatal))
            {
                return;
            }

            Tracer.Log(LoggerType, LogLevel.Fatal, category, ex, null, null);
        }

        public static void Fatal(ILogCategory category, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Fatal))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Fatal, category, null, message, args);
        }

        public static void Fatal(ILogCategory category, Exception ex, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Fatal))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Fatal, category, ex, message, args);
        }

        public static void Error(ILogCategory category, Exception ex)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Error))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Error, category, ex, null, null);
        }

        public static void Error(ILogCategory category, string message)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Error))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Error, category, null, message, null);
        }

        public static void Error(ILogCategory category, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Error))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Error, category, null, message, args);
        }

        public static void Error(ILogCategory category, Exception ex, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Error))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Error, category, ex, message, args);
        }

        public static void Warn(ILogCategory category, Exception ex)
        {
            // Perf boost: Skip logging if log level is disabled!
            if(!IsLogEnabled(category, LogLevel.Warn))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Warn, category, ex, null, null);
        }

        public static void Warn(ILogCategory category, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Warn))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Warn, category, null, message, args);
        }

        public static void Warn(ILogCategory category, Exception ex, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Warn))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Warn, category, ex, message, args);
        }

        /// <summary>
        /// Adds nothing beyond Warn; it forwards the same arguments unchanged.
        /// </summary>
        public static void WarnWithDebugInfo(ILogCategory category, string message, params object[] args)
        {
            Warn(category, message, args);
        }

        public static void WarnWithDebugInfo(ILogCategory category, Exception ex, string message, params object[] args)
        {
            Warn(category, ex, message, args);
        }

        public static void Info(ILogCategory category, Exception ex)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Info))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Info, category, ex, null, null);
        }

        /// <summary>
        /// Uses LogLevel.Off as the level, and IsLogEnabled compares with &gt;=. Such messages pass
        /// whenever the category threshold is at or below Off.
        /// </summary>
        public static void Force(ILogCategory category, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Off))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Off, category, null, message, args);
        }

        public static void Info(ILogCategory category, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Info))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Info, category, null, message, args);
        }

        public static void Info(ILogCategory category, Exception ex, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Info))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Info, category, ex, message, args);
        }

        public static void Debug(ILogCategory category, Exception ex)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Debug))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Debug, category, ex, null, null);
        }

        public static void Debug(ILogCategory category, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Debug))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Debug, category, null, message, args);
        }

        public static void Debug(ILogCategory category, Exception ex, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Debug))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Debug, category, ex, message, args);
        }

        public static void Verbose(ILogCategory category, Exception ex)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Verbose))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Verbose, category, ex, null, null);
        }

        public static void Verbose(ILogCategory category, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Verbose))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Verbose, category, null, message, args);
        }

        public static void Verbose(ILogCategory category, Exception ex, string message, params object[] args)
        {
            // Perf boost: Skip logging if log level is disabled!
            if (!IsLogEnabled(category, LogLevel.Verbose))
            {
                return;
            }
            Tracer.Log(LoggerType, LogLevel.Verbose, category, ex, message, args);
        }

        /// <summary>
        /// Sits on the hot path of every log call; the region note above on aggressive inlining and
        /// deep recursion applies here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsLogEnabled(ILogCategory category, LogLevel logLevel)
        {
            // A null category always disables logging. Otherwise a message passes when its level
            // is at or above the category threshold, e.g. Warn passes a Debug threshold when Warn
            // >= Debug.
            return !Tracer.IsDisabled &&
                   category != null &&
                   (logLevel >= category.TraceLogLevel);
        }

        public static bool IsLogEnabled(LogLevel logLevel)
        {
            return IsLogEnabled(LoggingGlobals.DefaultCategory, logLevel);
        }

        #endregion

        /// <summary>
        /// The parameterless-category overloads below all log to LoggingGlobals.DefaultCategory.
        /// </summary>
        public static void Verbose(string message)
        {
            Verbose(LoggingGlobals.DefaultCategory, message);
        }

        public static void Debug(string message)
        {
            Debug(LoggingGlobals.DefaultCategory, message);
        }

        /// <summary>
        /// The delegate runs only when condition is true, so building an expensive message is
        /// skipped otherwise. It does not check the level before invoking.
        /// </summary>
        public static void Debug(Func<string> messagePredicate, bool condition)
        {
            if (condition && TryInvoke(messagePredicate, out var message)) { Debug(message); }
        }

        public static void Warn(string message)
        {
            Warn(LoggingGlobals.DefaultCategory, message);
        }

        public static void Warn(Func<string> messagePredicate, bool condition)
        {
            if (condition && TryInvoke(messagePredicate, out var message)) { Warn(message); }
        }

        public static void Error(string message)
        {
            Error(LoggingGlobals.DefaultCategory, message);
        }

        public static void Error(Func<string> messagePredicate, bool condition)
        {
            if (condition && TryInvoke(messagePredicate, out var message)) { Error(message); }
        }

        /// <summary>
        /// Swallows any exception from the delegate, so logging can never throw into the caller. A
        /// null delegate, null result or empty result means "do not log".
        /// </summary>
        private static bool TryInvoke(Func<string> msgPredicate, out string message)
        {
            message = null;
            try
            {
                message = msgPredicate?.Invoke();
                return !string.IsNullOrEmpty(message);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Passed as the logger type so log entries are attributed to the facade rather than to
        /// each caller.
        /// </summary>
        private static readonly Type LoggerType = typeof(TraceLog);
    }
}
