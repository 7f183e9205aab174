/*
 * A serializable command that holds the fit table dialog's choices: insert type, maximum rows and
 * whether to delete slides. Each choice is a plain get/set property. Init registers the command
 * with no icon (-1) and uses "PaSetTableDialogState" as both its name and its text. It marks the
 * command visible, not undoable, changing and context independent. Executing it reads none of the
 * stored choices and only reports whether a command context is present.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.controls.FitTable
{
    /// <summary>
    /// Implements the command that holds the state chosen in the fit table dialog
    /// </summary>
    [Serializable]
    public class PaCommandSetFitTableState : CoCommandBase
    {
        #region Constructor
        public PaCommandSetFitTableState(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }
        #endregion

        #region Fields
        private const string cPaCommandSetTableDialogState = "PaSetTableDialogState";
        private PaConstants.PaInsertTableType mInsertTableType;
        private int mMaxRows;
        private bool mDeleteSlides;
        /// <summary>
        /// Holds the same string as the constant above, so Init passes identical values for the
        /// command name and its text.
        /// </summary>
        private string mCommandName = "PaSetTableDialogState";
        #endregion

        #region Properties
        public PaConstants.PaInsertTableType InsertTableType
        {
            get { return mInsertTableType; }
            set { mInsertTableType = value; }
        }

        public int MaxRows
        {
            get { return mMaxRows; }
            set { mMaxRows = value; }
        }

        public bool DeleteSlides
        {
            get { return mDeleteSlides; }
            set { mDeleteSlides = value; }
        }
        #endregion

        #region Command setup
        protected override void Init()
        {
            Init(mCommandName, -1, cPaCommandSetTableDialogState);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            base.Visible = true;
            // Not undoable, so running this command leaves nothing to undo.
            IsUndoable = false;
            IsChanging = true;
            IsContextDependent = false;
        }
        #endregion

        #region Execute
        protected override bool ExecuteCommand()
        {
            // Returns false when the base class has no command context, and true otherwise.
            return !(base.CommandContext == null);
        }
        #endregion
    }
}
