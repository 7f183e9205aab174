/*
 * Turns Excel workbook, sheet, window, keyboard, mouse and ribbon-command callbacks into work on
 * an EaSession. That work covers registering and removing workbook models, setting the command
 * context from the selection, running session commands by id and prompting before save or close.
 * The constructor wires a keyboard hook, then either a GetMessage mouse hook or window
 * subclassing, then message-UI and disable-add-in events, then ribbon commands. EhDisableAddin
 * removes most of these and Dispose removes the rest. Public callbacks drop events while the
 * session ignores them and run private handlers inside CallbackWrapForOfficeEvents. Fields carry
 * state across events: a close in progress, and a Save As with the working mode before it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using core=dramevel.ip.bi.pioneer.core;
using ctr = dramevel.ip.bi.pioneer.core.main;
using common = dramevel.ip.bi.pioneer.common;
using bimodels = dramevel.ip.bi.pioneer.core.models;
using excel = dramevel.ip.bi.pioneer.excel;
using xl = dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Office;
using DrameVel.Cof.Interfaces.CustomUI;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.commands;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Framework.Office.Hooks;
using DrameVel.Cof.Framework.Office.Hooks.EventArgs;
using DrameVel.Cof.Interfaces.Excel;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign.formula;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Core.Excel;
using dramevel.ip.bi.formulas;
using BiControls.OpenDialogs.BrowsingModel;
using bimid = BiControls.UiServices.MessagePresenterServiceAdapter;
using bimid2 = dramevel.ip.bi.pioneer.common.messagehandling.CoMessengerConfig;   
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using BiExcelBase.main.xlcallback.Subclassing;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using BiControls.UiServices;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils.lowlevel;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;
using DrameVel.Cof.Framework.Extensions.Excel;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.controls;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.controls.uiservices;
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using MessageBox = System.Windows.Forms.MessageBox;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.connectivity;

namespace dramevel.ip.bi.pioneer.excel.main.xlcallback
{
    /// <summary>
    /// Implements IExcelCallbackHandler for one EaSession. The finalizer and Dispose share
    /// ReleaseUnmanagedResources, so the message-UI and disable-add-in subscriptions are removed by
    /// whichever runs first.
    /// </summary>
    public class EaExcelCallBackHandler : IExcelCallbackHandler, IDisposable
    {
        /// <summary>
        /// Assigned in the constructor and set to null by ReleaseUnmanagedResources. Every handler
        /// dereferences it, so handlers must not run after that release.
        /// </summary>
        private EaSession _session;

        /// <summary>
        /// Copied from saveAsUI in the before-save handler. CallbackAfterWorkbookSaved reads it to
        /// decide whether to roll back a working-mode switch made for a Save As, then clears it.
        /// </summary>
        private bool _excelSaveAsWasClicked = false;
        /// <summary>
        /// Working mode captured in the before-save handler. CallbackAfterWorkbookSaved restores it
        /// when a Save As switched the mode to Local and the document did not end up saved.
        /// </summary>
        private WorkingModes _oldWorkingMode;
        /// <summary>
        /// Set at the start of the before-close handler and reset in the finally block of
        /// XLApplication_WorkbookClosed. While it is true, IsExcelInEditMode reports false and
        /// CallbackAfterWorkbookSaved returns at once.
        /// </summary>
        private bool _beforeClosedCalled;
        /// <summary>
        /// Stays null when the constructor chooses the GetMessage hook path. Every use goes through
        /// ?. so that path works without subclassing.
        /// </summary>
        private ISubclassedExcelEventHandler _subclassedExcel;

        /// <summary>
        /// Raised when Excel closed a workbook
        /// </summary>
        public event EventHandler<string> WorkbookFinalized;

        /// <summary>
        /// Wiring order is keyboard hook first, then one of two mouse-down mechanisms, then
        /// message-UI and disable-add-in events, then ribbon commands. The hook path is taken when
        /// Windows hooking is turned off, improved add-in compatibility is on or precalculation
        /// mode is active.
        /// </summary>
        public EaExcelCallBackHandler(EaSession session)
        {
            _session = session;

            // attach to key down events
            OfficeHooksManager.Instance.KeyboardHookHandler.RegisterEventHandler(KeyDown, null);

            if (UtilitiesConfiguration.Instance.TurnOffWindowsHooking.Value ||
                UtilitiesConfiguration.Instance.EnableImprovedAddInCompatibility.Value ||
                CrSession.Instance.PrecalculationMode)
            {
                // The can-execute predicate lets through only left-button-down messages being
                // removed from the queue over a window of the active workbook, so the execute
                // handler sees nothing else.
                OfficeHooksManager.Instance.GetMessageHookHandler.RegisterEventHandler(ExecuteGetMessageHookHandlerForMouseDownEventHandler, CanExecuteGetMessageHookHandlerForMousedownEventHandler);
            }
            else
            {
                // InitializeSubclassing must run before StartSubclassing because it is the step
                // that creates _subclassedExcel.
                InitializeSubclassing();
                _subclassedExcel.StartSubclassing();
            }

            // These two subscriptions and the DisableAddin one below are removed again in
            // ReleaseUnmanagedResources.
            _session.MessageUi.BeforeMessagesDisplay += MessageUi_BeforeMessagesDisplay;
            _session.MessageUi.Messages += MessageUi_Messages;

            CrSession.Instance.DisableAddin += EhDisableAddin;

            // Attaches handlers to the save, save-as and cell insert/delete ribbon commands.
            // EhDisableAddin detaches them through DetachOfOfficeEvents.
            AttachToOfficeEvents();
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization.
        /// </summary>
        ~EaExcelCallBackHandler()
        {
            ReleaseUnmanagedResources();
        }

        /// <summary>
        /// Builds the subclassing handler from three parts: a mouse-down handler that maps clicks
        /// to sheet metadata, a window-activation handler backed by a window-handle cache, and a
        /// callback that re-subclasses workbook windows.
        /// </summary>
        private void InitializeSubclassing()
        {
            var windowsApi = WindowsApiAdapter.Instance;
            var sheetMetadataProvider = new EaSheetMetadataProvider();
            var gridConfiguration = new GridConfiguration();

            // Local function handed to SubclassedExcelEventHandler as its update callback. It
            // reads _subclassedExcel when called, so it works even though the field is assigned
            // only after this delegate is passed in.
            void UpdateSubclassedWorkbooks(bool forceUpdate = false)
            {
                _subclassedExcel?.UpdateSubclassedWorkbookWindows(forceUpdate);
            }

            var customMouseDownEventHandler = new WorkbookWindowMouseDownEventHandler(_session, sheetMetadataProvider, windowsApi, LoaderGlobals.ExcelApplication, gridConfiguration);
            var customActivatedEventHandler = new WorkbookWindowActivatedEventHandler(new WorkbookWindowHandleCache(windowsApi, _session));
            _subclassedExcel = new SubclassedExcelEventHandler(customMouseDownEventHandler, customActivatedEventHandler, UpdateSubclassedWorkbooks);
        }

        /// <summary>
        /// If the parameter forceUpdate is true, the workbooks will be resubclassed. 
        /// Use this if the window handle was changed,previous subclassings are probably lost and needs to be reestablished
        /// </summary>
        /// <param name="forceUpdate"></param>
        public void UpdateSubclassedWorkbooks(bool forceUpdate = false)
        {
            // Does nothing on the GetMessage hook path, where _subclassedExcel is null.
            _subclassedExcel?.UpdateSubclassedWorkbookWindows(forceUpdate);
        }

        /// <summary>
        /// Gate for the GetMessage hook. It returns true only for WM_LBUTTONDOWN whose wParam
        /// carries PM_REMOVE, meaning the message is being taken off the queue rather than peeked,
        /// and whose window belongs to the active workbook. Null args and every other message give
        /// false.
        /// </summary>
        private bool CanExecuteGetMessageHookHandlerForMousedownEventHandler(GetMessageHookEventArgs args)
        {
            if (args != null && args.WindowMessage.HasValue && args.WindowMessage.Value == WindowsMessage.WM_LBUTTONDOWN)
            {
                if ((args.WParam.ToInt32() & WindowsApi.PM_REMOVE) == WindowsApi.PM_REMOVE && DoesHandleBelongToActiveApplication(args.MsgStruct.hwnd))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares the grandparent of the clicked window with each window handle of the active
        /// workbook, and returns false when no workbook application is active. Example: a click in
        /// a window whose parent's parent is workbook window W gives GetParent(GetParent(hwnd)) ==
        /// W, so the method returns true.
        /// </summary>
        private bool DoesHandleBelongToActiveApplication(IntPtr hwnd)
        {
            var parentwindow = WindowsApi.GetParent(WindowsApi.GetParent(hwnd));
            var ap = _session.ActiveWbApplication?.Workbook.Workbook.Windows;
            if (ap == null)
            {
                return false;
            }
            foreach (var w in ap)
            {
                // Hwnd is an int in the Excel interop API, hence the cast to IntPtr before the
                // comparison.
                var windowhwnd = (IntPtr)((Microsoft.Office.Interop.Excel.Window)w).Hwnd;
                if (windowhwnd == parentwindow)
                {
                    return true;
                }
            }
            return false;
        }

        /////////////////////////////////////////////////
        // Handle presses on AO formula to show/hide buttons
        private void ExecuteGetMessageHookHandlerForMouseDownEventHandler(GetMessageHookEventArgs obj)
        {
            // CallbackStartCorrection is paired with CallbackEndCorrection in the finally block,
            // so the session's callback bracket closes on every return and on exceptions.
            try
            {
                CallbackStartCorrection();
                // Screen coordinates of the click. They feed RangeFromPoint and the hit test
                // against the hierarchy icon rectangle further down.
                int x = obj.MsgStruct.pt.x;
                int y = obj.MsgStruct.pt.y;
                object o = null;

                IWindow iWindow = null;

                if (_session.XlApplication == null || _session.XlApplication.ActiveWorkbook == null || _session.XlApplication.ActiveWorkbook.Windows == null)
                {
                    return;
                }
                // Only the first window of the active workbook is used to map the point to a
                // range.
                IEnumerator en = _session.XlApplication.ActiveWorkbook.Windows.GetEnumerator();
                if (en.MoveNext())
                {
                    iWindow = en.Current as IWindow;
                }
                if (iWindow != null)
                {
                    o = iWindow.RangeFromPoint(x, y);
                }
                // A click that RangeFromPoint does not resolve to an IRange leaves Handled as it
                // came in, so Excel treats the click normally.
                if (!(o is IRange))
                {
                    return;
                }
                // Nothing is decided while Excel is not ready, no workbook application is active
                // or refresh is paused; Handled is then left unchanged.
                if (_session.XlApplication.Ready && _session.ActiveWbApplication != null && !_session.ActiveWbApplication.IsRefreshPaused)
                {
                    IRange selection = _session.XlApplication.SelectionAsRange;
                    bool handled = false;

                    // A null selection, cell edit mode, the function wizard or an OLAP pivot table
                    // in the selection leave the click to Excel. HandleF4Key checks the same four
                    // conditions.
                    if (selection == null || _session.XlApplication.IsExcelInEditMode() ||
                        _session.IsExcelInFunctionWizardMode ||
                        _session.XlApplication.HasOlapPivotTableInSelection())
                    {
                        obj.Handled = false;
                    }
                    else
                    {
                        var sheetMetadataProvider = new EaSheetMetadataProvider();

                        // ContextAt gives the command context under the point. A result that is
                        // not an EaCommandContext, or a view whose model is not a tuple element
                        // cell, leaves crModelObject null and the click unhandled.
                        EaCommandContext commandContext = sheetMetadataProvider.ContextAt(x, y) as EaCommandContext;
                        var crModelObject = commandContext?.FirstView?.ModelObject as ICrTupleElementCell;

                        if (crModelObject is ICrTupleElementCell tupleElementCell && tupleElementCell.IsHierarchyCell)
                        {
                            // doRefresh decides whether expandHierNode and collapseHierNode may
                            // run. The click is still consumed when it is false.
                            bool doRefresh = true;
                            var dp = tupleElementCell.CrQvCharacteristic;
                            if (dp != null)
                            {
                                var tecCharHasHierarchyNodes = tupleElementCell.Characteristic.isHierarchyAssigned() && tupleElementCell.CharacteristicMember is INode;
                                // Example: a characteristic that depends on dimension
                                // synchronization, with compact display active in rows and a
                                // member that is not an INode, gives doRefresh true. The same case
                                // with an INode member under an assigned hierarchy gives false.
                                doRefresh = !dp.IsDimensionSynchronizationDependent || (dp.DataProvider.CrQueryView.IsCompactDisplayActiveInRows() && !tecCharHasHierarchyNodes);
                            }

                            Rectangle iconRect = Rectangle.Empty;
                            // If computing the icon rectangle throws, the error is logged and the
                            // rectangle stays empty. The click then falls through unhandled.
                            try
                            {
                                //Get the bounds of the hierarchy expander icon
                                iconRect = sheetMetadataProvider.HierarchyIconRectangleOf(tupleElementCell);
                            }
                            catch (Exception ex)
                            {
                                CoLogger.Write("There was an exception while calculating the hierarchy expander rectangle: " + ex.Message, CoLogger.Severity.Error);
                            }

                            if (!iconRect.Equals(Rectangle.Empty))
                            {
                                // Inclusive hit test on all four edges. Example: a rectangle with
                                // Left 100, Right 116, Top 40 and Bottom 56 counts a click at
                                // (116, 40) as inside.
                                if (iconRect.Left <= x && iconRect.Right >= x && iconRect.Top <= y && iconRect.Bottom >= y)
                                {
                                    handled = true;
                                    // The context is recalculated at the click point first, so the
                                    // expand and collapse commands act on the clicked cell rather
                                    // than on the previous selection.
                                    _session.CommandManager.MainCommandProcessor.CalculateContext(sheetMetadataProvider.ContextAt(x, y));
                                    // Expanded nodes collapse. Collapsed nodes expand through
                                    // expandHierNode when that command is visible in the new
                                    // context; otherwise expandHierNodeDimension runs, regardless
                                    // of doRefresh.
                                    if (tupleElementCell.DrillState.isTypeOf(CrGenericDrillState.EXPANDED))
                                    {
                                        if (doRefresh)
                                        {
                                            _session.ExecuteById("dramevel.ip.bi.pioneer.core.command.collapseHierNode");
                                        }
                                    }
                                    else if (_session.CommandManager.MainCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.expandHierNode").Visible)
                                    {
                                        if (doRefresh)
                                        {
                                            _session.ExecuteById("dramevel.ip.bi.pioneer.core.command.expandHierNode");
                                        }
                                    }
                                    else
                                    {
                                        _session.ExecuteById("dramevel.ip.bi.pioneer.core.command.expandHierNodeDimension");
                                    }
                                }

                                //Debugging
                                var configuration = new GridConfiguration();
                                // With the debug option on, every click on a cell with a non-empty
                                // icon rectangle is consumed. The rectangle is shifted from screen
                                // to pane coordinates and shown on the drag-drop pane for 2.5
                                // seconds while this thread sleeps.
                                if (configuration.HierarchyIconDebug.Value)
                                {
                                    handled = true;
                                    iconRect.Offset(-_session.DragDropPane.ItemPane.Left, -_session.DragDropPane.ItemPane.Top);
                                    _session.DragDropPane.HelperRectangle = iconRect;
                                    _session.DragDropPane.Show();
                                    Application.DoEvents();
                                    Thread.Sleep(2500);
                                    _session.DragDropPane.Hide();
                                }
                            }
                        }
                    }
                    // true marks the click as consumed by this handler; it stays false when no
                    // icon or debug rectangle was hit.
                    obj.Handled = handled;
                }
                return;
            }
            catch (Exception e)
            {
                // On an exception the click is marked handled, and the exception is passed to the
                // session's unhandled-exception processing.
                obj.Handled = true;
                _session.ProcessUnhandledException(e);
                return;
            }
            finally
            {
                CallbackEndCorrection();
            }
        }

        /// <summary>
        /// Returns whether F4 may be handled. It is false when there is no range selection, Excel
        /// is editing a cell, the function wizard is open or the selection contains an OLAP pivot
        /// table.
        /// </summary>
        private bool HandleF4Key()
        {

            if (_session.XlApplication.SelectionAsRange == null ||
                _session.XlApplication.IsExcelInEditMode() ||
                _session.IsExcelInFunctionWizardMode ||
                _session.XlApplication.HasOlapPivotTableInSelection())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Catches either ctrl-s (save) or ctrl-w (close)
        /// </summary>
        private void KeyDown(KeyHookEventArgs args)
        {
            // Each shortcut starts unhandled. Ctrl+S without Alt or Shift always runs the save
            // path and is consumed. Checking then continues, but none of the later checks can
            // match, because each needs Alt, Shift or a different key.
            args.Handled = false;

            if (args.Control && args.KeyCode == Keys.S && !args.Alt && !args.Shift)
            {
                CallbackSaveWorkbook();
                args.Handled = true;
            }

            // Ctrl+Alt+Shift+F12 turns on developer tools. It returns before the F4 and
            // Ctrl+Alt+Shift blocks and leaves Handled false.
            if (args.Control && args.Alt && args.Shift && args.KeyCode == Keys.F12)
            {
                EnableDevMode();
                return;
            }
            // Plain F4 is handled only under three conditions: the main command processor is also
            // the current one, its context has a view, and that view's model object is not an item
            // grid.
            if (args.KeyCode == Keys.F4 && !args.Alt && !args.Shift && !args.Control && HandleF4Key())
            {
                var commandProcessor = _session.CommandManager.MainCommandProcessor;
                var currentCommandProcessor = _session.CommandManager.CurrentCommandProcessor();
                if (!commandProcessor.Equals(currentCommandProcessor))
                {
                    return;
                }

                if (commandProcessor.CommandContext?.FirstView == null)
                {
                    return;
                }

                if (EaTypes.Instance.TryGetEaItemGrid(commandProcessor.CommandContext.FirstView.ModelObject) != null)
                {
                    return;
                }
                
                // Without an Excel functions object Handled stays false, so Excel receives F4.
                // Otherwise the add-in's icon callback decides.
                var ef = _session.XllAddin.GetExcelFunctions();
                if (ef != null)
                {
                    args.Handled = ef.CallbackFddIconClicked();
                }
            }
            if (args.Control && args.Alt && args.Shift)
            {
                switch (args.KeyCode)
                {
                    // <Ctrl> + <Alt> + <Shift> + <A> : Show/Hide Taskpane
                    case Keys.A:
                        // If the task pane is already visible, ShowTaskpane changes nothing and
                        // only the focus moves. Otherwise the ShowTaskpane command runs through
                        // the main command processor before the focus is set.
                        if (IsTaskpaneVisible())
                        {
                            ShowTaskpane();
                            SetFocusOnTaskPane();
                        }
                        else
                        {

                            CoCommandBase command = _session.CommandManager.MainCommandProcessor.GetCommand(CoSharedConstants.ShowTaskpane);
                            _session.CommandManager.MainCommandProcessor.DoExecuteCommand(command);
                            SetFocusOnTaskPane();
                        }
                        break;

                    // Ctrl+Alt+Shift+X hides the active task pane. Like the A case, it leaves
                    // Handled false.
                    case Keys.X: //close taskpane
                        HideTaskpane();
                        break;
                }
            }
        }

        private void SetFocusOnTaskPane()
        {
            // Does nothing when there is no task pane manager or no active task pane.
            var activeTaskpane = _session.TaskpaneManager?.GetActiveTaskpane();
            if (activeTaskpane == null)
            {
                return;
            }
            activeTaskpane.SetTaskPaneFocus();
        }

        /// <summary>
        /// Makes certain advanced features, such as F12 -> WPF inspector available to user.
        /// </summary>
        private void EnableDevMode()
        {
            // Writes the ShowDevTools setting through a fresh configuration object.
            var devOnlyConfiguration = new DevOnlyConfiguration();
            devOnlyConfiguration.ShowDevTools.Value = true;
        }


        /// <summary>
        /// Marks that a recalculation happened, so the next selection change runs the formula
        /// auto-complete command. Recalculations while a cut or copy is pending (CutCopyMode
        /// non-zero) are ignored.
        /// </summary>
        private void XLApplication_SheetCalculate(ICofWorksheet cofWorksheet)
        {
            if (_session.XlApplication.CutCopyMode != 0)
            {
                return;
            }
            EaCommandTdFormulaAutoComplete.RecalculateEventTriggered = true;
        }

        private void XLApplication_WorkbookClosed(ICofWorkbook workbook)
        {
            // Stays null unless the try block reaches its end, so an early return or an exception
            // skips the browsing-cache clear.
            string workbookContextId = null;
            try
            {
                // Only workbooks the session knew about are processed. When RemoveWorkbook returns
                // false, the finally block still resets _beforeClosedCalled and raises
                // WorkbookFinalized.
                if (!_session.RemoveWorkbook(workbook))
                {
                    return;
                }
                // After removal the session's workbook dictionary is resynchronized, and the
                // closed workbook's task pane content is cleared by its id.
                _session.SyncWorkbookDictionary();
                _session.TaskpaneManager?.ClearTaskPane(workbook.Id);

                // When no non-inplace workbook with a live workbook object remains, the task pane
                // is hidden and reset, the undo/redo history is dropped and the context is
                // recomputed.
                if (!CheckIfAtLeastOneNotEmbeddedWorkbookIsRemaining())
                {
                    var taskpane = _session.TaskpaneManager?.GetActiveTaskpane();
                    if (taskpane != null)
                    {
                        taskpane.Visible = false;
                        taskpane.Reset();
                    }
                    _session.CommandManager.MainCommandProcessor.ClearUndoRedoStack();
                    _session.RecalculateContextForCurrentSelection();
                }

                // Reads the context id of whichever application is active after the removal.
                workbookContextId = _session.ActiveApplication?.ConnectivityContext?.ContextId;
            }
            finally
            {
                _beforeClosedCalled = false;

                if (!string.IsNullOrWhiteSpace(workbookContextId))
                {
                    // Drops browsing-model cache entries held for that connectivity context.
                    dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.BrowsingModelProvider.ClearCache(workbookContextId);
                }

                // Raised on every path, with a null id when workbook is null.
                WorkbookFinalized?.Invoke(this, workbook?.Id);
            }
        }

        /// <summary>
        /// Searches through all xl workbooks if at least one workbook has no workbook and is no embedded workbook
        /// </summary>
        private bool CheckIfAtLeastOneNotEmbeddedWorkbookIsRemaining()
        {
            // Returns true as soon as one entry has a non-null underlying workbook and is not
            // inplace. An empty dictionary, or one holding only inplace or workbook-less entries,
            // gives false. Example: one inplace entry and one normal entry with a workbook gives
            // true.
            if (_session.WorkbookApplications.Count == 0)
            {
                return false;
            }

            var stillEmbeddedWorkbooks = true;

            foreach (var wbModel in _session.WorkbookApplications)
            {
                if (wbModel.Value?.Workbook?.Workbook != null && wbModel.Value.IsWorkbookInplace == false)
                {
                    stillEmbeddedWorkbooks = false;
                    break;
                }
            }
            return !stillEmbeddedWorkbooks;
        }

        /// <summary>
        /// This event is fired before the message window should be displayed (e.g. addin disabled if Excel window is not the active/foreground window)
        /// </summary>
        private void MessageUi_BeforeMessagesDisplay(object sender, EventArgs e)
        {
            // Acts only for an IMessageUi sender whose args are MessagesEventArgs with at least
            // one message.
            if (!(sender is IMessageUi) || !(e is MessagesEventArgs args) || args.MessageCount <= 0)
            {
                return;
            }

            // Workaround to make Spinner and other special functions working properly
            // In some situations it's necessary to suppress update handling of automatic resizing the message window, for all other cases the default workflow is intended
            var bStore = _session.Messenger.CurrentlyInBeforeMessageDisplayEvent;
            // The flag is raised for the duration of the workbook's BeforeMessageDisplay callback.
            // It is then restored to its earlier value rather than to false, so a nested display
            // keeps the outer state.
            _session.Messenger.CurrentlyInBeforeMessageDisplayEvent = true;
            try
            {
                _session.ActiveWbApplication?.ExecuteCallback("BeforeMessageDisplay");
            }
            finally
            {
                _session.Messenger.CurrentlyInBeforeMessageDisplayEvent = bStore;
            }
        }

        /// <summary>
        /// This event is fired on every refresh of data to show whether the data was complete, desaggregated etc.
        /// </summary>
        private void MessageUi_Messages(object sender, EventArgs e)
        {
            // The status bar text is replaced only while StatusBar currently returns a value. The
            // cast requires the args to be MessagesEventArgs.
            if (_session.XlApplication.StatusBar != null)
            {
                _session.XlApplication.StatusBar = ((MessagesEventArgs)e).MessageText;
            }
        }

        /// <summary>
        /// Disables all commands.
        /// This allows closing Excel even if a dialog is open, the UI is blocked or something is blocking.
        /// This event is fired after the dialog is closed, when the dialog is closed after addin was disabled.
        /// Reverting the command-changes is not required, because the ridbon tab is removed.
        /// </summary>
        /// <param name="eventArgs"></param>
        private void EhDisableAddin(CoEventArgs eventArgs)
        {
            try
            {
                // Both hooks and the ribbon handlers are removed, and subclassing is stopped. The
                // GetMessage deregistration runs even when the subclassing path was used, and
                // StopSubclassing does nothing when it was not.
                OfficeHooksManager.Instance.GetMessageHookHandler.DeregisterEventHandler(ExecuteGetMessageHookHandlerForMouseDownEventHandler);
                OfficeHooksManager.Instance.KeyboardHookHandler.DeregisterEventHandler(KeyDown);

                StopSubclassing();

                DetachOfOfficeEvents();
            }
            finally
            {
                // Set in finally, so the session drops further events even if one of the detach
                // steps throws.
                _session.IgnoreEvents = true;
            }
        }

        public void StopSubclassing()
        {
            // Does nothing on the GetMessage hook path, where _subclassedExcel is null.
            _subclassedExcel?.StopSubclassing();
        }

        #region Edit mode

        /// <summary>
        /// This method disables the ribbon, task pane and context menus while Excel is in edit mode.
        /// </summary>
        /// <param name="enabled">true if Excel is in edit mode, false otherwise</param>
        public void EditModeChanged(bool enabled)
        {
            // Entering edit mode sets the global DisableAllCommands flag. Leaving it clears the
            // flag only when the function wizard is not open, so commands stay off while either is
            // active.
            CallbackStartCorrection();
            try
            {
                if (enabled)
                {
                    if (!CoCommandBase.DisableAllCommands)
                    {
                        CoCommandBase.DisableAllCommands = true;
                    }
                }
                else
                {
                    if (!_session.IsExcelInFunctionWizardMode)
                    {
                        if (CoCommandBase.DisableAllCommands)
                        {
                            CoCommandBase.DisableAllCommands = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to the session's unhandled-exception processing, and the callback
                // bracket still closes in finally.
                _session.ProcessUnhandledException(ex);
            }
            finally
            {
                CallbackEndCorrection();
            }
        }
        #endregion

        /// <summary>
        /// Occurs when an existing workbook is opened.
        /// </summary>
        private void XlApplication_WorkbookOpenEvent(ICofWorkbook cofWorkbook)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookOpenEvent)} Start", CoLogger.Severity.Verbose);
            }

            // Reuses the model already registered for this workbook, otherwise creates and
            // registers one, so a repeated open event adds no second entry.
            _session.WorkbookApplications.TryGetValue(cofWorkbook, out EaModelWbApplication modelWbApp);
            if (modelWbApp == null)
            {
                modelWbApp = new EaModelWbApplication(cofWorkbook);
                _session.AddWorkbook(cofWorkbook, modelWbApp);
            }

            // see bug 51567 and bug 83898 for details...
            if (_session.DocumentInfo != null)
            {
                // DocumentInfo describes the document currently being opened. CloudForEmbedding
                // copies its id and system id; Server copies the id as tech name and statistics
                // name, plus the system alias. Other modes copy nothing, and the info is cleared
                // in every case.
                if (_session.WorkingModeOfCurrentlyOpeningDocument == WorkingModes.CloudForEmbedding)
                {
                    modelWbApp.ServerDocumentId = _session.DocumentInfo.Id;
                    modelWbApp.SystemId = _session.DocumentInfo.SystemInfo.SystemId;
                }
                else if (_session.WorkingModeOfCurrentlyOpeningDocument == WorkingModes.Server)
                {
                    modelWbApp.DocumentTechNameBw = _session.DocumentInfo.Id;
                    modelWbApp.DocumentSystemAliasBw = _session.DocumentInfo.SystemInfo.Alias;
                    modelWbApp.DocumentNameStatistics = _session.DocumentInfo.Id;
                }

                // now either clear callback property or handle case of previous server storage type switch...
                _session.DocumentInfo = null;
            }

            // In CloudForEmbedding the statistics name is emptied, even when no DocumentInfo was
            // present.
            if (_session.WorkingModeOfCurrentlyOpeningDocument == WorkingModes.CloudForEmbedding)
            {
                modelWbApp.DocumentNameStatistics = string.Empty;
            }

            // For Office 2013 and later the subclassing handler is flagged to subclass new
            // workbook windows; older versions skip this.
            if (CrCofGlobals.CofApplication.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
            {
                _subclassedExcel?.SetNewSubclassingsAreNeeded();
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookOpenEvent)} End", CoLogger.Severity.Verbose);
            }

            return;
        }

        /// <summary>
        /// Occurs after a new blank workbook is created.
        /// </summary>
        private void XlApplication_NewWorkbookEvent(ICofWorkbook cofWorkbook)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_NewWorkbookEvent)} Start", CoLogger.Severity.Verbose);
            }

            // A new workbook is always registered with the session, even when it turns out to be
            // embedded or inplace and only commands are disabled.
            EaModelWbApplication modelWbApp = new EaModelWbApplication(cofWorkbook);
            _session.AddWorkbook(cofWorkbook, modelWbApp);

            // Let standard AO handling continue in case the active workbook is not opened by BEx Analysis Office.
            var embedded = WorkbookCache.GetEmbeddedInfo(cofWorkbook);
            // Embedded or inplace workbooks disable all commands unless automated Office support
            // is configured. Activation, context, subclassing and reset steps are then skipped.
            if ((embedded.isEmbedded || embedded.isInplace) && !UtilitiesConfiguration.Instance.SupportAutomatedOffice.Value)
            {
                DisableCommands();

                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_NewWorkbookEvent)} Workbook is inplace", CoLogger.Severity.Verbose);
                }

                return;
            }

            // The new workbook is activated, its active sheet's context is computed and
            // subclassing is flagged. Only then are the model's document and comment state reset.
            _session.ActivateWorkbook(cofWorkbook, null, false);
            _session.RecalculateContextForSheet(modelWbApp.GetActiveSheet());

            _subclassedExcel?.SetNewSubclassingsAreNeeded();

            modelWbApp.ResetDocument();
            modelWbApp.ResetComments();

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_NewWorkbookEvent)} End", CoLogger.Severity.Verbose);
            }

            return;
        }

        /// <summary>
        /// Occurs before an open workbook closes.
        /// </summary>
        private void XlApplication_WorkbookBeforeCloseEvent(ICofWorkbook cofWorkbook, ref bool cancel)
        {
            CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: START", CoLogger.Severity.Verbose);
            // Marks a close in progress. While it is set, IsExcelInEditMode and
            // CallbackAfterWorkbookSaved behave differently for any save started from the dialogs
            // below.
            _beforeClosedCalled = true;

            // A null workbook, or one without a model, skips everything, so the close proceeds
            // untouched.
            if (cofWorkbook != null && _session.WorkbookApplications.TryGetValue(cofWorkbook, out EaModelWbApplication wbModel))
            {
                if (wbModel.IsWorkbookInplace)
                {
                    CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: passed workbook is inplace. returning.");
                    return;
                }

                // see bug 73342
                Microsoft.Office.Interop.Excel.Workbook excelWorkbook = cofWorkbook.Workbook;
                // Excel's Saved flag is captured before the comment update and the planning-data
                // handling below, and it is written back after them. The later unsaved-changes
                // check therefore sees the state from before those steps.
                bool saved = excelWorkbook.Saved;
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: Workbook.Saved={saved}");
                wbModel.ItemManager.UpdateCommentsFromGrid(false);

                // If the close is already cancelled, only the task pane is told; nothing is saved
                // or prompted.
                if (cancel)
                {
                    _session.TaskpaneManager.HandleClosingWorkbook(wbModel, cancel);
                    CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: Cancel==True; returning.");
                    return;
                }

                //206360 AO crashes when closing workbook and selecting OK in Save Changes dialog
                bool hasChangedComments = wbModel.HasChangedComments();
                bool changedData = false;
                var dataProviderManager = wbModel.DataProviderManager;
                var planningCheck = PlanningCheck.Instance;
                // versionChangeModes defaults to both savable flags, so changes outside
                // IsSacPlanning count as savable. changedData is set only when a planning data
                // area exists: from new client values or changed area data, and for IsSacPlanning
                // also from a ChangesOrEdits flag.
                var versionChangeModes = VersionChangeModes.ChangesOrEditsSavableAll | VersionChangeModes.ChangesOrEditsSavableSome;
                // not allowed version saved or shown in taskpane
                List<Tuple<string, bool>> notChangeableVersionInfos = new List<Tuple<string, bool>>();
                if (!wbModel.IsPlanningDataAreaNull())
                {
                    var plandataarea = wbModel.GetCreatePlanningDataArea();
                    changedData = dataProviderManager.HasNewValuesAtClient() || (plandataarea != null && plandataarea.BicsDataArea?.hasChangedData() == true);
                    if (planningCheck.IsSacPlanning())
                    {
                        versionChangeModes = planningCheck.GetVersionChangeModes(dataProviderManager, out notChangeableVersionInfos);

                        // changedData could be false, but the pulic version was reloaded 
                        if (!changedData)
                        {
                            changedData = versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEdits);
                        }
                    }
                }

                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: changedData={changedData} changedComments={hasChangedComments}");

                // Without data or comment changes, no planning prompt appears.
                if (changedData || hasChangedComments)
                {
                    // With Excel alerts off the user is not asked and nothing is saved (behaviour
                    // No). With alerts on, the closing dialog decides.
                    var behaviour = _session.XlApplication.DisplayAlerts ? CrDataProviderManager.AutomaticSaveBehaviour.User :
                          CrDataProviderManager.AutomaticSaveBehaviour.No;

                    if (behaviour == CrDataProviderManager.AutomaticSaveBehaviour.User)
                    {
                        string text;
                        if (changedData)
                        {
                            // The text depends on whether comments also changed and which versions
                            // can be saved.
                            text = GetClosingDialogText(hasChangedComments, versionChangeModes, notChangeableVersionInfos);
                        }
                        else
                        {
                            // 206492 - new text for changed comments only
                            text = CoLanguageOptions.GetLocalizedText("msg.UnsavedComments", "Comments not saved. Do you want to save the comments?");
                        }

                        var closeDlg = CrSession.Instance.ShowClosingDialog;
                        // The dialog offers a No button when every version is savable or comments
                        // changed. It is shown without No when only non-savable edits exist. When
                        // neither holds, the dialog is not shown here.
                        if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEditsSavableAll) || hasChangedComments)
                        {
                            closeDlg.Show(text, showNoButton: true);
                        }
                        else if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEdits))
                        {
                            closeDlg.Show(text, showNoButton: false);
                        }
                        // Save maps to Yes and Cancel to Cancel; any other result, including No,
                        // maps to No.
                        if (closeDlg.IsSaveSelected())
                        {
                            behaviour = CrDataProviderManager.AutomaticSaveBehaviour.Yes;
                        }
                        else if (closeDlg.IsCancelSelected())
                        {
                            behaviour = CrDataProviderManager.AutomaticSaveBehaviour.Cancel;
                        }
                        else // cancel or not: dataprovider's save error dialog won't be triggered if data is not saved!
                        {
                            behaviour = CrDataProviderManager.AutomaticSaveBehaviour.No;
                        }
                    }

                    // Comments are saved through a cloned save-comments command before the data.
                    // Data is then saved when all or some versions are savable, or reset when only
                    // edits that can't be saved exist.
                    if (behaviour == CrDataProviderManager.AutomaticSaveBehaviour.Yes)
                    {
                        if (hasChangedComments)
                        {
                            var cmdManager = _session.CommandManager.MainCommandProcessor;
                            var clonedCommand = cmdManager.GetCommandClone(CoSharedConstants.COMMAND_SAVE_COMMENTS_BW);
                            cmdManager.DoExecuteCommand(clonedCommand);
                        }

                        if (changedData)
                        {
                            bool success = true;
                            if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEditsSavableAll))
                            {
                                success = wbModel.DataProviderManager.SaveData();
                            }
                            else if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEditsSavableSome))
                            {
                                success = wbModel.DataProviderManager.SaveData();
                            }
                            else if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEdits))
                            {
                                dataProviderManager.SacResetData();
                            }

                            // A failed data save shows an error box and cancels the close, so the
                            // workbook with its unsaved planning data stays open.
                            if (!success)
                            {
                                CoLogger.Write("Error when trying to save data before closing", CoLogger.Severity.Warning);
                                string message = CoLanguageOptions.GetLocalizedText("tit.planning.dlg.save.text", "Error when trying to save planning data");
                                string title = CoLanguageOptions.GetLocalizedText("tit.planning.dlg.save.title", "Save Planning Data Error");
                                MessageBox.Show(message, title, MessageBoxButtons.OK);
                                cancel = true;
                            }
                        }
                    }
                    else if (behaviour == CrDataProviderManager.AutomaticSaveBehaviour.No)
                    {
                        // Declining the save resets IsSacPlanning data whenever the recomputed
                        // version change mode is anything other than NoChanges.
                        if (planningCheck.IsSacPlanning())
                        {
                            versionChangeModes = planningCheck.GetVersionChangeModes(dataProviderManager);
                            changedData = versionChangeModes != VersionChangeModes.NoChanges;
                            if (changedData)
                            {
                                dataProviderManager.SacResetData();
                            }
                        }
                    }
                    else
                    {
                        // cancel close workbook
                        cancel = true;
                    }
                }

                // see bug 73342
                excelWorkbook.Saved = saved;
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: Setting Workbook.Saved = {saved}; WorkingMode={wbModel.WorkingMode}");

                // A second, workbook-level prompt appears only when Excel reported unsaved changes
                // at entry and the working mode is not Local.
                if (!saved && wbModel.WorkingMode != WorkingModes.Local)
                {
                    CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: show closingDialog");
                    IShowClosingDialog closeDlg = CrSession.Instance.ShowClosingDialog;
                    var headerInformation = wbModel.DocumentHeader;
                    if (string.IsNullOrEmpty(headerInformation))
                    {
                        headerInformation = wbModel.Document.Name;
                    }
                    // The header falls back to the document name when empty and fills the {0}
                    // placeholder of the message.
                    string text = CoLanguageOptions.GetLocalizedText("msg.UnsavedChanges", "Changes not saved. Do you want to save the changes to workbook '{0}'", headerInformation);
                    closeDlg.Show(text, showNoButton: true);
                    if (closeDlg.IsSaveSelected())
                    {
                        CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: closingDialog, save");
                        bool cancelDefaultAction = false;
                        // Save runs OnDocumentSave only when alerts are on, and cancels the close
                        // if the workbook is still unsaved afterwards. With alerts off, choosing
                        // Save changes nothing here.
                        if (_session.XlApplication.DisplayAlerts)
                        {
                            OnDocumentSave(ref cancelDefaultAction);
                            if (!excelWorkbook.Saved)
                            {
                                cancel = true;
                            }
                        }
                    }
                    else if (closeDlg.IsCancelSelected())
                    {
                        CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: closingDialog, cancel");
                        cancel = true;
                    }
                    else
                    {
                        CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: closingDialog, do not save");
                        // Declining marks the workbook as saved, so Excel closes it without asking
                        // again.
                        excelWorkbook.Saved = true;
                    }
                }

                // workaround for bug 52506: 'saved' property is set to 'false' from excel although it was set to 'true' by BEx Analysis Office
                bool afterCloseSaved = excelWorkbook.Saved;
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: Workbook.Saved={excelWorkbook.Saved}");
                // This applies to a pioneer object marked Cleaned that Excel reports unsaved and
                // whose close was not cancelled. The workbook is cleaned, Saved is written back as
                // read before the cleaning (false here), and the cleaning flag is reset.
                if (wbModel.IsPioneerObject && wbModel.Cleaned.BoolValue && !afterCloseSaved && !cancel)
                {
                    wbModel.CleanWorkbook(wbModel.Cleaned.BoolValue);
                    excelWorkbook.Saved = afterCloseSaved;
                    wbModel.IsCurrentlyCleaning.BoolValue = false;
                }
                // The task pane receives the final cancel decision for this workbook.
                _session.TaskpaneManager.HandleClosingWorkbook(wbModel, cancel);
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)} END", CoLogger.Severity.Verbose);
            }

            return;
        }

        /// <summary>
        /// Returns the localized text for the "Save Changes" dialog when AO gets closed.
        /// </summary>
        /// <param name="changedComments">``True`` If comments have changed, ``False`` otherwhise.</param>
        /// <param name="versionChangeModes">Describes the changes of the planning version. e.g</param>
        /// <param name="notChangeableVersionInfos">The versions which are not changeable.</param>
        /// <returns></returns>
        private string GetClosingDialogText(bool changedComments, VersionChangeModes versionChangeModes,
          List<Tuple<string, bool>> notChangeableVersionInfos)
        {
            // Picks one message by the first matching flag, in the order savable-all,
            // savable-some, edits, no-changes. When none match, a warning is logged and the text
            // stays empty.
            string text = string.Empty;

            // 206492
            string privVersionInfo = CoLanguageOptions.GetLocalizedText("msg.SacPrivVersion", "Private version");
            string publicVersionInfo = CoLanguageOptions.GetLocalizedText("msg.SacPubVersion", "Public version");

            #region changedComments
            // With changed comments, the texts cover both data and comments; the no-changes branch
            // falls back to the comments-only text.
            if (changedComments)
            {
                if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEditsSavableAll))
                {
                    text = CoLanguageOptions.GetLocalizedText("msg.UnsavedDataComments", "Planning data and Comments not saved. Do you want to save?");
                }
                else if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEditsSavableSome))
                {
                    text = CoLanguageOptions.GetLocalizedText("msg.UnsavedDataCommentsPSave", "Planning data and comments not saved. Do you want to save the comments, the storable data and revert the remaining data?");
                }
                else if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEdits))
                {
                    text = CoLanguageOptions.GetLocalizedText("msg.UnsavedDataCommentsNoSave", "Planning data and comments not saved. Do you want to save the comments and revert the data?");
                }
                else if (versionChangeModes.HasFlag(VersionChangeModes.NoChanges))
                {
                    text = CoLanguageOptions.GetLocalizedText("msg.UnsavedComments", "Comments not saved. Do you want to save the comments?");
                }
                else
                {
                    // will happen if VersionChangeModes defines a flag which is not implemented here!
                    CoLogger.Write($"{nameof(versionChangeModes)} has value '{versionChangeModes}' which is not a supported value in this switch case!", CoLogger.Severity.Warning);
                }
            }
            #endregion
            #region changedData
            else
            {
                // Without comment changes, a no-changes mode is logged as unexpected, because the
                // caller asks for this text only when data changed.
                if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEditsSavableAll))
                {
                    text = CoLanguageOptions.GetLocalizedText("msg.UnsavedData", "Planning data not saved. Do you want to save the data?");
                }
                else if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEditsSavableSome))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(CoLanguageOptions.GetLocalizedText("msg.UnsavedDataPtSave", "Planning data not saved. Do you want to save the storable data and revert the remaining data?"));
                    sb.Append(Environment.NewLine);

                    // add versions which are not changeable 
                    if (notChangeableVersionInfos.Count > 0)
                    {
                        // The default header text already ends with a line break, so the version
                        // lines start on a new line.
                        sb.Append(CoLanguageOptions.GetLocalizedText("msg.UnsavedDataPtSave2", "The following versions can’t be saved:" + Environment.NewLine));
                    }

                    foreach (var notChangeableVersionInfo in notChangeableVersionInfos)
                    {
                        // Each not-changeable version becomes a line such as '- V1 (Public
                        // version)', where Item2 true selects the public label and false the
                        // private one.
                        string version = notChangeableVersionInfo.Item2 ? publicVersionInfo : privVersionInfo;
                        sb.Append("- " + notChangeableVersionInfo.Item1 + " (" + version + ") " + Environment.NewLine);
                    }
                    text = sb.ToString();
                }
                else if (versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEdits))
                {
                    text = CoLanguageOptions.GetLocalizedText("msg.UnsavedDataNoSave", "Planning data not saved. Do you want to revert the data?");
                }
                else if (versionChangeModes.HasFlag(VersionChangeModes.NoChanges))
                {
                    CoLogger.Write($"{nameof(versionChangeModes)} has value '{versionChangeModes}' which should not be the case here", CoLogger.Severity.Warning);
                }
                else
                {
                    CoLogger.Write($"{nameof(versionChangeModes)} has value '{versionChangeModes}' which is not a supported value in this switch case!", CoLogger.Severity.Warning);
                }
            }
            #endregion
            return text;
        }

        /// <summary>
        /// Occurs when any sheet in any open workbook is activated.
        /// </summary>
        private void XlApplication_WorkbookActivateEvent(ICofWorkbook cofWorkbook)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookActivateEvent)} Start", CoLogger.Severity.Verbose);
            }

            // Let normal AO handling continue in case the active workbook is not opened by BEx Analysis Office.
            var embedded = WorkbookCache.GetEmbeddedInfo(cofWorkbook);
            // Embedded or inplace workbooks disable commands and skip activation unless automated
            // Office support is on.
            if ((embedded.isEmbedded || embedded.isInplace) && !UtilitiesConfiguration.Instance.SupportAutomatedOffice.Value)
            {
                DisableCommands();

                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookActivateEvent)}: Activated workbook is inplace", CoLogger.Severity.Verbose);
                }

                return;
            }

            _session.ActivateWorkbook(cofWorkbook, null, true);

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookActivateEvent)} End", CoLogger.Severity.Verbose);
            }

            return;
        }

        /// <summary>
        /// Returns false while a close is in progress, so saves triggered from the closing dialog
        /// are not refused. Otherwise, when Excel is editing a cell, it logs, shows a warning toast
        /// and returns true so the caller cancels its action.
        /// </summary>
        private bool IsExcelInEditMode()
        {
            if (_beforeClosedCalled)
            {
                return false;
            }
            if (!_session.XlApplication.IsExcelInEditMode())
            {
                return false;
            }
            CoLogger.Write("AO is ignoring action because Excel is in edit mode", CoLogger.Severity.Error);
            bimid.Instance.ShowToast(112010, CoeMessageType.Warning);
            return true;
        }

        public void OnDocumentSave(ref bool cancelDefaultAction)
        {
            // cancelDefaultAction true means Excel's own save must not run. It is reset to false
            // first, then set true in edit mode and after each mode-specific save below, but never
            // for Local.
            cancelDefaultAction = false;

            if (IsExcelInEditMode())
            {
                cancelDefaultAction = true;
                return;
            }

            // Inplace workbooks, and a missing workbook application, leave the save to Excel.
            if (IsActiveWorkbookInplace())
            {
                CoLogger.Write("EaExcelCallbackHandler.OnDocumentSave: active workbook is inplace. returning.", CoLogger.Severity.Verbose);
                return;
            }

            var modelWbApp = _session.ActiveWbApplication;
            if (modelWbApp == null)
            {
                return;
            }

            // Sac and CloudForEmbedding save through session commands, suppress Excel's save and
            // mark the workbook saved, so Excel does not treat it as dirty.
            if (modelWbApp.WorkingMode == WorkingModes.Sac)
            {
                _session.ExecuteById("dramevel.ip.bi.pioneer.core.command.saveDocument.sac");
                cancelDefaultAction = true;
                CoLogger.Write("Setting Workbook.Saved = true", CoLogger.Severity.Verbose);
                _session.ActiveWbApplication.Workbook.Saved = true;
            }

            else if (modelWbApp.WorkingMode == WorkingModes.CloudForEmbedding)
            {
                _session.ExecuteById("dramevel.ip.bi.pioneer.core.command.saveDocument");
                cancelDefaultAction = true;
                _session.ActiveWbApplication.Workbook.Saved = true;
            }
            else if (modelWbApp.WorkingMode == WorkingModes.Server)
            {
                var embeddedModelWbApp = _session.ActiveWbApplication;
                // Server documents that may be changed on the server are saved there with
                // saveTlogo. Otherwise a local-only saveTlogo runs; unless that save was
                // cancelled, a warning is shown and the user picks a local file.
                if (embeddedModelWbApp.IsChangingAllowedOnServer)
                {
                    _session.ExecuteById("dramevel.ip.bi.pioneer.core.command.saveTlogo");
                    cancelDefaultAction = true;
                    CoLogger.Write("Setting Workbook.Saved = true", CoLogger.Severity.Verbose);
                    embeddedModelWbApp.Workbook.Saved = true;
                }
                else
                {
                    var command = (CnCommandSaveTlogo)_session.CommandManager.MainCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.saveTlogo");
                    if (command != null)
                    {
                        command.LocalSaveOnly = true;
                        _session.CommandManager.MainCommandProcessor.DoExecuteCommand(command);
                    }

                    // SaveCanceled is written by WorkbookBeforeSave from its final cancel value,
                    // so a save cancelled during the command skips the Save As prompt.
                    if (!CnSession.Instance.ActiveApplication.SaveCanceled)
                    {
                        _session.Messenger.Add(new bimid2(CoeMessageType.Warning, 113012));
                        _session.MessageUi.Show();

                        var wbExcel = _session.XlApplication;
                        var wbXl = embeddedModelWbApp.Workbook;
                        // The filter pairs a label with a pattern for the workbook's own
                        // extension. Example: extension xlsx gives 'Excel Workbook
                        // (*.xlsx),*.xlsx', and filter index 1 selects it.
                        string filter = "Excel Workbook (*." + wbXl.Extension + ")," + "*." + wbXl.Extension;
                        string file = wbExcel.GetSaveAsFilename(wbExcel.DefaultFilePath, filter, 1);

                        bool successful = false;
                        if (!string.IsNullOrEmpty(file))
                        {
                            successful = wbXl.SaveAs(file);
                        }
                        // After a successful Save As the workbook becomes Local and the window
                        // caption shows the new name. An empty file name leaves the mode
                        // unchanged.
                        if (successful)
                        {
                            modelWbApp.WorkingMode = WorkingModes.Local;
                            wbExcel.ActiveWindow.Caption = wbXl.Name;
                        }
                    }
                    // set it to "true" to prevent the default save dialog to appear
                    cancelDefaultAction = true;
                }
            }
            else if (modelWbApp.WorkingMode == WorkingModes.Local)
            {
                // Local workbooks stored in the upload or download folder are sent to a Save As
                // dialog. Elsewhere cancelDefaultAction stays false, so Excel's normal save runs.
                string uploadFolder = CnOpenSaveCommandsHelper.GetUploadFolder();
                string downloadFolder = CnOpenSaveCommandsHelper.GetDownloadFolder();

                var embeddedModelWbApp = _session.ActiveWbApplication;

                var doc = embeddedModelWbApp.Document;
                string docPath = doc?.Path;

                // Exact, case-sensitive string equality; a path differing only in case or a
                // trailing separator does not match.
                if (docPath != null && (docPath.Equals(uploadFolder) || docPath.Equals(downloadFolder)))
                {
                    IXlApplication xlApplication = _session.XlApplication;
                    IWorkbook workbookXl = embeddedModelWbApp.Workbook;
                    string filter = "Excel Workbook (*." + workbookXl.Extension + ")," + "*." + workbookXl.Extension;
                    var fileName = doc.Name;

                    // Example: a default path Docs and name Report.xlsx propose Docs\Report.xlsx;
                    // an empty name proposes the folder alone.
                    var defaultfilename = string.IsNullOrEmpty(fileName) ? xlApplication.DefaultFilePath : System.IO.Path.Combine(xlApplication.DefaultFilePath, fileName);
                    string file = xlApplication.GetSaveAsFilename(defaultfilename, filter, 1);

                    bool successful = false;
                    if (!string.IsNullOrEmpty(file))
                    {
                        successful = workbookXl.SaveAs(file);
                    }
                    if (successful)
                    {
                        xlApplication.ActiveWindow.Caption = workbookXl.Name;
                    }
                }
            }
        }

        public void OnDocumentSaveAs(ref bool cancelDefaultAction, int saveAsFilterIndex)
        {
            // Never cancels Excel's Save As; the filter index argument is not read here.
            cancelDefaultAction = false;
        }

        /// <summary>
        /// Called if the modifed workbook was saved successfully or unsuccessfully
        /// </summary>
        public void CallbackAfterWorkbookSaved()
        {
            CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(CallbackAfterWorkbookSaved)}", CoLogger.Severity.Verbose);

            // Does nothing while a close is in progress.
            if (_beforeClosedCalled)
            {
                return;
            }


            var activeWbApp = _session.ActiveWbApplication;

            if (activeWbApp?.Document == null)
            {
                return;
            }

            // For non-inplace workbooks the model's post-save step runs. If a Save As switched the
            // mode and the document is still unsaved, the mode captured in the before-save handler
            // is restored. The Save As flag is cleared in both cases.
            if (!activeWbApp.IsWorkbookInplace)
            {
                activeWbApp.AfterDocumentSaveAttempt();
                //workaround for bug 56859: entry crash of BEx AO for "Save As "
                if (_excelSaveAsWasClicked)
                {
                    if (!(activeWbApp).Document.Saved && activeWbApp.WbWorkingModeIsChanged)
                    {
                        activeWbApp.WorkingMode = _oldWorkingMode;
                    }
                    activeWbApp.WbWorkingModeIsChanged = false;
                }

                _excelSaveAsWasClicked = false;
            }
            else if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(CallbackAfterWorkbookSaved)}: AfterWorkbookSaved callback was skipped because workbook is inplace", CoLogger.Severity.Verbose);
            }
        }
        public void CallbackSaveWorkbook()
        {
            // Starts true, but OnDocumentSave resets it. Only when OnDocumentSave leaves it false
            // does this method save the workbook itself; this is the Ctrl+S path, which has
            // already swallowed the key.
            bool cancelDefaultAction = true;
            OnDocumentSave(ref cancelDefaultAction);
            if (!cancelDefaultAction)
            {
                try
                {
                    if (IsActiveWorkbookInplace())
                    {
                        CoLogger.Write("EaExcelCallbackHandler.CallbackSaveWorkbook: active workbook is inplace. returning.", CoLogger.Severity.Verbose);
                        return;
                    }

                    var xlApp = _session.XlApplication;
                    var embeddedModelWbApp = _session.ActiveWbApplication;

                    // The save runs only when the version check passes. BeforeWorkbookSave
                    // prepares the model, and AfterDocumentSaveAttempt runs once the save call or
                    // the dialog returns.
                    if (embeddedModelWbApp.CheckLossDueToDocumentVersion())
                    {
                        embeddedModelWbApp.BeforeWorkbookSave();
                        // A workbook without a path gets Excel's Save As dialog. IgnoreBeforeSave
                        // is raised around both save calls, so the before-save handler skips the
                        // version check and preparation already done here; finally lowers it
                        // again.
                        if (string.IsNullOrEmpty(embeddedModelWbApp.Workbook.Path))
                        {
                            // a workbook must be saved as result, so don't use specific saving active sheet here!
                            try
                            {
                                embeddedModelWbApp.IgnoreBeforeSave = true;
                                xlApp.GetDialog(EaXlBuiltinDialog.xlDialogSaveAs).Show(System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                            }
                            finally
                            {
                                embeddedModelWbApp.IgnoreBeforeSave = false;
                            }
                        }
                        else
                        {
                            try
                            {
                                embeddedModelWbApp.IgnoreBeforeSave = true;
                                embeddedModelWbApp.Workbook.Save();
                            }
                            finally
                            {
                                embeddedModelWbApp.IgnoreBeforeSave = false;
                            }
                        }
                        embeddedModelWbApp.AfterDocumentSaveAttempt();
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged.
                    CoLogger.Write(ex);
                }
            }
        }

        /// <summary>
        /// Occurs before any open workbook is saved, manually or automatically.
        /// </summary>
        private void XlApplication_WorkbookBeforeSaveEvent(ICofWorkbook cofWorkbook, bool saveAsUI, ref bool cancel)
        {
            CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeSaveEvent)} Start", CoLogger.Severity.Verbose);

            // Workbooks without a model pass through untouched.
            _session.WorkbookApplications.TryGetValue(cofWorkbook, out EaModelWbApplication wbModel);

            if (wbModel != null)
            {
                // Edit mode cancels the save outright.
                if (IsExcelInEditMode())
                {
                    cancel = true;
                    return;
                }

                if (wbModel.IsWorkbookInplace)
                {
                    CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeCloseEvent)}: passed workbook is inplace. returning.");
                    return;
                }

                // Recorded for CallbackAfterWorkbookSaved, together with the working mode from
                // before any Save As switch.
                _excelSaveAsWasClicked = saveAsUI;
                //workaround for bug 56859: entry crash of BEx AO for "Save As "
                _oldWorkingMode = wbModel.WorkingMode;

                // NEVER remove following samll hack: see bug 60158
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeSaveEvent)}: Setting Workbook.Saved = false");
                // The document's Saved flag is forced false for every save of a known, non-inplace
                // workbook.
                wbModel.Document.Saved = false;

                // The version check, the Save As mode switch and the preparation run only for
                // pioneer objects whose save is not already cancelled. CallbackSaveWorkbook skips
                // them through IgnoreBeforeSave. A failed version check cancels the save.
                if (!wbModel.IgnoreBeforeSave && !cancel && wbModel.IsPioneerObject)
                {
                    cancel = !wbModel.CheckLossDueToDocumentVersion();
                    if (!cancel && _excelSaveAsWasClicked)
                    {
                        // A Save As from a CloudForEmbedding or Server workbook turns it into a
                        // Local one and marks the change, so CallbackAfterWorkbookSaved can undo
                        // it if the document stays unsaved.
                        if (wbModel.WorkingMode == WorkingModes.CloudForEmbedding || wbModel.WorkingMode == WorkingModes.Server)
                        {
                            wbModel.WorkingMode = WorkingModes.Local;
                            wbModel.WbWorkingModeIsChanged = true;
                        }
                    }
                    if (!cancel)
                    {
                        wbModel.BeforeWorkbookSave();
                        // Excel's OnTime queues the macro CallbackWorkbookSaved to run once Excel
                        // is ready again rather than inside this event, with a latest start one
                        // day later.
                        _session.XlApplication.OnTime(DateTime.Now,
                          "CallbackWorkbookSaved",
                          DateTime.Now.AddDays(1), true);
                    }
                }
            }
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_WorkbookBeforeSaveEvent)} End", CoLogger.Severity.Verbose);
            }
            return;
        }

        /// <summary>
        /// Occurs when the window is activated.
        /// </summary>
        private void XlApplication_WindowActivateEvent()
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("EaExcelCallbackHandler.XlApplication_WindowActivateEvent Start", CoLogger.Severity.Verbose);
            }

            // With subclassing in use, this keeps newly appearing workbook windows subclassed; on
            // the hook path it does nothing.
            UpdateSubclassedWorkbooks(false); //Insures the workbook windows' are subclassed

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("EaExcelCallbackHandler.XlApplication_WindowActivateEvent End", CoLogger.Severity.Verbose);
            }
            return;
        }

        private bool IsActiveWorkbookInplace()
        {
            // Requires ActiveWbApplication to be non-null. A model without a workbook counts as
            // inplace; otherwise WorkbookCache decides, with embedded also counting.
            var modelWbApp = _session.ActiveWbApplication;
            if (modelWbApp.Workbook == null)
            {
                // see bug 73086 - workbook is "dummy workbook"; assume inplace and prevent errors
                return true;
            }

            var embedded = WorkbookCache.GetEmbeddedInfo(modelWbApp.CofWorkbook);

            return embedded.isInplace || embedded.isEmbedded;
        }

        /// <summary>
        /// Occurs when the selection changes in any worksheet.
        /// </summary>
        private void XlApplication_SheetSelectionChangeEvent(ICofWorksheet sheet, IRange target)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_SheetSelectionChangeEvent)} Start", CoLogger.Severity.Verbose);
                CoTicker.StartTime(nameof(EaExcelCallBackHandler) + "." + nameof(XlApplication_SheetSelectionChangeEvent) + _session.CallBackCount);
            }

            // Runs only for known workbooks while events are not ignored, and never before the
            // workbook was first activated.
            _session.WorkbookApplications.TryGetValue(sheet.CofWorkbook, out EaModelWbApplication wbModel);

            if (!_session.IgnoreEvents && wbModel != null)
            {
                if (wbModel.WasNeverActivated)
                {
                    return;
                }

                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_SheetSelectionChangeEvent)} START", CoLogger.Severity.Verbose);
                    CoTicker.StartTime(nameof(EaExcelCallBackHandler) + "." + nameof(XlApplication_SheetSelectionChangeEvent) + _session.CallBackCount);
                }

                // Let normal AO handling continue in case the active workbook is not opened by BEx Analysis Office.
                var embedded = WorkbookCache.GetEmbeddedInfo(sheet.CofWorkbook);
                // Embedded or inplace workbooks disable commands instead of updating the context,
                // unless automated Office support is on.
                if ((embedded.isEmbedded || embedded.isInplace) && !UtilitiesConfiguration.Instance.SupportAutomatedOffice.Value)
                {
                    DisableCommands();

                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_SheetSelectionChangeEvent)}: Selection is on an embedded workbook therefore disabling commands.", CoLogger.Severity.Verbose);
                    }
                }
                else
                {
                    // The selection becomes a multi-range model and sets the session's command
                    // context. A null target gives an empty multi-range.
                    var selection = new EaMultiRange();
                    if (target != null)
                    {
                        selection.CreateFromXlRange(target, wbModel);
                    }
                    _session.SetContextFromRange(selection);

                    // True when the selection spans one column. Example: A1:A10 gives true and
                    // A1:B10 gives false.
                    bool isVerticalRange = target.LastColumn == target.Column;

                    ProcessTdFormulaAutoComplete(isVerticalRange);
                }

                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write(CoTicker.EndTime(nameof(EaExcelCallBackHandler) + "." + nameof(XlApplication_SheetSelectionChangeEvent) + _session.CallBackCount) + ": " + nameof(EaExcelCallBackHandler) + "." + nameof(XlApplication_SheetSelectionChangeEvent), CoLogger.Severity.Verbose);
                }
            }
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_SheetSelectionChangeEvent)} End", CoLogger.Severity.Verbose);
                CoLogger.Write(CoTicker.EndTime(nameof(EaExcelCallBackHandler) + "." + nameof(XlApplication_SheetSelectionChangeEvent) + _session.CallBackCount) + ": " + nameof(EaExcelCallBackHandler) + "." + nameof(XlApplication_SheetSelectionChangeEvent), CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Occurs when any worksheet is activated.
        /// </summary>
        private void XlApplication_SheetActivateEvent(ICofWorksheet cofWorksheet)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("EaExcelCallbackHandler.XlApplication_SheetActivateEvent Start", CoLogger.Severity.Verbose);
                CoTicker.StartTime("EaExcelCallbackHandler.XlApplication_SheetActivateEvent" + _session.CallBackCount);
            }

            // Item count before the sync, used only for the verbose log of how many items were
            // removed.
            var itemCount = 0;

            // correct functionality for tabs realized in different workbooks
            _session.WorkbookApplications.TryGetValue(cofWorksheet.CofWorkbook, out EaModelWbApplication wbModel);

            if (wbModel != null)
            {
                // Let normal AO handling continue in case the active workbook is not opened by BEx Analysis Office.
                if (wbModel.IsWorkbookInplace)
                {
                    return;
                }

                if (wbModel.WasNeverActivated)
                {
                    return;
                }

                // Activating a sheet of another workbook switches the session's active application
                // to that workbook's model.
                if (EaSession.Instance.ActiveWbApplication != wbModel)
                {
                    CoLogger.Write("Need to update ActiveWbApplication", CoLogger.Severity.Verbose);
                    EaSession.Instance.ActiveApplication = wbModel;
                }

                itemCount = wbModel.ItemManager.Items.Count;

                if (!_session.IgnoreEvents)
                {
                    // InSyncFromExcel marks a sync in progress. Only a call that finds it unset
                    // adapts sheets and ranges and deletes objects; a nested call only resets the
                    // context.
                    bool setSyncFromExcelMarker = !_session.InSyncFromExcel;
                    _session.InSyncFromExcel = true;
                    try
                    {
                        var ranges = new List<ICrModel>();
                        var sheetsToBeDeleted = new List<EaWorksheet>();
                        var cachedSheetsToBeDeleted = new List<EaWorksheet>();
                        bool deleteNecessary = false;

                        if (setSyncFromExcelMarker)
                        {
                            // AdaptSheetsFromExcel fills lists of sheets gone from Excel and of
                            // cached sheets. Formulas are re-enabled for the cached sheets and
                            // disabled for the removed ones before the removed sheets are flagged
                            // ToBeDeleted.
                            deleteNecessary = wbModel.AdaptSheetsFromExcel(sheetsToBeDeleted, cachedSheetsToBeDeleted, false);
                            var xllAddin = _session.XllAddin;
                            foreach (var cachedSheet in cachedSheetsToBeDeleted)
                            {
                                xllAddin.EnableFormulasForSheet(cachedSheet.InternalExcelSheetId);
                            }
                            foreach (var sheet in sheetsToBeDeleted)
                            {
                                xllAddin.DisableFormulasForSheet(sheet.InternalExcelSheetId);
                            }

                            foreach (var sheet in sheetsToBeDeleted)
                            {
                                sheet.ToBeDeleted = true;
                            }

                            // Ranges that no longer match Excel are collected into ranges; a true
                            // result also forces a redisplay.
                            if (wbModel.AdaptRangesFromExcel(null, null, ranges))
                            {
                                deleteNecessary = true;
                            }
                        }

                        // The context is rebuilt from Excel's current selection between the adapt
                        // step and the delete step.
                        var selection = new EaMultiRange();
                        selection.CreateFromXlRange(_session.XlApplication.SelectionAsRange, wbModel);
                        _session.SetContextFromRange(selection);

                        if (setSyncFromExcelMarker)
                        {
                            var objectsToBeDeleted = new List<ICrModel>();
                            foreach (var sheet in sheetsToBeDeleted)
                            {
                                objectsToBeDeleted.Add(sheet);
                            }
                            foreach (var range in ranges)
                            {
                                objectsToBeDeleted.Add(range);
                            }
                            // clearStack tells DeleteUsingCommand whether to clear undo/redo. It
                            // is false only when the stack was already cleared here for a deleted
                            // sheet of type AoWorksheetType. Example: one such sheet deleted gives
                            // a cleared stack and clearStack false.
                            bool clearStack = true;

                            if (sheetsToBeDeleted.Count > 0)
                            {
                                clearStack = !ClearUndoRedoStackIfAoSheetDeleted(sheetsToBeDeleted);
                            }

                            if (objectsToBeDeleted.Count > 0)
                            {
                                deleteNecessary = true;
                                wbModel.DeleteUsingCommand(objectsToBeDeleted, clearStack);
                            }

                            // Any adaptation or deletion marks the workbook for redisplay and
                            // raises the session's redisplay event.
                            if (deleteNecessary)
                            {
                                wbModel.RedisplayNecessary = true;
                                _session.RaiseRedisplayNecessary(wbModel);
                            }
                        }
                    }
                    finally
                    {
                        _session.InSyncFromExcel = false;
                    }
                }
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                // Example: 10 items before and 7 after logs '3 item(s) deleted'.
                if (wbModel != null && wbModel.ItemManager.Items.Count < itemCount)
                {
                    itemCount -= wbModel.ItemManager.Items.Count;
                    CoLogger.Write($"{itemCount} item(s) deleted in SheetActivateEvent", CoLogger.Severity.Verbose);
                }
                CoLogger.Write("EaExcelCallbackHandler.XlApplication_SheetActivateEvent End", CoLogger.Severity.Verbose);
                CoLogger.Write(CoTicker.EndTime("EaExcelCallbackHandler.XlApplication_SheetActivateEvent" + _session.CallBackCount) + ": EaExcelCallbackHandler.XlApplication_SheetActivateEvent", CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Clears the UndoRedo stack if the BEx Analysis Office sheet was deleted
        /// </summary>
        /// <param name="sheetsToBeDeleted"></param>
        /// <returns>True or false whether the undo redo stack was cleared</returns>
        private bool ClearUndoRedoStackIfAoSheetDeleted(List<EaWorksheet> sheetsToBeDeleted)
        {
            // A null or empty list returns false. The stack is cleared at most once, at the first
            // sheet whose worksheet type is AoWorksheetType.
            if (sheetsToBeDeleted == null)
            {
                return false;
            }
            if (sheetsToBeDeleted.Count == 0)
            {
                return false;
            }
            foreach (var sheet in sheetsToBeDeleted)
            {
                if (sheet.CofWorksheet != null)
                {
                    if (sheet.CofWorksheet.WorksheetType is AoWorksheetType)
                    {
                        _session.CommandManager.MainCommandProcessor.ClearUndoRedoStack();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Occurs when any worksheet is deactivated.
        /// </summary>
        private void XlApplication_SheetDeactivateEvent(ICofWorksheet cofWorksheet)
        {
            // Only logs.
            CoLogger.Write("EaExcelCallbackHandler.XlApplication_SheetDeactivateEvent", CoLogger.Severity.Verbose);
            return;
        }

        /// <summary>
        /// Occurs when cells in any worksheet are changed by the user or by an external link.
        /// </summary>
        private void XlApplication_SheetChangeEvent(ICofWorksheet cofWorksheet, IRange range)
        {
            // The handler runs inside a profiling scope. When no profiling service exists, Start
            // is not called and using receives null, which C# accepts.
            using (CrCofGlobals.ProfilingService?.Start(this, ProfilingTimeType.CommandExecution, "sheet change"))
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_SheetChangeEvent)} Start", CoLogger.Severity.Verbose);
                    CoTicker.StartTime(string.Format("{0}.{1}{2}", nameof(EaExcelCallBackHandler), nameof(XlApplication_SheetChangeEvent), _session.CallBackCount));
                }

                // correct functionality for tabs realized in different workbooks
                _session.WorkbookApplications.TryGetValue(cofWorksheet.CofWorkbook, out EaModelWbApplication wbModel);

                if (!_session.IgnoreEvents && wbModel != null)
                {
                    // Only pioneer workbooks, or workbooks holding temporary UDF cells, are
                    // processed, and never before their first activation.
                    if (wbModel.IsPioneerObject || wbModel.FormulaManager.HasTemporaryUdfCells)
                    {
                        if (wbModel.WasNeverActivated)
                        {
                            return;
                        }

                        // With temporary UDF cells, the changed sheet, found by name, is converted
                        // to the AO worksheet type when its current type allows that transition.
                        if (wbModel.FormulaManager.HasTemporaryUdfCells)
                        {
                            var wsNew = wbModel.Worksheets.FirstOrDefault(x => x.Worksheet.Name == range.Worksheet.Name);
                            if (wsNew?.CofWorksheet?.WorksheetType != null)
                            {
                                if (wsNew.CofWorksheet.WorksheetType.CanTransitionTo(LoaderGlobals.AoWorksheetType))
                                {
                                    wsNew.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType;
                                }
                            }
                        }

                        try
                        {
                            var selection = new EaMultiRange();
                            if (range?.Worksheet != null)
                            {
                                selection.CreateFromXlRange(range, wbModel);
                            }

                            // Ranges are first adapted to the change, including deletions; the
                            // change itself is then handled with the same selection.
                            wbModel.AdaptRangesFromExcelCompleteWithDelete(range, selection);

                            wbModel.HandleSheetChange(range, selection);
                        }
                        finally
                        {
                            // The insert and delete flags set by the ribbon command handlers
                            // describe only this change. They are cleared even when handling
                            // throws.
                            wbModel.DeleteCellsClicked = false;
                            wbModel.InsertCellsClicked = false;
                        }
                    }
                }

                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(XlApplication_SheetChangeEvent)} End", CoLogger.Severity.Verbose);
                    CoLogger.Write(string.Format("{0}: {1}.{2}", CoTicker.EndTime(string.Format("{0}.{1}{2}", nameof(EaExcelCallBackHandler), nameof(XlApplication_SheetChangeEvent), _session.CallBackCount)), nameof(EaExcelCallBackHandler), nameof(XlApplication_SheetChangeEvent)), CoLogger.Severity.Verbose);
                }
            }
        }

        private void DisableCommands()
        {
            // Sets the global flag; EditModeChanged clears it again when edit mode ends outside
            // the function wizard.
            CoCommandBase.DisableAllCommands = true;
        }

        /// <summary>
        /// Calculates the context that is expected be 'FormulaAutoComplete'.
        /// If successful the appropriate menu item is rendered visible ('Format nums' context menu).
        /// </summary>
        /// <param name="isVerticalRange">true if the selected XL range spans a single column</param>
        private void ProcessTdFormulaAutoComplete(bool isVerticalRange)
        {
            // The flag set by the calculate handler is consumed here: it is reset at the end,
            // whether or not the command ran.
            if (EaCommandTdFormulaAutoComplete.RecalculateEventTriggered)
            {
                EaCommandTdFormulaAutoComplete command = _session.CommandManager.MainCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaAutoComplete") as EaCommandTdFormulaAutoComplete;
                // A clone bound to the current context is configured and run only if it supports
                // that context. It takes over the original command's FormulaOperationContext.
                EaCommandTdFormulaAutoComplete clonedCommand = command?.Clone(_session.CommandManager.MainCommandProcessor.CommandContext) as EaCommandTdFormulaAutoComplete;
                if (clonedCommand != null)
                {
                    clonedCommand.IsVerticalRange = isVerticalRange;

                    if (clonedCommand.IsContextSupported())
                    {
                        clonedCommand.FormulaOperationContext = command.FormulaOperationContext;

                        _session.CommandManager.MainCommandProcessor.DoExecuteCommand(clonedCommand);
                    }
                }
            }
            EaCommandTdFormulaAutoComplete.RecalculateEventTriggered = false;
        }

        /// <summary>
        /// Supports navigation in display attributes, 'double click' makes the query second level drilldown to be 
        /// executed.
        /// </summary>
        /// <param name="cancel">
        /// true to prevent OLAP pivot table UI to display this dbl click;
        /// false to allow Excel patch the operation and display a pivot table dialog
        /// </param>
        private void XlApplication_SheetBeforeDoubleClick(ICofWorksheet cofWorksheet, IRange target, ref bool cancel)
        {
            GridConfiguration gridConfiguration = new GridConfiguration();

            _session.WorkbookApplications.TryGetValue(cofWorksheet.CofWorkbook, out EaModelWbApplication wbModel);

            // Let normal AO handling continue in case the active workbook is not opened by BEx Analysis Office.
            var embedded = WorkbookCache.GetEmbeddedInfo(cofWorksheet.CofWorkbook);
            // Unknown, non-pioneer and embedded workbooks are skipped, as are sheets without a
            // worksheet and inplace workbooks unless automated Office support is on. Embedded ones
            // are skipped even with that support.
            if (wbModel == null || !wbModel.IsPioneerObject || embedded.isEmbedded || (embedded.isInplace && !UtilitiesConfiguration.Instance.SupportAutomatedOffice.Value) || cofWorksheet?.Worksheet == null)
            {
                return;
            }

            if (!gridConfiguration.EnableDoubleClick.Value)
            {
                return;
            }

            if (wbModel.WasNeverActivated)
            {
                return;
            }

            var commandContext = _session.CommandManager.MainCommandProcessor.CommandContext;
            // An EaEmpty model object, or a characteristic tied to dimension synchronization,
            // leaves the double-click to Excel.
            if (commandContext.FirstView != null && commandContext.FirstView.ModelObject != null && commandContext.FirstView.ModelObject is EaEmpty)
            {
                return;
            }

            var vendor = CrTypes.Instance.TryGetCrQvCharacteristic(commandContext.FirstView?.ModelObject);
            bool dimSyncDependent = false;
            if (vendor != null)
            {
                dimSyncDependent = vendor.IsDimensionSynchronizationDependent;
            }

            // Workaround for HierarchyNodes
            if (dimSyncDependent)
            {
                return;
            }

            // FilterKeepAxis runs as a clone when it is enabled in the current context. cancel
            // becomes true only when the command reports success, so otherwise Excel's default
            // double-click handling runs.
            var filterKeepAxisCommand = _session.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.FilterKeepAxis");
            if (filterKeepAxisCommand != null && filterKeepAxisCommand.Enabled)
            {
                _session.CommandManager.MainCommandProcessor.DoExecuteCommand(filterKeepAxisCommand);
                if (filterKeepAxisCommand.ExecutionResult)
                {
                    cancel = true;
                }
            }
        }

        /// <summary>
        /// Paired with CallbackEndCorrection, which passes its own name to the session as the
        /// label.
        /// </summary>
        private void CallbackStartCorrection()
        {
            _session.CallbackStart();
        }

        private void CallbackEndCorrection()
        {
            _session.CallbackEnd(nameof(CallbackEndCorrection));
        }

        #region "Ribbon controls and context menus"
        /// <summary>
        /// Attaches BICS to Office CustomUI events (all, except add-in and menu events).
        /// </summary>
        private void AttachToOfficeEvents()
        {
            // Command ids are parsed case-insensitively into IdMsoEnum. Save, save-as and cell
            // insert/delete ids get handlers; other parsed ids log a warning and unparsable ids
            // log an error.
            if (OfficePlugin.OfficeCommands == null || OfficePlugin.OfficeCommands.Count == 0)
            {
                CoLogger.Write("Couldn't attach to any Office CustomUI event - no commands found.", CoLogger.Severity.Information);
                return;
            }

            foreach (ICommand command in OfficePlugin.OfficeCommands)
            {
                if (Enum.TryParse(command.Id, true, out IdMsoEnum idMsoEnum))
                {
                    switch (idMsoEnum)
                    {
                        case IdMsoEnum.FileSave:
                            command.CommandAction += OnFileSave;
                            break;
                        case IdMsoEnum.FileSaveAs:
                            command.CommandAction += OnFileSaveAs;
                            break;
                        case IdMsoEnum.FileSaveAsExcel97_2003:
                            command.CommandAction += OnFileSaveAsExcel97_2003;
                            break;
                        case IdMsoEnum.FileSaveAsExcelXlsb:
                            command.CommandAction += OnFileSaveAsExcelXlsb;
                            break;
                        case IdMsoEnum.FileSaveAsExcelXlsx:
                            command.CommandAction += OnFileSaveAsExcelXlsx;
                            break;
                        case IdMsoEnum.FileSaveAsExcelXlsxMacro:
                            command.CommandAction += OnFileSaveAsExcelXlsxMacro;
                            break;
                        // All insert-like ids share one handler that flags the insert on the
                        // active workbook; the sheet-change handler clears the flag.
                        case IdMsoEnum.CellInsert:
                        case IdMsoEnum.CellInsertClassic:
                        case IdMsoEnum.CellInsertCtxMenu:
                        case IdMsoEnum.CellInsertCtxMenuClassic:
                        case IdMsoEnum.ShiftCellsDownCtxMenu:
                        case IdMsoEnum.ShiftCellsDownCtxMenuClassic:
                        case IdMsoEnum.TableRowInsertBelow:
                        case IdMsoEnum.TableRowInsertBelowClassic:
                            command.CommandAction += OnCellInsertCommand;
                            break;
                        case IdMsoEnum.CellDelete:
                        case IdMsoEnum.CellDeleteClassic:
                        case IdMsoEnum.CellDeleteCtxMenu:
                        case IdMsoEnum.CellDeleteCtxMenuClassic:
                        case IdMsoEnum.ShiftCellsLeftCtxMenu:
                        case IdMsoEnum.ShiftCellsLeftCtxMenuClassic:
                            command.CommandAction += OnCellDeleteCommand;
                            break;
                        default:
                            CoLogger.Write("Unknown command found: \"" + command.Id + "\". Command is not getting attached by ExcelCallBackHandler.", CoLogger.Severity.Warning);
                            break;
                    }
                }
                else
                {
                    CoLogger.Write("Couldn't parse Id \"" + command.Id + "\" to Enum " + nameof(IdMsoEnum), CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Mirrors the mapping in AttachToOfficeEvents with -=. A change to one switch must be made
        /// in the other, or handlers stay attached after the add-in is disabled.
        /// </summary>
        private void DetachOfOfficeEvents()
        {
            if (OfficePlugin.OfficeCommands == null || OfficePlugin.OfficeCommands.Count == 0)
            {
                return;
            }

            foreach (ICommand command in OfficePlugin.OfficeCommands)
            {
                if (Enum.TryParse(command.Id, true, out IdMsoEnum idMsoEnum))
                {
                    switch (idMsoEnum)
                    {
                        case IdMsoEnum.FileSave:
                            command.CommandAction -= OnFileSave;
                            break;
                        case IdMsoEnum.FileSaveAs:
                            command.CommandAction -= OnFileSaveAs;
                            break;
                        case IdMsoEnum.FileSaveAsExcel97_2003:
                            command.CommandAction -= OnFileSaveAsExcel97_2003;
                            break;
                        case IdMsoEnum.FileSaveAsExcelXlsb:
                            command.CommandAction -= OnFileSaveAsExcelXlsb;
                            break;
                        case IdMsoEnum.FileSaveAsExcelXlsx:
                            command.CommandAction -= OnFileSaveAsExcelXlsx;
                            break;
                        case IdMsoEnum.FileSaveAsExcelXlsxMacro:
                            command.CommandAction -= OnFileSaveAsExcelXlsxMacro;
                            break;
                        case IdMsoEnum.CellInsert:
                        case IdMsoEnum.CellInsertClassic:
                        case IdMsoEnum.CellInsertCtxMenu:
                        case IdMsoEnum.CellInsertCtxMenuClassic:
                        case IdMsoEnum.ShiftCellsDownCtxMenu:
                        case IdMsoEnum.ShiftCellsDownCtxMenuClassic:
                        case IdMsoEnum.TableRowInsertBelow:
                        case IdMsoEnum.TableRowInsertBelowClassic:
                            command.CommandAction -= OnCellInsertCommand;
                            break;
                        case IdMsoEnum.CellDelete:
                        case IdMsoEnum.CellDeleteClassic:
                        case IdMsoEnum.CellDeleteCtxMenu:
                        case IdMsoEnum.CellDeleteCtxMenuClassic:
                        case IdMsoEnum.ShiftCellsLeftCtxMenu:
                        case IdMsoEnum.ShiftCellsLeftCtxMenuClassic:
                            command.CommandAction -= OnCellDeleteCommand;
                            break;
                        default:
                            CoLogger.Write("Unknown command found: \"" + command.Id + "\". Command is not getting detached by ExcelCallBackHandler.", CoLogger.Severity.Warning);
                            break;
                    }
                }
                else
                {
                    CoLogger.Write("Couldn't parse Id \"" + command.Id + "\" to Enum IdMsoEnum", CoLogger.Severity.Error);
                }
            }
        }
        #endregion "Ribbon controls and context menus"

        /// <summary>
        /// Handles all kinds of Documents saving.
        /// Either a platform specific save dialog is presented to the user or
        /// the current server or local document is updated.
        /// </summary>
        public void OnFileSave(ICommand command, ref bool cCancelDefaultAction)
        {
            // Skipped entirely while the add-in is disabled. Edit mode and inplace workbooks
            // return without touching the cancel flag, so its incoming value stands.
            if (!CrSession.Instance.Disabled)
            {
                try
                {
                    _session.CallbackStart();

                    if (IsExcelInEditMode())
                    {
                        return;
                    }
                    if (IsActiveWorkbookInplace())
                    {
                        CoLogger.Write("EaExcelCallbackHandler.OnFileSave: active workbook is inplace. returning.", CoLogger.Severity.Verbose);
                        return;
                    }
                    OnDocumentSave(ref cCancelDefaultAction);
                }
                catch (Exception ex)
                {
                    _session.ProcessUnhandledException(ex);
                }
                finally
                {
                    _session.CallbackEnd($"{nameof(OnFileSave)}");
                }
            }
        }

        /// <summary>
        /// Handles documents save as in all Platforms.
        /// Either a platform specific save dialog is presented to the user or
        /// the current server or local document is updated.
        /// </summary>
        private void OnFileSaveAs(ICommand command, ref bool cancelDefaultAction)
        {
            if (!CrSession.Instance.Disabled)
            {
                try
                {
                    _session.CallbackStart();

                    if (IsActiveWorkbookInplace())
                    {
                        CoLogger.Write("EaExcelCallbackHandler.OnFileSaveAs: active workbook is inplace. returning.", CoLogger.Severity.Verbose);
                        return;
                    }
                    IXlApplication xlApplication = _session.XlApplication;
                    EaModelWbApplication modelWbApp = _session.ActiveWbApplication;

                    // The filter index comes from the workbook's current file format;
                    // OnDocumentSaveAs leaves Excel's Save As to run.
                    OnDocumentSaveAs(ref cancelDefaultAction, xlApplication.GetDocumentFilterIndex(modelWbApp.Workbook.FileFormat));
                }
                catch (Exception ex)
                {
                    _session.ProcessUnhandledException(ex);
                }
                finally
                {
                    _session.CallbackEnd($"{nameof(OnFileSaveAs)}");
                }
            }
        }

        /// <summary>
        /// Like OnFileSaveAs, but it passes a fixed file-format number instead of the workbook's
        /// own and has no inplace check. The three handlers below follow the same pattern.
        /// </summary>
        private void OnFileSaveAsExcel97_2003(ICommand command, ref bool cancelDefaultAction)
        {
            if (!CrSession.Instance.Disabled)
            {
                try
                {
                    _session.CallbackStart();
                    OnDocumentSaveAs(ref cancelDefaultAction, _session.XlApplication.GetDocumentFilterIndex(56));
                }
                catch (Exception ex)
                {
                    _session.ProcessUnhandledException(ex);
                }
                finally
                {
                    _session.CallbackEnd($"{nameof(OnFileSaveAsExcel97_2003)}");
                }
            }
        }

        private void OnFileSaveAsExcelXlsb(ICommand command, ref bool cancelDefaultAction)
        {
            if (!CrSession.Instance.Disabled)
            {
                try
                {
                    _session.CallbackStart();
                    OnDocumentSaveAs(ref cancelDefaultAction, _session.XlApplication.GetDocumentFilterIndex(50));
                }
                catch (Exception ex)
                {
                    _session.ProcessUnhandledException(ex);
                }
                finally
                {
                    _session.CallbackEnd($"{nameof(OnFileSaveAsExcelXlsb)}");
                }
            }
        }

        private void OnFileSaveAsExcelXlsx(ICommand command, ref bool cancelDefaultAction)
        {
            if (!CrSession.Instance.Disabled)
            {
                try
                {
                    _session.CallbackStart();
                    OnDocumentSaveAs(ref cancelDefaultAction, _session.XlApplication.GetDocumentFilterIndex(51));
                }
                catch (Exception ex)
                {
                    _session.ProcessUnhandledException(ex);
                }
                finally
                {
                    _session.CallbackEnd($"{nameof(OnFileSaveAsExcelXlsx)}");
                }
            }
        }

        private void OnFileSaveAsExcelXlsxMacro(ICommand command, ref bool cancelDefaultAction)
        {
            if (!CrSession.Instance.Disabled)
            {
                try
                {
                    _session.CallbackStart();
                    OnDocumentSaveAs(ref cancelDefaultAction, _session.XlApplication.GetDocumentFilterIndex(52));
                }
                catch (Exception ex)
                {
                    _session.ProcessUnhandledException(ex);
                }
                finally
                {
                    _session.CallbackEnd($"{nameof(OnFileSaveAsExcelXlsxMacro)}");
                }
            }
        }

        // provides additional information about the current context when the user inserted cells via "InsertCells" ribbon button
        private void OnCellInsertCommand(ICommand command, ref bool cancelDefaultAction)
        {
            // Never cancels the insert. It only records the click on the active workbook for the
            // following sheet-change handling.
            cancelDefaultAction = false;

            if (!CrSession.Instance.Disabled)
            {
                try
                {
                    _session.ActiveWbApplication.InsertCellsClicked = true;
                }
                catch (Exception ex)
                {
                    _session.ProcessUnhandledException(ex);
                }
                finally
                {
                    _session.CallbackEnd($"{nameof(OnCellInsertCommand)}");
                }
            }
        }

        // provides additional information about the current context when the user deleted cells via "DeleteCells" ribbon button
        private void OnCellDeleteCommand(ICommand command, ref bool cancelDefaultAction)
        {
            // Never cancels the delete. It only records the click so that the sheet-change
            // handling can tell a deletion apart.
            cancelDefaultAction = false;

            if (!CrSession.Instance.Disabled)
            {
                try
                {
                    _session.ActiveWbApplication.DeleteCellsClicked = true;
                }
                catch (Exception ex)
                {
                    _session.ProcessUnhandledException(ex);
                }
                finally
                {
                    _session.CallbackEnd($"{nameof(OnCellDeleteCommand)}");
                }
            }
        }

        #region Custom Callbacks

        /// <summary>
        /// Occurs when the selection changes in any worksheet.
        /// </summary>
        public void SheetSelectionChange(ICofWorksheet worksheet, object range)
        {
            // Events are dropped while the session ignores them, and a range that is not an IRange
            // is ignored.
            if (_session.IgnoreEvents)
            {
                return;
            }
            _session.CallbackWrapForOfficeEvents(() =>
            {
                if (range is IRange iRange)
                {
                    XlApplication_SheetSelectionChangeEvent(worksheet, iRange);
                }
            });
        }

        /// <summary>
        /// Occurs when cells in any worksheet are changed by the user or by an external link.
        /// </summary>
        public void SheetChange(ICofWorksheet worksheet, object range)
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            _session.CallbackWrapForOfficeEvents(() =>
            {
                if (range is IRange t_range)
                {
                    XlApplication_SheetChangeEvent(worksheet, t_range);
                }
            });
        }

        /// <summary>
        /// Occurs when any worksheet is recalculated or when any changed data is plotted on a chart.
        /// </summary>
        public void SheetCalculate(ICofWorksheet worksheet)
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            _session.CallbackWrapForOfficeEvents(() =>
            {
                XLApplication_SheetCalculate(worksheet);
            });
        }

        /// <summary>
        /// Occurs when any worksheet is double-clicked.
        /// </summary>
        public void SheetBeforeDoubleClick(ICofWorksheet worksheet, object range, ref bool cancel)
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            // A ref parameter can't be captured by a lambda, so cancel is copied into a local and
            // written back after the wrapped call.
            var lCancel = cancel;
            _session.CallbackWrapForOfficeEvents(() =>
            {
                if (range is IRange t_range)
                {
                    XlApplication_SheetBeforeDoubleClick(worksheet, t_range, ref lCancel);
                }
            });
            cancel = lCancel;
        }

        /// <summary>
        /// Occurs when any worksheet is deactivated.
        /// </summary>
        public void SheetDeactivate(ICofWorksheet worksheet)
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            _session.CallbackWrapForOfficeEvents(() =>
            {
                XlApplication_SheetDeactivateEvent(worksheet);
            });
        }

        /// <summary>
        /// Occurs when any worksheet is activated.
        /// </summary>
        public void SheetActivate(ICofWorksheet worksheet)
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            _session.CallbackWrapForOfficeEvents(() =>
            {
                XlApplication_SheetActivateEvent(worksheet);
            });
        }

        /// <summary>
        /// Occurs before any open workbook is saved, manually or automatically.
        /// </summary>
        public void WorkbookBeforeSave(ICofWorkbook workbook, bool saveUI, ref bool cancel)
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            // Same copy-in, copy-out as for the double-click, because the handler runs inside a
            // lambda.
            var savedCancel = cancel;
            _session.CallbackWrapForOfficeEvents(() =>
            {
                XlApplication_WorkbookBeforeSaveEvent(workbook, saveUI, ref savedCancel);
            });
            cancel = savedCancel;

            // The final cancel value is stored on the active plugin application, where
            // OnDocumentSave reads it after a local-only save.
            var pluginSession = CnSession.Instance.ActiveApplication;
            if (pluginSession != null)
            {
                pluginSession.SaveCanceled = cancel;
            }
        }

        /// <summary>
        /// Occurs after any workbook is saved, manually or automatically.
        /// </summary>
        public void WorkbookAfterSave(ICofWorkbook workbook, bool success)
        {
        }

        /// <summary>
        /// Occurs when any workbook is about to be printed.
        /// </summary>
        public void WorkbookBeforePrint(ICofWorkbook workbook, ref bool cancel)
        {
        }

        /// <summary>
        /// Occurs before an open workbook closes.
        /// </summary>
        public void WorkbookBeforeClose(ICofWorkbook workbook, ref bool cancel)
        {
            CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(WorkbookBeforeClose)} START: Workbook.Saved={workbook?.Workbook?.Saved}", CoLogger.Severity.Verbose);
            if (_session.IgnoreEvents)
            {
                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(WorkbookBeforeClose)} END: ignoring events", CoLogger.Severity.Verbose);
                return;
            }

            var savedCancel = cancel;

            // workaround for sap ui5 addin(s):
            // error messages while closing excel are not visible because CoMessengerUiService is closing the message dialog after addin messages processinng
            // we have to set the minimum severity in the CoMessengerUiService to prevent the closing of the message dialog
            CoeMessageType minSeverityBackup = (CoeMessageType)(-1);
            // The popup severity is saved and raised to Error for the close, then restored in
            // finally. The -1 backup is only a placeholder, never written back, because the
            // restore happens only when the service exists.
            CnMessageUiService cnMessageUiService = _session?.MessageUi as CnMessageUiService;
            if (cnMessageUiService != null)
            {
                minSeverityBackup = cnMessageUiService.MessagePopupSeverity;
                cnMessageUiService.MessagePopupSeverity = CoeMessageType.Error;
            }

            try
            {
                _session.CallbackWrapForOfficeEvents(() =>
                {
                    XlApplication_WorkbookBeforeCloseEvent(workbook, ref savedCancel);
                });
                // The handler's cancel decision is copied back only when the wrapped call returns
                // normally.
                cancel = savedCancel;
            }
            finally
            {
                if (cnMessageUiService != null)
                {
                    cnMessageUiService.MessagePopupSeverity = minSeverityBackup;
                }

                CoLogger.Write($"{nameof(EaExcelCallBackHandler)}.{nameof(WorkbookBeforeClose)} END: Workbook.Saved={workbook?.Workbook?.Saved}", CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Occurs when any open workbook is closed.
        /// </summary>
        public void WorkbookClosed(ICofWorkbook workbook)
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            _session.CallbackWrapForOfficeEvents(() =>
            {
                // IsClosed is set before the session handler runs, so the code it reaches sees the
                // workbook as closed.
                workbook.IsClosed = true;
                XLApplication_WorkbookClosed(workbook);
            });
        }

        /// <summary>
        /// Occurs when any open workbook is activated.
        /// </summary>
        public void WorkbookActivate(ICofWorkbook workbook)
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            _session.CallbackWrapForOfficeEvents(() =>
            {
                XlApplication_WorkbookActivateEvent(workbook);
            });
        }

        /// <summary>
        /// Occurs when any open workbook is activated or an existing workbook is opened.
        /// </summary>
        public void WorkbookOpen(ICofWorkbook workbook)
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            _session.CallbackWrapForOfficeEvents(() =>
            {
                // IsClosed is cleared for a reopened workbook before its model is looked up or
                // created.
                workbook.IsClosed = false;
                XlApplication_WorkbookOpenEvent(workbook);
            });
        }

        /// <summary>
        /// Occurs after a new blank workbook is created.
        /// </summary>
        public void NewWorkbook(ICofWorkbook workbook)
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            _session.CallbackWrapForOfficeEvents(() =>
            {
                XlApplication_NewWorkbookEvent(workbook);
            });
        }

        /// <summary>
        /// Occurs when the window is activated.
        /// </summary>
        public void WindowActivate()
        {
            if (_session.IgnoreEvents)
            {
                return;
            }
            _session.CallbackWrapForOfficeEvents(() =>
            {
                XlApplication_WindowActivateEvent();
            });
        }
        /// <summary>
        /// Occurs when the type of the Worksheet changes to a different type. Example: When the AO_Worksheet is converted to General.
        /// </summary>
        /// <param name="cofWorksheet">The ICofWorksheet that has been converted.</param>
        /// <param name="previousType">Value of the previous worksheet type.</param>
        /// <param name="currentType">Value of the new worksheet type.</param>
        public void WorksheetTypeChanged(ICofWorksheet cofWorksheet, ICofWorksheetType previousType, ICofWorksheetType currentType)
        {

            // Unlike the other callbacks, this one runs even while events are ignored. The sheet
            // is matched by name; AO or neutral types enable the add-in's formulas for it, and any
            // other type disables them.
            _session.CallbackWrapForOfficeEvents(() =>
            {
                // Dynamic, so the sheet's Name can be read for the log messages below.
                dynamic sheet = cofWorksheet.Worksheet;
                _session.WorkbookApplications.TryGetValue(cofWorksheet.CofWorkbook, out EaModelWbApplication modelWbApp);
                if (modelWbApp == null)
                {
                    TraceLog.Debug(AoPluginLogCategory.Default, string.Format("No WbApp found for {0}", sheet?.Name));
                    return;
                }

                EaWorksheet worksheet = modelWbApp.Worksheets.FirstOrDefault(x => x.Worksheet.Name == (string)((dynamic)cofWorksheet.Worksheet).Name);
                if (worksheet == null)
                {
                    CoLogger.Write(string.Format("Sheet with name {0} does not exist in modelWbApp.Worksheets", sheet?.Name), CoLogger.Severity.Verbose);
                    return;
                }

                IEaXllAddin xllAddin = _session.XllAddin;
                if (currentType is AoWorksheetType || currentType is NeutralCofWorksheetType)
                {
                    xllAddin.EnableFormulasForSheet(worksheet.InternalExcelSheetId);
                }
                else
                {
                    xllAddin.DisableFormulasForSheet(worksheet.InternalExcelSheetId);
                }
            });
        }

        public void ShowTaskpane()
        {
            // Uses CnSession's task pane manager rather than _session's. It does nothing without a
            // manager or an active pane.
            _session.CallbackWrapForOfficeEvents(() =>
            {
                if (CnSession.Instance.TaskpaneManager == null)
                {
                    return;
                }
                var activeTaskpane = CnSession.Instance.TaskpaneManager.GetActiveTaskpane();
                if (activeTaskpane != null && !activeTaskpane.Visible)
                {
                    activeTaskpane.Visible = true;
                }
            });
        }

        public void HideTaskpane()
        {
            _session.CallbackWrapForOfficeEvents(() =>
            {
                if (CnSession.Instance.TaskpaneManager == null)
                {
                    return;
                }
                var activeTaskpane = CnSession.Instance.TaskpaneManager.GetActiveTaskpane();
                if (activeTaskpane != null && activeTaskpane.Visible)
                {
                    activeTaskpane.Visible = false;
                }
            });
        }

        /// <summary>
        /// False when there is no manager or no active pane.
        /// </summary>
        public bool IsTaskpaneVisible()
        {
            if (CnSession.Instance.TaskpaneManager == null)
            {
                return false;
            }
            var activeTaskpane = CnSession.Instance.TaskpaneManager.GetActiveTaskpane();
            return activeTaskpane != null && activeTaskpane.Visible;
        }

        public bool SupportsExcelAutoSave(ICofWorkbook wb)
        {
            // Returns false as soon as the workbook matches, by reference, a model that is a
            // pioneer object. Unknown workbooks and non-pioneer ones give true.
            foreach (var workbookApplication in _session.WorkbookApplications.Values)
            {
                if (workbookApplication.CofWorkbook == wb)
                {
                    if (workbookApplication.IsPioneerObject)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public void PluginSleep()
        {
            // Replays the active sheet's current selection through SheetSelectionChange, which
            // recomputes the command context. It does nothing without an active sheet.
            _session.CallbackWrapForOfficeEvents(() =>
            {
                var modelWorksheet = _session.ActiveWbApplication?.GetActiveSheet();
                if (modelWorksheet == null)
                {
                    return;
                }
                IRange iRange = modelWorksheet.Worksheet.Application.SelectionAsRange;
                SheetSelectionChange(modelWorksheet.CofWorksheet, iRange);
            });
        }

        public void PluginWakeUp()
        {
            // Same replay as PluginSleep.
            _session.CallbackWrapForOfficeEvents(() =>
            {
                var modelWorksheet = _session.ActiveWbApplication?.GetActiveSheet();
                if (modelWorksheet == null)
                {
                    return;
                }
                IRange iRange = modelWorksheet.Worksheet.Application.SelectionAsRange;
                SheetSelectionChange(modelWorksheet.CofWorksheet, iRange);
            });
        }

        #endregion Custom Callbacks

        #region IDispose

        private void ReleaseUnmanagedResources()
        {
            // Clears WorkbookFinalized subscribers, unhooks the message-UI and disable-add-in
            // handlers and drops the session. Exceptions are swallowed, so neither Dispose nor the
            // finalizer throws from here.
            try
            {
                WorkbookFinalized = null;
                var messageUi = _session?.MessageUi;
                if (messageUi != null)
                {
                    messageUi.BeforeMessagesDisplay -= MessageUi_BeforeMessagesDisplay;
                    messageUi.Messages -= MessageUi_Messages;
                }
                var instance = CrSession.Instance;
                if (instance != null)
                {
                    // The keyboard and mouse hooks, subclassing and ribbon handlers are not
                    // removed here; only EhDisableAddin detaches them.
                    instance.DisableAddin -= EhDisableAddin;
                }
                _session = null;
            }
            catch (Exception)
            {
                // Nothing to do
            }
        }

        public void Dispose()
        {
            ReleaseUnmanagedResources();
            // Suppressing finalization keeps ReleaseUnmanagedResources from running a second time
            // from the finalizer.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
