/*
 * Subscribes to a profiling service's measurement start and end events and passes each measured
 * HttpWebRequest, wrapped in an adapter, to the shared statistics writer, which records its start
 * and stop timestamps. RegisterToEvents must run first; it keeps the service so
 * UnregisterFromEvents can detach the same handlers later. The handlers are static, and all timing
 * data lives in the writer.
 */
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.Interfaces.Profiling;
using System.Net;

namespace dramevel.ip.bi.pioneer.core.Profiling
{
#region Class Declarations
	using DrameVel.Cof.Interfaces.Profiling;
#endregion

	/// <summary>
	///	This class listens for profiling measurements of an InA call.
	///	It records the start and stop times of the web requests.
	/// </summary>
	public class CrInaSupaListener : IProfilingListener
	{
		#region Class Fields

		private IProfilingService _profilingService;

		#endregion

		#region Class Methods

		public void RegisterToEvents(IProfilingService profilingService)
		{
			profilingService.EnsureListener("InaSupaListener", this);

			_profilingService = profilingService;
			// Removing the handlers before adding them stops a repeated RegisterToEvents call from
			// attaching each handler twice; removing a handler that is not attached does nothing.
			_profilingService.ProfilingMeasurementStarted -= ProfilingService_ProfilingMeasurementStarted;
			_profilingService.ProfilingMeasurementEnded -= ProfilingService_ProfilingMeasurementEnded;

			_profilingService.ProfilingMeasurementStarted += ProfilingService_ProfilingMeasurementStarted;
			_profilingService.ProfilingMeasurementEnded += ProfilingService_ProfilingMeasurementEnded;
		}
		public void UnregisterFromEvents()
		{
			// Before any registration there is no service to detach from, so nothing happens.
			if (_profilingService == null)
			{
				return;
			}

			_profilingService.ProfilingMeasurementStarted -= ProfilingService_ProfilingMeasurementStarted;
			_profilingService.ProfilingMeasurementEnded -= ProfilingService_ProfilingMeasurementEnded;
		}

		private static void ProfilingService_ProfilingMeasurementStarted(object sender, IProfilingEventArgs args)
		{
			if (args.EventType != ProfilingTimeType.HttpIna)
			{
				return;
			}

			// The as cast yields null for any other source type, so such measurements are ignored.
			var webRequest = args.OriginalSource as HttpWebRequest;
			if (webRequest != null)
			{
				CrSupaStatisticsWriter.Instance.SaveStartTimeForInaStatistics(new HttpWebRequestAdapter(webRequest));
			}
		}
		/// <summary>
		/// Stops are not filtered by event type; the writer only appends a stop time when it
		/// already holds a start entry for the request.
		/// </summary>
		private static void ProfilingService_ProfilingMeasurementEnded(object sender, IProfilingEventArgs args)
		{
			var webRequest = args.OriginalSource as HttpWebRequest;
			if (webRequest != null)
			{
				CrSupaStatisticsWriter.Instance.SaveStopTimeForInaStatistics(new HttpWebRequestAdapter(webRequest));
			}
		}

		#endregion
	}
}
