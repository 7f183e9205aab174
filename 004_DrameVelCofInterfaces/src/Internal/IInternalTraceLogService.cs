/*
 * Configures logging from a file, a stream or defaults. It then answers per-category level
 * queries, changes log and trace levels, manages file appenders, and writes log and trace entries.
 * It is disposable and can also be closed explicitly.
 */
using DrameVel.Cof.Interfaces.Logging;
using System.IO;
using System;

namespace DrameVel.Cof.Interfaces.Internal
{
    public interface IInternalTraceLogService : IDisposable
    {
        void ConfigureFromFile(FileInfo fileInfo);

        void Configure();
        
        void Configure(Stream stream);

        void SetLogFilePrefix(string prefix);
        
        // Methods that go after the configure method.
        bool IsLogEnabled(ILogCategory category, LogLevel logLevel);

        /// <summary>
        /// Trace-side counterpart of IsLogEnabled; both take a category and a level.
        /// </summary>
        bool IsTraceEnabled(ILogCategory category, LogLevel logLevel);

        bool SetLogLevel(ILogCategory category, LogLevel logLevel);

        bool SetTraceLevel(ILogCategory category, LogLevel logLevel);

        string GetAppenderPath(ILogCategory category, string appenderName);

        /// <summary>
        /// fileName is optional and is null when omitted.
        /// </summary>
        bool SetAppenderPath(ILogCategory category, string appenderName, string path, string fileName = null);

        /// <summary>
        /// Takes the source type, level, category, an exception and a message with params
        /// arguments.
        /// </summary>
        void Log(Type type, LogLevel level, ILogCategory category, Exception ex, string message, params object[] args);

        void Trace(Type type, LogLevel level, ILogCategory category, Exception ex, string message, params object[] args);

        void AddFileAppender(string appenderName, string path);
        
        /// <summary>
        /// Same arguments as AddFileAppender, in a lazy variant.
        /// </summary>
        void AddFileAppenderLazy(string appenderName, string path);

        void Close();
    }
}
