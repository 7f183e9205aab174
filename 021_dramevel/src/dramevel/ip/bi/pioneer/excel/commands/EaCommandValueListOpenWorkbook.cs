/*
 * Offers an 'Open Workbook' list of three entries, each naming another command by ID. Init
 * rebuilds the entries, and UpdateVisibleState keeps the command enabled and visible. On execution
 * the entry at Index is looked up among the session's static commands and cloned into the main
 * processor's context. The clone is then forced and executed, and its result is returned.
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
    public class EaCommandValueListOpenWorkbook : CoCommandValueListBase
    {
        #region method Init //HTML_TAG<method Init>

        protected override void Init()
        {
            this.Init(CoSharedConstants.OpenWorkbook, -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.openworkbook", "Open Workbook"));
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
            // Values is cleared before refilling, so running Init again does not duplicate the
            // entries.
            CreateOpenFromList();
        }
        #endregion method Init //HTML_TAG<method Init>

        #region method EaCommandValueListOpenWorkbook  //HTML_TAG<method EaCommandValueListOpenWorkbook>
        public EaCommandValueListOpenWorkbook(CoCommandProcessor commandProcessor)
         : base(commandProcessor) { }

        public EaCommandValueListOpenWorkbook(CoCommandBase command)
          : base(command) { }

        #endregion method EaCommandValueListOpenWorkbook  //HTML_TAG<method EaCommandValueListOpenWorkbook>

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
            bool result = false;
            try
            {
                // The user's choice arrives as Index into the Values list built by
                // CreateOpenFromList.
                string commandId = Values[Index].ID;
                //Execute command
                CoCommandBase cmd = EaSession.Instance.GetStaticCommandById(commandId).Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
                if (cmd != null)
                {
                    // Only the clone is flagged and executed; ExecutionResult is read from it
                    // after DoExecuteCommand returns.
                    cmd.IsForcingExecution = true;
                    EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(cmd);
                    result = cmd.ExecutionResult;
                }
            }
            catch (Exception ex)
            {
                // An exception from the lookup, the clone or the execution is reported here, and
                // result stays false.
                CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Error, ex);
                EaSession.Instance.Messenger.Add(config);
            }

            return result;
        }

        /// <summary>
        /// Entry order fixes what each Index runs: 0 runs openExcelDocument (icon 190), 1 runs
        /// openExcelTlogo (191) and 2 runs openExcelDocumentSac (193). Captions and tooltips are
        /// localized keys with default texts.
        /// </summary>
        private void CreateOpenFromList()
        {
            Values.Clear();

            //Create command value for SAC Document
            CoCommandValue commandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.xl.os.openBoe", "Open from SAP BusinessObjects BI Platform"));
            commandValue.ID = "dramevel.ip.bi.pioneer.excel.commands.openExcelDocument";
            commandValue.ToolTip = CoLanguageOptions.GetLocalizedText("btn.xl.rbn.openwb.sTip", "Open Workbook from SAP BusinessObjects BI Platform");
            commandValue.IconID = 190;
            Values.Add(commandValue);

            //Create command value for BW Document
            commandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.xl.os.openTlogo", "SAP Business Warehouse"));
            commandValue.ID = "dramevel.ip.bi.pioneer.excel.commands.openExcelTlogo";
            commandValue.ToolTip = CoLanguageOptions.GetLocalizedText("cmd.xl.os.Wb.openTlogo.sTip", "Open a workbook from the SAP Business Warehouse platform.");
            commandValue.IconID = 191;
            Values.Add(commandValue);

            // This caption uses the same key as the tooltip below, so both show the same text.
            commandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.xl.os.Wb.openSac.sTip", "Open workbook from SAP Analytics Cloud platform"));
            commandValue.ID = "dramevel.ip.bi.pioneer.excel.commands.openExcelDocumentSac";
            commandValue.ToolTip = CoLanguageOptions.GetLocalizedText("cmd.xl.os.Wb.openSac.sTip", "Open workbook from SAP Analytics Cloud platform");
            commandValue.IconID = 193;
            Values.Add(commandValue);

        }
        #endregion method ExecuteCommand //HTML_TAG<method ExecuteCommand>
    }
}
