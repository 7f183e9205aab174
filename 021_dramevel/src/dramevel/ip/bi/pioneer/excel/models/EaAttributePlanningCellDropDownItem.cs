/*
 * Shows a value-help button as a picture shape on the worksheet of the current selection, and runs
 * the value-help command when that button is clicked. OnContextChanged runs with the command
 * processor as sender. It takes the first selected range and checks that the cell is a grid data
 * cell with value help, that Excel is ready and that the sheet is not protected. It then creates
 * the shape or moves the existing one onto the cell, and deletes it when the cell offers no value
 * help. The range, requested range and data cell it stores are what OnAction later reads, so a
 * context change must have set EaRangeRequested before a click is handled.
 */
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;

using DrameVel.Cof.Framework.Extensions.Excel;

using System;
using System.Drawing;
using System.IO;


namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// Describes an AttributePlanning FddItem.
    /// </summary>
    public class EaAttributePlanningCellDropDownItem : EaFddItem
    {
        /// <summary>
        /// Data cell the button currently serves; it is replaced only when a context change passes
        /// every check, and otherwise keeps its previous value.
        /// </summary>
        public ICrDataCell DataCell { get; set; }

        /// <summary>
        /// Shape name used both to look up an existing button and to name a new one, so repeated
        /// selections on one sheet reuse a single shape instead of adding more.
        /// </summary>
        public const string AttrPlanCellDropDown = "AttributePlanningCellDropDownItem";

        public EaAttributePlanningCellDropDownItem(CrModelBase parent, string key)
            : base(parent, key)
        {
            // The item's UdfFunction is a filter-by-dropdown function built from four empty
            // arguments.
            var fun = new EaUdfSetFilterByDropDownBox("", "", "", "");
            UdfFunction = fun;
        }

        /// <summary>
        /// Most early returns (sender not a command processor, context not an EaCommandContext,
        /// sheet marked for deletion, Excel not ready, sheet protected) leave any existing button
        /// untouched. Only the grid-cell check below removes it.
        /// </summary>
        protected override void OnContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
            // These position values are filled by SetImagePosition through ref parameters and are
            // reset to zero before each call.
            double top = 0.0;
            double left = 0.0;
            double height = 0.0;
            double width = 0.0;
            try
            {
                CrCommandProcessor cp = sender as CrCommandProcessor;
                if (cp == null)
                {
                    return;
                }
                EaCommandContext ctxt = cp.CommandContext as EaCommandContext;
                if (ctxt == null)
                {
                    return;
                }
                EaMultiRange ra = ctxt.MultiRange;
                // With no selection or an empty range list, EaRange becomes null, and the
                // null-conditional chains below then yield null instead of throwing.
                this.EaRange = (ra != null && ra.RangeList.Count > 0) ? ra.RangeList[0] : null;
                var range = this.EaRange;
                // A worksheet marked for deletion gets no shape work at all, matching the guard in
                // DeleteShape.
                if (range?.Worksheet?.ToBeDeleted == true)
                {
                    return;
                }
                var gridCell = GetGridCellFromContext(ctxt); // Is the selected cell part of the grid (data or empty cell)
                // A selection outside the grid, or a cell without value help, removes the button
                // so it does not linger on a cell it no longer serves.
                if (gridCell == null || !gridCell.SupportsValueHelp())
                {
                    DeleteShape();
                    return;
                }
                if (!EaSession.Instance.XlApplication.Ready)
                {
                    return;
                }
                bool wsIsProtected = false;
                // Reading the protection flag can throw. In that case the sheet is treated as
                // unprotected and the button is still shown, with a warning logged.
                try
                {
                    wsIsProtected = EaRange?.Worksheet?.Worksheet?.ProtectContents ?? false;
                }
                catch (Exception ex)
                {
                    wsIsProtected = false;
                    CoLogger.Write("Error in ProtectContents: handle worksheet as unprotected and display possible value helps for Attribute Planning", ex, CoLogger.Severity.Warning);
                }
                if (wsIsProtected)
                {
                    return;
                }
                this.EaRangeRequested = ra?.RangeList[0];
                EaMultiRange multiRange = ctxt.MultiRange;
                // The value from GetFirstRange is the one that stays in EaRangeRequested, and it
                // is the range OnAction hands to the command.
                this.EaRangeRequested = multiRange.GetFirstRange();
                DataCell = gridCell;
                var drdBtn = this.EaRange?.Worksheet?.Worksheet?.Shapes?.GetItem(AttrPlanCellDropDown);
                if (drdBtn == null)
                {
                    // The 16x16 value-help icon is written once as help.gif in the user temp
                    // folder and reused while that file exists. A failed save is logged, and
                    // AddPicture is still tried with the same path.
                    Image drdImg = CoSharedImageList.GetImage(CoSharedImageList.SelectorEnum.ValueHelp, CoSharedImageList.ImageSizesEnum.Image16x16);
                    string fileName = CoSettingsService.getUserTempFolder() + Path.DirectorySeparatorChar + @"help.gif";
                    if (!File.Exists(fileName))
                    {
                        try
                        {
                            drdImg.Save(fileName);
                        }
                        catch (Exception ex)
                        {
                            CoLogger.Write("Can't save AttributePlanningDropDownItem icon to " + fileName, CoLogger.Severity.Error);
                            CoLogger.Write(ex, CoLogger.Severity.Error);
                        }
                    }
                    top = 0.0;
                    left = 0.0;
                    height = 0.0;
                    width = 0.0;
                    // The computed width, height, top and left are cast to float for the shape
                    // API.
                    SetImagePosition(ref width, ref height, ref top, ref left);
                    try
                    {
                        drdBtn = this.EaRange?.Worksheet?.Worksheet?.AddPicture(fileName, CrMsoTriState.msoFalse,
                        CrMsoTriState.msoTrue, (float)left, (float)top, (float)width, (float)height);
                        // xlMove lets the shape move with its cells without being resized by them.
                        drdBtn.Placement = EaXlPlacement.xlMove;
                        // Clicking the shape calls this callback name.
                        drdBtn.OnAction = "CallbackAttributePlanningCellDropDownIconClicked";
                        drdBtn.Name = AttrPlanCellDropDown;
                        // Horizontal alignment is set only when the shape is first created; the
                        // branch for an existing shape changes only size and position.
                        SetHAlignment(true);
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(ex, CoLogger.Severity.Error);
                    }
                }
                else
                {
                    // An existing button is resized and moved onto the new cell instead of being
                    // recreated.
                    top = 0.0;
                    left = 0.0;
                    height = 0.0;
                    width = 0.0;
                    SetImagePosition(ref width, ref height, ref top, ref left);
                    try
                    {
                        drdBtn.Width = (float)width;
                        drdBtn.Height = (float)height;
                        drdBtn.Top = (float)top;
                        drdBtn.Left = (float)left;
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(ex, CoLogger.Severity.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error);
            }
        }

        internal override void OnAction()
        {
            // Runs as an amodal user action with a wait cursor. The static command is cloned with
            // the main processor's context and filled with this item's key, the requested Excel
            // range, that cell's on-screen border and the parent grid, then executed.
            EaSession.Instance.DoAmodalUserAction(() =>
            {
                EaCommandSetDataCellUsingValueHelp cmd = (EaCommandSetDataCellUsingValueHelp)EaSession.Instance.GetStaticCommandById(CoSharedConstants.SetAttributePlanningCellUsingValueHelp).Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
                cmd.FddItemKey = this.Key.StringValue;
                var range = this.EaRangeRequested.GetXlRange();
                cmd.CellRange = range;
                // Metadata is invalidated first so that CellBorderOf measures the cell from
                // current sheet layout and not from cached values.
                EaSession.Instance.SheetMetadataProvider.Invalidate();
                Rectangle cellRect = EaSession.Instance.SheetMetadataProvider.CellBorderOf(range);
                cmd.CellRectangle = cellRect;
                // ItemGrid stays unset when there is no parent, and becomes null when the parent
                // is not an EaItemGrid.
                if (mParent != null)
                {
                    cmd.ItemGrid = mParent as EaItemGrid;
                }
                EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(cmd);
            }, CoUseWaitCursorEnum.Yes);
        }

        private static ICrDataCell GetGridCellFromContext(CoCommandContext commandContext)
        {
            // Returns null when the context, its first view or that view's model object is
            // missing, and also when the resolved grid cell is not an ICrDataCell.
            if (commandContext?.FirstView?.ModelObject == null)
            {
                return null;
            }
            return CrTypes.Instance.TryGetGridCell(commandContext.FirstView.ModelObject) as ICrDataCell;
        }

        /// <summary>
        /// Delete the popup button if the currently activated cell is not a cell that provides value help.
        /// </summary>
        private void DeleteShape()
        {
            // When the sheet has no shapes at all, the name lookup is skipped.
            if (EaRange?.Worksheet?.Worksheet?.Shapes != null)
            {
                // Don't clean shape if the worksheet will be deleted: This especially caused problems on your case: A report is running and the template 
                // is cleaned and reloaded results in out of memory exception (shape out of memory exception hanging the excel process.)
                if (EaRange.Worksheet.ToBeDeleted || EaRange.Worksheet.Worksheet.Shapes.Count < 1)
                {
                    return;
                }
                var drdBtn = EaRange?.Worksheet?.Worksheet?.Shapes?.GetItem(AttrPlanCellDropDown);
                drdBtn?.Delete();
            }
        }
    }
}
