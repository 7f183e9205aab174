using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.powerpoint.commands;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Smart Paste Data Source and Display results in New Sheet
    /// </summary>
    [Serializable]
    public class EaCommandSmartPasteTable : CrCommandSmartPaste
    {
        /// <summary>
        /// sub command, for executing
        /// </summary>
        protected EaCommandInsertSourceAndTable _subCmd;

        /// <summary>
        ///Default constructor, for creating command instance, which executes.
        /// </summary>
        protected override void Init()
        {
            Init(CoSharedConstants.COMMAND_SMART_PASTE_TABLE,
                 -1, CoLanguageOptions.GetLocalizedText("cmd.smartPaste.table", "Smart Paste as Table")
                );
        }
        /// <summary>
        /// Initializes the instance with param.
        /// </summary>
        /// <param name="iName"></param>
        /// <param name="iIconId"></param>
        /// <param name="iText"></param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            Visible = true;
            Enabled = true;
            IsUndoable = true;
        }
        /// <summary>
        /// Constructor, for the view command processor.
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public EaCommandSmartPasteTable(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        public EaCommandSmartPasteTable(CoCommandBase iCommand) : base(iCommand) { }
        /// <summary>
        /// Updates the state (Enable/Disable, Visible ...) of the instance depending on the current situation.
        /// </summary>
        /// <param name="iCommandContext"></param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Enabled = false;
            VisibleInContextMenu = false;

            // Starts disabled; the base class only decides when a non-empty model object is in
            // view.
            if ((iCommandContext != null) &&
               (iCommandContext.FirstView != null)
               && !(iCommandContext.FirstView.ModelObject is EaEmpty))
            {
                base.UpdateVisibleState(iCommandContext);
            }
        }
        /// <summary>
        /// Logic for executing the command.
        /// Method could be called multiple times per command. In more detail, for each target view.
        /// </summary>
        /// <returns></returns>
        protected override bool ExecuteCommand()
        {
            // The base paste runs first and must succeed before a table is inserted.
            bool executionResult = base.ExecuteCommand();
            //If paste failed, show message
            if ( ! executionResult)
            {
                ShowPasteFailedMessage();
                return false;
            }

            //create new sub command to execute 
            try
            {
                // A clone of the insert-query command carries all the paste options, so the table
                // is created through the main processor.
                _subCmd = (EaCommandInsertSourceAndTable) EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.insertQuery");
                _subCmd.DoResetInitialState = _doResetInitialState;
                // A negative line count keeps the sub command's own value.
                if (_numberOfNewLines >= 0)
                    _subCmd.NumberOfNewLines = _numberOfNewLines;
                _subCmd.ApplyDefaultFormats = _applyDefaultFormats;
                _subCmd.DisplaySymbols = _displaySymbols;
                _subCmd.OptimumCellWidthHeight = _optimumCellWidthHeight;
                _subCmd.RepeatMembers = _repeatMembers;
                _subCmd.RepeatTitles = _repeatTitles;
                _subCmd.DisplayScalingUnitsInHeader = _displayScalingUnitsInHeader;
                _subCmd.DataSourceInfo = _dsInfo;

                EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(_subCmd);
                // The outcome comes from the sub command's result, not from DoExecuteCommand.
                executionResult = _subCmd.ExecutionResult;
            }
            catch (Exception e)
            {
                //error, log to file 
                CoLogger.Write(e.Message, CoLogger.Severity.Error);
                // Any exception is logged and treated as a failed paste, so the user sees the
                // failure message instead of the error.
                executionResult = false;
            }

            if ( ! executionResult)
            {
                //Show error message
                ShowPasteFailedMessage();
                return false;
            }

            return executionResult;
        }

        /// <summary>
        /// Display an error message stating that execution of Smart Paste became impossible.
        /// </summary>
        private void ShowPasteFailedMessage()
        {
            string message = CoLanguageOptions.GetLocalizedText("msg.smartPaste.failed", "Smart Paste can not be executed. Please repeat copy step and paste again.");
            var config = new CoMessengerConfig(CoeMessageType.Error, message);
            EaSession.Instance.Messenger.Add(config);
        }

        /// <summary>
        /// Undo and redo act on the sub command, so they depend on an earlier successful run having
        /// set it.
        /// </summary>
        public override bool Undo()
        {
            return _subCmd.Undo();
        }
        public override bool Redo()
        {
            return _subCmd.Redo();
        }
    }
}
