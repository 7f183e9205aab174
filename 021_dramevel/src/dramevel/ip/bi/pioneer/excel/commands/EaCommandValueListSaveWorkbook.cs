/*
 * Offers a 'Save Workbook' list of two entries, each naming a save command by ID. Init rebuilds
 * the entries and also sets AlwaysUpdate. On execution the chosen static command is cloned into
 * the main processor's context, forced and run. Its ExecutionResult is returned, or false on a
 * null clone or an exception.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// A dispatcher only: it is not context dependent, not changing and not undoable, but it is
    /// flagged as opening or saving a document.
    /// </summary>
    [Serializable]
    //HTML_Tag<codeBehind> serializable used for macro recording
    public class EaCommandValueListSaveWorkbook : CoCommandValueListBase
    {
        #region method Init //HTML_TAG<method Init>

        protected override void Init()
        {
            this.Init(CoSharedConstants.SaveWorkbook, -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.saveworkbook", "Save Workbook"));
        }

        protected override void Init(String name, int iconId, String text)
        {
            base.Init(name, iconId, text);
            this.IsContextDependent = false;
            this.Visible = true;
            this.Enabled = true;
            this.IsChanging = false;
            this.IsUndoable = false;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
            this.IsOpeningOrSavingDocument = true;
            this.AlwaysUpdate = true;
            // The list is cleared and rebuilt here, so entries do not pile up across repeated Init
            // calls.
            CreateSaveToList();
        }
        #endregion method Init //HTML_TAG<method Init>

        #region method EaCommandValueListSaveWorkbook  //HTML_TAG<method EaCommandValueListSaveWorkbook>
        public EaCommandValueListSaveWorkbook(CoCommandProcessor commandProcessor)
         : base(commandProcessor) { }

        public EaCommandValueListSaveWorkbook(CoCommandBase command)
          : base(command) { }

        #endregion method EaCommandValueListSaveWorkbook  //HTML_TAG<method EaCommandValueListSaveWorkbook>

        #region method UpdateVisibleState  //HTML_TAG<method UpdateVisibleState>
        /// <summary>
        /// Always enabled and visible, whatever the context.
        /// </summary>
        public override void UpdateVisibleState()
        {
            this.Enabled = true;
            this.Visible = true;
        }
        #endregion  method UpdateVisibleState  //HTML_TAG<method UpdateVisibleState>

        #region method ExecuteCommand //HTML_TAG<method ExecuteCommand>
        protected override bool ExecuteCommand()
        {
            try
            {

                // Index selects among the entries built in CreateSaveToList, in the order they
                // were added.
                string commandId = Values[Index].ID;

                //Execute command
                CoCommandBase cmd = EaSession.Instance.GetStaticCommandById(commandId).Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
                if (cmd != null)
                {
                    cmd.IsForcingExecution = true;
                    EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(cmd);
                    // Returns from inside try; the final false covers a null clone and the
                    // exception path.
                    return cmd.ExecutionResult;
                }

            }
            catch (Exception ex)
            {
                // Failures are reported through the session messenger instead of being thrown to
                // the caller.
                CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Error, ex);
                EaSession.Instance.Messenger.Add(config);
            }

            return false;
        }


        #endregion method ExecuteCommand //HTML_TAG<method ExecuteCommand>

        #region method CreateSaveToList //HTML_TAG<method CreateSaveToList>
        /// <summary>
        /// Entry order fixes what each Index runs: 0 runs saveAsDocument (icon 210) and 1 runs
        /// saveAsTlogo (211). Captions and tooltips are localized keys with default texts.
        /// </summary>
        private void CreateSaveToList()
        {
            Values.Clear();

            //Create command value for SAC Document
            CoCommandValue commandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.xl.os.saveBoe", "Save to SAP BusinessObjects BI Platform"));
            commandValue.ID = "dramevel.ip.bi.pioneer.core.command.saveAsDocument";
            commandValue.ToolTip = CoLanguageOptions.GetLocalizedText("btn.xl.rbn.savewb.sTip", "Save Workbook to SAP BusinessObjects BI Platform");
            commandValue.IconID = 210;
            Values.Add(commandValue);

            //Create command value for BW Document
            commandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.xl.os.saveTlogo", "SAP Business Warehouse"));
            commandValue.ID = "dramevel.ip.bi.pioneer.core.command.saveAsTlogo";
            commandValue.ToolTip = CoLanguageOptions.GetLocalizedText("cmd.xl.os.Wb.saveTlogo.sTip", "Save a workbook on the SAP Business Warehouse platform.");
            commandValue.IconID = 211;
            Values.Add(commandValue);
        }
        #endregion method CreateSaveToList //HTML_TAG<method CreateSaveToList>
    }
}
