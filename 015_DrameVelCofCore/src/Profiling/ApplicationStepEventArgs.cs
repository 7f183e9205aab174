/*
 * Event data for one application step: its text, whether the user is at a dialog, and a profiling
 * time type. Each constructor chains to the simpler one, so the overload taking a type always
 * leaves the dialog flag false.
 */
using System;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.Core.Profiling
{
  public class ApplicationStepEventArgs : EventArgs
  {
    private string mText;
    private bool mIsUserAtDialog = false;
    /// <summary>
    /// Holds the enum's default value unless the third constructor sets it.
    /// </summary>
    private ProfilingTimeType mProfilingType;
    
    public ApplicationStepEventArgs(string iText)
    {
      mText = iText;
    }

    public ApplicationStepEventArgs(string iText, bool iIsUserAtDialog)
        :this(iText)
    {
      mIsUserAtDialog = iIsUserAtDialog;
    }

    public ApplicationStepEventArgs(string iText, ProfilingTimeType iProfilnigType)
      : this(iText, false)
    {
      mProfilingType = iProfilnigType;
    }

    public ProfilingTimeType ProfilingType
    {
      get { return mProfilingType; }
    }

    public string Text
    {
      get { return mText; }
    }
    
    public bool IsUserAtDialog
    {
      get { return mIsUserAtDialog; }
    }

  }
}
