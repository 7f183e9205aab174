using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    ///<summary>
    ///The CrCommandSaveView class holds all information that is required to execute a command to save a view (query or navigation)
    ///</summary>
    [Serializable]
    public class CrCommandSaveView : CoCommandBase
    {
        /// <summary> Save view command (savePq or saveQueryView) that will be executed. </summary>
        private CoCommandBase _saveViewCommand;

        /// <summary>
        /// Initializes a new instance of the CrCommandSaveView class with the input processor.
        /// </summary>
        /// <param name="commandProcessor">The command processor</param>
        public CrCommandSaveView(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        /// <summary> Initializes the command </summary>
        protected override void Init()
        {
            string iName = "dramevel.ip.bi.pioneer.core.command.saveView";
            int iIconID = 214;
            string iText = CoLanguageOptions.GetLocalizedText("cmd.saveView", "Save View");
            Init(iName, iIconID, iText);
        }

        /// <summary> Initializes the command </summary>
        /// <param name="name">Name of the command</param>
        /// <param name="iconId">Icon id for command</param>
        /// <param name="text">Text of command</param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);

            IsContextDependent = true;
            IsChanging = false;
            IsUndoable = false;
            Visible = true;
            VisibleInContextMenu = false;
            IsSyncComments = false;
            IsTransferringPlanValues = false;
        }
        protected override bool ExecuteCommand()
        {
            // Executes whichever save command the last visibility update chose; if none was found
            // or it was disabled there, nothing is saved and the command reports failure.
            if (_saveViewCommand?.Enabled != true)
            {
                return false;
            }

            // A clone bound to the current context is executed rather than the shared instance
            // from the processor, and marked as inner so it runs as part of this command.
            CoCommandBase command = _saveViewCommand.Clone(CommandContext);
            command.IsInnerCommand = true;

            CommandProcessor.DoExecuteCommand(command);

            return command.ExecutionResult;
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // The savePq command takes precedence; saveQueryView is only consulted when savePq is
            // missing or disabled for this context.
            bool bEnabled = false;

            _saveViewCommand = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.savePq");
            if (_saveViewCommand != null)
            {
                _saveViewCommand.UpdateVisibleState(commandContext);
                bEnabled = _saveViewCommand.Enabled;
            }

            if (!bEnabled)
            {
                _saveViewCommand = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.saveQueryView");

                if (_saveViewCommand != null)
                {
                    _saveViewCommand.UpdateVisibleState(commandContext);
                    bEnabled = _saveViewCommand.Enabled;
                }
            }

            // The field keeps the last command looked up, even a disabled one, so execution must
            // check its enabled state again.
            Enabled = bEnabled;
        }
    }
}
