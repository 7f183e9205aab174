/*
 * Highlight command for grids flagged as dependent. It inherits ExecuteCommand from the master
 * highlight command, so it highlights the grid's own range, and it replaces only the name, the
 * text and the visibility rule.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Command that highlights the region of the given (dependent) grid.
    /// </summary>
    [Serializable]
    public class EaCommandHighlightGridDependent : EaCommandHighlightGridMaster
    {
        public EaCommandHighlightGridDependent(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        /// <summary>
        /// Only the parameterless Init is replaced; the inherited three-argument Init still marks
        /// the command as non-changing and non-undoable.
        /// </summary>
        protected override void Init()
        {
            String cmdText = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.HighlightSlave", "Highlight Dependant");
            Init("dramevel.ip.bi.pioneer.core.commands.SharedAxis.HighlightSlave", -1, cmdText);
            Visible = true;
            Enabled = true;
            VisibleInContextMenu = true;
        }

        /// <summary>
        /// Same conditions as the master command, except the grid must be IsDependent instead of
        /// IsMaster. The inherited execution also returns false when the grid is not part of a grid
        /// container.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            bool enabled = false;
            if (commandContext != null && commandContext.FirstView != null)
            {
                EaItemGrid itemGrid = EaTypes.Instance.TryGetEaItemGrid(commandContext.FirstView.ModelObject);
                if (itemGrid != null && itemGrid.DataProvider != null && itemGrid.DataProvider.AssignedFinished && itemGrid.IsDependent)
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
