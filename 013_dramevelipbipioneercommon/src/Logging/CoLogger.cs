using System;
using System.Diagnostics;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Support;
using dramevel.ip.bi.pioneer.common.main;

namespace dramevel.ip.bi.pioneer.common.Logging
{
    #region Logger for TraceLog

    /// <summary>
    /// Static class for logging
    /// </summary>
    public static class CoLogger
    {
        /// <summary>
        /// Log entry severity levels
        /// </summary>
        public enum Severity
        {
            /// <summary>
            /// The values are distinct bit flags; only the values up to Verbose have a mapped log
            /// level.
            /// </summary>
            Nil = 0,
            Critical = 1,
            Error = 2,
            Warning = 4,
            Information = 8,
            Verbose = 16,
            Performance = 32,
            Path = 256,
        }

        private static readonly Type LoggerType = typeof(CoLogger);

        /// <summary>
        /// Indicates whether CoLogger has been initialized already.
        /// </summary>
        public static bool IsInitialized { get; }= false;

        /// <summary>
        /// Use TraceLog to write the logs instead of Trace.
        /// <para>Default is 'true'.</para>
        /// </summary>
        public static bool UseTraceLog = true;

        /// <summary>
        /// Support or unknown mode makes log pushing synchronous, and every other mode makes it
        /// asynchronous.
        /// </summary>
        static CoLogger()
        {
            try
            {
                var supportService = FrameworkGlobals.CofOfficeApplication?.ServiceContainer
                    ?.GetService<ISupportService>();
                var supportMode = supportService?.GetSupportFileMode() ?? SupportFileMode.Support;

                bool isSupportMode =
                    supportMode == SupportFileMode.Support || supportMode == SupportFileMode.Unknown;

                // This affects only the pushers that exist when the type is first used.
                LogPusherBase.Instances.ForEach(i =>
                {
                    i.SetAsyncState(!isSupportMode);
                });
            }
            catch(Exception ex)
            {
                // A failure here must not stop the type from loading, so it is only traced.
                Trace.TraceError($"Error while initializing CoLogger: {ex}");
            }
        }

        /// <summary>
        /// Determines whether the specified severity is logged.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <returns><c>true</c> if the severity is written to the log; otherwise, <c>false</c>.</returns>
        public static bool IsLogged(Severity severity = Severity.Information)
        {
            return CoLoggerToTraceLogMapper.IsLogged(severity);
        }

        /// <summary>
        /// Writes the specified message to the log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="severity">The severity; an exception is logged as an error by default.</param>
        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Write(
            Exception exception,
            Severity severity = Severity.Error,
            ILogCategory logCategory = null)
        {
            Write(null, exception, severity, logCategory, false);
        }

        /// <summary>
        /// Writes the specified message to the log.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="severity">The severity; an exception is logged as an error by default.</param>
        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Write(
            String message,
            Exception exception,
            Severity severity = Severity.Error,
            ILogCategory logCategory = null,
            bool isForced = false)
        {
            CoLoggerToTraceLogMapper.Write(LoggerType, message, exception, severity, isForced, logCategory);
        }

        /// <summary>
        /// Writes the specified message to the log.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="severity">The severity.</param>
        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Write(String message, Severity severity = Severity.Information, ILogCategory logCategory = null)
        {
            Write(message, null, severity, logCategory);
        }

        /// <summary>
        /// Forcing a log write.
        /// </summary>
        /// <param name="message">The message.</param>
        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ForcedWrite(String message)
        {
            // Forced writes use Nil, which the mapper bypasses when force is set.
            Write(message, null, Severity.Nil, null, true);
        }
    }

    #endregion
}
