/*
 * Event data with one flag, fixed at construction and exposed as IsDataDisplayable, telling
 * handlers whether profiling data is available to show.
 */
using System;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.Core.Profiling
{
  public class ProfilingDisplayChangedEventArgs : EventArgs, IProfilingDisplayChangedEventArgs
  {
    private readonly bool _isDataAvailable;

    public ProfilingDisplayChangedEventArgs(bool isDataAvailable)
    {
      _isDataAvailable = isDataAvailable;
    }

    public bool IsDataDisplayable
    {
      get { return _isDataAvailable; }
    }
  }
}
