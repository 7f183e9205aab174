/*
 * Highlights the range of the context grid itself when that grid is the master of a shared axis.
 * It keeps the container command's flags and replaces execution and the visibility rule, and the
 * dependent highlight command inherits this execution unchanged.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Command that highlights the region of the given (master) grid.
    /// </summary>
    [Serializable]
    public class EaCommandHighlightGridMaster : EaCommandHighlightGridContainer
    {
        public EaCommandHighlightGridMaster(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected override void Init()
        {
            String cmdText = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.HighlightMaster", "Highlight Master");
            Init("dramevel.ip.bi.pioneer.core.commands.SharedAxis.HighlightMaster", -1, cmdText);
            Visible = true;
            Enabled = true;
            VisibleInContextMenu = true;
        }

        /// <summary>
        /// Unlike the container command, this highlights the grid's own EaRange. It still returns
        /// false for a grid outside a grid container, and for a missing context or first view.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            if (CommandContext != null && CommandContext.FirstView != null)
            {
                EaItemGrid ieaItemGrid = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
                if (!ieaItemGrid.IsPartOfGridContainer)
                {
                    return false;
                }

                EaSession.Instance.ActiveWbApplication.Workbook.HighlightRegion(ieaItemGrid.EaRange.GetXlRange());
                return true;
            }

            return false;
        }

        /// <summary>
        /// Enabled, visible and in the context menu only for an EaItemGrid whose data provider has
        /// finished assignment and which is flagged IsMaster.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            bool enabled = false;
            if (commandContext != null && commandContext.FirstView != null)
            {
                EaItemGrid ieaItemGrid = EaTypes.Instance.TryGetEaItemGrid(commandContext.FirstView.ModelObject);
                if (ieaItemGrid != null && ieaItemGrid.DataProvider != null && ieaItemGrid.DataProvider.AssignedFinished && ieaItemGrid.IsMaster)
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
