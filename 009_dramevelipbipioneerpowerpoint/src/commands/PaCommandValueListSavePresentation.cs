/*
 * A ribbon value list offers two save targets for the presentation and runs the entry the user
 * picks. Each entry's ID names a save-as command. ExecuteCommand clones that command with the main
 * processor's context, forces execution and returns its ExecutionResult. The visible state is
 * recalculated on each update because AlwaysUpdate is set. The command stays visible in every
 * case, and only its enabled state changes.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.common;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    /// <summary>
    /// Command to save a presentation in the saveas-Button
    /// </summary>
    [Serializable]
    public class PaCommandValueListSavePresentation : CoCommandValueListBase
    {
        #region init

        /// <summary>
        /// init the command
        /// </summary>
        protected override void Init()
        {
            Init(CoSharedConstants.COMMAND_SAVE_PRESENTATION, -1,
              CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.savepres", "Save Presentation"));
        }

        /// <summary>
        /// init the command
        /// </summary>
        protected override void Init(String name, int iconId, String text)
        {
            // Marks the command as changing and as opening or saving a document, not context
            // dependent and not undoable, with updates requested every time.
            base.Init(name, iconId, text);
            IsContextDependent = false;
            Visible = true;
            Enabled = true;
            IsChanging = true;
            IsUndoable = false;
            IsOpeningOrSavingDocument = true;
            // Requests a visible-state update every time, since enablement follows the active
            // application.
            AlwaysUpdate = true;
            // Builds the save targets during initialization so they exist before the first
            // selection.
            CreateSaveToList();
        }

        #endregion

        public PaCommandValueListSavePresentation(CoCommandProcessor commandProcessor) : base(commandProcessor) { }
        public PaCommandValueListSavePresentation(CoCommandBase command) : base(command) { }

        /// <summary>
        /// Update the boolean values
        /// </summary>
        public override void UpdateVisibleState()
        {
          // Because && binds tighter than ||, the test means an active application not in server
          // mode, or a preferred platform of BIP. For example, an application in server mode on
          // another platform falls to the else branch.
          if (PaSession.Instance.ActiveApplication != null && PaSession.Instance.ActiveApplication.WorkingMode != WorkingModes.Server
            || PaSession.Instance.PreferredPlatform == PlatformTypes.BIP
            || PaSession.Instance.PreferredPlatform == PlatformTypes.BIP)
          {
              Enabled = true;
              Visible = true;
          }
          else
          {
            // Here the command is enabled only when an active application exists, and it stays
            // visible.
            CrModelApplication app = PaSession.Instance.ActiveApplication;
            Enabled = (app != null);
            Visible = true;
          }
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        protected override bool ExecuteCommand()
        {
            try
            {
                // Index selects the entry whose ID names the save command; an Index outside the
                // list throws and is reported by the catch as an error message.
                string cmdName = Values[Index].ID;
                // The command is looked up on the session processor but cloned with the main
                // processor's context and executed on the main processor.
                CoCommandBase newCmd = PaSession.Instance.CommandProcessor.GetCommand(cmdName).Clone(PaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);

                if (newCmd != null)
                {
                    // Forced execution is set on the clone only, so the registered command keeps
                    // its own setting.
                    newCmd.IsForcingExecution = true;
                    PaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(newCmd);
                    return newCmd.ExecutionResult;

                }
            }
            catch (Exception e)
            {
                 // Any exception, including from lookup or execution, becomes an error message and
                 // the command returns false.
                 PaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e)); 
            }
            return false;
        }

        /// <summary>
        /// Creates the command valuelist
        /// </summary>
        private void CreateSaveToList()
        {
            // Clearing first keeps repeated initialization from duplicating entries; index 0 is
            // the BI platform save-as command and index 1 the Tlogo save-as command.
            Values.Clear();

            CoCommandValue cmdVal = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.xl.os.saveBoe", "Save to SAP BusinessObjects BI Platform"))
            {
                ID = "dramevel.ip.bi.pioneer.core.command.saveAsDocument",
                ToolTip = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.savepres.sti", "Save Presentation to SAP BusinessObjects BI Platform"),
                IconID = 313
            };

            Values.Add(cmdVal);

            cmdVal = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.xl.os.saveTlogo", "SAP Business Warehouse"))
            {
                ID = "dramevel.ip.bi.pioneer.core.command.saveAsTlogo",
                ToolTip = CoLanguageOptions.GetLocalizedText("cmd.xl.os.Ppt.saveTlogo.sTip", "Save a presentation on the SAP Business Warehouse platform."),
                IconID = 314
            };

            Values.Add(cmdVal);
        }
    }
}
