/*
 * Undoes the newest entry on the command processor's undo stack, one step per execution, and is
 * enabled only while that stack holds entries. The processor gets a CoUndoRedoInfo built from this
 * command's flags, and afterwards that info updates the command's properties.
 */
using System;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
	/// <summary>
	/// Undoing a command.
	/// </summary>
	[System.Serializable]
	public class CoCommandUndo : CoCommandBase
	{
		protected override void Init()
		{
			string vCommandCaption = CoLanguageOptions.GetLocalizedText("cmd.CoCommandUndo", "Undo");
			Init("dramevel.ip.bi.pioneer.common.command.Undo", -1, vCommandCaption);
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
		/// The CoCommandUndo constructor.
		/// </summary>
		/// <param name="commandProcessor">The command processor of the command.</param>
		public CoCommandUndo(CoCommandProcessor commandProcessor) : base(commandProcessor)
		{
		}

        public CoCommandUndo(CoCommandBase command) : base(command)
        {
        }

        protected override bool ExecuteCommand()
		{
            // When the undo stack is empty, the command reports failure and leaves CommandContext
            // unchanged.
            if (CommandProcessor.UndoCount <= 0)
            {
			    return false;
            }
            var vUndoRedoInfo = new CoUndoRedoInfo(IsSyncComments, IsClearingMessageQueue);
            // Exactly one step is undone, and the context the processor returns replaces this
            // command's CommandContext.
            CommandContext = CommandProcessor.DoUndoCommand(1, false, vUndoRedoInfo);
            // This runs after the undo so the info object can write back onto this command what
            // the processor recorded.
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
