/*
 * Backs a WPF dialog for support, profiling and tracing settings: it loads them from an
 * ISupportService, lets the user edit them through bound properties, and writes them back on OK.
 * Initialize must run first. It stores the service and runs InitializeGeneral, InitializeAnalysis
 * and InitializeEpm, which each fetch one capability's settings list and copy the values of items
 * with known names into checkbox, radio and combo properties. OK runs ChangeGeneralSettings,
 * ChangeAnalysisSettings and ChangeEpmSettings, which fetch the same lists again, assign the
 * edited values onto the same named items, and then close the dialog; Cancel only closes. The HTTP
 * session trace password commands write to SupportConfiguration.Instance at once rather than
 * waiting for OK.
 */
using DrameVel.Cof.CoreExt.UI.Dialogs;
using DrameVel.Cof.CoreExt.UI.ViewModels;
using DrameVel.Cof.Framework.Configuration;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Support;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace DrameVel.Cof.CoreExt.UI.Support.ViewModels
{
    public class AdvancedSupportViewModel : CloseableViewModel, IAdvancedSupport
    {
        /// <summary>
        /// Localized once, when the type is initialized, so the prefix stays the same for every
        /// instance; it starts each entry of both the NCO and the CPIC level lists, for example
        /// "Level 2".
        /// </summary>
        static readonly string ncoTraceLevelPrefix = LocalisationGlobals.CofTexts.GetLocalizedText(@"lbl.AdvSupNcoTrLvl", @"Level");

        /// <summary>
        /// Set only by Initialize; every Initialize* and Change* method reads it, so OK must not be
        /// executed before Initialize.
        /// </summary>
        private ISupportService _supportService;

        /// <summary>
        /// Maps each displayed NCO level text to the string value that is stored; it is built in
        /// InitializeAnalysis and read back in ChangeAnalysisSettings to turn the combo selection
        /// into a setting value.
        /// </summary>
        private Dictionary<string, string> _ncoTraceLevelDictionary;
        /// <summary>
        /// The CPIC counterpart of the NCO map, with integer stored values 1 to 3, keyed by the
        /// same kind of display text.
        /// </summary>
        private Dictionary<string, int> _cpicTraceLevelDictionary;

        /// <summary>
        /// Setting names that the loops compare against item.Name when reading and writing; an item
        /// whose name matches none of them is left untouched.
        /// </summary>
        private const string ClientProfiling        = @"ClientProfiling";
        private const string AllowHttpSessionTracingName = @"AllowHttpSessionTracing";
        /// <summary>
        /// Also passed as the property name when HttpSessionTracingEnabled raises its change,
        /// because the text equals that property's name.
        /// </summary>
        private const string HttpSessionTracingModeName = @"HttpSessionTracingEnabled";
        private const string BwServerTracing        = @"AbapTrace";
        private const string OlapStatistics         = @"Profiling";
        private const string NcoTracing             = @"NcoTraceLevel";
        private const string CpicTracing            = @"CpicTraceLevel";
        private const string ShowSuppressedMessages = @"ShowSuppressedMessages";

        /// <summary>
        /// Stored NCO value meaning tracing is off; InitializeAnalysis unchecks NCO tracing for it,
        /// and ChangeAnalysisSettings writes it when the checkbox is cleared.
        /// </summary>
        private const string NcoTraceLevelNone = @"0";
        private const string NcoTraceLevel1 = @"1";
        private const string NcoTraceLevel2 = @"3";
        private const string NcoTraceLevel3 = @"7";
        private const string NcoTraceLevel4 = @"15";

        /// <summary>
        /// Name of the EPM setting that drives DisplayMdxQueriesChecked.
        /// </summary>
        private const string DisplayMdx = @"traceForceMDXQueryWritting";

        public string Title { get; private set; }

        #region Analysis
        public string GeneralLabel { get; private set; }
        public string AnalysisLabel { get; private set; }
        public bool AnalysisVisible { get; private set; }

        public string EpmLabel { get; private set; }
        public bool EpmVisible { get; private set; }
        #endregion

        #region General

        #region Log Severity
        public string LogSeverityLabel { get; private set; }
        public string LogSeverityTooltipHeader { get; private set; }
        public string LogSeverityTooltipBody { get; private set; }

        /// <summary>
        /// True only when the stored support file mode is Custom; it is never reset, because it is
        /// assigned nowhere else.
        /// </summary>
        public bool CustomizedLogSeverity { get; private set; }

        public string StandardLabel { get; private set; }
        private bool _standardChecked;
        /// <summary>
        /// Like the other backed properties here, this setter calls Set only when the value really
        /// changes, so an unchanged assignment raises no notification.
        /// </summary>
        public bool StandardChecked
        {
            get { return _standardChecked; }
            set
            {
                if (value != _standardChecked)
                {
                    this.Set<bool>(ref _standardChecked, value);
                }
            }
        }
        public string CustomizedLabel { get; private set; }
        /// <summary>
        /// CustomizedChecked, SupportChecked and the two profiling radio properties are plain
        /// auto-properties, so values assigned to them in code raise no change notification.
        /// </summary>
        public bool CustomizedChecked { get; set; }
        public string SupportLabel { get; private set; }
        public bool SupportChecked { get; set; }
        public string ProfilingLabel { get; private set; }
        private bool _profilingChecked;
        public bool ProfilingChecked
        {
            get { return _profilingChecked; }
            set
            {
                if (value != _profilingChecked)
                {
                    this.Set<bool>(ref _profilingChecked, value);
                }
            }
        }
        public string StandardProfilingLabel { get; private set; }
        public bool StandardProfilingChecked { get; set; }
        public string ModifiedProfilingLabel { get; private set; }
        public string ModifiedProfilingTooltipHeader { get; private set; }
        public string ModifiedProfilingTooltipBody { get; private set; }
        public bool ModifiedProfilingChecked { get; set; }
        #endregion

        #region Log File
        public string LogFileLabel { get; private set; }
        public string LogFileFolderLabel { get; private set; }
        /// <summary>
        /// Filled at the end of InitializeGeneral; it may hold environment variable references,
        /// which are expanded only when the folder is checked or opened.
        /// </summary>
        public string LogFileFolder { get; private set; }
        public string OpenLogFileFolder { get; private set; }
        #endregion
        #endregion

        #region Analysis
        public string BwServerTracingLabel { get; private set; }
        private bool _bwServerTracingChecked;
        public bool BwServerTracingChecked
        {
            get { return _bwServerTracingChecked; }
            set
            {
                if (value != _bwServerTracingChecked)
                {
                    this.Set<bool>(ref _bwServerTracingChecked, value);
                }
            }
        }

        public string OlapStatisticsLabel { get; private set; }
        private bool _olapStatisticsChecked;
        public bool OlapStatisticsChecked
        {
            get { return _olapStatisticsChecked; }
            set
            {
                if (value != _olapStatisticsChecked)
                {
                    this.Set<bool>(ref _olapStatisticsChecked, value);
                }
            }
        }

        public string NcoTracingLabel { get; private set; }
        private bool _ncoTracingChecked;
        public bool NcoTracingChecked
        {
            get { return _ncoTracingChecked; }
            set
            {
                if (value != _ncoTracingChecked)
                {
                    this.Set<bool>(ref _ncoTracingChecked, value);
                }
            }
        }
        /// <summary>
        /// Built in InitializeAnalysis, and only when the Analysis settings contain an NcoTracing
        /// item; until then it is null.
        /// </summary>
        public List<string> NcoTraceLevelList { get; private set; }
        private string _selectedNcoTraceLevel;
        public string SelectedNcoTraceLevel
        {
            get { return _selectedNcoTraceLevel; }
            set
            {
                if (value != _selectedNcoTraceLevel)
                {
                    this.Set<string>(ref _selectedNcoTraceLevel, value);
                }
            }
        }

        public string CpicTracingLabel { get; private set; }
        private bool _cpicTracingChecked;
        public bool CpicTracingChecked
        {
            get { return _cpicTracingChecked; }
            set
            {
                if (value != _cpicTracingChecked)
                {
                    this.Set<bool>(ref _cpicTracingChecked, value);
                }
            }
        }
        /// <summary>
        /// Built the same way from the CpicTracing item, with three entries instead of four.
        /// </summary>
        public List<string> CpicTraceLevelList { get; private set; }
        private string _selectedCpicTraceLevel;
        public string SelectedCpicTraceLevel
        {
            get { return _selectedCpicTraceLevel; }
            set
            {
                if (value != _selectedCpicTraceLevel)
                {
                    this.Set<string>(ref _selectedCpicTraceLevel, value);
                }
            }
        }

        public string ShowSuppressedMessagesLabel { get; private set; }
        private bool _showSuppressedMessagesChecked;
        public bool ShowSuppressedMessagesChecked
        {
            get { return _showSuppressedMessagesChecked; }
            set
            {
                if (value != _showSuppressedMessagesChecked)
                {
                    this.Set<bool>(ref _showSuppressedMessagesChecked, value);
                }
            }
        }
        #endregion

        #region Eap
        public string DisplayMdxQueriesLabel { get; private set; }
        private bool _displayMdxQueriesChecked;
        public bool DisplayMdxQueriesChecked
        {
            get { return _displayMdxQueriesChecked; }
            set
            {
                if (value != _displayMdxQueriesChecked)
                {
                    this.Set<bool>(ref _displayMdxQueriesChecked, value);
                }
            }
        }
        #endregion

        #region Analysis
        public string HttpSessionTracingLabel { get; private set; }
        public string HttpSessionTracingDisabledByAdminLabel { get; private set; }
        public string HttpSessionTracingTooltipHeader { get; private set; }
        public string HttpSessionTracingTooltipBody { get; private set; }

        /// <summary>
        /// The inverse of the AllowHttpSessionTracing setting, which is read here but never written
        /// back.
        /// </summary>
        public bool HttpSessionTracingDisabledByAdmin { get; private set; }
        private bool _selectedHttpSessionTracingMode;
        public bool HttpSessionTracingEnabled
        {
            get
            {
                return _selectedHttpSessionTracingMode;
            }
            set
            {
                if (value != _selectedHttpSessionTracingMode)
                {
                    // Passes HttpSessionTracingModeName explicitly, so the change is reported
                    // under the text "HttpSessionTracingEnabled", the same as this property's
                    // name.
                    this.Set<bool>(ref _selectedHttpSessionTracingMode, value, false, HttpSessionTracingModeName);
                }
            }
        }
        public string HttpSessionTracingEnabledLabel { get; set; }

        public string HttpSessionSetPasswordLabel { get; private set; }

        /// <summary>
        /// Each read builds a new RelayCommand; the command itself holds no state.
        /// </summary>
        public ICommand SetPasswordCommand
        {
            get
            {
                return new RelayCommand(
                    SetPasswordExecuted);
            }
        }

        public string HttpSessionClearPasswordLabel { get; private set; }

        public ICommand ClearPasswordCommand
        {
            get
            {
                // Clearing is enabled only while a non-empty password is stored; the check reads
                // the configuration each time the command's CanExecute is evaluated.
                return new RelayCommand(
                    ClearPasswordExecuted,
                    () => !string.IsNullOrEmpty(SupportConfiguration.Instance.HttpSessionTracingPassword.Value));
            }
        }

        /// <summary>
        /// Writes to the configuration at once, so clearing takes effect even if the dialog is then
        /// cancelled.
        /// </summary>
        private static void ClearPasswordExecuted()
        {
            SupportConfiguration.Instance.HttpSessionTracingPassword.Value = String.Empty;
            TraceLog.Verbose(FrameworkLogCategory.Default, "Http Session Trace password is cleared.");
        }

        private static void SetPasswordExecuted()
        {
            // The current password pre-fills both new-password boxes, so a dialog confirmed
            // without edits leaves the text unchanged and the write below is skipped.
            var oldPassword = SupportConfiguration.Instance.HttpSessionTracingPassword.Value;

            var viewModel = new PasswordChangeViewModel(false, false, false, true)
            {
                Cause = 
                    LocalisationGlobals.CofTexts.GetLocalizedText(@"msg.ChangeHttpSessionPwd",
                    "Here, you may set / change the password for Http Session Trace files (*.saz) generated by Analysis. Once set, this password is required to open the Analysis Http Session Trace files.\r\n\r\nKeep the password boxes empty to remove password protection."),
                New1Password = oldPassword,
                New2Password = oldPassword
            };

            using (PasswordChangeDialog dlg = new PasswordChangeDialog(viewModel))
            {
                bool? dialogResult = dlg.ShowDialog();
                // A null entry counts as an empty string, so emptying the boxes and confirming
                // removes the password, as the dialog text says.
                string newPassword = viewModel.New1Password ?? String.Empty;

                // Writes only on a confirmed dialog with a changed value. For example, an old
                // value of "" and confirmed empty boxes compare equal, so nothing is written or
                // logged.
                if (dialogResult == true && !String.Equals(oldPassword, newPassword))
                {
                    SupportConfiguration.Instance.HttpSessionTracingPassword.Value = newPassword;
                    // The log line records only whether a password now exists, never its text.
                    TraceLog.Verbose(FrameworkLogCategory.Default, @"Http Session trace files (*.saz) password is " + (String.IsNullOrEmpty(newPassword) ? "unset" : "set") + ".");
                }
            }
        }
        #endregion

        public string OkLabel { get; private set; }
        public ICommand OpenLogFileFolderCommand
        {
            get
            {
                return new RelayCommand(
                    ExecuteOpenLogFileFolderCommand,
                    CanExecuteOpenLogFileFolderCommand);
            }
        }

        #region Command Execution Methods
        /// <summary>
        /// Enables the button only when the expanded folder path exists. For example, "%TEMP%\Logs"
        /// is expanded to the real temp path before Directory.Exists checks it.
        /// </summary>
        private bool CanExecuteOpenLogFileFolderCommand()
        {
            return !string.IsNullOrEmpty(LogFileFolder) && Directory.Exists(Environment.ExpandEnvironmentVariables(LogFileFolder));
        }

        private void ExecuteOpenLogFileFolderCommand()
        {
            // Starting a folder path as a process opens it with the shell's default handler.
            Process.Start(Environment.ExpandEnvironmentVariables(LogFileFolder));
        }
        #endregion

        public ICommand OkCommand
        {
            get
            {
                return new RelayCommand(
                    ExecuteOkCommand,
                    CanExecuteOkCommand);
            }
        }

        /// <summary>
        /// Always true, so OK is always enabled.
        /// </summary>
        private static bool CanExecuteOkCommand()
        {
            return true;
        }

        /// <summary>
        /// Writes the General, Analysis and EPM settings in that order, then closes through the
        /// base class CloseCommand if it can execute; an exception in any Change* method stops the
        /// later steps and the close.
        /// </summary>
        private void ExecuteOkCommand()
        {
            ChangeGeneralSettings();
            ChangeAnalysisSettings();
            ChangeEpmSettings();

            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }
        public string CancelLabel { get; private set; }

        public ICommand CancelCommand
        {
            get
            {
                return new RelayCommand(
                    ExecuteCancelCommand,
                    CanExecuteCancelCommand);
            }
        }
        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        /// <summary>
        /// Closes without calling any Change* method, so edits to bound properties are dropped;
        /// password changes have already been written by their own commands.
        /// </summary>
        private void ExecuteCancelCommand()
        {
            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }

        #region Init
        /// <summary>
        /// Must be called before the dialog is shown, because the three Initialize* calls fill
        /// every label, check state and list from the service.
        /// </summary>
        public void Initialize(ISupportService supportService)
        {
            _supportService = supportService;

            InitializeGeneral();
            InitializeAnalysis();
            InitializeEpm();
        }

        #region General
        /// <summary>
        /// Reads the current support file mode and the framework settings into the checkboxes.
        /// The framework settings are read in every mode. Unsupported leaves Support and the
        /// profiling radios unchecked and selects Customized. Any other mode selects Standard and
        /// derives the profiling radios.
        /// </summary>
        private void InitializeGeneral()
        {
            // The mode read here decides which radio is selected, while the settings list below
            // fills the checkboxes.
            SupportFileMode mode = _supportService.GetSupportFileMode();
            var settings = _supportService.GetSupportSettings(AdvancedSupportCapables.Cof);

            bool clientProfiling = false;
            // A null list leaves clientProfiling false and the HTTP tracing flags at their
            // defaults.
            if (settings != null)
            {
                foreach (var item in settings)
                {
                    switch (item.Name)
                    {
                        case ClientProfiling:
                            // The casts assume these items hold bool values; an item with a
                            // different type throws InvalidCastException here.
                            clientProfiling = (bool) item.Value;
                            break;
                        case AllowHttpSessionTracingName :
                            HttpSessionTracingDisabledByAdmin = !((bool) item.Value);
                            break;
                        case HttpSessionTracingModeName:
                            HttpSessionTracingEnabled = (bool)item.Value;
                            break;
                    }
                    if (item.Name == ClientProfiling) clientProfiling = (bool)item.Value;
                }
            }

            // Assigned before the mode branch because the Standard branch reads ProfilingChecked
            // to pick the profiling radio.
            ProfilingChecked = clientProfiling;
            if (mode == SupportFileMode.Custom)
            {
                CustomizedLogSeverity = true;
                CustomizedChecked = true;
            }
            else
            {
                StandardChecked = true;
                SupportChecked = (mode == SupportFileMode.Support || mode == SupportFileMode.SupportAndProfiling);

                // When client profiling is off, Standard Profiling is chosen by default. When it
                // is on, Standard Profiling is chosen only if the mode includes profiling. For
                // example, mode Support with profiling on gives Modified Profiling, and
                // GetSupportFileMode then maps the same state back to Support.
                if (ProfilingChecked)
                    StandardProfilingChecked = (mode == SupportFileMode.Profiling || mode == SupportFileMode.SupportAndProfiling);
                else
                    StandardProfilingChecked = true;
                ModifiedProfilingChecked = !StandardProfilingChecked;
            }

            SetGeneralTexts();

            // The second argument to GetDefaultLogFolderPath is passed as true.
            LogFileFolder = TraceLog.GetDefaultLogFolderPath(FrameworkLogCategory.Default, true);
        }

        /// <summary>
        /// Fills every General, HTTP tracing and button label from localized texts, with the
        /// English strings as fallbacks; the Analysis and EPM labels come from the items' UiText
        /// instead.
        /// </summary>
        private void SetGeneralTexts()
        {
            Title = LocalisationGlobals.CofTexts.GetLocalizedText(@"tit.AdvSupDialog", @"Advanced Support and Profiling Mode");

            GeneralLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"ttt.AdvSupGeneral", @"General");
            AnalysisLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"ttt.AdvSupAnalysis", @"Analysis");
            EpmLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"ttt.AdvSupEpm", @"EPM");

            LogSeverityLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"grp.AdvSupSeverity", @"Log Severity");
            // Tooltip headers are the group label plus a colon, so they follow its localization.
            LogSeverityTooltipHeader = LogSeverityLabel + @":";
            LogSeverityTooltipBody = LocalisationGlobals.CofTexts.GetLocalizedText(@"ttp.AdvSupSeverity", @"The log severity defines which log files are written");
            CustomizedLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"rbt.AdvSupCustom", @"Customized");
            StandardLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"rbt.AdvSupStd", @"Standard");
            SupportLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"chk.AdvSupSupport", @"Support");
            // The fallback text reuses the OlapStatistics constant, whose value is "Profiling".
            ProfilingLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"chk.AdvSupProfiling", OlapStatistics);
            StandardProfilingLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"rbt.AdvSupStdProfiling", @"Standard Profiling");
            ModifiedProfilingLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"rbt.AdvSupModProfiling", @"Modified Profiling");
            ModifiedProfilingTooltipHeader = ModifiedProfilingLabel + @":";
            ModifiedProfilingTooltipBody = LocalisationGlobals.CofTexts.GetLocalizedText(@"ttp.AdvSupModProfiling", @"EPM Performance Trace will not be written");

            LogFileLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"grp.AdvSupFile", @"Log File");
            LogFileFolderLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"lbl.AdvSupFolder", @"Folder for Log File");
            OpenLogFileFolder = LocalisationGlobals.CofTexts.GetLocalizedText(@"btn.AdvSupFolder", @"Open Log File Folder");

            HttpSessionTracingLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"grp.HttpSessionTracing", @"HTTP Session Tracing");
            HttpSessionTracingTooltipHeader = HttpSessionTracingLabel + @":";
            HttpSessionTracingTooltipBody = LocalisationGlobals.CofTexts.GetLocalizedText(@"ttp.HttpSessionTracing", @"SAP Analysis can trace outgoing HTTP sessions (requests and the corresponding responses) that are triggered by Analysis and save the trace files in the .saz file format.");
            HttpSessionTracingEnabledLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"chk.HttpSessionTracing", @"Enable HTTP Session Tracing");
            HttpSessionTracingDisabledByAdminLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"lbl.HttpSessionTracingDisabled", @"Your system administrator disabled the possibility to trace HTTP Sessions.");
            HttpSessionSetPasswordLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"lbl.HttpSessionSetPassword", @"Set Password");
            HttpSessionClearPasswordLabel =  LocalisationGlobals.CofTexts.GetLocalizedText(@"lbl.HttpSessionClearPassword", @"Clear Password");

            OkLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"btn.Ok", @"OK");
            CancelLabel = LocalisationGlobals.CofTexts.GetLocalizedText(@"btn.Cancel", @"Cancel");
        }

        #endregion

        /// <summary>
        /// Finds the display text whose stored value equals ncoTraceLevel, and the last match wins.
        /// An unmatched value falls back to the first list entry: for example "0" (off) selects
        /// "Level 1", so re-checking the box starts from level 1.
        /// </summary>
        private void SetNcoTraceLevel(string ncoTraceLevel)
        {
            string key = null;
            foreach (var keyValue in _ncoTraceLevelDictionary)
            {
                if (keyValue.Value == ncoTraceLevel) key = keyValue.Key;
            }

            // First() needs a non-empty list; it is called only after InitializeAnalysis has added
            // four entries.
            if (string.IsNullOrEmpty(key)) key = NcoTraceLevelList.First();
            SelectedNcoTraceLevel = key;
        }
        /// <summary>
        /// The same reverse lookup for CPIC. A stored 0 matches no entry and selects the first,
        /// "Level 1".
        /// </summary>
        private void SetCpicTraceLevel(int cpicTraceLevel)
        {
            string key = null;
            foreach (var keyValue in _cpicTraceLevelDictionary)
            {
                if (keyValue.Value == cpicTraceLevel) key = keyValue.Key;
            }

            if (string.IsNullOrEmpty(key)) key = CpicTraceLevelList.First();
            SelectedCpicTraceLevel = key;
        }

        #region Analysis
        /// <summary>
        /// A null settings list hides the Analysis section, and ChangeAnalysisSettings then skips
        /// it as well; otherwise each known item sets its label from UiText and its checked state
        /// from Value.
        /// </summary>
        private void InitializeAnalysis()
        {
            var settings = _supportService.GetSupportSettings(AdvancedSupportCapables.AnalysisOfficePlugin);
            if (settings == null)
            {
                AnalysisVisible = false;
                return;
            }

            AnalysisVisible = true;
            foreach(var item in settings)
            {
                if (item.Name == BwServerTracing)
                {
                    BwServerTracingLabel = item.UiText;
                    // The stored value is an int, and anything above zero counts as on; on save it
                    // is reduced to 1 or 0, so a stored 2 becomes 1.
                    BwServerTracingChecked = ((int)item.Value) > 0;
                }

                if (item.Name == OlapStatistics)
                {
                    OlapStatisticsLabel = item.UiText;
                    OlapStatisticsChecked = (bool)item.Value;
                }

                if (item.Name == ShowSuppressedMessages)
                {
                    ShowSuppressedMessagesLabel = item.UiText;
                    ShowSuppressedMessagesChecked = (bool)item.Value;
                }

                if (item.Name == NcoTracing)
                {
                    NcoTracingLabel = item.UiText;
                    string ncoTraceLevel = (string)item.Value;
                    // Only the exact string "0" counts as off; any other text, including an empty
                    // one, checks the box.
                    NcoTracingChecked = ncoTraceLevel != NcoTraceLevelNone;

                    // The map and list are rebuilt from scratch each time an NcoTracing item is
                    // met, so the same display text is never added twice to one dictionary.
                    _ncoTraceLevelDictionary = new Dictionary<string, string>();
                    NcoTraceLevelList = new List<string>();
                    
                    // Display numbers 1 to 4 map to the stored values "1", "3", "7" and
                    // NcoTraceLevel4; only the display numbers are shown to the user.
                    var text = string.Format("{0} {1}", ncoTraceLevelPrefix, 1);
                    _ncoTraceLevelDictionary.Add(text, "1");
                    NcoTraceLevelList.Add(text);
                    text = string.Format("{0} {1}", ncoTraceLevelPrefix, 2);
                    _ncoTraceLevelDictionary.Add(text, "3");
                    NcoTraceLevelList.Add(text);
                    text = string.Format("{0} {1}", ncoTraceLevelPrefix, 3);
                    _ncoTraceLevelDictionary.Add(text, "7");
                    NcoTraceLevelList.Add(text);
                    text = string.Format("{0} {1}", ncoTraceLevelPrefix, 4);
                    _ncoTraceLevelDictionary.Add(text, NcoTraceLevel4);
                    NcoTraceLevelList.Add(text);

                    // Must run after the dictionary and list are filled, because it searches the
                    // one and falls back to the first entry of the other.
                    SetNcoTraceLevel(ncoTraceLevel);
                }

                if (item.Name == CpicTracing)
                {
                    CpicTracingLabel = item.UiText;
                    // Unlike NCO, CPIC is stored as an int, so this cast assumes an int value and
                    // off means any value of zero or below.
                    int cpicTraceLevel = (int)item.Value;
                    CpicTracingChecked = cpicTraceLevel > 0;

                    _cpicTraceLevelDictionary = new Dictionary<string, int>();
                    CpicTraceLevelList = new List<string>();

                    // CPIC entries reuse the NCO level prefix, and display numbers 1 to 3 map to
                    // the same stored integers.
                    var text = string.Format("{0} {1}", ncoTraceLevelPrefix, 1);
                    _cpicTraceLevelDictionary.Add(text, 1);
                    CpicTraceLevelList.Add(text);
                    text = string.Format("{0} {1}", ncoTraceLevelPrefix, 2);
                    _cpicTraceLevelDictionary.Add(text, 2);
                    CpicTraceLevelList.Add(text);
                    text = string.Format("{0} {1}", ncoTraceLevelPrefix, 3);
                    _cpicTraceLevelDictionary.Add(text, 3);
                    CpicTraceLevelList.Add(text);

                    SetCpicTraceLevel(cpicTraceLevel);
                }
            }
        }
        #endregion

        #region EAP
        /// <summary>
        /// Same pattern as the Analysis section: null hides the EPM section, and only the MDX
        /// display flag is read.
        /// </summary>
        private void InitializeEpm()
        {
            var settings = _supportService.GetSupportSettings(AdvancedSupportCapables.EpmPlugin);
            if (settings == null)
            {
                EpmVisible = false;
                return;
            }

            EpmVisible = true;
            foreach (var item in settings)
            {
                if (item.Name == DisplayMdx)
                {
                    DisplayMdxQueriesLabel = item.UiText;
                    DisplayMdxQueriesChecked = (bool)item.Value;
                }
            }
        }
        #endregion
        #endregion

        #region Change Settings
        /// <summary>
        /// Customized overrides everything else. Otherwise the mode is built from Support plus
        /// profiling, where profiling counts only with the Profiling box checked and Standard
        /// Profiling selected. For example, Support on, Profiling on and Modified Profiling
        /// selected give Support, not SupportAndProfiling.
        /// </summary>
        private SupportFileMode GetSupportFileMode()
        {
            if (CustomizedChecked)
                return SupportFileMode.Custom;

            bool support = SupportChecked;
            bool profiling = ProfilingChecked && StandardProfilingChecked;

            SupportFileMode supportFileMode = SupportFileMode.None;

            if (support)
            {
                supportFileMode = profiling ? SupportFileMode.SupportAndProfiling : SupportFileMode.Support;
            }
            else
            {
                supportFileMode = profiling ? SupportFileMode.Profiling : SupportFileMode.None;
            }
            return supportFileMode;
        }

        #region General
        /// <summary>
        /// The mode is set first, then the settings list is fetched again and edited in place by
        /// assigning item.Value; this is the same path InitializeGeneral used to read them.
        /// </summary>
        private void ChangeGeneralSettings()
        {
            // change support file mode
            _supportService.SetSupportFileMode(GetSupportFileMode());

            // Only ClientProfiling and the HTTP tracing mode are written back;
            // AllowHttpSessionTracing is left as it was read.
            var settings = _supportService.GetSupportSettings(AdvancedSupportCapables.Cof);
            if (settings != null)
            {
                foreach (var item in settings)
                {
                    switch (item.Name)
                    {
                        case ClientProfiling:
                            item.Value = ProfilingChecked;
                            break;
                        case HttpSessionTracingModeName:
                            item.Value = HttpSessionTracingEnabled;
                            break;
                    }
                }
            }
        }

        #endregion
        #region Analysis
        /// <summary>
        /// Writes each Analysis item from its bound property. The NCO and CPIC branches rely on
        /// InitializeAnalysis having built their dictionaries from the same named items.
        /// </summary>
        private void ChangeAnalysisSettings()
        {
            var settings = _supportService.GetSupportSettings(AdvancedSupportCapables.AnalysisOfficePlugin);
            if (settings == null)
                return;

            foreach (var item in settings)
            {
                if (item.Name == BwServerTracing)
                {
                    // Stored as the int 1 or 0 to match the int read in InitializeAnalysis.
                    item.Value = BwServerTracingChecked ? 1 : 0;
                }

                if (item.Name == OlapStatistics)
                {
                    item.Value = OlapStatisticsChecked;
                }

                if (item.Name == ShowSuppressedMessages)
                {
                    item.Value = ShowSuppressedMessagesChecked;
                }

                if (item.Name == NcoTracing)
                {
                    // Starts as "0" so that an unchecked box stores off whatever level is
                    // selected.
                    string ncoTraceLevel = NcoTraceLevelNone;
                    if (NcoTracingChecked)
                    {
                        // If the selected text is not a key, TryGetValue sets ncoTraceLevel to
                        // null, and null is then stored.
                        _ncoTraceLevelDictionary.TryGetValue(SelectedNcoTraceLevel, out ncoTraceLevel);
                    }
                    item.Value = ncoTraceLevel;
                }

                if (item.Name == CpicTracing)
                {
                    // Zero stands for off. A failed lookup also leaves 0, since TryGetValue sets
                    // the out value to default(int).
                    int cpicTraceLevel = 0;
                    if (CpicTracingChecked)
                    {
                        _cpicTraceLevelDictionary.TryGetValue(SelectedCpicTraceLevel, out cpicTraceLevel);
                    }
                    item.Value = cpicTraceLevel;
                }
            }
        }
        #endregion

        #region EPM
        /// <summary>
        /// Writes only the MDX display flag and returns early when the EPM list is null, matching
        /// InitializeEpm.
        /// </summary>
        private void ChangeEpmSettings()
        {
            var settings = _supportService.GetSupportSettings(AdvancedSupportCapables.EpmPlugin);
            if (settings == null)
                return;

            foreach (var item in settings)
            {
                if (item.Name == DisplayMdx)
                {
                    item.Value = DisplayMdxQueriesChecked;
                }
            }
        }
        #endregion
        #endregion
    }
}
