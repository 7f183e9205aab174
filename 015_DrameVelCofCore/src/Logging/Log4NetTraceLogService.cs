using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using DrameVel.Cof.Interfaces.Internal;
using DrameVel.Cof.Interfaces.Logging;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using ILogger = log4net.Core.ILogger;
using Level = log4net.Core.Level;
using Logger = log4net.Repository.Hierarchy.Logger;

namespace DrameVel.Cof.Core.Logging
{
	/// <summary>
	/// TraceLogService with log4net
	/// </summary>
	public class Log4NetTraceLogService : IInternalTraceLogService
	{
		private bool _disposedValue;
		private readonly bool _deleteEmptyLogs;
		private static readonly IDictionary<LogLevel, Level> CofToLog4NetLevelMap;

		/// <summary>
		/// Maps each level of this framework onto log4net; NoLogging maps to Off, which is given
		/// the FORCED display name elsewhere.
		/// </summary>
		static Log4NetTraceLogService()
		{
			CofToLog4NetLevelMap = new SortedDictionary<LogLevel, Level>
			{
				{ LogLevel.Off, Level.Off },
				{ LogLevel.Fatal, Level.Fatal },
				{ LogLevel.Error, Level.Error },
				{ LogLevel.Warn, Level.Warn },
				{ LogLevel.Info, Level.Info },
				{ LogLevel.Debug, Level.Debug },
				{ LogLevel.Verbose, Level.Verbose },
			};
		}

		/// <summary>
		/// Loggers are cached only when empty logs are to be deleted, and their appenders are then
		/// marked as used.
		/// </summary>
		private readonly ConcurrentDictionary<string, ILogger> _usedLoggers = new ConcurrentDictionary<string, ILogger>();
		/// <summary>
		/// Maps appender names, compared case-insensitively, to whether the appender has written or
		/// already held content; Close uses this to decide which files to delete.
		/// </summary>
		private readonly IDictionary<string, bool> _usedAppenders = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="deleteEmptyLogs">Deletes empty files which have been opened for logging.</param>
		public Log4NetTraceLogService(bool deleteEmptyLogs = false)
		{
			// When true, Close deletes every rolling log file whose appenders were never marked as
			// used.
			_deleteEmptyLogs = deleteEmptyLogs;
		}

		#region IInternalTraceLogService Members

		/// <summary>
		/// Configures log4net from the given <see cref="FileInfo" />.
		/// </summary>
		/// <param name="fileInfo">
		/// An <see cref="FileInfo" /> representing the log4net xml file.
		/// </param>
		public void ConfigureFromFile(FileInfo fileInfo)
		{
			XmlConfigurator.Configure(fileInfo);
			// The cleaner is initialised after each configuration, whichever source it came from.
			LogCleaner.Init();
		}

		/// <summary>
		/// Configures log4net form the given Stream.
		/// </summary>
		/// <param name="stream">
		/// <see cref="Stream"/> to load configuration from.
		/// </param>
		public void Configure(Stream stream)
		{
			XmlConfigurator.Configure(stream);
			LogCleaner.Init();
		}

		/// <summary>
		/// Configures log4net from the current assembly
		/// </summary>
		public void Configure()
		{
			XmlConfigurator.Configure();
			LogCleaner.Init();
		}

		/// <summary>
		/// Prepends given prefix to the log file name.
		/// </summary>
		/// <param name="prefix">Prefix to be attached to the log file name.</param>
		/// <example>
		/// SetLogFilePrefix("VER_251") will produce log file COF_VER_251.log.
		/// </example>
		public void SetLogFilePrefix(string prefix)
		{
			// Example: "VER_251" stores "VER_251_"; null or empty stores an empty string so no
			// stray underscore appears.
			if (string.IsNullOrEmpty(prefix))
			{
				GlobalContext.Properties["Prefix"] = string.Empty;
			}
			else
			{
				GlobalContext.Properties["Prefix"] = $"{prefix}_";
			}
		}

		/// <summary>
		/// Determines whether or not a message of the given loglevel is enabled.
		/// </summary>
		/// <param name="category">The category to check.</param>
		/// <param name="logLevel">The loglevel to check.</param>
		/// <returns><c>true</c> or <c>false</c></returns>
		public bool IsLogEnabled(ILogCategory category, LogLevel logLevel)
		{
			// This relies on the order of LogLevel values: a message passes when its level is at
			// or above the category's log level.
			return logLevel >= category.LogLevel;
		}


		/// <summary>
		/// Determines whether or not a message of the given loglevel is enabled.
		/// </summary>
		/// <param name="category">The category to check.</param>
		/// <param name="logLevel">The loglevel to check.</param>
		/// <returns><c>true</c> or <c>false</c></returns>
		public bool IsTraceEnabled(ILogCategory category, LogLevel logLevel)
		{
			return logLevel >= category.TraceLevel;
		}

		/// <summary>
		/// Sets the specified logging level.
		/// </summary>
		/// <param name="category">Category for which the log level should be set.</param>
		/// <param name="logLevel">The loglevel which shall be set.</param>
		/// <returns>
		/// <c>true</c> if the level of the logger was set,
		/// <c>false</c> otherwise.
		/// </returns>
		public bool SetLogLevel(ILogCategory category, LogLevel logLevel)
		{
			return SetLevel(category.LogValue, logLevel);
		}

		/// <summary>
		/// Sets the specified logging level.
		/// </summary>
		/// <param name="category">Category for which the log level should be set.</param>
		/// <param name="logLevel">The loglevel which shall be set.</param>
		/// <returns>
		/// <c>true</c> if the level of the logger was set,
		/// <c>false</c> otherwise.
		/// </returns>
		public bool SetTraceLevel(ILogCategory category, LogLevel logLevel)
		{
			return SetLevel(category.TraceValue, logLevel);
		}

		/// <summary>
		/// Gets the configured file logging path of a file appender for the given logger.
		/// </summary>
		/// <param name="category">Category for which the appender's path should be determined.</param>
		/// <param name="appenderName">The name of appender to configure.</param>
		/// <returns>
		/// Path of the file logging appender if the current appender type of the
		/// logger is a file logging appender, <c>null</c> otherwise.
		/// </returns>
		public string GetAppenderPath(ILogCategory category, string appenderName)
		{
			return GetAppenderPath(category.LogValue, appenderName);
		}

		/// <summary>
		/// Sets the configured file logging path of a file appender for the given logger.
		/// </summary>
		/// <param name="category">Category for which the appender's path should be set.</param>
		/// <param name="appenderName">The name of appender to configure.</param>
		/// <param name="path">Absolute path of the folder of the log file.</param>
		/// <param name="fileName">File name or <c>null</c></param>
		/// <returns>
		/// <c>true</c> whenever a file logging appender was found and its file path
		/// was set successfully.
		/// </returns>
		public bool SetAppenderPath(ILogCategory category, string appenderName, string path, string fileName = null)
		{
			return SetAppenderPath(category.LogValue, appenderName, path, fileName);
		}

		/// <summary>
			/// <see cref="IInternalTraceLogService.Log" />
			/// </summary>
		/// <exception cref="System.FormatException">
		/// Thrown by String.Format
		/// <para>=> see there for details</para>
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Log(Type type, LogLevel level, ILogCategory category, Exception ex, string message, params object[] args)
		{
			if (!IsLogEnabled(category, level))
			{
				return;
			}

			Level logLevel = ConvertLevel(level);
			logLevel = ChangeDisplayNameForSpecificLevels(logLevel);

			// This may first create any appenders queued by AddFileAppenderLazy.
			ILogger logger = GetEnabledLogger(category.LogValue, logLevel);

			if (logger != null)
			{
				// The message is formatted only after an enabled logger is found, so a bad format
				// string throws only for calls that would be written.
				CacheLoggerAndAppenders(logger, level);

				var messageToLog = BuildMessage(message, args);
				logger.Log(type, logLevel, messageToLog, ex);
			}
		}

		/// <summary>
			/// <see cref="IInternalTraceLogService.Trace" />
			/// </summary>
		/// <exception cref="System.FormatException">
		/// Thrown by String.Format
		/// <para>=> see there for details</para>
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		public void Trace(Type type, LogLevel level, ILogCategory category, Exception ex, string message, params object[] args)
		{
			// Trace uses the category's trace level and trace logger, not the log ones.
			if (!IsTraceEnabled(category, level))
			{
				return;
			}

			Level logLevel = ConvertLevel(level);
			logLevel = ChangeDisplayNameForSpecificLevels(logLevel);

			ILogger logger = GetEnabledLogger(category.TraceValue, logLevel);

			if (logger != null)
			{
				CacheLoggerAndAppenders(logger, level);

				var messageToLog = BuildMessage(message, args);
				logger.Log(type, logLevel, messageToLog, ex);
			}
		}


		/// <summary>
		/// <see cref="IInternalTraceLogService.AddFileAppenderLazy" />
		/// </summary>
		public void AddFileAppenderLazy(string appenderName, string path)
		{
			// Registering an appender that already exists throws. A name queued twice is not
			// rejected; the later path replaces the earlier one.
			if (_addedAppendersDictionary.ContainsKey(appenderName))
			{
				throw new InvalidOperationException($"This appender '{appenderName}' has already been created and in use.");
			}
			// The appender is only queued here; it is created on the next Log or Trace call that
			// reaches GetEnabledLogger.
			_lazyAppenders[appenderName] = path;
		}

		/// <summary>
		/// This dictionary uses the default, case-sensitive comparer, while the lazy queue ignores
		/// case.
		/// </summary>
		private readonly IDictionary<string, string> _addedAppendersDictionary = new ConcurrentDictionary<string, string>();
		private readonly ConcurrentDictionary<string, string> _lazyAppenders = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// <see cref="IInternalTraceLogService.AddFileAppender" />
		/// </summary>
		public void AddFileAppender(string appenderName, string path)
		{
			// Adding the same name twice is a no-op, so the first path wins.
			if (_addedAppendersDictionary.ContainsKey(appenderName))
			{
				return;
			}

			// Files roll by size: at 3MB a backup is made, keeping up to 10 backups, and the .log
			// extension stays at the end of the rolled names.
			var fileAppender = new RollingFileAppender
			{
				Name = appenderName,
				File = path,
				StaticLogFileName = true,
				AppendToFile = true,
				RollingStyle = RollingFileAppender.RollingMode.Size,
				MaxSizeRollBackups = 10,
				MaximumFileSize = "3MB",
				PreserveLogFileNameExtension = true
			};

			// Every new file begins with this header, which declares that records end with
			// character 35 ('#') and columns are split by 124 ('|').
			var logHeader = "FILE_TYPE:DAAA96DE-B0FB-4c6e-AF7B-A445F5BF9BE2" + Environment.NewLine +
			                "RECORD_SEPARATOR:35" + Environment.NewLine +
			                "COLUMN_SEPARATOR:124" + Environment.NewLine +
			                "COLUMNS:Time|Severity|Category|Method|Thread|Text" + Environment.NewLine +
			                "SEVERITY_MAP:DEBUG|Debug|INFO|Information|VERBOSE|Verbose|WARNING|Warning|ERROR|Error|FATAL|Fatal" + Environment.NewLine +
			                "HEADER_END" + Environment.NewLine;

			// The columns here match the header: six fields split by '|' and closed by '#', which
			// is character 35.
			var patternLayout = new PatternLayout
			{
				ConversionPattern =
					"%date|%level|%logger{2}|%type.%method|%thread|%message%exception#" + Environment.NewLine,
				Header = logHeader
			};

			
			// This must run before activation opens the file; a file that already has content
			// counts as used, so Close will not delete it.
			_usedAppenders[appenderName] = File.Exists(path) && new FileInfo(path).Length > 0;

			fileAppender.Layout = patternLayout;
			// The layout is activated before the appender, so its header is ready when the
			// appender opens the file.
			patternLayout.ActivateOptions();
			fileAppender.ActivateOptions();
			// This attaches the appender to the root logger, so every logger writes to it.
			BasicConfigurator.Configure(fileAppender);

			// Add throws on a duplicate name; the earlier ContainsKey check prevents that only for
			// calls made one at a time.
			_addedAppendersDictionary.Add(appenderName, appenderName);
		}

		/// <summary>
		/// Closes all appenders and shuts log4net down.
		/// </summary>
		public void Close()
		{
			try
			{
				// For each logger the same repository appender list is read again, and each
				// appender is closed once per logger.
				foreach (var logger in LogManager.GetCurrentLoggers())
				{
					var containsLogEntry = false;
					var filePaths = new Dictionary<string, bool>();
					foreach (var appender in logger.Logger.Repository.GetAppenders().ToList())
					{
						// Once an appender counts as used, every later appender in the same loop
						// is also counted as used.
						if (_usedAppenders.ContainsKey(appender.Name) && _usedAppenders[appender.Name])
						{
							containsLogEntry = true;
						}

						if (appender is RollingFileAppender fileAppender && !string.IsNullOrEmpty(fileAppender.File))
						{
							// Files with the same path keep the value from the last appender seen.
							filePaths[fileAppender.File] = containsLogEntry;
						}
						appender.Close();
					}

					if (_deleteEmptyLogs)
					{
						foreach (var file in filePaths)
						{
							if (!file.Value && File.Exists(file.Key))
							{
								File.Delete(file.Key);
							}
						}
					}
				}

				// Log4net shuts down even when no empty file was deleted. Any error is reported to
				// the diagnostics trace and not thrown.
				LogManager.Shutdown();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError($"Exception while closing trace log service: {ex}");
			}
			finally
			{
				// The usage state is cleared even after a failure, so a reconfigured service
				// starts fresh.
				_usedAppenders.Clear();
				_usedLoggers.Clear();
			}
		}

		#region IDisposable Support

		/// <summary>
		/// <see cref="IDisposable" />
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Close runs at most once, and only from Dispose(true).
			if (!_disposedValue)
			{
				if (disposing)
				{
					Close();
				}

				_disposedValue = true;
			}
		}

		/// <summary>
		/// <see cref="IDisposable" />
		/// </summary>
		#endregion
		public void Dispose()
		{
			// Do not change this code. Put clean-up code into Dispose(bool disposing) above.
			Dispose(true);
		}

		#endregion

		private static bool SetLevel(string category, LogLevel logLevel)
		{
			Level level = ConvertLevel(logLevel);
			level = ChangeDisplayNameForSpecificLevels(level);

			var log = LogManager.GetLogger(category);
			// Returns false when no log4net Logger stands behind the category, so the level cannot
			// be set.
			if (log?.Logger == null)
			{
				return false;
			}

			if (!(log.Logger is Logger logger))
			{
				return false;
			}

			logger.Level = level;

			return true;
		}

		private static string GetAppenderPath(string category, string appenderName)
		{
			// Returns null when no file appender has that name. The logger is not checked for null
			// here.
			return ((LogManager.GetLogger(category)).Logger).Repository.GetAppenders()
				.Where(appender => appender.Name == appenderName)
				.OfType<FileAppender>().Select(fileAppender => fileAppender.File).FirstOrDefault();
		}

		private bool SetAppenderPath(string category, string appenderName, string path, string fileName = null)
		{
			// If no file name is given, the current file name is kept, so only the folder changes.
			var fileNameBackup = fileName ?? string.Empty;

			var curPath = GetAppenderPath(category, appenderName);
			if (string.IsNullOrWhiteSpace(fileNameBackup) && !string.IsNullOrEmpty(curPath))
			{
				fileNameBackup = Path.GetFileName(curPath);
			}

			var appender = (LogManager.GetLogger(category))?.Logger?.Repository.GetAppenders()
				.Where(a => a.Name == appenderName)
				.OfType<FileAppender>().FirstOrDefault();

			if (appender == null)
			{
				return false;
			}

			// Example: path "C:\logs" with the kept name "COF.log" gives "C:\logs\COF.log".
			var filePath = Path.Combine(path, fileNameBackup);

			// The same path, compared case-insensitively, is not reopened; this still counts as
			// success.
			if (string.Equals(filePath, appender.File, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}

			// Usage is recorded for the new file before ActivateOptions reopens the appender on
			// it.
			_usedAppenders[appenderName] = File.Exists(filePath) && new FileInfo(filePath).Length > 0;
			appender.File = filePath;
			appender.ActivateOptions();

			return true;
		}

		private static string BuildMessage(string messageFormat, params object[] args)
		{
			string message;

			// Without arguments, the message is used as it stands, so braces in it need no
			// escaping.
			if (args != null && args.Length > 0)
			{
				message = string.Format(Thread.CurrentThread.CurrentCulture, messageFormat, args);
			}
			else
			{
				message = messageFormat;
			}

			return message;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		private ILogger GetEnabledLogger(string category, Level level)
		{
			if (_lazyAppenders.Count > 0)
			{
				// A copy is iterated, so removing entries while looping is allowed. Each entry is
				// created before it is removed.
				_lazyAppenders.ToList().ForEach(kvp =>
				{
					AddFileAppender(kvp.Key, kvp.Value);
					_lazyAppenders.TryRemove(kvp.Key, out _);
				});
			}

			var log = LogManager.GetLogger(category);
			// Null is returned both when the logger is missing and when its level filters out this
			// message.
			if (log?.Logger?.IsEnabledFor(level) != true)
			{
				return null;
			}

			return log.Logger;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CacheLoggerAndAppenders(ILogger logger, LogLevel level)
		{
			// Each logger is recorded once, and all of its repository's appenders are then marked
			// as having content.
			if (_deleteEmptyLogs && level != LogLevel.Off && !_usedLoggers.ContainsKey(logger.Name))
			{
				_usedLoggers[logger.Name] = logger;

				logger.Repository.GetAppenders()
					.Select(a => a.Name ?? string.Empty).ToList()
					.ForEach((n) => _usedAppenders[n] = true);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static Level ConvertLevel(LogLevel cofLogLevel)
		{
			// Levels missing from the map fall back to Debug.
			if (!CofToLog4NetLevelMap.TryGetValue(cofLogLevel, out Level log4netLevel))
			{
				return Level.Debug;
			}

			return log4netLevel;
		}

		/// <summary>
		/// Workaround for log4net.
		/// This method changes the display name for certain levels.
		/// </summary>
		/// <param name="level">The log4net level.</param>
		/// <returns>modified level</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static Level ChangeDisplayNameForSpecificLevels(Level level)
		{
			if (level == Level.Off)
			{
				// Off keeps its numeric value and name, so filtering is unchanged; only the text
				// written to the log becomes FORCED.
				return new Level(level.Value, level.Name, "FORCED");
			}
			if (level == Level.Warn)
			{
				return new Level(level.Value, level.Name, "WARNING");
			}
			return level;
		}
	}
}
