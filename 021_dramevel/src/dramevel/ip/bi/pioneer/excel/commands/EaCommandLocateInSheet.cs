/*
 * Scrolls the active window to the selected grid or UDF item and selects its top-left cell.
 * FindModel picks the item from a command context with at most one view and stores it in
 * mModelObject. UpdateVisibleState uses that result to show or hide the command, and
 * ExecuteCommand calls FindModel again on its own context before acting. If the item's sheet is
 * very hidden, a message is posted instead of a selection being made.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.controls;
using dramevel.ip.bi.pioneer.core.statistic;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandLocateInSheet : CoCommandBase
    {
        /// <summary>
        /// Not serialized. FindModel clears and refills it on every call, so a value never outlives
        /// the context it came from.
        /// </summary>
        [NonSerialized]
        IEaItem mModelObject;

        #region construction
        public EaCommandLocateInSheet(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        { }

        protected override void Init()
        {
            string txtMnuInitial = CoLanguageOptions.GetLocalizedText("cmd.xl.Locate", "Locate in Sheet");
            Init(CoSharedConstants.Locate, -1, txtMnuInitial);
            Visible = true;
            Enabled = true;
            VisibleInContextMenu = true;
        }

        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = false;
            IsUndoable = false;
            Visible = true;
        }
        #endregion

        protected override bool ExecuteCommand()
        {
            bool result = false;

            // command must always get its own model, because of #5022901151

            FindModel(CommandContext);

            IWindow window = EaSession.Instance.XlApplication.ActiveWindow;
            // When no item matched or Excel has no active window, nothing happens and false is
            // returned.
            if (mModelObject != null && window != null)
            {
                EaRange locationInSheet = mModelObject.EaRange;


                // create range for visible cells
                EaRange visibleRange = new EaRange();
                visibleRange.CreateFromXlRange(window.VisibleRange, mModelObject.ModelWbApplication);


                // check if location is in visible part of range
                if (!visibleRange.Contains(locationInSheet.P))
                {
                    // When the item's anchor lies outside the visible cells, the window scrolls so
                    // that one column and one row before it stay visible. Example: an anchor at
                    // Col 4, Row 9 gives ScrollColumn 5 then 4 and ScrollRow 10 then 9. An anchor
                    // at Col 0 gives ScrollColumn 1, which is not decremented.
                    window.ScrollColumn = locationInSheet.P.Col + 1;
                    window.ScrollRow = locationInSheet.P.Row + 1;
                    if (window.ScrollColumn > 1)
                    {
                        window.ScrollColumn--;
                    }
                    if (window.ScrollRow > 1)
                    {
                        window.ScrollRow--;
                    }
                }

                // Scrolling has already happened at this point. A very hidden sheet is not
                // selected; instead a message with the item key and sheet name is posted, and the
                // result stays false.
                if (locationInSheet.Worksheet.Worksheet.VisibilityVeryHidden)
                {
                    int msgNo = 103044;//sheet not available (very hidden)
                    CoMessengerConfig msgCfg = new CoMessengerConfig(CoeMessageType.Success, msgNo);
                    msgCfg.Var1 = mModelObject.Key.StringValue;
                    msgCfg.Var2 = locationInSheet.Worksheet.Worksheet.Name;
                    EaSession.Instance.Messenger.Add(msgCfg);
                    }
                else
                {
                    // Selecting the anchor cell is the only path that returns true.
                    locationInSheet.P.GetCell().Select();
                    // paranoia... VSTO documentation does not guarantee that an exception is raised in all cases
                    EaSession.Instance.CheckThrowStoredException();
                    result = true;
                }
            }
            return result;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            FindModel(iCommandContext);
            Enabled = (mModelObject != null);
            Visible = Enabled;
            VisibleInContextMenu = Enabled;
        }

        private void FindModel(CoCommandContext iCommandContext)
        {
            mModelObject = null;
            // With no view or with two or more views, mModelObject stays null. The view count is
            // read only after FirstView is known to be non-null.
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.Views.Count < 2)
            {
                dramevel.ip.bi.pioneer.common.models.ICoModel modelObject = iCommandContext.FirstView.ModelObject;
                // Only grids and UDF items qualify; any other model object disables the command.
                if (modelObject is EaItemGrid || modelObject is EaUdfItem)
                {
                    mModelObject = (IEaItem)modelObject;
                }
            }
        }
    }
}
