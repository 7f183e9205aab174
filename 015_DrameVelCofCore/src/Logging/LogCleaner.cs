using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.FrameworkExt.Utils;
using DrameVel.Cof.Interfaces.Logging;
using log4net;
using log4net.Appender;

namespace DrameVel.Cof.Core.Logging
{
	/// <summary>
	/// Deletes aged log files in the background; a counter lets only one run proceed at a time
	/// within this process.
	/// </summary>
	internal static class LogCleaner
	{
		private static int intLock;

		/// <summary>
		/// Remove old trace log with a task because UI stops for a while
		/// </summary>
		/// <returns></returns>
		internal static bool Init()
		{
			try
			{
				Task.Run(DeleteOldFiles);
			}
			catch (Exception e)
			{
				Trace.TraceError($"Exception while starting log cleaner task: {e}");
				return false;
			}

			return true;
		}

		private static void DeleteOldFiles()
		{
			// remove old log files used by other add-ins

			if (Interlocked.Increment(ref intLock) != 1)
			{
				return;
			}

			try
			{
				// Waits up to about 60 seconds (30 x 2 s) for the configuration to become
				// available before reading the file age.
				var waitCounter = 30;
				do
				{
					Thread.Sleep(2000);
				}
				while (--waitCounter > 0 && TraceLogConfiguration.Instance.LogFileAgeForCleaningInHours == null);

				// Consider defensive programming here. Some have multiple CoF add-ins installed and running.
				// It can happen that two of them access the shared log directory at the same time.
				var hours = TraceLogConfiguration.Instance.LogFileAgeForCleaningInHours?.Value;
				// A missing, zero or negative age turns cleaning off.
				if ((hours??0) <= 0)
				{
					TraceLog.Warn(FrameworkLogCategory.Default, $"Log cleaning has been turned off. File age: {hours}");
					return;
				}

				// We need to check if this log4net is already set in op. The log4net can be get from different appDomains.
				// If not this call would trigger the "by default" configuration.
				IAppender[] appenders;
				try
				{
					appenders = LogManager.GetRepository().GetAppenders();
				}
				catch
				{
					return;
				}
				foreach (var app in appenders)
				{
					var analyzeTraceFileCreation = app.Name == "DefaultTraceFileAppender";

					if (!(app is RollingFileAppender rollingAppender))
					{
						continue;
					}

					var directoryPath = Path.GetDirectoryName(rollingAppender.File);
					if (!Directory.Exists(directoryPath))
					{
						// A missing directory ends the whole run, not just this appender.
						return;
					}

					var logFiles = Directory.GetFiles(directoryPath, "*.glf", SearchOption.TopDirectoryOnly);
					foreach (var fileName in logFiles)
					{
						try
						{
							var fileInfo = new FileInfo(fileName);

							// Files whose age in hours is at most the configured value are kept;
							// with 48, a file created 47 hours ago stays.
							if ((DateTime.Now - fileInfo.CreationTime).TotalHours <= hours)
							{
								continue;
							}

							// Only files from the default trace appender are analysed for crash
							// statistics before deletion.
							if (analyzeTraceFileCreation)
							{
								LogAnalyzer.AnalyzeTraceFile(fileName, directoryPath);
							}
							DeleteTraceFile(fileInfo);
						}
						catch (Exception e)
						{
							Trace.TraceError($"Exception while removing log file '{fileName}': {e}");
						}
					}
				}
			}
			finally
			{
				Interlocked.Exchange(ref intLock, 0);
			}
		}

		private static void DeleteTraceFile(FileInfo logFile)
		{
			if (string.IsNullOrWhiteSpace(logFile?.Name))
			{
				return;
			}

			var fileDeleted = FileUtils.TryDeleteFile(logFile.FullName, 3).Result;
			if (!fileDeleted)
			{
				return;
			}

			// The companion HTTP trace is named by replacing a leading "AO_" with "AO_HTTP_" and
			// using ".saz"; e.g. AO_123.glf pairs with AO_HTTP_123.saz. It is only removed once
			// the log file itself was deleted.
			var httpEventLogFile = Regex.Replace(Path.GetFileNameWithoutExtension(logFile.Name), "^AO_", "AO_HTTP_", RegexOptions.IgnoreCase | RegexOptions.Compiled) + ".saz";

			var dummy = FileUtils.TryDeleteFile(logFile.DirectoryName, httpEventLogFile, 3);
		}
	}
}
