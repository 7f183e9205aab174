/*
 * Manages part of a user-preferences dialog: OK/Cancel results, registering its commands with a
 * command processor, the log-behavior combo box, trace and caching check boxes, cache-folder
 * buttons, migration buttons and small layout fixes. At preparation, PrepareLogBehaviorComboBox
 * compares the per-user log config file with the machine-wide support file, fills the combo and
 * selects the matching entry. It records that entry in mInitialLogValue. A later user pick runs a
 * ComboBoxLogBehaviorCommand through ControlCommandProcessor. When processing finishes,
 * ProcessingFinishedHandler reselects the combo entry from the value the command carries.
 * PerformLogChangeAction compares the current selection with mInitialLogValue and then deletes or
 * overwrites the per-user file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.documents.caching;
using dramevel.ip.bi.pioneer.core.models;
using BiControls.Commands;

namespace dramevel.ip.bi.pioneer.controls.settings
{
    public partial class CnUserPreferencesDialog : CnBaseDialog, ICnCommandEnabledDialog
    {
        #region Dialog Button Events

        /// <summary>
        /// Apply decides whether the dialog may close: a false result leaves DialogResult unset, so
        /// the dialog stays open with the user's edits still in place.
        /// </summary>
        public void OKHandler()
        {
            if (this.Apply())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        public void CancelHandler()
        {
            // Sets only the result and skips Apply, so no pending change reaches the settings or
            // the log files.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Dialog Command Handling

        /// <summary>
        /// Fixed name returned for this dialog's command processor; it is a constant, so every
        /// instance reports the same name.
        /// </summary>
        public string CommandProcessorName
        {
            get 
            {
               return "UserPreferencesDialog";
            }
        }

        /// <summary>
        /// Commands of any other type end here; a log-behavior command moves the combo to the value
        /// it carries. If the index already matches, WinForms raises no SelectedIndexChanged, so no
        /// further command is started.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            ComboBoxLogBehaviorCommand changeLogBehaviorCommand = eventArgs.Command as ComboBoxLogBehaviorCommand;

            if (changeLogBehaviorCommand == null)
            {
                return;
            }

            this.DoLogFileComboBoxSelection(changeLogBehaviorCommand.LogFileSelection);
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Each of the four commands is added only when the processor has no command of that name
        /// yet, so calling this again with the same processor does not register duplicates.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            ComboBoxLogBehaviorCommand comboBoxLogBehaviorCommand = new ComboBoxLogBehaviorCommand(commandProcessor);
            if (commandProcessor.GetCommand(comboBoxLogBehaviorCommand.Name) == null)
            {
                commandProcessor.AddCommand(comboBoxLogBehaviorCommand);
            }
            CnCommandMigrationWizard migrationWizardCommand = new CnCommandMigrationWizard(commandProcessor);
            if (commandProcessor.GetCommand(migrationWizardCommand.Name) == null)
            {
                commandProcessor.AddCommand(migrationWizardCommand);
            }
            CnCommandMigratePquery commandMigratePquery = new CnCommandMigratePquery(commandProcessor);
            if (commandProcessor.GetCommand(commandMigratePquery.Name) == null)
            {
                commandProcessor.AddCommand(commandMigratePquery);
            }
            CnCommandShowAdvancedConfigurationBrowser advConfigCommand = new CnCommandShowAdvancedConfigurationBrowser(commandProcessor);
            if (commandProcessor.GetCommand(advConfigCommand.Name) == null)
            {
                commandProcessor.AddCommand(advConfigCommand);
            }
        }
        #endregion

        private void mUserSettingsTabPage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The level combo is enabled only while tracing is switched on.
        /// </summary>
        private void mEnableNcoTrace_CheckedChanged(object sender, EventArgs e)
        {
            mNcoTraceLevelComboBox.Enabled = mEnableNcoTrace.Checked;
        }

        private void mEnableCpicTrace_CheckedChanged(object sender, EventArgs e)
        {
            mCpicTraceLevelComboBox.Enabled = mEnableCpicTrace.Checked;
        }

        /// <summary>
        /// Only the folder button follows the caching check box; the clear button keeps its state.
        /// </summary>
        private void DocumentCachingEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            
            this.mDocumentCachingFolderButton.Enabled = this.mDocumentCachingEnabledCheckBox.Checked;
        }

        #region LOG BEHAVIOR STUFF
        /// <summary>
        /// Handles the combo box value changes for log behaviour
        /// Runs command to write the new configuration and reconnect the tracing
        /// </summary>
        private void PerformLogChangeAction()
        {
            // The selection is compared with the value recorded during preparation; if the user
            // ends on the starting entry, nothing on disk changes.
            var selectedComboBoxItem = mComboBoxbLogBehavior.SelectedItem as LogComboBoxListItem;
            if (selectedComboBoxItem.Value == this.mInitialLogValue)
            {
                return;
            }

            // Error removes the per-user file, Support overwrites it with the machine-wide support
            // file, and Custom leaves both files untouched. For example, starting on Custom and
            // picking Support replaces the customized file.
            switch (selectedComboBoxItem.Value)
            {
                case LogFileSelection.StandardError:
                    this.DeleteAppDataLogConfigFile();
                    return;
                    
                case LogFileSelection.StandardSupport:
                    this.CopyOverSupportLogFile();
                    break;

                case LogFileSelection.Custom:
                    break;
            }
        }

        private void CopyOverSupportLogFile()
        {
            // The per-user file under roaming application data is the target, and the machine-wide
            // support file under common application data is the source.
            string logPath = GetAppDataLogPath(LOGFILENAME);
            string standardLogPath = GetProgramDataLogPath(SUPPORT_LOGFILENAME);

            try
            {
                // Passing true overwrites an existing target. A missing source, a missing target
                // folder or denied access ends in the catch, where the error is logged and the
                // dialog carries on.
                File.Copy(standardLogPath, logPath, true);
            }
            catch (Exception x)
            {
                TraceLog.Error(AoPluginLogCategory.Default, x);
            }

        }

        /// <summary>
        /// Called during apply to change log configuration to the application data default
        /// </summary>
        private void DeleteAppDataLogConfigFile()
        {
            string logPath = GetAppDataLogPath(LOGFILENAME);

            // An absent file already means the Error state, so there is nothing to delete.
            if (!File.Exists(logPath))
            {
                return;
            }

            try
            {
                File.Delete(logPath);
            }
            catch (Exception x)
            {
                TraceLog.Error(AoPluginLogCategory.Default, x);
            }
        }

        /// <summary>
        /// To be run at dialog initialization, ignition
        /// </summary>
        private void PrepareLogBehaviorComboBox()
        {
            // The custom check must come first, because it decides whether a Custom entry exists,
            // and the selection step can only select entries that were created.
            bool isCustomConfig = IsCustomLogFileConfig();
            this.CreateLogBehaviorComboBox(isCustomConfig);
            this.mInitialLogValue = this.DoLogComboSelection(isCustomConfig);

            // The handler is attached only after the initial selection, so filling the combo at
            // startup does not execute a command.
            this.mComboBoxbLogBehavior.SelectedIndexChanged += mComboBoxbLogBehavior_SelectedIndexChanged;
        }
        /// <summary>
        /// Turns each user pick into an executed command, so the change goes through the command
        /// processor rather than acting on the files directly.
        /// </summary>
        private void mComboBoxbLogBehavior_SelectedIndexChanged(object sender, EventArgs e)
        {
            LogComboBoxListItem selectedItem = mComboBoxbLogBehavior.SelectedItem as LogComboBoxListItem;

            // The handler detaches itself while the command runs, so a selection change made
            // during execution (for example by ProcessingFinishedHandler) cannot start a second
            // command. It is reattached afterwards.
            this.mComboBoxbLogBehavior.SelectedIndexChanged -= mComboBoxbLogBehavior_SelectedIndexChanged;

            // A clone is taken so that each change travels as its own command instance carrying
            // its own selected value.
            ComboBoxLogBehaviorCommand logComboBoxChanged = ControlCommandProcessor.GetCommandClone(ComboBoxLogBehaviorCommand.COMMAND_NAME) as ComboBoxLogBehaviorCommand;
            logComboBoxChanged.LogFileSelection = selectedItem.Value;
            ControlCommandProcessor.DoExecuteCommand(logComboBoxChanged);

            this.mComboBoxbLogBehavior.SelectedIndexChanged += mComboBoxbLogBehavior_SelectedIndexChanged;
        }

        /// <summary>
        /// Create the combo box entries based on the log state on the client
        /// </summary>
        private void CreateLogBehaviorComboBox(bool isCustomConfig)
        {
            // Clearing first keeps a repeated preparation from duplicating entries. The resulting
            // order is Error at index 0, Support at 1 and, when present, Custom at 2.
            mComboBoxbLogBehavior.Items.Clear();

            // Create base items
            this.mComboBoxbLogBehavior.Items.Add(new LogComboBoxListItem(CoLanguageOptions.GetLocalizedText("lbl.logFile.StError", "Error"), LogFileSelection.StandardError));
            this.mComboBoxbLogBehavior.Items.Add(new LogComboBoxListItem(CoLanguageOptions.GetLocalizedText("lbl.logFile.StSupport", "Support"), LogFileSelection.StandardSupport));

            // Add Custom if needed
            if (isCustomConfig)
            {
                // Custom is offered only when the existing per-user file differs from the support
                // file, so the user can keep it but cannot choose it afresh.
                this.mComboBoxbLogBehavior.Items.Add(new LogComboBoxListItem(CoLanguageOptions.GetLocalizedText("lbl.logFile.Cust", "Customized"), LogFileSelection.Custom));
            }
        }

        private LogFileSelection DoLogComboSelection(bool isCustomConfig)
        {
            LogFileSelection result;

            // Precedence is Custom, then a present per-user file, then Error. A per-user file
            // identical to the support file gives Support, and no per-user file gives Error.
            bool logFileIsPresent = File.Exists(GetAppDataLogPath(LOGFILENAME));

            if (isCustomConfig)
            {
                result = LogFileSelection.Custom;
            }
            else if (logFileIsPresent)
            {
                result = LogFileSelection.StandardSupport;
            }
            else
            {
                result = LogFileSelection.StandardError;
            }

            this.DoLogFileComboBoxSelection(result);
            return result;
        }

        /// <summary>
        /// Linear search over the entries by enum value. If no entry matches, for example Custom
        /// when that entry was never added, the current selection is left unchanged.
        /// </summary>
        private void DoLogFileComboBoxSelection(LogFileSelection selector)
        {
            for (int comboBoxIndex = 0; comboBoxIndex < mComboBoxbLogBehavior.Items.Count; comboBoxIndex++)
            {
                LogComboBoxListItem currentItem = mComboBoxbLogBehavior.Items[comboBoxIndex] as LogComboBoxListItem;

                if (currentItem.Value == selector)
                {
                    mComboBoxbLogBehavior.SelectedIndex = comboBoxIndex;
                    return;
                }
            }
        }

        private string GetAppDataLogPath(string fileName)
        {
            // Roaming per-user application data, combined with the shared CONFIG_FILE_PATH_PART
            // subfolder.
            string appDataRoaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(appDataRoaming, CONFIG_FILE_PATH_PART, fileName);
        }

        private string GetProgramDataLogPath(string fileName)
        {
            // Machine-wide common application data with the same subfolder, so the two paths
            // differ only in their root.
            string commonAppDataRoaming = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            return Path.Combine(commonAppDataRoaming, CONFIG_FILE_PATH_PART, fileName);
        }

        /// <summary>
        /// Checks if current config is custom by comparing both app data log and standard log
        /// </summary>
        private bool IsCustomLogFileConfig()
        {
            // check if the log files are present
            var logFilePath = GetAppDataLogPath(LOGFILENAME);

            // Without a per-user file there is nothing to be custom.
            if (!File.Exists(logFilePath))
            {
                return false;
            }

            var standardLogFilePath = GetProgramDataLogPath(SUPPORT_LOGFILENAME);

            // Without the support file there is nothing to compare against, so the result is
            // false. DoLogComboSelection then reports Support if the per-user file exists.
            if (!File.Exists(standardLogFilePath))
            {
                return false;
            }

            // Compare
            try
            {
                // Both files are read whole as UTF-8 text, so size and encoding matter only
                // through the text they yield.
                string currentLog;
                using (FileStream fs = File.Open(logFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                    {
                        currentLog = sr.ReadToEnd();
                    }                    
                }

                string standardLog;
                using (FileStream fs = File.Open(standardLogFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                    {
                        standardLog = sr.ReadToEnd();
                    }
                }

                // Any textual difference makes the config count as custom; identical text means
                // the user has the plain support file.
                return (string.Compare(currentLog, standardLog, StringComparison.InvariantCulture) != 0);

            }
            catch (Exception x)
            {
                TraceLog.Error(AoPluginLogCategory.Default, x);
                // The error is logged and then rethrown, so a read failure here propagates out of
                // PrepareLogBehaviorComboBox instead of choosing a default.
                throw;
            }
        }

        /// <summary>
        /// Combo entries for trace levels, one instance per level, each built on first access. The
        /// displayed number differs from the stored value: levels 0 to 4 store 0, 1, 3, 7 and 2063
        /// in that order.
        /// </summary>
        private class NcoTraceLevelEntry
        {
            /// <summary>
            /// The localized prefix is fetched once when the type initializes; every entry's text
            /// reuses it.
            /// </summary>
            static string sTextPart = CoLanguageOptions.GetLocalizedText("lbl.RfcTraceLevel", "Level");

            static NcoTraceLevelEntry sNONE = null;
            static NcoTraceLevelEntry sLEVEL1 = null;
            static NcoTraceLevelEntry sLEVEL2 = null;
            static NcoTraceLevelEntry sLEVEL3 = null;
            static NcoTraceLevelEntry sLEVEL4 = null;

            public static NcoTraceLevelEntry NONE
            {
                get
                {
                    if (sNONE == null)
                    {
                        sNONE = new NcoTraceLevelEntry(string.Format("{0} 0", sTextPart), 0);
                    }

                    return sNONE;
                }
            }

            public static NcoTraceLevelEntry LEVEL1
            {
                get
                {
                    if (sLEVEL1 == null)
                    {
                        sLEVEL1 = new NcoTraceLevelEntry(string.Format("{0} 1", sTextPart), 1);
                    }

                    return sLEVEL1;
                }
            }

            public static NcoTraceLevelEntry LEVEL2
            {
                get
                {
                    if (sLEVEL2 == null)
                    {
                        sLEVEL2 = new NcoTraceLevelEntry(string.Format("{0} 2", sTextPart), 3);
                    }

                    return sLEVEL2;
                }
            }

            public static NcoTraceLevelEntry LEVEL3
            {
                get
                {
                    if (sLEVEL3 == null)
                    {
                        sLEVEL3 = new NcoTraceLevelEntry(string.Format("{0} 3", sTextPart), 7);
                    }

                    return sLEVEL3;
                }
            }

            public static NcoTraceLevelEntry LEVEL4
            {
                get
                {
                    if (sLEVEL4 == null)
                    {
                        sLEVEL4 = new NcoTraceLevelEntry(string.Format("{0} 4", sTextPart), 2063);
                    }

                    return sLEVEL4;
                }
            }

            string mText;

            uint mTraceLevel;
            public uint TraceLevel
            {
                get { return this.mTraceLevel; }
            }

            private NcoTraceLevelEntry(String iText, uint iTraceLevel)
            {
                this.mText = iText;
                this.mTraceLevel = iTraceLevel;
            }

            /// <summary>
            /// Takes the displayed level number, not the stored value. An input of 3 returns
            /// LEVEL3, whose TraceLevel is 7, while an input of 7 matches no case and falls back to
            /// NONE.
            /// </summary>
            public static NcoTraceLevelEntry CreateFromTraceLevel(uint iTraceLevel)
            {
                switch (iTraceLevel)
                {
                    case 0:
                        return NONE;
                    case 1:
                        return LEVEL1;
                    case 2:
                        return LEVEL2;
                    case 3:
                        return LEVEL3;
                    case 4:
                        return LEVEL4;
                }
                return NONE;
            }

            /// <summary>
            /// The combo box shows this text, for example the prefix followed by " 2".
            /// </summary>
            public override String ToString()
            {
                return mText;
            }
        }

        #endregion

        private void RelocateFilePathExplorerButton()
        {
            // Resizes the text box rather than moving the button: its right edge ends 5 pixels
            // left of the button. With the box at X 10 and the button at X 300, the width becomes
            // 285.
            mLogFilePathTextBox.Width = (mLogFilePathExplorerButton.Location.X - mLogFilePathTextBox.Location.X) - 5;
        }

        private void RelocateSystemReplacementButton()
        {
            // Point is a struct, so the copied location must be assigned back. With the label at X
            // 20 and width 100, the button moves to X 125.
            Point location = this.mBtnSystemReplacementMigration.Location;
            location.X = this.mLblSysRep.Location.X + this.mLblSysRep.Width + 5;

            this.mBtnSystemReplacementMigration.Location = location;
        }

        private void mBtnSystemReplacementMigration_Click(object sender, EventArgs e)
        {
            // Execute migration command
            CoCommandBase migrationCommand = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.migrationWizard");
            ControlCommandProcessor.DoExecuteCommand(migrationCommand);
        }

        /// <summary>
        /// The button is enabled only when the active application is a CrModelApplication and none
        /// of its data providers reports AssignedFinished. No such application leaves it disabled,
        /// while an application with no providers enables it.
        /// </summary>
        private void PrepareSystemReplacementMigration()
        {
            //First of all check if there is already at least one report
            CrModelApplication app = CnSession.Instance.ActiveApplication as CrModelApplication;

            bool canMigratePQs = false;
            if (app != null)
            {
                IEnumerator<ICrDataProvider> dataProviders = app.DataProviderManager.GetEnumerator();
                canMigratePQs = true;

                while (dataProviders.MoveNext())
                {
                    if (dataProviders.Current.AssignedFinished)
                    {
                        canMigratePQs = false;
                    }
                }
            }

            mBtnSystemReplacementMigration.Enabled = canMigratePQs;
        }

        private void mDocumentCachingClearButton_Click(object sender, EventArgs e)
        {
            // Clears the document cache directly, without going through a command.
            CrDocumentCachingService.ClearCache();
        }

        private void mDocumentCachingFolderButton_Click(object sender, EventArgs e)
        {
            //Open explorer window with document cache path
            string folder = Environment.ExpandEnvironmentVariables(CrDocumentCachingService.GetCacheFolderPath());
            if (Directory.Exists(folder))
            {
                // Passing a folder path to Process.Start opens it through the shell.
                Process.Start(folder);
            }
            else
            {
                // A missing folder is reported both to the log and in a message box, with the
                // expanded path filled into the localized text.
                string errorMessage = CoLanguageOptions.GetLocalizedText("msg.xl.WbCacheFolderMissing", "The directory path \"{0}\" does not exist because no workbook(s) is/are cached till now. Please open at least one workbook from server to be cached!", new Object[] { folder });
                
                string captionBox = CoLanguageOptions.GetLocalizedText("tit.warning", "Warning message !");
                CoLogger.Write(errorMessage, CoLogger.Severity.Warning);
                MessageBox.Show(this, errorMessage, captionBox, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }            
        }

        private void mAnalysisViewMigrationButtonClicked(object sender, EventArgs e)
        {
            // Like the system-replacement button, this looks up a command clone by its fixed name
            // and runs it at once.
            CoCommandBase migrationCommand = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.migratePq");
            ControlCommandProcessor.DoExecuteCommand(migrationCommand);
        }

        /// <summary>
        /// Pairs localized display text with the enum value; lookups and comparisons use Value,
        /// while the combo box shows the description through ToString.
        /// </summary>
        private class LogComboBoxListItem
        {
            public LogComboBoxListItem(string description, LogFileSelection value)
            {
                this.Description = description;
                this.Value = value;
            }

            public string Description { get; private set; }

            public LogFileSelection Value { get; private set; }

            public override string ToString()
            {
                return this.Description;
            }
        }

        /// <summary>
        /// Its ExecuteCommand does no work and reports success. Its role is to carry
        /// LogFileSelection through the processor to ProcessingFinishedHandler, which applies the
        /// value to the combo.
        /// </summary>
        [Serializable]
        private class ComboBoxLogBehaviorCommand : CoCommandBase
        {

            public const string COMMAND_NAME = "dramevel.ip.bi.pioneer.controls.settings.ComboBoxLogBehaviorCommand";

            #region overrides

            public ComboBoxLogBehaviorCommand(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {

            }

            public LogFileSelection LogFileSelection { get; set; }

            protected override bool ExecuteCommand()
            {
                return true;
            }

            protected override void Init()
            {
                string name = "ComboBoxLogBehaviorCommand";
                Init(ComboBoxLogBehaviorCommand.COMMAND_NAME, 0, name);
                base.IsContextDependent = false;

                base.IsClearingMessageQueue = false;
            }
            #endregion overrides
        }

        /// <summary>
        /// The numeric values match the positions of the always-present entries; Custom is only
        /// offered when the per-user file differs from the support file.
        /// </summary>
        [Serializable]
        private enum LogFileSelection
        {
            StandardError = 0,
            StandardSupport = 1,
            Custom = 2
        }
    }
}
