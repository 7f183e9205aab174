using System;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
	/// <summary>
	/// Redoing a command.
	/// </summary>
	[System.Serializable]
	public class CoCommandRedo : CoCommandBase
	{
		protected override void Init()
		{
			string vCommandCaption = CoLanguageOptions.GetLocalizedText("cmd.CoCommandRedo", "Redo");
			Init("dramevel.ip.bi.pioneer.common.command.Redo", -1, vCommandCaption);
		}

		protected override void Init(String name, int iconId, String text)
		{
			base.Init(name, iconId, text);

			Visible = true;
			IsUndoable = false;
			IsChanging = true;
			IsContextDependent = false;
			IsForcingExecution = true;
			ForceUpdateCommandState = true;
            IsClearingMessageQueue = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
		}

		/// <summary>
		/// The CoCommandRedo constructor.
		/// </summary>
		/// <param name="commandProcessor">The command processor of the command.</param>
		public CoCommandRedo(CoCommandProcessor commandProcessor) : base(commandProcessor)
		{
		}

        public CoCommandRedo(CoCommandBase command) : base(command)
        {
        }

        protected override bool ExecuteCommand()
		{
            if (CommandProcessor.RedoCount <= 0)
		    {
		        return false;
		    }

		    var vUndoRedoInfo = new CoUndoRedoInfo(IsSyncComments, IsClearingMessageQueue);
		    // Redoes exactly one step, mirroring CoCommandUndo.
		    CommandContext = CommandProcessor.DoRedoCommand(1, false, vUndoRedoInfo);
		    vUndoRedoInfo.UpdateCommandProperties(this);
		    return true;
		}

		public override void UpdateVisibleState()
		{
			/*
			 *  IsContextDependent must be false for this method to be called
			 */
			Enabled = (CommandProcessor.RedoCount > 0);
		}
	}

    /// <summary>
    /// Undo all commands until undo stack becomes empty.
    /// </summary>
    [System.Serializable]
    public class CoCommandUndoAll : CoCommandBase
    {
        protected override void Init()
        {
            string vCommandCaption = CoLanguageOptions.GetLocalizedText("cmd.CoCommandUndoAll", "Back To Start");
            Init("dramevel.ip.bi.pioneer.common.command.UndoAll", -1, vCommandCaption);
        }

        protected override void Init(String name, int iconId, String text)
        {
            base.Init(name, iconId, text);

            Visible = true;
            // Like single undo and redo, this command is not itself undoable.
            IsUndoable = false;
            IsChanging = true;
            IsContextDependent = false;
            IsClearingMessageQueue = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// The CoCommandUndoAll constructor.
        /// </summary>
        /// <param name="commandProcessor">The command processor of the command.</param>
        public CoCommandUndoAll(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        public CoCommandUndoAll(CoCommandBase command) : base(command)
        {
        }

        protected override bool ExecuteCommand()
        {
            if (CommandProcessor.UndoCount <= 0)
            {
                return false;
            }
            var vUndoRedoInfo = new CoUndoRedoInfo(IsSyncComments, IsClearingMessageQueue);
            // Passes the whole undo count, which empties the undo stack in one call.
            CommandContext = CommandProcessor.DoUndoCommand(CommandProcessor.UndoCount, false, vUndoRedoInfo);
            vUndoRedoInfo.UpdateCommandProperties(this);
            return true;
        }

        public override void UpdateVisibleState()
        {
            /*
			 *  IsContextDependent must be false for this method to be called
			 */
            Enabled = (CommandProcessor.UndoCount > 0);
        }
    }
}
