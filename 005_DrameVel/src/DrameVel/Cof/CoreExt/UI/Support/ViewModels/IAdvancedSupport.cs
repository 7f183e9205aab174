/*
 * Declares what an internal support dialog binds to: section labels and visibility flags, log
 * severity and profiling radio-style checkbox pairs, log folder and tracing options, and HTTP
 * session tracing settings. Most members are read-only labels, and each user choice is a settable
 * bool or string. Ok, Cancel and folder commands finish or act on the dialog.
 */
using System.Collections.Generic;
using System.Windows.Input;

namespace DrameVel.Cof.CoreExt.UI.Support.ViewModels
{
  internal interface IAdvancedSupport
  {
    string Title { get; }

    string GeneralLabel { get; }
    string AnalysisLabel { get; }
    bool AnalysisVisible { get; }
    string EpmLabel { get; }
    bool EpmVisible { get; }

    string LogSeverityLabel { get; }
    string LogSeverityTooltipHeader { get; }
    string LogSeverityTooltipBody { get; }
    /// <summary>
    /// This flag has no setter, unlike StandardChecked and CustomizedChecked below, so the view can
    /// read it but not change it.
    /// </summary>
    bool CustomizedLogSeverity { get; }
    string StandardLabel { get; }
    bool StandardChecked { get; set; }
    string CustomizedLabel { get; }
    bool CustomizedChecked { get; set; }

    string SupportLabel { get; }
    bool SupportChecked { get; set; }

    string ProfilingLabel { get; }
    bool ProfilingChecked { get; set; }
    string StandardProfilingLabel { get; }
    bool StandardProfilingChecked { get; set; }
    string ModifiedProfilingLabel { get; }
    string ModifiedProfilingTooltipHeader { get; }
    string ModifiedProfilingTooltipBody { get; }
    bool ModifiedProfilingChecked { get; set; }

    string LogFileLabel { get; }
    string LogFileFolderLabel { get; }
    string LogFileFolder { get; }
    /// <summary>
    /// A string, separate from OpenLogFileFolderCommand, which is declared further down.
    /// </summary>
    string OpenLogFileFolder { get; }
    string BwServerTracingLabel { get; }
    bool BwServerTracingChecked { get; set; }
    string OlapStatisticsLabel { get; }
    bool OlapStatisticsChecked { get; set; }
    string NcoTracingLabel { get; }
    bool NcoTracingChecked { get; set; }
    /// <summary>
    /// Each trace level list is paired with a settable selected string, so a drop-down can bind its
    /// items and its selection.
    /// </summary>
    List<string> NcoTraceLevelList { get; }
    string SelectedNcoTraceLevel { get; set; }
    string CpicTracingLabel { get; }
    bool CpicTracingChecked { get; set; }
    List<string> CpicTraceLevelList { get; }
    string SelectedCpicTraceLevel { get; set; }
    string ShowSuppressedMessagesLabel { get; }
    bool ShowSuppressedMessagesChecked { get; set; }
    string DisplayMdxQueriesLabel { get; }
    bool DisplayMdxQueriesChecked { get; set; }

    string OkLabel { get; }
    string CancelLabel { get; }
    ICommand OpenLogFileFolderCommand { get; }
    ICommand OkCommand { get; }
    ICommand CancelCommand { get; }

    #region http session tracing
    string HttpSessionTracingLabel { get; }
    string HttpSessionTracingDisabledByAdminLabel { get; }
    string HttpSessionTracingTooltipHeader { get; }
    string HttpSessionTracingTooltipBody { get; }
    /// <summary>
    /// The admin flag is read-only, while HttpSessionTracingEnabled is settable and
    /// HttpSessionTracingDisabledByAdminLabel gives its text.
    /// </summary>
    bool HttpSessionTracingDisabledByAdmin { get; }
    bool HttpSessionTracingEnabled { get; set; }
    /// <summary>
    /// Unlike the other labels, this one has a setter, so its text can be changed after the dialog
    /// is built.
    /// </summary>
    string HttpSessionTracingEnabledLabel { get; set; }
    string HttpSessionSetPasswordLabel { get; }
    string HttpSessionClearPasswordLabel { get; }
    ICommand SetPasswordCommand { get; }
    ICommand ClearPasswordCommand { get; }
    #endregion

  }
}
