/*
 * Defines a hidden, non-undoable command that does no work. Init supplies its name and text, then
 * clears the undo, changing, visible and context flags, and ExecuteCommand just reports success.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.commands
{
    [Serializable]
    public class EaCommandAPIResult : CoCommandBase
    {
        protected override void Init()
        {
            string iText = "EaCommandAPIResult";
            Init("dramevel.ip.bi.pioneer.excel.commands.APIResult", -1, iText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsUndoable = false;
            this.IsChanging = false;
            this.Visible = false;
            this.IsContextDependent = false;
        }

        public EaCommandAPIResult(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)

        {}

        public EaCommandAPIResult(CoCommandBase iCommand)
            : base(iCommand)
        { }

        /// <summary>
        /// Has no side effects; running the command only signals success.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            return true;
        }
    }
}
