/*
 * Redoes several commands at once, chosen from a value list copied from the command processor's
 * redo entries. Index is set through the base class's SetParameters and is zero-based, so choosing
 * Index redoes Index + 1 steps. UpdateVisibleState rebuilds the list only while redo entries
 * exist.
 */
using System;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
	/// <summary>
	/// A command for handling the forward list.
	/// </summary>
	[System.Serializable]
	public class CoCommandValueListRedo : CoCommandValueListBase
    {
        protected override void Init()
		{
			string vCommandCaption = CoLanguageOptions.GetLocalizedText("cmd.ForwardList", "Redo");
			Init("dramevel.ip.bi.pioneer.common.command.ValueListRedo", -1, vCommandCaption);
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
		}

        /// <summary>
        /// The CoCommandValueListRedo constructor.
        /// </summary>
        /// <param name="commandProcessor">The command processor of the command.</param>
        public CoCommandValueListRedo(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
		}

        public CoCommandValueListRedo(CoCommandBase command) : base(command)
        {
        }

        protected override bool ExecuteCommand()
		{
            if (CommandProcessor.RedoCount <= 0)
		    {
		        return false;
		    }

		    // If Index is at or beyond RedoCount, nothing is redone but the command still returns
		    // true. For example, with RedoCount 3, Index 2 redoes 3 steps and Index 3 does
		    // nothing.
		    if (Index < CommandProcessor.RedoCount)
		    {
		        int vSteps = Index + 1;

		        var vUndoRedoInfo = new CoUndoRedoInfo(IsSyncComments, IsClearingMessageQueue);
		        CommandContext = CommandProcessor.DoRedoCommand(vSteps, false, vUndoRedoInfo);
                vUndoRedoInfo.UpdateCommandProperties(this);
            }
			return true;
		}

		public override void UpdateVisibleState()
		{
			/*
			 *  IsContextDependent must be false for this method to be called
			 */
			Enabled = (CommandProcessor.RedoCount > 0);
			if(Enabled)
			{
				this.CreateValueList();
			}
		}

		/// <summary>
		/// Creates the list of values.
		/// </summary>
		protected override void CreateValueList()
		{
			// The list is cleared first so each refresh mirrors the processor's current RedoValues
			// instead of adding to the old list. Copies are added rather than the processor's own
			// instances, and the Values change notification tells listeners the list was rebuilt.
			this.Values.Clear();
			foreach (CoCommandValue vValue in CommandProcessor.RedoValues)
			{
                this.Values.Add(new CoCommandValue(vValue.ID, vValue.Text, vValue.Tag, vValue.Enabled, vValue.IconID));
			}
			OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
		}
    }
}
