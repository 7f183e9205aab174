/*
 * Opens the workbook protection dialog and keeps the ribbon button's enabled state, toggle and
 * caption in line with the active workbook. ExecuteCommand reads the workbook's structure
 * protection and lets a WorkbookOrSheetProtectionService helper stop execution early. Otherwise it
 * prepares the session's items and shows the dialog, listening for configuration changes only
 * while the dialog runs. PerformVisibilityUpdate recomputes the button state. It runs when the
 * active workbook or sheet name changes, and after this command or the worksheet protection
 * command finishes processing. The two stored names are the state that stops UpdateVisibleState
 * from recomputing on every call.
 */
#region Using Directives

using System;
using System.Linq;
using DrameVel.Cof.Interfaces.Excel.Protection;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

#endregion

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandShowWorkbookProtectionDialog : CoCommandBase
    {
        /// <summary>
        /// The sheet and workbook names seen at the last UpdateVisibleState call; the next call
        /// compares against them so the state is recomputed only when the active workbook or sheet
        /// changes.
        /// </summary>
        private string _storedSheetName;
        private string _storedWorkbookName;

        #region Init

        /// <summary>
        /// Init defaults with icon id
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.common.command.ShowWorkbookProtection", -1,
                 CoLanguageOptions.GetLocalizedText("cmd.xl.rbn.WbProtection", "Protect Workbook"));
        }

        /// <summary>
        /// Initializes command with values
        /// </summary>
        /// <param name="name">command name</param>
        /// <param name="iconId">command icon id</param>
        /// <param name="text">caption of button</param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            Visible = true;
            IsUndoable = false;
            IsChanging = false;
            Enabled = true;
            IsContextDependent = true;
            ForceUpdateCommandState = true;
            AlwaysUpdate = true;
            // Subscribing here lets the button refresh after a protection command has finished
            // processing, which comes after any state update run during execution.
            CommandProcessor.ProcessingFinished += CommandProcessor_ProcessingFinished;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// ShowWorkbookProtectionDialogCommand constructor
        /// </summary>
        /// <param name="commandProcessor">Command processor instance</param>
        public EaCommandShowWorkbookProtectionDialog(CoCommandProcessor commandProcessor)
            : base(commandProcessor) { }

        /// <summary>
        /// ShowWorkbookProtectionDialogCommand constructor
        /// </summary>
        /// <param name="command">Base command for clone</param>
        public EaCommandShowWorkbookProtectionDialog(CoCommandBase command)
            : base(command) { }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Execute
        /// </summary>
        /// <returns></returns>
        protected override bool ExecuteCommand()
        {
            var workbookIsProtected = EaSession.Instance.ActiveWbApplication.Workbook.ProtectStructure;
            var protectionService = CrCofGlobals.CofExcelApplication.ProtectionService;
            using (var protectionHelper = new WorkbookOrSheetProtectionService(workbookIsProtected))
            {
                try
                {
                    // The handler is attached only while the dialog is up and is removed in
                    // finally, so changes made through the dialog refresh all command states even
                    // when a step below throws or returns early.
                    protectionService.ProtectionConfigurationChanged += ProtectionService_ProtectionConfigurationChanged;
                    // If the helper reports that the prompt to unprotect applies, execution stops
                    // with false before the dialog opens; the using block disposes the helper on
                    // every path.
                    if (protectionHelper.CheckPromptToUnprotectWorkbook())
                        return false;
                    if (protectionHelper.CanShowWorkbookProtectionDialog() == false)
                        return false;

                    // Every item of the active application is handed to the helper before the
                    // dialog is shown.
                    var itemList = ((CrSession)EaSession.Instance).ActiveApplication.ItemManager.Items.Values;
                    protectionHelper.PrepareItemsForProtection(itemList);

                    // The dialog's return value becomes the command's execution result.
                    return protectionService.ShowProtectionDialog(ProtectionTypeEnum.WorkbookProtection);
                }
                finally
                {
                    protectionService.ProtectionConfigurationChanged -= ProtectionService_ProtectionConfigurationChanged;
                }
            }
        }

        void ProtectionService_ProtectionConfigurationChanged(object sender, EventArgs eventArgs)
        {
            // Without a context there is nothing to pass to UpdateAllCommandStates, so the refresh
            // is skipped entirely.
            if (CommandContext == null)
                return;
            CommandProcessor.UpdateAllCommandStates(true, CommandContext);
            var pane = EaSession.Instance.TaskpaneManager.GetActiveTaskpane();
            pane?.SetUpdateNecessaryForStructurePane();
        }

        private void CommandProcessor_ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            //After executing the the commands, the "Update command states" method might have been executed, and if it
            //executes BEFORE the workbook protection/sheet protection configuration changes, then the visibility will not be updated correctly.
            //By checking for the command process event, we can prevent that from happening.
            if (eventArgs.Command is EaCommandShowWorkbookProtectionDialog == false
                && eventArgs.Command is EaCommandShowWorksheetProtectionDialog == false)
                return;

            PerformVisibilityUpdate();
        }

        /// <summary>
        /// Update command visibility
        /// </summary>
        /// <param name="commandContext">Command context</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // The pattern match both tests the type and binds wbApplication; for any other active
            // application the method returns without touching the stored names.
            if (!(EaSession.Instance.ActiveApplication is EaModelWbApplication wbApplication))
                return;

            var sheetName = wbApplication.GetActiveSheet()?.Worksheet?.Name;

            var workbookName = wbApplication.Document?.Name;
            // Example: switching from Sheet1 to Sheet2 in the same workbook changes sheetName, so
            // the update runs, and later calls on Sheet2 skip it. Null compares equal to null, so
            // a missing sheet twice in a row counts as no change.
            if (workbookName != _storedWorkbookName
                || sheetName != _storedSheetName)
            {
                PerformVisibilityUpdate();
            }
            // The names are stored after the comparison, whether or not an update ran.
            _storedSheetName = sheetName;
            _storedWorkbookName = workbookName;
        }

        private void PerformVisibilityUpdate()
        {
            // With no active application, the button stays visible but disabled.
            if (EaSession.Instance.ActiveApplication == null)
            {
                Enabled = false;
                Visible = true;
                return;
            }

            // A missing workbook application or workbook counts as not protected.
            var workbookIsProtected = EaSession.Instance.ActiveWbApplication?.Workbook?.ProtectStructure ?? false;
            using (var protectionHelper = new WorkbookOrSheetProtectionService(workbookIsProtected))
            {
                var enabled = protectionHelper.CanShowWorkbookProtectionDialog();
                Enabled = enabled;
            }

            // The toggle and caption come from the protection service rather than from the
            // structure flag read above.
            var isProtected = CrCofGlobals.CofExcelApplication.ProtectionService.ActiveWorkbookIsProtected();
            ToggleState = isProtected;

            if (isProtected)
            {
                Text = CoLanguageOptions.GetLocalizedText("cmd.xl.rbn.WbUnprotect", "Unprotect Workbook");
            }
            else
            {
                Text = CoLanguageOptions.GetLocalizedText("cmd.xl.rbn.WbProtection", "Protect Workbook");
            }
            Visible = true;
        }
        #endregion
    }
}
