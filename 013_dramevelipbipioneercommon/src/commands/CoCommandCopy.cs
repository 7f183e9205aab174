using System;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// A command for copying a content of the currently active selection.
    /// </summary>
    [System.Serializable]
    public class CoCommandCopy : CoCommandBase
    {
        protected override void Init()
        {
            string vCommandCaption = CoLanguageOptions.GetLocalizedText("cmd.CoCommandCopy", "Copy");
            Init("dramevel.ip.bi.pioneer.common.command.Copy", -1, vCommandCaption);
        }

        protected override void Init(String name, int iconId, String text)
        {
            base.Init(name, iconId, text);

            IsUndoable = false;
            IsChanging = false;
            IsContextDependent = true;
            Visible = true;
            VisibleInContextMenu = true;
        }

        /// <summary>
        /// Whether the copied content is cut; the clipboard context carries the flag to the paste.
        /// </summary>
        public bool IsCut { get; protected set; }

        /// <summary>
        /// The CoCommandCopy constructor.
        /// </summary>
        /// <param name="commandProcessor">The command processor of the command.</param>
        public CoCommandCopy(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        /// <summary>
        /// The command constructor.
        /// </summary>
        /// <param name="command">An instance of the command to be created.</param>
        public CoCommandCopy(CoCommandBase command) : base(command)
        {
        }

        /// <summary>
        /// Puts a copy of the command context onto the clipboard of the command manager.
        /// </summary>
        /// <returns>True if successful.</returns>
        protected override bool ExecuteCommand()
        {
            CoCommandContext vCommandContext = this.CommandContext.Clone();
            vCommandContext.IsCut = IsCut;
            CommandProcessor.CommandManager.Clipboard = vCommandContext;
            return true;
        }

        /// <summary>
        /// The update of the visible state: the selected views decide.
        /// </summary>
        /// <param name="commandContext">The command context.</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            if (CommandProcessor?.CommandManager != null)
            {
                CommandAllowed(commandContext);
            }
        }
    }
}
