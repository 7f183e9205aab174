/*
 * Summarises one trace log file as a line in a statistics file in a given directory. For sessions
 * that started but never shut down, it also copies matching Windows event log errors there. The
 * log cleaner calls it on expired trace files before deleting them. AnalyzeTraceFile scans the
 * file once and keeps the last seen build, operating system and Office application values.
 * AppendStatistic and AnalyzeWindowsEventLog only append, and create their files when they are
 * absent.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace DrameVel.Cof.Core.Logging
{
	internal static class LogAnalyzer
	{
		private const string AoWindowsEventLog = "AO_WindowsEvent.log";
		private const string CStatisticsFile = "AO_TraceStatistics.log";

		public static void AnalyzeTraceFile(string iLogFileToAnalyze, string iPathForWritingStatisticsFile)
		{
			var foundStart = false;
			var foundEnd = false;
			var buildInformation = string.Empty;
			var operationSystem = string.Empty;
			var appVersion = string.Empty;
			var app = string.Empty;

			using (var sr = new System.IO.StreamReader(iLogFileToAnalyze))
			{
				while (true)
				{
					var line = sr.ReadLine();
					if (line == null)
					{
						break;
					}

					if (line.IndexOf("AddIn.ThisAddIn.ThisAddIn_Startup|VSTA_Main|Start", StringComparison.OrdinalIgnoreCase) >= 0)
					{
						foundStart = true;
					}

					// The shutdown marker counts only after a startup marker. Reading then stops,
					// so the marker line and any later lines are not scanned for values.
					if (foundStart && line.IndexOf("AddIn.ThisAddIn.ThisAddIn_Shutdown|VSTA_Main|End", StringComparison.OrdinalIgnoreCase) >= 0)
					{
						foundEnd = true;
						break;
					}

					if (line.Contains("@@@@ SAP Common Office Foundation start up, Build"))
					{
						var end = line.LastIndexOf(" @@@@#");
						if (end < 0)
						{
							end = line.Length;
						}

						// Takes the text between the marker and the closing " @@@@#", or the line
						// end, minus the one space after Build; "...Build 1.2.3 @@@@#" gives
						// 1.2.3.
						var start = line.IndexOf("@@@@ SAP Common Office Foundation start up, Build") + "@@@@ SAP Common Office Foundation start up, Build".Length;
						buildInformation = line.Substring(start + 1, end - start - 1);
					}

					GetValue(line, "Operating system: ", ref operationSystem);
					GetValue(line, "Office Application Version: ", ref appVersion);
					GetValue(line, "Office Application FileName: ", ref app);
				}
			}

			// Files without a startup marker produce no output. Otherwise a line such as
			// "AO_x.glf; Failure; 1.2.3; app; version; os" is appended.
			if (foundStart)
			{
				var statisticsLine = System.IO.Path.GetFileName(iLogFileToAnalyze) + "; ";
				statisticsLine += foundEnd ? "Success" : "Failure";
				statisticsLine += "; " + buildInformation + "; " + app + "; " + appVersion + "; " + operationSystem;
				AppendStatistic(statisticsLine, iPathForWritingStatisticsFile);

				if (!foundEnd)
				{
					var logInfo = new System.IO.FileInfo(iLogFileToAnalyze);
					AnalyzeWindowsEventLog(logInfo.LastWriteTime, iPathForWritingStatisticsFile);
				}
			}
		}

		private static void GetValue(string iLine, string iSearchString, ref string oResult)
		{
			if (iLine.Contains(iSearchString))
			{
				var startValue = iLine.IndexOf(iSearchString) + iSearchString.Length;
				// The value runs to the end of the line minus its last character, so "Operating
				// system: Win10]" yields Win10; later matches overwrite earlier ones.
				var valueLength = iLine.Length - startValue - 1;
				oResult = iLine.Substring(startValue, valueLength);
			}
		}

		private static void AppendStatistic(string iText, string iPathForWritingStatisticsFile)
		{
			using (var sw = new System.IO.StreamWriter(System.IO.Path.Combine(iPathForWritingStatisticsFile, CStatisticsFile), true))
			{
				sw.WriteLine(iText);
			}
		}

		private static void AnalyzeWindowsEventLog(DateTime logTime, string iPathForWritingStatisticsFile)
		{
			var eventLog = new EventLog("Application");

			// Keeps errors whose message contains EXCEL, matched case-sensitively, written within
			// one minute either side of the trace file's last write time.
			var logs = from EventLogEntry x in eventLog.Entries
				where x.Message.Contains("EXCEL")
				      && x.EntryType.Equals(EventLogEntryType.Error)
				      && logTime.AddMinutes(-1) <= x.TimeWritten
				      && logTime.AddMinutes(1) >= x.TimeWritten
				select new
				{
					x.Source,
					x.Message,
					x.Category,
					x.EntryType,
					x.TimeWritten
				};

			var allLogs = logs.ToList();

			var builder = new StringBuilder();
			foreach (var log in allLogs)
			{
				builder.AppendLine(log.Source);
				builder.AppendLine(log.Message);
				builder.AppendLine(log.Category);
				builder.AppendLine(log.EntryType.ToString());
				builder.AppendLine(log.TimeWritten.ToString());
				builder.AppendLine("----------------------");
				builder.AppendLine("");
			}

			if (allLogs.Count > 0)
			{
				System.IO.File.AppendAllText(System.IO.Path.Combine(iPathForWritingStatisticsFile, AoWindowsEventLog), builder.ToString());
			}
		}
	}
}
