using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;
using DrameVel.Cof.Interfaces.Internal;

namespace DrameVel.Cof.Interfaces.Logging
{
    /// <summary>
    /// Handles inversion of control to the COF SDK implementation of TraceLog.
    /// </summary>
    public static class Tracer
    {
        private static readonly Type TracerType = typeof(Tracer);

        /// <summary>
        /// Is COF generic trace access disabled?
        /// </summary>
        /// <remarks>
        /// Performance optimization: The flag should be set only once before any logging is performed.
        /// So there is no need to take care of synchronization.
        /// </remarks>
        internal static volatile bool IsDisabled;

        /// <summary>
        /// Stays null when no logging service was injected at type initialisation; every use must
        /// be null-tolerant.
        /// </summary>
        private static readonly AsyncLogPusher<Type, LogLevel, ILogCategory, Exception, string, object[]> LogPusher;

        // Static constructor to make sure field LogPusher is initialized before accessed from elsewhere.
        static Tracer()
        {
            // The injected service must exist before Tracer is first touched. If it is set later,
            // LogPusher stays null for the process lifetime and Log silently drops everything.
            if (LoggingInjections.TraceLogBaseService == null)
            {
                System.Diagnostics.Trace.TraceWarning("LoggingInjections.TraceLogBaseService is null.");
                return;
            }

            // !!! Synchronous call to ensure that messages are logged in original order !!!
            LogPusher = AsyncLogPusher<Type, LogLevel, ILogCategory, Exception, string, object[]>.Create(LoggingInjections.TraceLogBaseService.Trace, isAsync:false);
        }

        // Perf: This method should run in the caller's thread for performance reasons. So do not inline!
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Log(Type type, LogLevel logLevel, ILogCategory category, Exception ex, string message, params object[] args)
        {
            // Checked on each call; the flag is volatile, so a change becomes visible to other
            // threads without locking.
            if (IsDisabled)
            {
                return;
            }

            // BEWARE: LogPusher may be null
            LogPusher?.Push(type, logLevel, category, ex, message, args);
        }

        /// <summary>
        /// Any failure while stopping or disposing is swallowed, so shutdown never throws. A null
        /// pusher is allowed by both the using block and the ?. call.
        /// </summary>
        public static void Stop()
        {
            try
            {
                using (LogPusher)
                {
                    LogPusher?.Stop();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }
        
        /// <summary>
        /// Serialises the object only when Debug is enabled, since XmlSerializer construction is
        /// expensive. Any serialisation failure is logged as the message chain instead of thrown.
        /// </summary>
        public static void XmlDebug(ILogCategory category, object rootObject)
        {
            if (IsDisabled || !LoggingInjections.TraceLogBaseService.IsTraceEnabled(category, LogLevel.Debug))
            {
                return;
            }

            try
            {
                string xmlRepresentation = GetXmlFromObject(rootObject);
                // Null objects are logged under the label "NullReference" with a null XML value.
                string message = ((rootObject != null) ? rootObject.GetType().Name : "NullReference");

                LoggingInjections.TraceLogBaseService.Trace(TracerType, LogLevel.Debug, category, null,
                    "{0} = {1}", message, xmlRepresentation);

            }
            catch (Exception ex)
            {
                // Collects the outer message plus every inner exception message, one per line,
                // because XmlSerializer errors usually carry the real cause in inner exceptions.
                var sb = new StringBuilder(ex.Message);
                for (Exception innerEx = ex.InnerException; innerEx != null; innerEx = innerEx.InnerException)
                {
                    sb.AppendLine(innerEx.Message);
                }

                LoggingInjections.TraceLogBaseService.Trace(TracerType, LogLevel.Debug, category, null,
                    sb.ToString());
            }
        }

        /// <summary>
        /// Reports success when disabled, matching the folder setters in TraceLog.
        /// </summary>
        public static bool SetLogLevel(ILogCategory category, LogLevel logLevel)
        {
            return IsDisabled
                   || LoggingInjections.TraceLogBaseService.SetTraceLevel(category, logLevel);
        }

        private static string GetXmlFromObject(object rootObject)
        {
            if (rootObject == null)
            {
                return null;
            }

            string xml;
            using (var stringWriter = new StringWriter())
            {
                // XmlSerializer works on the runtime type, which must be public with a
                // parameterless constructor, or the constructor throws.
                var xmlSerializer = new XmlSerializer(rootObject.GetType());
                xmlSerializer.Serialize(stringWriter, rootObject);
                xml = stringWriter.ToString();
            }
            return xml;
        }
    }
}
