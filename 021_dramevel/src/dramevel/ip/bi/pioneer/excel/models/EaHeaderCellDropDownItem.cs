/*
 * Shows a value-help icon as an Excel picture over a grid header cell, and starts a value-help
 * command when the user acts on it. On each context change from a command processor,
 * OnContextChanged takes the first selected range and finds the grid cell behind the first view.
 * It then checks that the cell's grid belongs to this item's parent. For an input-ready new-line
 * cell on an unprotected sheet, it creates or repositions one named picture shape. Otherwise,
 * unless the item is inactive or Excel is busy, the shape is hidden or deleted. OnAction later
 * reads the EaRangeRequested set there, and Release removes the shape if the item was active.
 */
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public class EaHeaderCellDropDownItem : EaFddItem
    {
        /// <summary>
        /// Name given to the icon picture. Shapes are looked up by this name, and a new picture is
        /// added only when none with it is found, so the icon is reused across cells.
        /// </summary>
        public const string HeaderCellDropDown = "HeaderCellDropDownItem";
        /// <summary>
        /// Set by each context change that reaches a grid cell and read by Release to decide
        /// whether the icon must be removed. Early returns before the cell check leave the previous
        /// value.
        /// </summary>
        private bool _isActive;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public EaHeaderCellDropDownItem(ICrModel parent, string key) : base(parent, key)
        {
            // Every new instance gets a filter UDF built from four empty strings as its
            // UdfFunction.
            EaUdfSetFilterByDropDownBox newUDF = new EaUdfSetFilterByDropDownBox("", "", "", "");
            UdfFunction = newUDF;
        }

        protected override void OnContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
            try
            {
                // Contexts raised by anything other than a CrCommandProcessor carrying an
                // EaCommandContext are ignored, which leaves the current icon untouched.
                var commandProcessor = sender as CrCommandProcessor;
                if (commandProcessor == null)
                {
                    return;
                }
                var eaCommandContext = commandProcessor.CommandContext as EaCommandContext;
                if (eaCommandContext == null)
                {
                    return;
                }

                var activeRange = eaCommandContext.MultiRange;
                // Only the first range of a multi-selection is used. An empty or missing selection
                // sets EaRange to null, and DeleteOrHideShape then returns without doing anything.
                EaRange = activeRange?.RangeList.Count > 0 ? activeRange.RangeList[0] : null;

                // On a worksheet marked for deletion, no shape is added or removed.
                if (EaRange?.Worksheet?.ToBeDeleted == true)
                {
                    return;
                }

                var activeCell = GetGridCellFromContext(eaCommandContext);

                if (activeCell != null)
                {
                    // The item is active only when the cell's grid model key equals the parent's
                    // key. For a cell in another grid, the method returns here without removing an
                    // icon it drew earlier.
                    _isActive = HeaderCellDropDownItemIsActive(activeCell);
                    if (!_isActive)
                    {
                        return;
                    }

                    // When the new-lines check service is not active, new-line cells are processed
                    // here. The cell is then read again from the grid at the same column and row,
                    // so the later checks see the processed cell.
                    if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(activeCell.Grid))
                    {
                        activeCell.Grid.ProcessNewLineCells();
                        activeCell = (ICrTupleElementCell)activeCell.Grid.getCell(activeCell.GridColumn, activeCell.GridRow);
                    }

                    HeaderCell = activeCell;

                    if (activeCell != null)
                    {
                        // The icon is offered only for new-line cells that accept data input;
                        // every other cell leads to DeleteOrHideShape.
                        if (activeCell.HasDataInputContent && activeCell.IsNewLineCell)
                        {
                           // If Excel is not ready, the handler returns without touching any
                           // shape.
                           if (!EaSession.Instance.XlApplication.Ready)
                           {
                              return;
                           }

                            // check if ValueHelp is available
                            bool isProtected = false;
                            try
                            {
                                isProtected = EaRange?.Worksheet?.Worksheet?.ProtectContents??false;
                            }
                            catch (Exception e)
                            {
                                isProtected = false; //handle worksheet as unprotected and display possible value helps for new lines
                                CoLogger.Write("Error in ProtectContents: handle worksheet as unprotected and display possible value helps for new lines",e);
                            }
                    
                            EaRangeRequested = activeRange?.RangeList[0];
                            // EaRangeRequested ends up holding the first range from GetFirstRange,
                            // replacing the value set on the line before. OnAction reads it later
                            // to place the value help.
                            EaRangeRequested = eaCommandContext.MultiRange?.GetFirstRange();

                            // DeleteOrHideShape checks ProtectContents itself, so on a protected
                            // sheet the icon is hidden rather than deleted.
                            if (isProtected)
                            {
                                DeleteOrHideShape();
                            }
                            else if (CanDisplayValueHelp())
                            {
                                // Image plotten
                                // Shape suchen
                                IShape shape = EaRange?.Worksheet?.Worksheet?.Shapes?.GetItem(HeaderCellDropDown);

                                // When there is no icon yet, the value-help image is written to
                                // help.gif in the user temp folder and inserted as a new picture.
                                // A failed save is only logged, and a failing AddPicture is caught
                                // below.
                                if (shape == null)
                                {
                                    // Image anlegen
                                    Image img = CoSharedImageList.GetImage(CoSharedImageList.SelectorEnum.ValueHelp, CoSharedImageList.ImageSizesEnum.Image16x16);
                                    string fileName = CoSettingsService.getUserTempFolder() + Path.DirectorySeparatorChar + "help.gif";
                                    try
                                    {
                                        img.Save(fileName);
                                    }
                                    catch (Exception ex)
                                    {
                                        CoLogger.Write("Can't save HeaderCellDropDownItem icon to " + fileName, CoLogger.Severity.Error);
                                        CoLogger.Write(ex, CoLogger.Severity.Error);
                                    }
                                    double left = 0, top = 0, width = 0, height = 0;
                                    // SetImagePosition fills the four values by reference. The
                                    // arguments go in width, height, top, left order, not the
                                    // order of the declaration.
                                    SetImagePosition(ref width, ref height, ref top, ref left);
                                    try
                                    {
                                        shape = EaRange?.Worksheet?.Worksheet?.AddPicture(fileName, CrMsoTriState.msoFalse, CrMsoTriState.msoTrue, (float)left, (float)top, (float)width, (float)height);
                                        shape.Placement = EaXlPlacement.xlMove;	//Bilder sollen beim Verändern der Zeilenhöhe/Spaltenbreite mitbewegt werden
                                        // Excel runs the macro of this name when the picture is
                                        // clicked.
                                        shape.OnAction = "CallbackHeaderCellDropDownIconClicked";
                                        shape.Name = HeaderCellDropDown;
                                    }
                                    catch (Exception ex)
                                    {
                                        CoLogger.Write(ex, CoLogger.Severity.Error);
                                    }
                                }
                                else
                                {
                                    // An existing icon is moved and resized to the current cell
                                    // and made visible again, which undoes an earlier hide.
                                    double left = 0, top = 0, width = 0, height = 0;
                                    SetImagePosition(ref width, ref height, ref top, ref left);
                                    try
                                    {
                                        shape.Width = (float)width;
                                        shape.Height = (float)height;
                                        shape.Top = (float)top;
                                        shape.Left = (float)left;
                                        shape.Visible = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        CoLogger.Write(ex, CoLogger.Severity.Error);
                                    }
                                }

                                // Runs after both branches, even when creating or moving the shape
                                // only logged an error.
                                SetHAlignment(true);
                            }
                            else
                            {
                                DeleteOrHideShape();
                            }
                        }
                        else
                        {
                            DeleteOrHideShape();
                        }
                    }
                    else
                    {
                        DeleteOrHideShape();
                    }
                }
                else
                {
                    DeleteOrHideShape();
                }
            }
            catch (Exception ex)
            {
                // Any other failure in the handler is logged and swallowed, so the context change
                // itself does not fail.
                CoLogger.Write(ex, CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// This override always returns true, so for this item only sheet protection decides
        /// between showing and hiding the icon.
        /// </summary>
        protected override bool CanDisplayValueHelp()
        {
            return true;
        }

        internal override void OnAction()
        {
            // The command is built and run inside an amodal user action, without a wait cursor.
            EaSession.Instance.DoAmodalUserAction((CnSession.UserActionDelegate)(() =>
            {
                // A clone of the registered command is bound to the main processor's current
                // context and tagged with this item's key.
                EaCommandSetHeaderCellUsingValueHelp setHeaderCommand = (EaCommandSetHeaderCellUsingValueHelp)EaSession.Instance.GetStaticCommandById(CoSharedConstants.SetHeaderCellUsingValueHelp).Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
                setHeaderCommand.FddItemKey = Key.StringValue;
                var xlRange = EaRangeRequested.GetXlRange();
                // Invalidate runs before CellBorderOf, so the rectangle for the requested range
                // comes from refreshed sheet metadata.
                EaSession.Instance.SheetMetadataProvider.Invalidate();
                Rectangle rect = EaSession.Instance.SheetMetadataProvider.CellBorderOf(xlRange);
                setHeaderCommand.CellRectangle = rect;

                // ItemGrid is set only when the parent is an EaItemGrid; otherwise the as-cast
                // leaves it null.
                if (mParent != null)
                {
                    setHeaderCommand.ItemGrid = mParent as EaItemGrid;
                }

                // Only text becomes a search pattern: a cell holding Ber gives Ber*. A non-text
                // value makes CellValue null through the as-cast and sets no search string. A
                // missing range keeps CellValue empty.
                string cellValue = string.Empty;
                if (xlRange != null)
                {
                    cellValue = xlRange.Value2 as string;
                    if (!string.IsNullOrEmpty(cellValue))
                    {
                        setHeaderCommand.SearchStringValueHelp = cellValue + "*";
                    }
                }

                setHeaderCommand.CellValue = cellValue;

                EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(setHeaderCommand);
            }), CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// The last cell of this item's grid seen by OnContextChanged. It is set only while the
        /// item is active and is not cleared when the icon is removed.
        /// </summary>
        public ICrTupleElementCell HeaderCell { get; set; }

        /// <summary>
        /// Returns null when the context has no first view or model object, or when the grid cell
        /// found is not an ICrTupleElementCell.
        /// </summary>
        private ICrTupleElementCell GetGridCellFromContext(CoCommandContext commandContext)
        {
           if(commandContext?.FirstView?.ModelObject != null)
              return CrTypes.Instance.TryGetGridCell(commandContext.FirstView.ModelObject) as ICrTupleElementCell;

           return null;
        }

        private bool HeaderCellDropDownItemIsActive(ICrTupleElementCell activeGridCell)
        {
            // Compares the grid model key string with the parent's key string using string Equals,
            // which is case-sensitive and ordinal.
            CoPropertyString modelItemKeyCandidate = activeGridCell.Grid.ModelItem.Key;

            return mParent.Key.StringValue.Equals(modelItemKeyCandidate.StringValue);
        }

        /// <summary>
        /// delete inactive or protected worksheet shape
        /// </summary>
        public void DeleteOrHideShape(bool onlyHide = false)
        {
            // Returns without change when there is no range, sheet or shapes collection, when the
            // sheet is marked for deletion, when it has no shapes, or when no shape carries the
            // icon name.
            if (EaRange?.Worksheet?.Worksheet?.Shapes == null || EaRange.Worksheet.ToBeDeleted)
            {
                return;
            }

            if (EaRange.Worksheet.Worksheet.Shapes.Count <= 0)
                return;

            //Falls schon ein Image im Worksheet eingebettet ist, den vorhandene Image-Shape-Objekt holen
            IShape shape = EaRange.Worksheet.Worksheet.Shapes.GetItem(HeaderCellDropDown);
            if (shape == null)
            {
                return;
            }

            // On a protected sheet, or when onlyHide is passed, the icon is only made invisible
            // and stays for reuse by OnContextChanged. Otherwise it is deleted and is recreated
            // from the temp image the next time it is needed.
            if (EaRange.Worksheet.Worksheet.ProtectContents || onlyHide)
            {
                shape.Visible = false;
            }
            else
            {
                shape.Delete();
            }
        }

        public override void Release()
        {
            // The shape is removed only if the last context change found this item active.
            // Releasing an inactive item therefore leaves the shared-name icon in place.
            if (_isActive)
            {
                DeleteOrHideShape();
            }
            _isActive = false;
            base.Release();
        }

    }
}
