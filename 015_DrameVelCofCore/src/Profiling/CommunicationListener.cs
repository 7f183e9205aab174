/*
 * Appends network-communication profiling messages to a log file in a given folder.
 * RegisterToEvents hooks a measurable source. From then on, each started measurement of type
 * NetworkCommunication is written as one line, with the extended message preferred over the plain
 * one. UnregisterFromEvents detaches from the source that was stored last.
 */
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.IO;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.Core.Profiling
{
  public class CommunicationListener : ICommunicationListener
  {
    private readonly string _webServiceCommunicationListenerLogPath;

    private IPeriodMeasurable _periodMeasurable;

    public CommunicationListener(string logFolder)
    {
      // Environment variables in the folder are expanded after the file name is joined, so the
      // configured folder may contain them.
      _webServiceCommunicationListenerLogPath = Environment.ExpandEnvironmentVariables(Path.Combine(logFolder, "NetworkCommunication.log"));
    }

    public void RegisterToEvents(IPeriodMeasurable periodMeasurable)
    {
      // Stored so that UnregisterFromEvents can detach the same handlers from this same source.
      _periodMeasurable = periodMeasurable;
      _periodMeasurable.ProfilingMeasurementStarted += PeriodMeasurable_ProfilingMeasurementStarted;
      _periodMeasurable.ProfilingMeasurementEnded += PeriodMeasurable_ProfilingMeasurementEnded;
    }

    private void PeriodMeasurable_ProfilingMeasurementEnded(object sender, IProfilingEventArgs args)
    {
    }
    
    private void PeriodMeasurable_ProfilingMeasurementStarted(object sender, IProfilingEventArgs args)
    {
      if (args.EventType != ProfilingTimeType.NetworkCommunication)
      {
        return;
      }

      string entry = string.IsNullOrEmpty(args.MessageExtended) ? args.Message : args.MessageExtended;
      WriteWebServiceLog(entry);
    }

    private void WriteWebServiceLog(string entry)
    {
      try
      {
        // The file is opened in append mode and disposed for each entry, so every line is written
        // out immediately and the file is not held open between events.
        using (var sw = new StreamWriter(_webServiceCommunicationListenerLogPath, true))
        {
          sw.WriteLine(entry);
        }
      }
      catch (Exception ex)
      {
        // A write failure is logged rather than rethrown, so it does not propagate back to the
        // source raising the profiling event.
        TraceLog.Error(FrameworkLogCategory.Default, ex);
      }
    }

    public void UnregisterFromEvents()
    {
      // If RegisterToEvents was never called, there is nothing to detach.
      if (_periodMeasurable == null)
      {
        return;
      }

      _periodMeasurable.ProfilingMeasurementStarted -= PeriodMeasurable_ProfilingMeasurementStarted;
      _periodMeasurable.ProfilingMeasurementEnded -= PeriodMeasurable_ProfilingMeasurementEnded;
    }
  }
}
