using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary> Command that initiates a disintegrated new lines check.
    /// </summary>
    /// <seealso cref="BiCommonNet.commands.CoCommandBase" />
    [Serializable]
    class EaCommandCheckNewLines : CoCommandBase
    {
        /// <summary>
        /// Initializes the command.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.excel.commands.checkNewLines", -1, CoLanguageOptions.GetLocalizedText("cmd.CheckNewLines", "Check New Lines"));
        }

        /// <summary> Initializes this command.
        /// </summary>
        /// <param name="iName">Command name.</param>
        /// <param name="iIconId">Command icon id.</param>
        /// <param name="iText">Command text.</param>
        /// <seealso cref="BiCommonNet.commands.CoCommandBase.Init(String, int, String)"/>
        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            Visible = true;
            // The check changes the document but cannot be undone.
            IsUndoable = false;
            IsChanging = true;
            // Running the check must not mark the new lines content as invalid, or the check would
            // invalidate its own input.
            IsInvalidatingNewLinesContent = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EaCommandCheckNewLines"/> class.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor.</param>
        public EaCommandCheckNewLines(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        { }

        /// <summary>
        /// Initializes a clone of a given command object.
        /// </summary>
        /// <param name="iCommand">The command to clone.</param>
        public EaCommandCheckNewLines(CoCommandBase iCommand) : base(iCommand)
        { }

        /// <summary>
        /// Executes the command request.
        /// </summary>
        /// <returns>
        /// True if successfully executed.
        /// </returns>
        protected override bool ExecuteCommand()
        {
            // Check superfluous new lines now
            EaItemGridWithNewLines itemGrid = EaTypes.Instance.TryGetModelItemGrid(CommandContext?.FirstView?.ModelObject) as EaItemGridWithNewLines;
            if (itemGrid == null)
            {
                // Only grids that support new lines can be checked, so any other model object
                // makes the command fail.
                return false;
            }
            // The arguments are passed positionally to CheckNewLines and their meaning is defined
            // there; keep their order when changing this call.
            return itemGrid.CheckNewLines(true, false, null, null, true);
        }

        /// <summary>
        /// Updates the visible state considering the command context.
        /// </summary>
        /// <param name="iCommandContext">Command context object to determine whether command is visible for given context.</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Everything is reset first so that every early return leaves the command hidden and
            // disabled.
            Visible = false;
            VisibleInContextMenu = false;
            Enabled = false;

            ICrGrid grid = CrTypes.Instance.TryGetModelItemGrid(iCommandContext?.FirstView?.ModelObject)?.Grid;
            if (grid == null)
            {
                return;
            }

            // Verify if new lines check service operation is active and supported for this grid in general
            if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(grid))
            {
                return;
            }

            // From here on the command is shown even when the grid has no new lines yet; it is
            // only enabled once they exist.
            Visible = true;
            VisibleInContextMenu = true;

            // Enabled if some context such as new lines or new lines formulas exists, otherwise disabled for this grid
            Enabled = grid.IsNewLinesEnabled;
        }
    }
}
