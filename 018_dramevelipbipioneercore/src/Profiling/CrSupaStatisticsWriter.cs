/*
 * Writes InA performance data as comma-separated lines to a trace file in the user's temp folder,
 * and keeps start and stop timestamps for each web request. A single lazily created instance owns
 * the file writer. WriteStatistics turns one JSON performance object into one line: ten fixed
 * columns, then one value per runtime category. SaveStartTimeForInaStatistics stores a timestamp
 * for a request, SaveStopTimeForInaStatistics appends a second one, and GetStartStopTimes returns
 * that text once and drops the entry. The timing methods do nothing unless client profiling is
 * switched on.
 */
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.settingsService;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.Framework;

namespace dramevel.ip.bi.pioneer.core.Profiling
{
	/// <summary>
	/// This class creates a trace file in the user's temp directory called InAPerformanceTrace.txt.
	/// Users can access it and can analyse the performance of their queries
	/// and filter lists in an InA data source
	/// </summary>
	class CrSupaStatisticsWriter : IDisposable
	{
		private const string TraceFileName = "InAPerformanceTrace.txt";

		/// <summary>
		/// keeps track whether or not the filewriter has been disposed
		/// using this flag we assure that the filehandle and thus other
		/// resources are freed as soon as the filewriter is no more needed
		/// </summary>
		private int _isDisposed;

		/// <summary>
		/// Sets the column order of the runtime values on each trace line; it is filled once in the
		/// constructor.
		/// </summary>
		private readonly IList<string> _runtimeCategories;

		private static volatile CrSupaStatisticsWriter _instance;

		/// <summary>
		/// Guards both singleton creation and the writes to the trace file.
		/// </summary>
		private static readonly object InstLock = new object();
		/// <summary>
		/// Holds, per request, either "start" text or "start,stop" text; an entry lives from the
		/// start call until GetStartStopTimes removes it.
		/// </summary>
		private readonly ConcurrentDictionary<IHttpWebRequest, StringBuilder> _startStopTimes = new ConcurrentDictionary<IHttpWebRequest, StringBuilder>();
		private readonly StreamWriter _writer;

		public static CrSupaStatisticsWriter Instance
		{
			get
			{
				if (_instance == null)
				{
					lock (InstLock)
					{
						// The second null check inside the lock stops two threads that both passed
						// the outer check from creating two writers, each of which would recreate
						// the file.
						_instance = _instance ?? new CrSupaStatisticsWriter();
					}
				}

				return _instance;
			}
		}

			private CrSupaStatisticsWriter()
	 		{
				_runtimeCategories = new List<string>()
				{
					"Overall runtime",
					"Request parsing",
					"Metadata read",
					"Virtual DataSources",
					"Repository",
					"Query enhancing (metadata)",
					"Planning, preparation",
					"Planning, execution",
					"Preparation plan execution",
					"Plan execution",
					"Cube processing",
					"Result set processing",
					"Metadata Cache",
					"Result set grid to JSON",
					"Result Cache",
					"Database SQL"
				};
				// FileMode.Create empties any existing trace file, so each new instance starts a
				// fresh trace.
				var fileStream = new FileStream(Path.Combine(CoSettingsService.getUserTempFolder(), "Sap", "Cof", TraceFileName), FileMode.Create, FileAccess.ReadWrite);
				// AutoFlush sends every written line to the file at once, so the trace can be read
				// while the process runs.
				_writer = new StreamWriter(fileStream) { AutoFlush = true };
			}
		/// <summary>
		/// The finalizer releases the file handle if Dispose was never called; Dispose suppresses
		/// it otherwise.
		/// </summary>
		~CrSupaStatisticsWriter()
		{
			Dispose();
		}
  	/// <summary>
  	/// writes the performance data to the trace file
  	/// </summary>
  	/// <param name="performanceData"></param>
		public void WriteStatistics(IJsonObject performanceData)
		{
			// Missing properties give empty fields, so every line keeps the same ten leading
			// columns, the first two wrapped in square brackets.
			var statistics = new List<string> 
			{ 
				"[" + ReadProperty(performanceData, "Start") + "]",
				"[" + ReadProperty(performanceData, "End") + "]",
				ReadProperty(performanceData, "SessionId"),
				ReadProperty(performanceData, "Method"),
				ReadProperty(performanceData, "Server"),
				ReadProperty(performanceData, "RelativeUrl"),
				ReadProperty(performanceData, "Purpose"),
				ReadProperty(performanceData, "ResponseCode"),
				ReadProperty(performanceData, "BytesSent"),
				ReadProperty(performanceData, "BytesReceived")
			};

			var runtimeValues = ReadRuntimeValues(performanceData);
			foreach (string category in _runtimeCategories)
			{
				// A category without a measurement is written as 0. Example: if only "Database
				// SQL" has a Time of 1.23456, the line ends with fifteen 0 fields and then 1.2346.
				var value = runtimeValues.TryGetValue(category, out string catValue) ? catValue : "0";
				statistics.Add(value);
			}

			var concatedStatisticsString = string.Join(",", statistics.ToArray());
			// Sharing the singleton lock lets concurrent callers write whole lines without
			// interleaving.
			lock (InstLock)
			{
				_writer.WriteLine(concatedStatisticsString);
			}
		}

		private static Dictionary<string, string> ReadRuntimeValues(IJsonObject performanceData)
		{
			var measurementDescVal = new Dictionary<string, string>();
			// Without a Measurements array, every category later falls back to 0.
			if (!performanceData.has("Measurements"))
			{
				return measurementDescVal;
			}

			var measurements = performanceData.getJSONArray("Measurements").iterator();
			while (measurements.hasNext())
			{
				var measurementValue = measurements.next();
				// Entries that are not objects or that lack a Time are skipped.
				if (!(measurementValue is IJsonObject measurement) || !measurement.has("Time")) continue;

				var description = measurement.getString("Description");
				var measurementTime = Math.Round(measurement.getDouble("Time"), 4);
				// en-US formatting uses a dot as the decimal separator, so a value never adds a
				// comma to the line.
				var time = measurementTime.ToString(CultureInfo.GetCultureInfo("en-US"));
				// A later measurement with the same description replaces an earlier one.
				measurementDescVal[description] = time;
			}

			return measurementDescVal;
		}

		private static string ReadProperty(IJsonObject jsonObject, string propertyName)
		{
			return jsonObject.has(propertyName) ? jsonObject.getString(propertyName) : string.Empty;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public string GetStartStopTimes(IHttpWebRequest request)
		{
			// With profiling off or no profiling service, nothing was stored, so an empty string
			// is returned.
			if (CrCofGlobals.CofApplication.ProfilingService?.ClientProfilingSetting.Value != true)
			{
				return string.Empty;
			}
			StringBuilder startStopTimes;
			// TryRemove hands the timestamps out once; a second call for the same request returns
			// an empty string.
			if (!_startStopTimes.TryRemove(request, out startStopTimes))
			{
				return string.Empty;
			}
			return startStopTimes.ToString();
		}
		public void Dispose()
		{
			// Only the first call sees a count of 1, so the writer is disposed at most once, even
			// when the finalizer or concurrent callers also run Dispose.
			if (Interlocked.Increment(ref _isDisposed) > 1)
			{
				return;
			}
			// Errors while closing are not rethrown; any exception other than
			// ObjectDisposedException leaves only a trace message.
			try
			{
				_writer?.Dispose();
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception)
			{
				Trace.WriteLine("CrSupaStatisticsWriter is disposed.");
			}
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The Synchronized option serializes the start, stop and read methods on the same
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal void SaveStartTimeForInaStatistics(IHttpWebRequest request)
		{
			if (CrCofGlobals.CofApplication.ProfilingService?.ClientProfilingSetting.Value != true)
			{
				return;
			}
			var startStopTimes = new StringBuilder(CurrentTimestampAsString());
			// A new start replaces any earlier entry for the same request, dropping its stop time.
			_startStopTimes[request] = startStopTimes;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal void SaveStopTimeForInaStatistics(IHttpWebRequest request)
		{
			if (CrCofGlobals.CofApplication.ProfilingService?.ClientProfilingSetting.Value != true)
			{
				return;
			}
			StringBuilder startStopTimes;
			// A stop without a stored start is ignored; each further stop call appends another
			// field.
			if (_startStopTimes.TryGetValue(request, out startStopTimes))
			{
				var stopTime = CurrentTimestampAsString();
				startStopTimes.Append(",").Append(stopTime);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static string CurrentTimestampAsString()
		{
			// Gives local time to the millisecond in the form yyyy.MM.dd_HH:mm:ss.fff. The format
			// contains no comma, so the start and stop fields stay separable.
			return $"{DateTime.Now:yyyy.MM.dd_HH:mm:ss.fff}";
		}
	}
}
