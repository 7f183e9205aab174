/*
 * Inserts a chart item on the worksheet of the grid in the current view, and undoes or redoes that
 * insertion by item key. UpdateVisibleState enables the command only for a plain grid, one that is
 * not a container, dependent or master, has a query view and sits where protection allows the
 * action. The first ExecuteCommand generates a new key with the prefix "Chart" and stores the
 * chart and parent grid keys. Undo deletes the item with the stored key, and Redo sets mIsRedo and
 * calls Execute again, so the chart is rebuilt under the same key in the active workbook.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using System;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable()]
    public class EaCommandInsertChart : CoCommandBase
    {
        /// <summary>
        /// Once set by Redo it is never reset, so every later execution takes the stored-key
        /// branch.
        /// </summary>
        private bool mIsRedo = false;
        /// <summary>
        /// Chart key from the first execution. It is reused on redo so that Undo can find the
        /// redone chart again.
        /// </summary>
        private string mItemKey = null;
        /// <summary>
        /// Key of the parent grid, stored as its string value so the grid can be looked up again on
        /// redo.
        /// </summary>
        private string mGridKey = null;

        protected override void Init()
        {
            Init(CoSharedConstants.InsertChart, -1, CoLanguageOptions.GetLocalizedText("btn.RibbonInsertChart", "Chart"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
            IsUndoable = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public EaCommandInsertChart(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommand"></param>
        public EaCommandInsertChart(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            bool lVisibleInContextMenu = false;

            var lProtectionCheck = ProtectionCheck.Instance;

            // The checks short-circuit: no view, an empty selection (EaEmpty) or a protection
            // state that forbids the action leaves both flags false.
            if (iCommandContext != null
                && iCommandContext.FirstView != null
                && !(iCommandContext.FirstView.ModelObject is EaEmpty)
                && lProtectionCheck.IsActionAllowed())
            {
                // The cast is applied to the lookup result; a null result passes the cast as null
                // and is rejected by the check below.
                EaModelWbApplication lWbModel = (EaModelWbApplication)EaTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);
                EaItemGrid lGridItem = EaTypes.Instance.TryGetEaItemGrid(iCommandContext.FirstView.ModelObject);

                if (lGridItem != null
                    && lWbModel != null
                    && !lGridItem.IsGridContainer
                    && !lGridItem.IsDependent
                    && !lGridItem.IsMaster
                    && EaTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject) != null)
                {
                    lVisibleInContextMenu = true;
                    lEnabled = true;
                }
            }
            // Both flags are written on every call, so an earlier enabled state is cleared when
            // the conditions no longer hold.
            Enabled = lEnabled;
            VisibleInContextMenu = lVisibleInContextMenu;
        }
        protected override bool ExecuteCommand()
        {
            String lItemKey = null;
            EaItemGrid lParentGrid = null;

            if (mIsRedo)
            {
                // On redo, the parent grid is looked up by its stored key in the session's active
                // workbook, not through the command context.
                EaModelWbApplication lWbModel = EaSession.Instance.ActiveWbApplication;
                lItemKey = mItemKey;
                lParentGrid = (EaItemGrid)lWbModel.ItemManager.GetItem(mGridKey);
            }
            else
            {
                EaModelWbApplication lWbModel = (EaModelWbApplication)EaTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                lParentGrid = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
                // A new key is generated with the prefix "Chart"; the exact key text comes from
                // GenerateNewItemKey.
                lItemKey = lWbModel.ItemManager.GenerateNewItemKey("Chart");
            }
            // Both paths build the chart the same way and add it to the worksheet that holds the
            // parent grid's range.
            EaItemChart lChart = new EaItemChart(lParentGrid, lItemKey);
            lParentGrid.EaRange.Worksheet.AddItem(lChart);

            // Keys and undo text are recorded only on the first run, so a redo reuses the original
            // key.
            if (!mIsRedo)
            {
                TextUndoRedo =
                    CoLanguageOptions.GetLocalizedText("cmd.InsertChartUndo", "Insert Chart");
                mItemKey = lItemKey;
                mGridKey = lParentGrid.Key.StringValue;
            }
            return true;
        }

        public override bool Undo()
        {
            // Returns false when the active workbook has no item with the stored key, for example
            // when it was already deleted.
            var lItem = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(mItemKey);

            if (lItem != null)
            {
                lItem.Delete();
                return true;
            }
            return false;
        }
        public override bool Redo()
        {
            // With the flag set, the execution that Execute starts builds the chart from the
            // stored keys instead of the current selection.
            mIsRedo = true;
            return this.Execute();
        }
    }
}
