/*
 * Dispatches a generic save-comments request to either the BW or the BIP save command, according
 * to the session's preferred document storage. Execution and enablement resolve the target command
 * id the same way and work on a clone from the command processor. This command therefore mirrors
 * the target's enabled state and returns the target's execution result. A storage setting other
 * than BW or BIP leaves the command disabled and makes execution return false.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Command to save comments entered in the Excel or BW plugin (configurable via option "DocumentStorage")
    /// </summary>
    [Serializable]
    public class CrCommandSaveComments : CoCommandBase
    {
        #region Member Functions

        /// <see cref="CoCommandBase" />
        public CrCommandSaveComments(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        /// <see cref="CoCommandBase" />
        public CrCommandSaveComments(CoCommandBase iCommand)
            : base(iCommand)
        { }

        /// <see cref="ICoCommand" />
        public override bool Undo()
        {
            return false;
        }

        /// <see cref="ICoCommand" />
        public override bool Redo()
        {
            return false;
        }

        /// <see cref="CrCommandSaveComments" />
        protected override bool ExecuteCommand()
        {
            string commandId = GetCommandId();

            if (String.IsNullOrEmpty(commandId))
            {
                return false;
            }

            CoLogger.Write("SaveComments executes command: " + commandId);
            // A clone is executed through the processor rather than a shared instance, and its
            // ExecutionResult becomes this command's result.
            CoCommandBase command = CommandProcessor.GetCommandClone(commandId);
            CommandProcessor.DoExecuteCommand(command);

            return command.ExecutionResult;
        }

        /// <see cref="ICoCommand" />
        public override void UpdateVisibleState(CoCommandContext iContext)
        {
            Visible = true;
            Enabled = false;

            string commandId = GetCommandId();

            if (String.IsNullOrEmpty(commandId))
            {
                return;
            }

            CoCommandBase command = CommandProcessor.GetCommandClone(commandId);
            // Copies the clone's Enabled flag as it stands; iContext is not passed on to the
            // target.
            Enabled = command.Enabled;
        }

        /// <see cref="CoCommandBase" />
        protected override void Init()
        {
            Init(CoSharedConstants.COMMAND_SAVE_COMMENTS, 0, CoLanguageOptions.GetLocalizedText("cmd.SaveComments", "Save Comments", Array.Empty<object>()));
        }

        /// <see cref="CoCommandBase" />
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;

            Visible = true;
            Enabled = true;
            IsForcingExecution = true;
            ForceUpdateCommandState = true;

            IsSyncComments = true;
            // Of the comment commands shown, only this dispatcher sets
            // IsCheckingEditModeWhenSyncComments.
            IsCheckingEditModeWhenSyncComments = true;
            IsChanging = true;
        }

        /// <summary>
        /// Maps BW storage to COMMAND_SAVE_COMMENTS_BW and BIP storage to
        /// COMMAND_SAVE_COMMENTS_BIP. Any other value yields null, which both callers treat as
        /// having no target command.
        /// </summary>
        private string GetCommandId()
        {
            string commandId = null;

            if (CrSession.Instance.PreferredDocumentStorage == CommentStorage.BW)
            {
                commandId = CoSharedConstants.COMMAND_SAVE_COMMENTS_BW;
            }
            else if (CrSession.Instance.PreferredDocumentStorage == CommentStorage.BIP)
            {
                commandId = CoSharedConstants.COMMAND_SAVE_COMMENTS_BIP;
            }

            return commandId;
        }

        #endregion Member Functions
    }
}
