using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.commands {
    /// <summary>
    /// Calc Totals Position Left Right
    /// This command calculates Total Columns appear on the left or right hand side of data results.
    /// </summary>
    [System.Serializable]
    public class CrCommandCalcTotalsPositionLeftRight : CrCommandCalcTotalsPosition {
        /// <summary>
        /// Picks the localized caption and hands it to the three-argument Init, which fixes this
        /// command to the column axis.
        /// </summary>
        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.CalcTotalsPositionLeftRight", "TTotal Columns left of Members");
            Init("dramevel.ip.bi.pioneer.core.command.CalcTotalsPositionLeftRight", -1, text);
        }

        /// <summary>
        /// Initialize member variables and base member variables with the given values
        /// </summary>
        /// <param name="iName">Name</param>
        /// <param name="iIconId">icon id</param>
        /// <param name="iText">Text</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            // Base Init runs first so the axis and visibility set here are not overwritten by the
            // shared defaults.
            base.Init(iName, iIconId, iText);
            // ExecuteCommand and UpdateVisibleState in the base read this to choose the columns
            // axis; without it neither branch matches and the command stays disabled.
            mAxis = CrCommandFilterSuppressZeros.Axis.Columns;
            Visible = true;
            VisibleInContextMenu = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor">command processor</param>
        public CrCommandCalcTotalsPositionLeftRight(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommand">source command object</param>
        public CrCommandCalcTotalsPositionLeftRight(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /// <summary>
        /// UndoRedoDisplayText
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                // TextUndoRedo is filled by ExecuteCommand with the localized "on" or "off", so
                // the undo entry shows the state after the toggle.
                return CoLanguageOptions.GetLocalizedText("cmd.CalcTotalsPosLeftRightUndo", "Total Columns left of Members: {0}", TextUndoRedo);
            }
        }
    }
}
