/*
 * Sorts descending by reusing CrCommandSortAscending's execution, with the direction set to
 * DESCENDING and with its own name and undo text.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.utils;


namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandSortDescending : CrCommandSortAscending
    {
        public CrCommandSortDescending(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override bool ExecuteCommand()
        {
            return base.ExecuteCommand();
        }

        protected override void Init()
        {
            String lName = CoLanguageOptions.GetLocalizedText("cmd.SortDescending", "Sort Descending");

            Init("dramevel.ip.bi.pioneer.core.command.sortDescending", -1, lName);
        }
        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = true;
            this.Visible = true;
            SortDirection =Sorting.Direction.DESCENDING;

        }

        //Sort by Descending by "Country"
        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.SortDescendingUndo", "Sort Descending by {0}",
                    base.TextUndoRedo);
            }
        }
        /// <summary>
        /// Resolves the direction from the stored name and falls back to DESCENDING when no name is
        /// stored, so a command whose mSortDirection is null still sorts descending; the fallback
        /// name is also written back to the field.
        /// </summary>
        protected override Sorting.Direction SortDirection
        { 
            get
            {
                mSortDirection = mSortDirection ?? Sorting.Direction.DESCENDING.getName();
                return Sorting.Direction.get(mSortDirection);
            }
        }
    }
}
