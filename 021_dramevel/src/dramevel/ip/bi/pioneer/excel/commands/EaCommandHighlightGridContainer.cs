/*
 * Highlights in the workbook the range of the grid container that holds the grid of the context's
 * first view. The command changes no data and is not undoable. The master highlight command
 * derives from it, and the dependent one derives from that. Each derived command changes the
 * command name and text, the visibility rule and, for master, the highlighted range.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandHighlightGridContainer : CoCommandBase
    {
        public EaCommandHighlightGridContainer(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        /// <summary>
        /// These Visible and Enabled values are only starting values; UpdateVisibleState overwrites
        /// them from the current context.
        /// </summary>
        protected override void Init()
        {
            String cmdText = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.HighlightCont", "Highlight Container");
            Init("dramevel.ip.bi.pioneer.core.commands.SharedAxis.HighlightContainer", -1, cmdText);
            Visible = true;
            Enabled = true;
            VisibleInContextMenu = true;
        }

        /// <summary>
        /// Not changing and not undoable because executing only moves the on-screen highlight.
        /// </summary>
        protected override void Init(String name, int iconId, String text)
        {
            base.Init(name, iconId, text);

            IsContextDependent = true;
            IsChanging = false;
            IsUndoable = false;
            Visible = true;
        }

        /// <summary>
        /// Fails without a context or first view, and when the grid is not in a grid container.
        /// Otherwise it highlights the container's whole Excel range, not the grid's own range.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            if (CommandContext == null || CommandContext.FirstView == null)
                return false;

            EaItemGrid ieaItemGrid = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
            if (!ieaItemGrid.IsPartOfGridContainer)
            {
                return false;
            }

            EaSession.Instance.ActiveWbApplication.Workbook.HighlightRegion(ieaItemGrid.GridContainer.EaRange.GetXlRange());
            return true;
        }

        /// <summary>
        /// Enabled and shown, in the ribbon and in the context menu alike, only when the first view
        /// holds an EaItemGrid whose data provider has finished assignment and that belongs to a
        /// grid container. Otherwise the command is hidden.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            bool enabled = false;
            if (commandContext != null && commandContext.FirstView != null)
            {
                EaItemGrid ieaItemGrid = EaTypes.Instance.TryGetEaItemGrid(commandContext.FirstView.ModelObject);
                if (ieaItemGrid != null && ieaItemGrid.DataProvider != null && ieaItemGrid.DataProvider.AssignedFinished && ieaItemGrid.IsPartOfGridContainer)
                {
                    enabled = true;
                }
            }
            Enabled = enabled;
            VisibleInContextMenu = Enabled;
            Visible = Enabled;
        }
    }
}
