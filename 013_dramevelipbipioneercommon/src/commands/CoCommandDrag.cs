using System;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
	/// <summary>
	/// A command for dragging a content of the currently active selection.
	/// </summary>
	[System.Serializable]
	public class CoCommandDrag : CoCommandBase
	{
		protected override void Init()
		{
			string vCommandCaption = CoLanguageOptions.GetLocalizedText("cmd.CoCommandDrag", "Drag");
			Init("dramevel.ip.bi.pioneer.common.command.Drag", -1, vCommandCaption);
		}

		protected override void Init(String name, int iconId, String text)
		{
            base.Init(name, iconId, text);

            IsUndoable = false;
			IsChanging = false;
			IsContextDependent = true;
			ForceUpdateCommandState = true;
		}

        /// <summary>
        /// The CoCommandDrag constructor.
        /// </summary>
        /// <param name="commandProcessor">The command processor of the command.</param>
		public CoCommandDrag(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
		}

        /// <summary>
        /// The command constructor.
        /// </summary>
        /// <param name="command">An instance of the command to be created.</param>
        public CoCommandDrag(CoCommandBase command) : base(command)
        {
		}

        /// <summary>
        /// ExecuteCommand().
        /// </summary>
        /// <returns>True if successful.</returns>
		protected override bool ExecuteCommand()
		{
			// The context is cloned so that later selection changes do not alter what the drop
			// will paste.
			CoCommandContext vCommandContext = this.CommandContext.Clone();
            CommandProcessor.CommandManager.Dragboard = vCommandContext;
            // Always succeeds; the drag command is not undoable and only stores the source on the
            // dragboard.
            return true;
		}

        /// <summary>
        /// The update of the visible state.
        /// </summary>
        /// <param name="commandContext">The command context.</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
		{
			/*
			 *  IsContextDependent must be true for this method to be called
			 */ 
			if(CommandProcessor?.CommandManager != null)
			{
				// State is refreshed only when a command manager exists; without one, the previous
				// state is kept.
				CommandAllowed(commandContext);
			}
		}
	}
}
