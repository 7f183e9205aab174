/*
 * Static front end for logging: each method forwards a type, level, category, optional exception
 * and format arguments to LoggingInjections.TraceLogBaseService, which must be assigned before the
 * first call. Overloads without a Type report Logger itself as the source. Setting DontLog turns
 * every method into a no-op that returns a fixed value where one is expected.
 */
using DrameVel.Cof.Interfaces.Internal;
using System;

namespace DrameVel.Cof.Interfaces.Logging
{
    public static class Logger
    {
        private static string GetValue(ILogCategory category)
        {
            return category.LogValue;
        }

        /// <summary>
        /// Source type reported by the overloads that take no Type argument.
        /// </summary>
        private static Type mType = typeof(Logger);

        /// <summary>
        /// Public mutable flag checked at the top of every method. When it is true, IsLogEnabled
        /// returns false, GetLogRelativeFilePath returns null and SetLogLevel returns true, all
        /// without reaching the service.
        /// </summary>
        public static bool DontLog = false;

        public static void Fatal(Type type, ILogCategory category, Exception ex, string message, params object[] args)
        {
            if (DontLog) return;
            LoggingInjections.TraceLogBaseService.Log(type, LogLevel.Fatal, category, ex, message, args);
        }

        public static void Error(Type type, ILogCategory category, Exception ex, string message,
            params object[] args)
        {
            if (DontLog) return;

            LoggingInjections.TraceLogBaseService.Log(type, LogLevel.Error, category, ex, message, args);
        }

        public static void Warn(Type type, ILogCategory category, Exception ex, string message, params object[] args)
        {
            if (DontLog) return;

            LoggingInjections.TraceLogBaseService.Log(type, LogLevel.Warn, category, ex, message, args);
        }

        /// <summary>
        /// Info, Debug, Verbose and Force take no exception; the service receives null in its
        /// place.
        /// </summary>
        public static void Info(Type type, ILogCategory category, string message, params object[] args)
        {
            if (DontLog) return;

            LoggingInjections.TraceLogBaseService.Log(type, LogLevel.Info, category, null, message, args);
        }

        /// <summary>
        /// Passes LogLevel.Off as the level rather than a severity; how that is treated is decided
        /// by the injected service.
        /// </summary>
        public static void Force(Type type, ILogCategory category, string message, params object[] args)
        {
            if (DontLog) return;

            LoggingInjections.TraceLogBaseService.Log(type, LogLevel.Off, category, null, message, args);
        }

        public static void Debug(Type type, ILogCategory category, string message, params object[] args)
        {
            if (DontLog) return;

            LoggingInjections.TraceLogBaseService.Log(type, LogLevel.Debug, category, null, message, args);
        }

        public static void Verbose(Type type, ILogCategory category, string message, params object[] args)
        {
            if (DontLog) return;

            LoggingInjections.TraceLogBaseService.Log(type, LogLevel.Verbose, category, null, message, args);
        }

        /// <summary>
        /// Logs only ex.Message and passes null as the exception object, so ex must not be null.
        /// </summary>
        public static void Error(ILogCategory category, Exception ex)
        {
            if (DontLog) return;
            Error(mType, category, null, ex.Message);
        }

        public static void Error(ILogCategory category, string message, params object[] args)
        {
            if (DontLog) return;
            Error(mType, category, null, message, args);
        }

        public static void Fatal(ILogCategory category, string message, params object[] args)
        {
            if (DontLog) return;
            Fatal(mType, category, null, message, args);
        }

        public static void Debug(ILogCategory category, string message, params object[] args)
        {
            if (DontLog) return;
            Debug(mType, category, message, args);
        }

        public static void Info(ILogCategory category, string message, params object[] args)
        {
            if (DontLog) return;
            Info(mType, category, message, args);
        }

        public static void Warn(ILogCategory category, string message, params object[] args)
        {
            if (DontLog) return;
            Warn(mType, category, null, message, args);
        }

        public static void Warn(ILogCategory category, Exception ex, string message, params object[] args)
        {
            if (DontLog) return;
            Warn(mType, category, ex, message, args);
        }

        public static void Verbose(ILogCategory category, string message, params object[] args)
        {
            if (DontLog) return;
            Verbose(mType, category, message, args);
        }

        public static void Verbose(ILogCategory category, Exception ex, string message, params object[] args)
        {
            if (DontLog) return;
            Verbose(mType, category, message, args);
        }

        /// <summary>
        /// General entry point for callers that choose the level at run time.
        /// </summary>
        public static void Log(Type type, LogLevel loglevel, ILogCategory category, Exception ex, string message,
            params object[] args)
        {
            if (DontLog) return;
            LoggingInjections.TraceLogBaseService.Log(type, loglevel, category, ex, message, args);
        }

        /// <summary>
        /// Decided locally, without the service, by the numeric order of LogLevel: a level passes
        /// when its value is at least the category's. Raising the category's level therefore lets
        /// fewer levels through.
        /// </summary>
        public static bool IsLogEnabled(ILogCategory category, LogLevel loglevel)
        {
            if (DontLog) return false;

            return loglevel >= category.LogLevel;
        }

        /// <summary>
        /// Asks the service for the path of the named appender configured for the category.
        /// </summary>
        public static string GetLogRelativeFilePath(ILogCategory category, string iAppenderName)
        {
            if (DontLog) return null;

            return LoggingInjections.TraceLogBaseService.GetAppenderPath(category, iAppenderName);
        }

        /// <summary>
        /// Returns the service's result; with DontLog set it reports true even though nothing
        /// changed.
        /// </summary>
        public static bool SetLogLevel(ILogCategory category, LogLevel loglevel)
        {
            if (DontLog) return true;

            return LoggingInjections.TraceLogBaseService.SetLogLevel(category, loglevel);
        }

    }
}
