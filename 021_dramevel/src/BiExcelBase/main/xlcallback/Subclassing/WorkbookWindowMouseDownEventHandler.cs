/*
 * Handles mouse-down on a workbook window. The click either drags a grid cell's key or expands and
 * collapses a hierarchy node when its icon is clicked. HandleMouseDownEvent opens a callback
 * bracket that the finally block always closes. It leaves at once in edit mode, in the function
 * wizard, off a range, or while the application is not ready. Otherwise it refreshes the sheet
 * metadata, tries a drag first and tries the node action only when no drag started. When either
 * action handles the click, or any exception occurs, cancel is set, presumably so the default
 * click handling does not follow.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils.lowlevel;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Framework.Extensions.Excel;
using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using Rectangle = System.Drawing.Rectangle;
using Point = System.Drawing.Point;

namespace BiExcelBase.main.xlcallback.Subclassing
{
    internal class WorkbookWindowMouseDownEventHandler : IWorkbookWindowMouseDownEventHandler
    {
        private readonly IExcelSession _session;
        private readonly ISheetMetadataProvider _sheetMetadataProvider;
        private readonly IWindowsApi _windowsApi;
        private readonly Application _excelApplication;
        private readonly GridConfiguration _gridConfiguration;

        public WorkbookWindowMouseDownEventHandler(IExcelSession session
            , ISheetMetadataProvider sheetMetadataProvider
            , IWindowsApi windowsApi
            , Application excelApplication
            , GridConfiguration gridConfiguration)
        {
            // The constructor rejects every null dependency, so the handlers below use the fields
            // without null checks.
            _session = session ?? throw new ArgumentNullException(nameof(session));
            _sheetMetadataProvider = sheetMetadataProvider ?? throw new ArgumentNullException(nameof(sheetMetadataProvider));
            _windowsApi = windowsApi ?? throw new ArgumentNullException(nameof(windowsApi));
            _excelApplication = excelApplication ?? throw new ArgumentNullException(nameof(excelApplication));
            _gridConfiguration = gridConfiguration ?? throw new ArgumentNullException(nameof(gridConfiguration));
        }

        public void HandleMouseDownEvent(object sender, MouseEventArgs mouseEventArgs, ref bool cancel)
        {
            try
            {
                _session.CallbackStart();
                if (_excelApplication.IsExcelInEditMode() || _session.IsExcelInFunctionWizardMode)
                {
                    return;
                }
                // Without a windows collection CheckIfMouseIsOnRange could not enumerate windows,
                // so this check must come before it.
                if (_session.XlApplication?.ActiveWorkbook?.Windows == null)
                {
                    return;
                }

                if (!CheckIfMouseIsOnRange(mouseEventArgs))
                {
                    return;
                }
                if (!_session.XlApplication.Ready || _session.ActiveWbApplication == null
                    || _session.ActiveWbApplication.IsRefreshPaused)
                {
                    return;
                }
                var activeCell = _session.XlApplication.SelectionAsRange;
                if (activeCell == null)
                {
                    return;
                }
                // Cell borders, contexts and icon rectangles come from this provider. It is
                // invalidated before every hit test so they reflect the current layout.
                _sheetMetadataProvider.Invalidate();
                var wasDragAction = TryDragAction(sender, mouseEventArgs, activeCell);
                var wasNodeAction = false;
                if (!wasDragAction)
                {
                    // The node action is tried only when no drag took place, so one click never
                    // does both.
                    wasNodeAction = TryNodeAction(mouseEventArgs);
                }

                if (wasDragAction || wasNodeAction)
                {
                    cancel = true;
                }
            }
            catch (Exception exception)
            {
                // A failure still cancels the click, and the exception goes to the session's
                // unhandled-exception processing rather than back to the caller.
                cancel = true;
                CrSession.Instance.ProcessUnhandledException(exception);
            }
            finally
            {
                _session.CallbackEnd("HandleMouseDownEvent");
            }
        }

        private bool CheckIfMouseIsOnRange(MouseEventArgs mouseEventArgs)
        {
            object rangeFromPoint = null;
            IWindow windowMarkedAsActive = null;
            // The first window the enumerator returns is treated as the active one. If the
            // collection is empty or that item is not an IWindow, the method returns false.
            var enumerator = _session.XlApplication.ActiveWorkbook.Windows.GetEnumerator();
            if (enumerator.MoveNext())
            {
                windowMarkedAsActive = enumerator.Current as IWindow;
            }
            if (windowMarkedAsActive != null)
            {
                rangeFromPoint = windowMarkedAsActive.RangeFromPoint(mouseEventArgs.X, mouseEventArgs.Y);
            }
            // Only an IRange under the pointer counts. A null or any other object returned by
            // RangeFromPoint means the click is not on cells.
            return rangeFromPoint is IRange;
        }

        /// <summary>
        /// Decides whether the click starts a drag of the view object in the main command
        /// processor's context, and runs the drag if it does. Only non-virtual grid cells that are
        /// not data cells qualify. The click must also be near the cell border, or inside it when
        /// border-only dragging is off.
        /// </summary>
        private bool TryDragAction(object sender, MouseEventArgs mouseEventArgs, IRange cell)
        {
            if (!(_session.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject is ICrGridCell))
            {
                return false;
            }

            if (((ICrGridCell)_session.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject).IsVirtual)
            {
                return false;
            }
            if (_session.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject is ICrDataCell)
            {
                return false;
            }
            var cellBorders = _sheetMetadataProvider.CellBorderOf(cell);
            var cellCorners = false;
            var cellBorder = false;
            // With delta 3 and Left 100, cellBorder needs X between 96 and 102 near the left edge,
            // or the same band around Right. Y must lie within Top-3 to Bottom+3. cellCorners
            // covers bands of plus or minus 3 around Top and Bottom, with X from Left-3 to
            // Right+3.
            if (_gridConfiguration.DragOnBorderOnly.Value)
            {
                var delta = 3;
                cellBorder = (((mouseEventArgs.X <= cellBorders.Left + delta - 1) && (mouseEventArgs.X >= cellBorders.Left - delta - 1))
                            || ((mouseEventArgs.X <= cellBorders.Right + delta - 1) && (mouseEventArgs.X >= cellBorders.Right - delta - 1)))
                            && (mouseEventArgs.Y >= (cellBorders.Top - delta))
                            && (mouseEventArgs.Y <= (cellBorders.Bottom + delta));
                cellCorners = (((mouseEventArgs.Y <= cellBorders.Top + delta) && (mouseEventArgs.Y >= cellBorders.Top - delta))
                                || ((mouseEventArgs.Y <= cellBorders.Bottom + delta) && (mouseEventArgs.Y >= cellBorders.Bottom - delta)))
                                && (mouseEventArgs.X >= (cellBorders.Left - delta))
                                && (mouseEventArgs.X <= (cellBorders.Right + delta));
            }
            else
            {
                var mousePos = new Point(mouseEventArgs.X, mouseEventArgs.Y);
                // Rectangle.Contains includes the left and top edges but not the right and bottom
                // ones.
                if (cellBorders.Contains(mousePos))
                {
                    cellCorners = true;
                    cellBorder = true;
                }
            }

            if (!cellBorder && !cellCorners)
            {
                return false;
            }
            // A click with no drag movement falls through here, so the caller goes on to the node
            // action.
            if (!_windowsApi.DragDetect((IntPtr)sender, mouseEventArgs.X, mouseEventArgs.Y))
            {
                return false;
            }
            try
            {
                var dataObject = new DataObject();
                // The dragged payload is the model object's key as plain text.
                dataObject.SetData(DataFormats.Text, _session.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject.Key.StringValue);
                var dragCommandClone = (CoCommandDrag)_session.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.Drag");
                _session.DragDropPane.Show();
                // The drag command runs before DoDragDrop, which does not return until the drag
                // ends. The stored-exception check therefore sees whatever happened during the
                // drop.
                _session.CommandManager.MainCommandProcessor.DoExecuteCommand(dragCommandClone);
                _session.DragDropPane.ItemPane.DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move);
                _session.CheckThrowStoredException();
                return true;
            }
            finally
            {
                // The pane is hidden even when the drag or the stored-exception check throws.
                _session.DragDropPane.Hide();
            }
        }

        /// <summary>
        /// Toggles a hierarchy node when its expander icon is clicked. The context is taken at the
        /// mouse point, not from the selection. The method works only for hierarchy tuple element
        /// cells.
        /// </summary>
        private bool TryNodeAction(MouseEventArgs mouseEventArgs)
        {
            var context = (EaCommandContext)_sheetMetadataProvider.ContextAt(mouseEventArgs.X, mouseEventArgs.Y);
            if (context?.FirstView == null || !(context.FirstView.ModelObject is ICrTupleElementCell) || !((ICrTupleElementCell)context.FirstView.ModelObject).IsHierarchyCell)
            {
                return false;
            }
            var dimensionExpandConfigurationAllowed = true;
            var characteristic = ((ICrTupleElementCell)context.FirstView.ModelObject).CrQvCharacteristic;
            if (characteristic != null)
            {
                var isHierarchyCharacteristic = ((ICharacteristic)((ICrTupleElementCell)context.FirstView.ModelObject).Characteristic).isHierarchyAssigned() && ((ICrTupleElementCell)context.FirstView.ModelObject).CharacteristicMember is INode;
                // Expanding and collapsing are allowed when the characteristic does not depend on
                // dimension synchronization. They are also allowed when compact display is active
                // in rows and the characteristic is not a hierarchy one, meaning it has no
                // hierarchy assigned or its member is not an INode. Without a characteristic they
                // are always allowed.
                dimensionExpandConfigurationAllowed = !characteristic.IsDimensionSynchronizationDependent 
                                                        || (characteristic.DataProvider.CrQueryView.IsCompactDisplayActiveInRows() && !isHierarchyCharacteristic);
            }

            var iconArea = Rectangle.Empty;
            try
            {
                 iconArea = _sheetMetadataProvider.HierarchyIconRectangleOf((ICrTupleElementCell)context.FirstView.ModelObject);
            }
            catch (Exception e)
            {
                // On failure the area stays Rectangle.Empty, so the method returns false and the
                // click is not cancelled.
                CoLogger.Write("There was an exception while calculating the hierarchy expander rectangle: " + e.Message, CoLogger.Severity.Error);
            }
            var wasIconClicked = false;
            if (!iconArea.Equals(Rectangle.Empty))
            {
                // The hit test includes all four edges of the icon rectangle.
                if (iconArea.Left <= mouseEventArgs.X && iconArea.Right >= mouseEventArgs.X && iconArea.Top <= mouseEventArgs.Y && iconArea.Bottom >= mouseEventArgs.Y)
                {
                    wasIconClicked = true;
                    // The processor's context is set to the clicked cell so the commands below act
                    // on it rather than on the earlier selection.
                    _session.CommandManager.MainCommandProcessor.CalculateContext(_sheetMetadataProvider.ContextAt(mouseEventArgs.X, mouseEventArgs.Y));
                    if (((ICrTupleElementCell)context.FirstView.ModelObject).DrillState.isTypeOf(CrGenericDrillState.EXPANDED))
                    {
                        // When the configuration forbids collapsing, nothing runs, but
                        // wasIconClicked stays true and the click is still cancelled.
                        if (dimensionExpandConfigurationAllowed)
                        {
                            _session.ExecuteById("dramevel.ip.bi.pioneer.core.command.collapseHierNode");
                        }
                    }
                    else if (_session.CommandManager.MainCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.expandHierNode").Visible)
                    {
                        if (dimensionExpandConfigurationAllowed)
                        {
                            _session.ExecuteById("dramevel.ip.bi.pioneer.core.command.expandHierNode");
                        }
                    }
                    else
                    {
                        // When the expand command is not visible, the dimension-level expand runs
                        // without checking dimensionExpandConfigurationAllowed.
                        _session.ExecuteById("dramevel.ip.bi.pioneer.core.command.expandHierNodeDimension");
                    }
                }
                // In debug mode the icon rectangle is moved into the pane's coordinates and shown
                // for 2.5 seconds. Thread.Sleep blocks the calling thread that whole time. The
                // method then returns true even when the click missed the icon.
                if (_gridConfiguration.HierarchyIconDebug.Value)
                {
                    wasIconClicked = true;
                    iconArea.Offset(-_session.DragDropPane.ItemPane.Left, -_session.DragDropPane.ItemPane.Top);
                    _session.DragDropPane.HelperRectangle = iconArea;
                    _session.DragDropPane.Show();
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(2500);
                    _session.DragDropPane.Hide();
                }
                return wasIconClicked;
            }
            return false;
        }
    }
}
