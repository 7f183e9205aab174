/*
 * Supplies fixed sample texts and states through IAdvancedSupport so the WPF designer can render
 * the advanced support dialog without a support service. The constructor fills every value once.
 * Labels have private setters or are get-only, while check box states and selected trace levels
 * have public setters so two-way bindings can write them. The commands and some HTTP session texts
 * are never assigned and stay null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace DrameVel.Cof.CoreExt.UI.Support.ViewModels
{
   /// <summary>
   /// Basic mock implementation of <see cref="IAdvancedSupport"/> for the Wpf designer.
   /// </summary>
   public class DesignAdvancedSupportViewModel : IAdvancedSupport
   {
      /// <summary>
      /// The values switch on most optional parts of the dialog: both the Analysis and EPM sections
      /// are visible, the customized log severity is shown, and HTTP session tracing is disabled by
      /// the administrator so its notice appears.
      /// </summary>
      public DesignAdvancedSupportViewModel()
      {
         Title = "Advanced Support and Profiling Mode";
         GeneralLabel = "General";
         AnalysisLabel = "Analysis";
         EpmLabel = "EPM";
         AnalysisVisible = true;
         EpmVisible = true;
         LogSeverityLabel = "Log Severity";
         LogSeverityTooltipHeader = "Log Severity:";
         LogSeverityTooltipBody = "The log severity defines which log files are written";
         CustomizedLogSeverity = true;
         CustomizedLabel = "Customized";
         // CustomizedChecked and StandardChecked are kept opposite, with Customized selected.
         CustomizedChecked = true;
         StandardChecked = false;
         StandardLabel = "Standard";
         SupportLabel = "Support";
         // Support is checked and Profiling is not, while StandardProfilingChecked is true and
         // ModifiedProfilingChecked is false below.
         SupportChecked = true;
         ProfilingLabel = "Profiling";
         ProfilingChecked = false;
         StandardProfilingLabel = "Standard Profiling";
         StandardProfilingChecked = true;
         ModifiedProfilingLabel = "Modified Profiling";
         ModifiedProfilingTooltipHeader = "Modified Profiling:";
         ModifiedProfilingTooltipBody = "EPM Performance Trace will not be written";
         ModifiedProfilingChecked = false;
         LogFileLabel = "Log File";
         LogFileFolderLabel = "Folder for Log File";
         // Read from the "appdata" environment variable when the object is built; if the variable
         // is unset, the value is null.
         LogFileFolder = Environment.GetEnvironmentVariable("appdata");
         // Holds the button's caption, not a path.
         OpenLogFileFolder = "Open Log File Folder";
         BwServerTracingLabel = "Enable BW Server Tracing";
         BwServerTracingChecked = false;
         OlapStatisticsLabel = "Enable OLAP Statistics / Enable Workbook Profiling";
         OlapStatisticsChecked = true;
         NcoTracingLabel = "Enable NCO Tracing";
         NcoTracingChecked = false;
         ShowSuppressedMessagesLabel = "Show Suppressed Messages";
         ShowSuppressedMessagesChecked = true;
         // NcoTraceLevelList has a private setter, but no code here changes it after this
         // assignment.
         NcoTraceLevelList = new List<string> { "Level 0", "Level 1" };
         // The selected value equals an entry of NcoTraceLevelList, so a bound selector shows it
         // selected; the CPIC pair below does the same with "Level 2".
         SelectedNcoTraceLevel = "Level 1";
         CpicTracingLabel = "Enable CPIC Tracing";
         CpicTracingChecked = true;
         // CpicTraceLevelList is get-only, and C# allows assigning it only here in the
         // constructor.
         CpicTraceLevelList = new List<string> { "Level 1", "Level 2", "Level 3" };
         SelectedCpicTraceLevel = "Level 2";
         DisplayMdxQueriesLabel = "Display MDX queries in trace file for odbo connections";
         DisplayMdxQueriesChecked = true;
         HttpSessionTracingLabel = "HTTP Session Tracing";
         HttpSessionTracingDisabledByAdminLabel = "Your system administrator disabled the possibility to trace HTTP Sessions.";
         // The admin flag is set while HttpSessionTracingEnabled keeps its default of false.
         HttpSessionTracingDisabledByAdmin = true;
         HttpSessionTracingEnabledLabel = "Enable HTTP Session Tracing";
         HttpSessionSetPasswordLabel = "Set Password";
         OkLabel = "OK";
         CancelLabel = "Cancel";
      }

      public string Title { get; private set; }
      public string GeneralLabel { get; private set; }
      public string AnalysisLabel { get; private set; }
      public bool AnalysisVisible { get; private set; }
      public string EpmLabel { get; private set; }
      public bool EpmVisible { get; private set; }
      public string LogSeverityLabel { get; private set; }
      public string LogSeverityTooltipHeader { get; private set; }
      public string LogSeverityTooltipBody { get; private set; }
      public bool CustomizedLogSeverity { get; private set; }
      public string StandardLabel { get; private set; }
      /// <summary>
      /// Public setters here and on the other Checked and Selected properties let bindings in the
      /// designer write back without error.
      /// </summary>
      public bool StandardChecked { get; set; }
      public string CustomizedLabel { get; private set; }
      public bool CustomizedChecked { get; set; }
      public string SupportLabel { get; private set; }
      public bool SupportChecked { get; set; }
      public string ProfilingLabel { get; private set; }
      public bool ProfilingChecked { get; set; }
      public string StandardProfilingLabel { get; private set; }
      public bool StandardProfilingChecked { get; set; }
      public string ModifiedProfilingLabel { get; private set; }
      public string ModifiedProfilingTooltipHeader { get; private set; }
      public string ModifiedProfilingTooltipBody { get; private set; }
      public bool ModifiedProfilingChecked { get; set; }
      public string LogFileLabel { get; private set; }
      public string LogFileFolderLabel { get; private set; }
      public string LogFileFolder { get; private set; }
      public string OpenLogFileFolder { get; private set; }
      public string BwServerTracingLabel { get; private set; }
      public bool BwServerTracingChecked { get; set; }
      public string OlapStatisticsLabel { get; private set; }
      public bool OlapStatisticsChecked { get; set; }
      public string NcoTracingLabel { get; private set; }
      public bool NcoTracingChecked { get; set; }
      public List<string> NcoTraceLevelList { get; private set; }
      public string SelectedNcoTraceLevel { get; set; }
      /// <summary>
      /// Get-only auto-properties like this one can be set only in the constructor.
      /// </summary>
      public string CpicTracingLabel { get; }
      public bool CpicTracingChecked { get; set; }
      public List<string> CpicTraceLevelList { get; }
      public string SelectedCpicTraceLevel { get; set; }
      public string ShowSuppressedMessagesLabel { get; private set; }
      public bool ShowSuppressedMessagesChecked { get; set; }
      public string DisplayMdxQueriesLabel { get; private set; }
      public bool DisplayMdxQueriesChecked { get; set; }
      public string OkLabel { get; private set; }
      public string CancelLabel { get; private set; }
      /// <summary>
      /// Never assigned in this class, so it stays null; the same holds for OkCommand,
      /// CancelCommand, SetPasswordCommand and ClearPasswordCommand.
      /// </summary>
      public ICommand OpenLogFileFolderCommand { get; private set; }
      public ICommand OkCommand { get; private set; }
      public ICommand CancelCommand { get; private set; }
      public string HttpSessionTracingLabel { get; }
      public string HttpSessionTracingDisabledByAdminLabel { get; }
      /// <summary>
      /// This property, HttpSessionTracingTooltipBody and HttpSessionClearPasswordLabel are never
      /// assigned and stay null.
      /// </summary>
      public string HttpSessionTracingTooltipHeader { get; }
      public string HttpSessionTracingTooltipBody { get; }
      public bool HttpSessionTracingDisabledByAdmin { get; }
      public bool HttpSessionTracingEnabled { get; set; }
      /// <summary>
      /// Unlike the other labels, this one has a public setter.
      /// </summary>
      public string HttpSessionTracingEnabledLabel { get; set; }
      public string HttpSessionSetPasswordLabel { get; }
      public string HttpSessionClearPasswordLabel { get; }
      public ICommand SetPasswordCommand { get; }
      public ICommand ClearPasswordCommand { get; }
   }
}
