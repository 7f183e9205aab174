/*
 * Routes Excel application events to the plugins in the plugin dictionary and decides which plugin
 * task pane is shown. Each handler maps the Excel workbook and sheet to cached Cof wrappers
 * through WorkbookCache and attaches the live Excel workbook for the length of the call. It then
 * loops over the active plugins that are not blocked, asks each for an optional interface, and
 * logs each plugin's exception without stopping the loop. Initialize must run first: it stores the
 * application and subscribes workbook, window and calculation events, while sheet events wait
 * until PluginActivate has also been called. On sheet and workbook activation, the worksheet type
 * decides which plugins sleep, which wake and which task pane stays open, with the last type kept
 * in _previousWorksheetType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Extensions.Excel;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Office.Hooks;
using DrameVel.Cof.Framework.Office.Hooks.EventArgs;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Plugin.Excel;
using DrameVel.Cof.Interfaces.Profiling;
using Microsoft.Office.Interop.Excel;
using Window = Microsoft.Office.Interop.Excel.Window;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// One object serves as the internal dispatcher, the public dispatcher and the task pane
    /// manager. Pane decisions therefore read the same active plugin set and worksheet type
    /// filtering that event dispatch uses.
    /// </summary>
    public class ExcelEventsDispatcher : IInternalExcelEventsDispatcher, IExcelEventsDispatcher, ICofTaskPaneManager
    {
        /// <summary>
        /// Plugins added by BlockEvents and removed by UnblockEvents. Every event loop subtracts
        /// this set with Except. Because it is a HashSet, blocking a plugin twice and unblocking it
        /// once leaves it unblocked. NotifyWorksheetTypeChanged, NotifyToggleState and the
        /// ownership sleep/wake calls do not consult it.
        /// </summary>
        private readonly HashSet<IPlugin> _blockedEventsPlugins = new HashSet<IPlugin>();
        private readonly HashSet<string> _embeddedWorkbooks = new HashSet<string>();

        /// <summary>
        /// The worksheet type that NotifyOwnership last acted on. It stays null until the first
        /// change, and while it is null the sleep and wake sets are computed against all active
        /// plugins instead of against a previous type.
        /// </summary>
        private ICofWorksheetType _previousWorksheetType;
        /// <summary>
        /// Set once RegisterSheetEvents has subscribed the sheet handlers, so later calls do not
        /// subscribe them a second time. ShutDown clears it after unsubscribing.
        /// </summary>
        private bool _sheetEventsRegistered;
        /// <summary>
        /// True only after Initialize subscribed the application events, which is not done when
        /// iDoRegisterEvents is false. RegisterSheetEvents refuses to run without it, and ShutDown
        /// uses it to decide whether there is anything to remove.
        /// </summary>
        private bool _eventsRegistered;
        /// <summary>
        /// Carries the workbook id from WorkbookBeforeSave to WorkbookAfterSave, because the
        /// after-save event only hands over the workbook. It is reset to empty in the finally
        /// blocks of WorkbookAfterSave and WorkbookBeforePrint.
        /// </summary>
        private string _workbookID;
        /// <summary>
        /// Last edit mode state passed on to plugins. EditModeChanged compares against it, so a run
        /// of window messages that all report the same state produces one notification, not one per
        /// message.
        /// </summary>
        private bool _isExcelInEditMode;
        /// <summary>
        /// Set by PluginActivate and not cleared anywhere in this class. It is the second condition
        /// RegisterSheetEvents needs before subscribing sheet events.
        /// </summary>
        private bool _isAtLeastOnePluginActivated;

        public IInternalCofExcelApplication CofExcelApplication { get; private set; }
        public IPluginDictionary PluginDictionary { get; private set; }
        public IHandleExceptionService HandleExceptionService { get; private set; }
        public WorkbookClosedMonitor WorkbookClosedMonitor { get; }

        /// <summary>
        /// Only stores the dependencies. No Excel event is subscribed and CofExcelApplication stays
        /// null until Initialize runs, which is why ShutDown reads the application through a
        /// null-conditional access.
        /// </summary>
        public ExcelEventsDispatcher(IPluginDictionary iPluginDictionary, WorkbookClosedMonitor iWorkbookClosedMonitor, IHandleExceptionService iHandleExceptionService)
        {
            PluginDictionary = iPluginDictionary;
            WorkbookClosedMonitor = iWorkbookClosedMonitor;
            HandleExceptionService = iHandleExceptionService;
        }

        /// <summary>
        /// Handles the monitor's WorkbookClosed event, which Initialize subscribes even when no
        /// Excel events are registered. Every non-blocked active plugin with IPluginExcelEvents is
        /// told first. Only after that are the cache entries dropped, so plugins can still reach
        /// the cached workbook while they handle the close.
        /// </summary>
        private void WorkbookClosed(object sender, WorkbookClosedMonitor.WorkbookClosedEventArgs e)
        {
            TraceLog.Debug(FrameworkLogCategory.Default, "WorkbookClosed " + e.WorkbookId);

            try
            {
                //it is the job of plugins receiving the WorkbookBeforeClosed event
                var cachedWorkbook = WorkbookCache.GetCofWorkbookById(e.WorkbookId) as IInternalCofWorkbook;
                //to retrieve a valid workbook. Here we just try to keep the cached CofWorkbook updated
                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    // The try sits inside the loop, so one plugin's exception is only logged and
                    // the next plugin is still notified.
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;
                        cofWorkbookEvents.WorkbookClosed(cachedWorkbook);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex, string.Format("WorkbookBeforeClose event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }

                // RemoveClosedWorkbooks is given Excel's current Workbooks collection. The
                // explicit removal by id follows, so the closed workbook's entry is handled either
                // way.
                WorkbookCache.RemoveClosedWorkbooks(CofExcelApplication.ExcelApplication.Workbooks);
                WorkbookCache.RemoveWorkbookFromCacheById(e.WorkbookId);
            }
            catch (Exception ex)
            {
                // Failures outside the per-plugin blocks, such as in the cache calls, go to the
                // shared unhandled exception service and are not rethrown into Excel.
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
        }

        /// <summary>
        /// Deferred query: every enumeration filters PluginDictionary again by Mode == Active. A
        /// plugin whose mode changes is therefore picked up or dropped on the next event without
        /// any bookkeeping here.
        /// </summary>
        private IEnumerable<IPlugin> ActivePlugins
        {
            get
            {
                return PluginDictionary.Plugins.Values.Where(plugin => plugin.Mode == PluginModeEnum.Active);
            }
        }

        /// <summary>
        /// The worksheet type, not the plugin, decides through ShouldNotifySheetEvent whether a
        /// plugin hears sheet events for that type. The query is deferred and re-evaluated on every
        /// enumeration.
        /// </summary>
        private IEnumerable<IPlugin> GetNotifiablePluginsOnSheetEvent(ICofWorksheetType worksheetType)
        {
            return ActivePlugins.Where(plugin => worksheetType.ShouldNotifySheetEvent(plugin.Id));
        }

        /// <summary>
        /// Builds an eager list in plugin order, keeping only plugins that expose
        /// IPluginCofTaskPane. An empty input or a set of plugins without panes yields an empty
        /// list, never null.
        /// </summary>
        private IEnumerable<IPluginCofTaskPane> GetIPluginTaskPanes(IEnumerable<IPlugin> plugins)
        {
            var taskpanePlugins = new List<IPluginCofTaskPane>();
            foreach (var plugin in plugins)
            {
                var paneNotifier = plugin.GetImplementation<IPluginCofTaskPane>();
                if (paneNotifier != null)
                {
                    taskpanePlugins.Add(paneNotifier);
                }
            }
            return taskpanePlugins;
        }

        /// <summary>
        /// Plugins to put to sleep on a type change. With a previous type, the result is those
        /// notified by the old type but not by the new one: old {A,B} and new {B,C} give {A}.
        /// Without a previous type, the result is every active plugin the new type does not notify.
        /// </summary>
        private IEnumerable<IPlugin> GetPluginsMustSleep(ICofWorksheetType worksheetType)
        {
            if (_previousWorksheetType == null)
                return ActivePlugins.Except(GetNotifiablePluginsOnSheetEvent(worksheetType));
            return GetNotifiablePluginsOnSheetEvent(_previousWorksheetType)
                       .Except(GetNotifiablePluginsOnSheetEvent(worksheetType));
        }

        /// <summary>
        /// Mirror of GetPluginsMustSleep: plugins notified by the new type that the old type did
        /// not notify. Old {A,B} and new {B,C} give {C}. With no previous type, every plugin the
        /// new type notifies wakes.
        /// </summary>
        private IEnumerable<IPlugin> GetPluginsMustWakeUp(ICofWorksheetType worksheetType)
        {
            if (_previousWorksheetType == null)
                return GetNotifiablePluginsOnSheetEvent(worksheetType);
            return GetNotifiablePluginsOnSheetEvent(worksheetType)
                       .Except(GetNotifiablePluginsOnSheetEvent(_previousWorksheetType));
        }

        /// <summary>
        /// Reverse lookup from plugin object to dictionary key by linear scan. First throws
        /// InvalidOperationException when no entry holds the plugin, so callers must pass a plugin
        /// taken from PluginDictionary.
        /// </summary>
        private string GetPluginId(IPlugin plugin)
        {
            return PluginDictionary.Plugins.First(k => k.Value == plugin).Key;
        }

        /// <summary>
        /// Sends sleep and wake calls when the active worksheet type changes. Plugins that both
        /// types notify get neither call. Sleep calls go out before wake calls, and the new type is
        /// recorded only after both loops have run.
        /// </summary>
        private void NotifyOwnership(ICofWorksheetType worksheetType)
        {
            // Returning early on an equal type keeps repeated activations of sheets of the same
            // type from sending any sleep or wake call.
            if (_previousWorksheetType != null && _previousWorksheetType.Equals(worksheetType))
                return;

            // OfType filters the plugin objects themselves by IPluginOwnership instead of going
            // through GetImplementation. Only plugins whose own class implements the interface are
            // called.
            foreach (var plugin in GetPluginsMustSleep(worksheetType).OfType<IPluginOwnership>())
            {
                try
                {
                    plugin.PluginSleep();
                }
                catch (Exception ex)
                {
                    // The plugin is cast back from IPluginOwnership to IPlugin for the id lookup,
                    // since the loop variable is typed as the ownership interface.
                    TraceLog.Error(FrameworkLogCategory.Default, ex, String.Format("Plugin Id:{0}|Error in:{1}|",
                        GetPluginId(plugin as IPlugin), plugin));
                }
            }
            foreach (var plugin in GetPluginsMustWakeUp(worksheetType).OfType<IPluginOwnership>())
            {
                try
                {
                    plugin.PluginWakeUp();
                }
                catch (Exception ex)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, ex, String.Format("Plugin Id:{0}|Error in:{1}|",
                        GetPluginId(plugin as IPlugin), plugin));
                }
            }

            // Recorded after both loops, so GetPluginsMustSleep and GetPluginsMustWakeUp compare
            // against the old type while the loops run.
            _previousWorksheetType = worksheetType;
        }

        #region Registration
        /// <summary>
        /// Workbook, window and calculation events and the edit mode watch are registered at once.
        /// Sheet events follow once a module is activated, since before that no one hears them.
        /// </summary>
        public void Initialize(IInternalCofExcelApplication iCofExcelApplication, bool iDoRegisterEvents = true)
        {
            // The application and the closed monitor subscription are set up before the
            // iDoRegisterEvents check. Even without Excel events, workbook closings still reach
            // plugins and the application is available to the pane methods.
            CofExcelApplication = iCofExcelApplication;
            WorkbookClosedMonitor.WorkbookClosed += WorkbookClosed;
            if (!iDoRegisterEvents)
                return;

            // Handlers are attached to Excel's application object, so they fire for every workbook
            // and window in the process, not only the workbooks this code created.
            var application = CofExcelApplication.ExcelApplication;
            application.WorkbookBeforeSave += WorkbookBeforeSave;
            application.WorkbookAfterSave += WorkbookAfterSave;
            application.WorkbookBeforeClose += WorkbookBeforeClose;
            application.WorkbookBeforePrint += WorkbookBeforePrint;
            application.WorkbookActivate += WorkbookActivate;
            application.WorkbookDeactivate += WorkbookDeactivate;
            application.WorkbookOpen += WorkbookOpen;
            application.WorkbookNewSheet += WorkbookNewSheet;
            application.NewWorkbook += NewWorkbook;
            application.WindowActivate += WindowActivate;
            application.WindowDeactivate += WindowDeactivate;
            application.AfterCalculate += AfterCalculate;
            // The edit mode watch runs EditBoxWindowMessageHandler only for messages that
            // CanExecuteEditBoxWindowMessageHandler accepts.
            OfficeHooksManager.Instance.WindowMessageHookHandler.RegisterEventHandler(EditBoxWindowMessageHandler, CanExecuteEditBoxWindowMessageHandler);
            // Must be set before RegisterSheetEvents, which returns at once while this flag is
            // false.
            _eventsRegistered = true;
            // Only subscribes when a plugin was already activated before Initialize. Otherwise the
            // later PluginActivate call subscribes.
            RegisterSheetEvents();
        }

        /// <summary>
        /// The plugin id is not used: any activation sets the flag. Activation before Initialize is
        /// allowed; the subscription then happens in Initialize, and in either order sheet handlers
        /// are attached exactly once.
        /// </summary>
        public void PluginActivate(string pluginId)
        {
            _isAtLeastOnePluginActivated = true;
            RegisterSheetEvents();
        }

        private void RegisterSheetEvents()
        {
            // Three guards: application events must be registered, at least one plugin must be
            // active, and sheet events must not already be subscribed.
            if (!_eventsRegistered || !_isAtLeastOnePluginActivated || _sheetEventsRegistered)
                return;

            var application = CofExcelApplication.ExcelApplication;
            application.SheetChange += SheetChange;
            application.SheetActivate += SheetActivate;
            application.SheetDeactivate += SheetDeactivate;
            application.SheetBeforeDelete += SheetBeforeDelete;
            application.SheetBeforeDoubleClick += SheetBeforeDoubleClick;
            application.SheetBeforeRightClick += SheetBeforeRightClick;
            application.SheetCalculate += SheetCalculate;
            application.SheetSelectionChange += SheetSelectionChange;
            _sheetEventsRegistered = true;
        }

        /// <summary>
        /// Removes every handler that Initialize and PluginActivate added.
        /// </summary>
        public void ShutDown()
        {
            // Unsubscribed before the null check, matching Initialize, which subscribed it before
            // looking at iDoRegisterEvents.
            WorkbookClosedMonitor.WorkbookClosed -= WorkbookClosed;
            // Null when ShutDown runs before Initialize. Nothing was subscribed on Excel in that
            // case, so returning is enough.
            var application = CofExcelApplication?.ExcelApplication;
            if (application == null)
                return;

            // Removes only the sheet handlers that were added and clears the flag. A second
            // ShutDown then does nothing, and a later PluginActivate after a new Initialize can
            // subscribe again.
            if (_sheetEventsRegistered)
            {
                application.SheetChange -= SheetChange;
                application.SheetActivate -= SheetActivate;
                application.SheetDeactivate -= SheetDeactivate;
                application.SheetBeforeDelete -= SheetBeforeDelete;
                application.SheetBeforeDoubleClick -= SheetBeforeDoubleClick;
                application.SheetBeforeRightClick -= SheetBeforeRightClick;
                application.SheetCalculate -= SheetCalculate;
                application.SheetSelectionChange -= SheetSelectionChange;
                _sheetEventsRegistered = false;
            }

            // Clearing _eventsRegistered here also makes RegisterSheetEvents refuse to subscribe
            // until Initialize runs again.
            if (_eventsRegistered)
            {
                application.WorkbookBeforeSave -= WorkbookBeforeSave;
                application.WorkbookAfterSave -= WorkbookAfterSave;
                application.WorkbookBeforeClose -= WorkbookBeforeClose;
                application.WorkbookBeforePrint -= WorkbookBeforePrint;
                application.WorkbookActivate -= WorkbookActivate;
                application.WorkbookDeactivate -= WorkbookDeactivate;
                application.WorkbookOpen -= WorkbookOpen;
                application.WorkbookNewSheet -= WorkbookNewSheet;
                application.NewWorkbook -= NewWorkbook;
                application.WindowActivate -= WindowActivate;
                application.WindowDeactivate -= WindowDeactivate;
                application.AfterCalculate -= AfterCalculate;
                OfficeHooksManager.Instance.WindowMessageHookHandler.DeregisterEventHandler(EditBoxWindowMessageHandler);
                _eventsRegistered = false;
            }
        }
        #endregion

        #region Sheet events
        /// <summary>
        /// Template for the sheet handlers: cast to Worksheet, find its parent Workbook, skip
        /// add-in workbooks, look up the cached Cof workbook, attach the Excel workbook, and find
        /// the Cof sheet by name. Only then are plugins notified. Every failed step returns,
        /// logging unless the object is not a Worksheet or belongs to an add-in.
        /// </summary>
        public void SheetChange(object worksheet, Range target)
        {
            ICofWorkbook cofWorkbook = null;
            try
            {
                //if sheet change event was fired, the sheet should be the active sheet. However, not always - just follow the passed sheet here.
                //For example this happens when Office for Windows goes into edit mode - the sheet that fires the event can be not the active sheet
                //but it should be a valid sheet.
                var sheet = worksheet as Worksheet;
                // The as-cast gives null for chart sheets and any other sheet object that is not a
                // Worksheet, and those are ignored without a log entry.
                if (sheet == null)
                {
                    return;
                }

                var excelWorkbook = sheet.Parent as Workbook;
                if (excelWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, "SheetChange event - No parent workbook for sheet '" + sheet.Name + "'");
                    return;
                }
                //SheetChange event also happens on onmouseover for addin ribbon items ...
                if (excelWorkbook.IsAddin)
                {
                    return;
                }

                // A workbook that the cache does not know is logged and skipped instead of being
                // passed to plugins as null.
                cofWorkbook = WorkbookCache.GetCofWorkbook(excelWorkbook);
                if (cofWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetChange event - No registered CoF parent workbook '" + excelWorkbook.Name + "'");
                    return;
                }
                // Plugins need the live Excel object during the call. The finally block detaches
                // it again, so the cached Cof workbook does not keep the reference between events.
                cofWorkbook.Workbook = excelWorkbook;
                var cofWorksheet = ((IInternalCofWorkbook)cofWorkbook).GetSheetByName(sheet.Name);
                if (cofWorksheet == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetChange event - No registered CoF worksheet '" + sheet.Name + "'");
                    return;
                }

                // One CofRange wraps the target and is handed to every plugin, so all of them see
                // the same range object for this change.
                var range = new CofRange(target);

                // Only plugins that the sheet's type notifies are called, minus blocked plugins. A
                // plugin whose type filter excludes this sheet never sees its changes.
                foreach (var plugin in GetNotifiablePluginsOnSheetEvent(cofWorksheet.WorksheetType).Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var pluginEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (pluginEvents == null)
                            continue;

                        if (!_blockedEventsPlugins.Contains(plugin))
                            pluginEvents.SheetChange(cofWorksheet, range);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       "SheetChange event - Plugin Id:" + GetPluginId(plugin) + "|");
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //Stop remote control of addin ribbon when onmouseover event is fired.
                if (cofWorkbook != null)
                {
                    // Runs on every early return as well. Before the cache lookup succeeds
                    // cofWorkbook is still null, so there is nothing to detach.
                    cofWorkbook.Workbook = null;
                }
            }
        }

        /// <summary>
        /// Same resolution steps as SheetChange. It differs in the order of work: ownership
        /// sleep/wake comes first, then all active plugins are told regardless of worksheet type,
        /// task pane visibility is adjusted, and the ribbon's custom controls are invalidated.
        /// </summary>
        public void SheetActivate(object worksheet)
        {
            ICofWorkbook cofWorkbook = null;
            try
            {
                //if sheet change event was fired, the sheet should be the active sheet. However, not always - just follow the passed sheet here.
                //For example this happens when Office for Windows goes into edit mode - the sheet that fires the event can be not the active sheet
                //but it should be a valid sheet.
                var sheet = worksheet as Worksheet;
                if (sheet == null)
                {
                    return;
                }

                var excelWorkbook = sheet.Parent as Workbook;
                if (excelWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, "SheetActivate event - No parent workbook for sheet '" + sheet.Name + "'");
                    return;
                }
                //SheetActivate event also happens on onmouseover for addin ribbon items ...
                if (excelWorkbook.IsAddin)
                {
                    return;
                }

                cofWorkbook = WorkbookCache.GetCofWorkbook(excelWorkbook);
                if (cofWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetActivate event - No registered CoF parent workbook '" + excelWorkbook.Name + "'");
                    return;
                }
                cofWorkbook.Workbook = excelWorkbook;
                var cofWorksheet = ((IInternalCofWorkbook)cofWorkbook).GetSheetByName(sheet.Name);
                if (cofWorksheet == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetActivate event - No registered CoF worksheet '" + sheet.Name + "'");
                    return;
                }
                // Called before the plugin notifications, so plugins that wake for this sheet type
                // have already received PluginWakeUp when their SheetActivate runs.
                NotifyOwnership(cofWorksheet.WorksheetType);

                // Unlike SheetChange, the list is not filtered by worksheet type: every
                // non-blocked active plugin learns of the activation, including plugins that are
                // now asleep.
                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;

                        cofWorkbookEvents.SheetActivate(cofWorksheet);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       string.Format("SheetActivate event - Plugin Id:{0}|Error in:{1}|", GetPluginId(plugin), plugin));
                    }
                    ManageTaskpaneVisibility(cofWorksheet.WorksheetType);
                }
                // Invalidated after every plugin has handled the activation, so controls are
                // rebuilt against the state the plugins just updated for the new sheet.
                FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService.InvalidateCustomControls();
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //Stop remote control of addin ribbon when onmouseover event is fired.
                if (cofWorkbook != null)
                {
                    cofWorkbook.Workbook = null;
                }
            }
        }

        /// <summary>
        /// Same resolution steps as SheetActivate, but it only notifies plugins. Sleep, wake and
        /// pane changes happen in the SheetActivate that follows for the next sheet.
        /// </summary>
        public void SheetDeactivate(object worksheet)
        {
            ICofWorkbook cofWorkbook = null;
            try
            {
                //if sheet change event was fired, the sheet should be the active sheet. However, not always - just follow the passed sheet here.
                //For example this happens when Office for Windows goes into edit mode - the sheet that fires the event can be not the active sheet
                //but it should be a valid sheet.
                var sheet = worksheet as Worksheet;
                if (sheet == null)
                {
                    return;
                }

                var excelWorkbook = sheet.Parent as Workbook;
                if (excelWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, "SheetDeactivate event - No parent workbook for sheet '" + sheet.Name + "'");
                    return;
                }
                //SheetDeactivate event also happens on onmouseover for addin ribbon items ...
                if (excelWorkbook.IsAddin)
                {
                    return;
                }

                cofWorkbook = WorkbookCache.GetCofWorkbook(excelWorkbook);
                if (cofWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetDeactivate event - No registered CoF parent workbook '" + excelWorkbook.Name + "'");
                    return;
                }
                cofWorkbook.Workbook = excelWorkbook;
                var cofWorksheet = ((IInternalCofWorkbook)cofWorkbook).GetSheetByName(sheet.Name);
                if (cofWorksheet == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetDeactivate event - No registered CoF worksheet '" + sheet.Name + "'");
                    return;
                }

                // Every non-blocked active plugin is notified whatever the worksheet type,
                // matching SheetActivate.
                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;

                        cofWorkbookEvents.SheetDeactivate(cofWorksheet);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       string.Format("SheetDeactivate event - Plugin Id:{0}|Error in:{1}|", GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //Stop remote control of addin ribbon when onmouseover event is fired.
                if (cofWorkbook != null)
                {
                    cofWorkbook.Workbook = null;
                }
            }
        }

        /// <summary>
        /// Same resolution and dispatch as SheetDeactivate. Plugins see the sheet while it still
        /// exists in the workbook, before Excel removes it.
        /// </summary>
        public void SheetBeforeDelete(object worksheet)
        {
            ICofWorkbook cofWorkbook = null;
            try
            {
                //if sheet change event was fired, the sheet should be the active sheet. However, not always - just follow the passed sheet here.
                //For example this happens when Office for Windows goes into edit mode - the sheet that fires the event can be not the active sheet
                //but it should be a valid sheet.
                var sheet = worksheet as Worksheet;
                if (sheet == null)
                {
                    return;
                }

                var excelWorkbook = sheet.Parent as Workbook;
                if (excelWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetBeforeDelete event - No parent workbook for sheet '" + sheet.Name + "'");
                    return;
                }
                //SheetBeforeDelete event also happens on onmouseover for addin ribbon items ...
                if (excelWorkbook.IsAddin)
                {
                    return;
                }

                cofWorkbook = WorkbookCache.GetCofWorkbook(excelWorkbook);
                if (cofWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetBeforeDelete event - No registered CoF parent workbook '" + excelWorkbook.Name + "'");
                    return;
                }
                cofWorkbook.Workbook = excelWorkbook;
                var cofWorksheet = ((IInternalCofWorkbook)cofWorkbook).GetSheetByName(sheet.Name);
                if (cofWorksheet == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetBeforeDelete event - No registered CoF worksheet '" + sheet.Name + "'");
                    return;
                }

                // As with activation, every non-blocked active plugin is called, not only those
                // the sheet type notifies.
                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;

                        cofWorkbookEvents.SheetBeforeDelete(cofWorksheet);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       string.Format("SheetBeforeDelete event -Plugin Id:{0}|Error in:{1}|", GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //Stop remote control of addin ribbon when onmouseover event is fired.
                if (cofWorkbook != null)
                {
                    cofWorkbook.Workbook = null;
                }
            }
        }

        /// <summary>
        /// The cancel flag passes by ref through the plugins one after another. Each plugin sees
        /// the value the previous one left, and the final value goes back to Excel. If A sets it
        /// true and B leaves it alone, Excel skips its own double-click action; if B sets it back
        /// to false, Excel proceeds.
        /// </summary>
        public void SheetBeforeDoubleClick(object worksheet, Range target, ref bool cancel)
        {
            ICofWorkbook cofWorkbook = null;
            try
            {
                //if sheet change event was fired, the sheet should be the active sheet. However, not always - just follow the passed sheet here.
                //For example this happens when Office for Windows goes into edit mode - the sheet that fires the event can be not the active sheet
                //but it should be a valid sheet.
                var sheet = worksheet as Worksheet;
                if (sheet == null)
                {
                    return;
                }

                var excelWorkbook = sheet.Parent as Workbook;
                if (excelWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetBeforeDoubleClick event - No parent workbook for sheet '" + sheet.Name + "'");
                    return;
                }
                //SheetBeforeDoubleClick event also happens on onmouseover for addin ribbon items ...
                if (excelWorkbook.IsAddin)
                {
                    return;
                }

                cofWorkbook = WorkbookCache.GetCofWorkbook(excelWorkbook);
                if (cofWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetBeforeDoubleClick event - No registered CoF parent workbook '" + excelWorkbook.Name + "'");
                    return;
                }
                cofWorkbook.Workbook = excelWorkbook;
                var cofWorksheet = ((IInternalCofWorkbook)cofWorkbook).GetSheetByName(sheet.Name);
                if (cofWorksheet == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetBeforeDoubleClick event - No registered CoF worksheet '" + sheet.Name + "'");
                    return;
                }

                // Built after the sheet was resolved, so it is never created for a sheet that is
                // not handled.
                var range = new CofRange(target);

                // Filtered by worksheet type like SheetChange: only plugins that the sheet's type
                // notifies can cancel or react to the double-click.
                foreach (var plugin in GetNotifiablePluginsOnSheetEvent(cofWorksheet.WorksheetType).Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;

                        cofWorkbookEvents.SheetBeforeDoubleClick(cofWorksheet, range, ref cancel);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex, string.Format("SheetBeforeDoubleClick event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //Stop remote control of addin ribbon when onmouseover event is fired.
                if (cofWorkbook != null)
                {
                    cofWorkbook.Workbook = null;
                }
            }
        }

        /// <summary>
        /// Same chain as SheetBeforeDoubleClick: cancel travels by ref through each notified
        /// plugin, and the last written value decides whether Excel shows its own context menu.
        /// </summary>
        public void SheetBeforeRightClick(object worksheet, Range target, ref bool cancel)
        {
            ICofWorkbook cofWorkbook = null;
            try
            {
                //if sheet change event was fired, the sheet should be the active sheet. However, not always - just follow the passed sheet here.
                //For example this happens when Office for Windows goes into edit mode - the sheet that fires the event can be not the active sheet
                //but it should be a valid sheet.
                var sheet = worksheet as Worksheet;
                if (sheet == null)
                {
                    return;
                }

                var excelWorkbook = sheet.Parent as Workbook;
                if (excelWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetBeforeRightClick event - No parent workbook for sheet '" + sheet.Name + "'");
                    return;
                }
                //SheetBeforeRightClick event also happens on onmouseover for addin ribbon items ...
                if (excelWorkbook.IsAddin)
                {
                    return;
                }

                cofWorkbook = WorkbookCache.GetCofWorkbook(excelWorkbook);
                if (cofWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetBeforeRightClick event - No registered CoF parent workbook '" + excelWorkbook.Name + "'");
                    return;
                }
                cofWorkbook.Workbook = excelWorkbook;
                var cofWorksheet = ((IInternalCofWorkbook)cofWorkbook).GetSheetByName(sheet.Name);
                if (cofWorksheet == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetBeforeRightClick event - No registered CoF worksheet '" + sheet.Name + "'");
                    return;
                }

                var range = new CofRange(target);

                // Restricted to plugins the sheet's type notifies, so plugins filtered out for
                // this type cannot suppress the menu.
                foreach (var plugin in GetNotifiablePluginsOnSheetEvent(cofWorksheet.WorksheetType).Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;

                        cofWorkbookEvents.SheetBeforeRightClick(cofWorksheet, range, ref cancel);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex, String.Format("SheetBeforeRightClick event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //Stop remote control of addin ribbon when onmouseover event is fired.
                if (cofWorkbook != null)
                {
                    cofWorkbook.Workbook = null;
                }
            }
        }

        /// <summary>
        /// Same resolution as the other sheet handlers, with two differences: the cache lookup uses
        /// the overload with false, and the parent Workbook wrapper taken from sheet.Parent is
        /// released at the end. The variables are declared outside the try so the finally block can
        /// reach them.
        /// </summary>
        public void SheetCalculate(object worksheet)
        {
            ICofWorkbook cofWorkbook = null;
            Workbook excelWorkbook = null;
            Worksheet sheet = null;
            try
            {
                //if sheet change event was fired, the sheet should be the active sheet. However, not always - just follow the passed sheet here.
                //For example this happens when Office for Windows goes into edit mode - the sheet that fires the event can be not the active sheet
                //but it should be a valid sheet.
                sheet = worksheet as Worksheet;
                if (sheet == null)
                {
                    return;
                }

                excelWorkbook = sheet.Parent as Workbook;
                if (excelWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetCalculate event - No parent workbook for sheet '" + sheet.Name + "'");
                    return;
                }
                //SheetCalculate event also happens on onmouseover for addin ribbon items ...
                if (excelWorkbook.IsAddin)
                {
                    return;
                }

                // Uses the two-argument overload with false, as WorkbookBeforeClose, WorkbookOpen
                // and WorkbookDeactivate also do; the other sheet handlers use the one-argument
                // form.
                cofWorkbook = WorkbookCache.GetCofWorkbook(excelWorkbook, false);
                if (cofWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetCalculate event - No registered CoF parent workbook '" + excelWorkbook.Name + "'");
                    return;
                }
                cofWorkbook.Workbook = excelWorkbook;
                var cofWorksheet = ((IInternalCofWorkbook)cofWorkbook).GetSheetByName(sheet.Name);
                if (cofWorksheet == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetCalculate event - No registered CoF worksheet '" + sheet.Name + "'");
                    return;
                }

                // Only plugins that the worksheet type notifies get SheetCalculate. Workbook-wide
                // recalculation instead goes to every active plugin through AfterCalculate.
                foreach (var plugin in GetNotifiablePluginsOnSheetEvent(cofWorksheet.WorksheetType).Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;

                        cofWorkbookEvents.SheetCalculate(cofWorksheet);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       string.Format("SheetCalculate event - Plugin Id:{0}|Error in:{1}|", GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //Stop remote control of addin ribbon when onmouseover event is fired.
                if (cofWorkbook != null)
                {
                    // Detached before the COM release below, so the cached Cof workbook does not
                    // keep a reference to a wrapper that is about to be released.
                    cofWorkbook.Workbook = null;
                }
                if (excelWorkbook != null)
                {
                    // Releases the runtime callable wrapper obtained from sheet.Parent. After this
                    // the excelWorkbook variable must not be used for Excel calls. The sheet
                    // object passed in by Excel is not released here.
                    Marshal.ReleaseComObject(excelWorkbook);
                }
            }
        }

        /// <summary>
        /// Same resolution and type-filtered dispatch as SheetChange, followed by a ribbon refresh,
        /// since the ribbon's controls may depend on the current selection.
        /// </summary>
        public void SheetSelectionChange(object worksheet, Range target)
        {
            ICofWorkbook cofWorkbook = null;
            try
            {
                //if sheet change event was fired, the sheet should be the active sheet. However, not always - just follow the passed sheet here.
                //For example this happens when Office for Windows goes into edit mode - the sheet that fires the event can be not the active sheet
                //but it should be a valid sheet.
                var sheet = worksheet as Worksheet;
                if (sheet == null)
                {
                    return;
                }

                var excelWorkbook = sheet.Parent as Workbook;
                if (excelWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetSelectionChange event - No parent workbook for sheet '" + sheet.Name + "'");
                    return;
                }
                //SheetSelectionChange event also happens on onmouseover for addin ribbon items ...
                if (excelWorkbook.IsAddin)
                {
                    return;
                }

                cofWorkbook = WorkbookCache.GetCofWorkbook(excelWorkbook);
                if (cofWorkbook == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetSelectionChange event - No registered CoF parent workbook '" + excelWorkbook.Name + "'");
                    return;
                }
                cofWorkbook.Workbook = excelWorkbook;
                var cofWorksheet = ((IInternalCofWorkbook)cofWorkbook).GetSheetByName(sheet.Name);
                if (cofWorksheet == null)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "SheetSelectionChange event - No registered CoF worksheet '" + sheet.Name + "'");
                    return;
                }

                var cofRange = new CofRange(target);

                foreach (var plugin in GetNotifiablePluginsOnSheetEvent(cofWorksheet.WorksheetType).Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;

                        cofWorkbookEvents.SheetSelectionChange(cofWorksheet, cofRange);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       string.Format("SheetSelectionChange event - Plugin Id:{0}|Error in:{1}|",
                                                     GetPluginId(plugin), plugin));
                    }
                }
                // Runs after all plugins, so custom controls are refreshed once per selection
                // change with every plugin's updated state.
                FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService.InvalidateCustomControls();
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //Stop remote control of addin ribbon when onmouseover event is fired.
                if (cofWorkbook != null)
                {
                    cofWorkbook.Workbook = null;
                }
            }
        }
        #endregion

        #region Application events

        /// <summary>
        /// Excel passes no workbook or sheet here, so there is nothing to resolve or attach. Every
        /// non-blocked active plugin with IPluginExcelEvents is told once per calculation.
        /// </summary>
        public void AfterCalculate()
        {
            try
            {
                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var arwbcImplementation = plugin.GetImplementation<IPluginExcelEvents>();
                        if (arwbcImplementation == null)
                            continue;
                        if (!_blockedEventsPlugins.Contains(plugin))
                            arwbcImplementation.AfterCalculate();
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       String.Format("AfterCalculate event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
        }

        /// <summary>
        /// The id is captured first and kept in _workbookID for WorkbookAfterSave. Each plugin may
        /// first veto through the AutoSave check and then take part in cancellation. The saving
        /// flag is set and the workbook wrapper released in finally, whatever happens.
        /// </summary>
        public void WorkbookBeforeSave(Workbook workbook, bool saveAsUI, ref bool cancel)
        {
            try
            {
                //Write operations first time fill cache without workbook id!
                _workbookID = WorkbookCache.GetWorkbookId(workbook, true);
                if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "WorkbookBeforeSave " + _workbookID + " " + workbook.Name);
                }
                // Resolved once and shared by the AutoSave check and every plugin's
                // WorkbookBeforeSave.
                var cofWorkbook = WorkbookCache.GetCofWorkbook(workbook);

                // Plugins get a copy of cancel by ref, and cancel only becomes true. If plugin A
                // sets isCancelled true and plugin B sets it back to false, cancel stays true: one
                // veto is enough and later plugins cannot lift it.
                var isCancelled = cancel;
                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        // The AutoSave check runs per plugin before its event call. The first
                        // plugin that reports no AutoSave support for a workbook with AutoSave on
                        // stops the save: it shows the dialog, turns AutoSave off, sets cancel and
                        // returns, so no later plugin gets WorkbookBeforeSave for this attempt.
                        var arwbsImplementation = plugin.GetImplementation<IPluginExcelAutoSave>();

                        //The following check has no immediate benefit since Office for Mac supports ExcelAutoSave already.
                        //This is to reminder that another implementation of the interface declaration above may not supports ExcelAutoSave.
                        if (null != arwbsImplementation && !arwbsImplementation.SupportsExcelAutoSave(cofWorkbook) && workbook.GetAutoSaveOn())
                        {
                            // The localized key is looked up first; the literal after it is the
                            // fallback text when no localization is found.
                            var message = LocalisationGlobals.CofTexts.GetLocalizedText("msl.xl.AutoSave.SaveManually", "This workbook has enabled the AutoSave feature. The AutoSave feature is not supported by SAP Analysis for Microsoft Office. AutoSave has been switched off for this workbook.\r\n\r\nPlease save the workbook manually.");
                            FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<IErrorDialogService>().ShowErrorDialog(message);
                            workbook.SetAutoSaveOn(false);
                            cancel = true;
                            // The return leaves the whole handler, not only the loop. The finally
                            // block still sets WorkbookIsSaving and releases the workbook.
                            return;
                        }

                        // A plugin may implement the AutoSave interface without
                        // IPluginExcelEvents. In that case it only takes part in the AutoSave
                        // check above.
                        var arwbcImplementation = plugin.GetImplementation<IPluginExcelEvents>();
                        if (arwbcImplementation == null)
                            continue;
                        arwbcImplementation.WorkbookBeforeSave(cofWorkbook, saveAsUI, ref isCancelled);

                        if (isCancelled)
                        {
                            cancel = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       String.Format("WorkbookBeforeSave event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //While _workbookIsSaving is true memory leaks will occur - no plugin can be initialized, and no embedded workbook can be opened.
                //Moving this statement into the "try" block leads to a regression in SAP DA 12 SP 4 Release Candidate 1
                //even though off  a check for catching an DcomRpcServer.RPCWindowUpdateException exception
                //in WorkbookClosedMonitor.WorkbookBeforeClose.
                WorkbookCache.WorkbookIsSaving = true;

                if (workbook != null)
                {
                    // Excel hands a new wrapper to each event call. Releasing it here keeps the
                    // reference from living until garbage collection, and the workbook must not be
                    // touched afterwards in this handler.
                    Marshal.ReleaseComObject(workbook);
                }
            }
        }

        /// <summary>
        /// Clears the saving flag before anything else, outside the try, so the flag is reset even
        /// when the logging or the cache calls below fail.
        /// </summary>
        public void WorkbookAfterSave(Workbook workbook, bool success)
        {
            WorkbookCache.WorkbookIsSaving = false;
            try
            {
                if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "WorkbookAfterSave " + _workbookID + " " + workbook.Name);
                }
                // Empty when no WorkbookBeforeSave ran since the last reset. Both
                // WorkbookAfterSave and WorkbookBeforePrint clear the field, so that case is
                // logged and no plugin hears about the save.
                if (string.IsNullOrEmpty(_workbookID))
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "WorkbookAfterSave _workbookID is empty! Looks like Excel forgot to fire WorkbookBeforeSave.");
                    return;
                }

                // Passes the FullName after saving together with the id captured before saving.
                // After a Save As to a new path the cache can tie the new name to the same entry.
                WorkbookCache.UpdateWorkbookName(workbook.FullName, _workbookID);

                ICofWorkbook cofWorkbook = WorkbookCache.GetCofWorkbook(workbook);
                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        // After-save is an optional interface separate from IPluginExcelEvents, so
                        // only plugins that implement it are called, and they receive the success
                        // flag Excel reported.
                        var arwbcImplementation = plugin.GetImplementation<IPluginExcelWorkbookAfterSaveEvent>();
                        if (arwbcImplementation == null)
                            continue;
                        arwbcImplementation.WorkbookAfterSave(cofWorkbook, success);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       String.Format("pluginExcelWorkbookAfterSaveEvent event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                // Reset in finally, so a later WorkbookAfterSave that Excel raises without a
                // preceding WorkbookBeforeSave finds an empty id and returns.
                _workbookID = string.Empty;

                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }
            }
        }

        /// <summary>
        /// Driven by EditBoxWindowMessageHandler. Repeated reports of the same state are ignored; a
        /// real change updates the application flag and the cached state, then notifies every
        /// non-blocked active plugin that implements the edit mode interface.
        /// </summary>
        public void EditModeChanged(bool enabled)
        {
            try
            {
                // No change in state
                if (_isExcelInEditMode == enabled)
                    return;

                //the check of the IsInEditMode call above should never fail - we are using a global variable to store the edit mode in the cof application. It may
                //be more accurate but slower to check this variable with each call if the edit mode of the UI is enabled. 
                CofExcelApplication.IsInEditMode = enabled;
                _isExcelInEditMode = enabled;

                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var editModeChangedImplementation = plugin.GetImplementation<IExcelPluginEditModeChangedEvent>();
                        if (editModeChangedImplementation == null)
                            continue;

                        editModeChangedImplementation.EditModeChanged(enabled);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       String.Format("IExcelPluginEditModeChangedEvent event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
        }

        /// <summary>
        /// Resolves the workbook and the new sheet, then notifies plugins through the optional
        /// new-sheet interface. The finally block detaches and releases the workbook like the other
        /// handlers.
        /// </summary>
        public void WorkbookNewSheet(Workbook workbook, object sheet)
        {
            ICofWorkbook cofWorkbook = null;
            try
            {
                cofWorkbook = WorkbookCache.GetCofWorkbook(workbook);
                cofWorkbook.Workbook = workbook;
                // For a chart or other non-Worksheet sheet, sheetName is null and the check below
                // does not apply. Plugins are then called with whatever GetSheetByName returned
                // for a null name.
                var sheetName = (sheet as Worksheet)?.Name;
                var cofWorksheet = ((IInternalCofWorkbook)cofWorkbook).GetSheetByName(sheetName);
                // Only a real Worksheet missing from the Cof workbook is logged and skipped.
                if (cofWorksheet == null && sheet is Worksheet)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   "WorkbookNewSheet event - No registered CoF worksheet '" + (sheet as Worksheet).Name + "'");
                    return;
                }

                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var arwbcImplementation = plugin.GetImplementation<IPluginExcelWorkbookNewSheetEvent>();
                        if (arwbcImplementation == null)
                            continue;

                        arwbcImplementation.WorkbookNewSheet(cofWorkbook, cofWorksheet);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       String.Format("WorkbookNewSheet event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //Stop remote control of addin ribbon when onmouseover event is fired.
                if (cofWorkbook != null)
                {
                    cofWorkbook.Workbook = null;
                }

                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }
            }
        }

        /// <summary>
        /// Resets the same shared state as WorkbookAfterSave: the saving flag is cleared at entry
        /// and the pending id in finally. A print therefore ends any save sequence still open.
        /// </summary>
        private void WorkbookBeforePrint(Workbook workbook, ref bool cancel)
        {
            WorkbookCache.WorkbookIsSaving = false;
            try
            {
                var cofWorkbook = WorkbookCache.GetCofWorkbook(workbook);
                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var arwbpeImplementation = plugin.GetImplementation<IPluginExcelWorkbookBeforePrintEvent>();
                        if (arwbpeImplementation == null)
                            continue;

                        // Excel's cancel is passed by ref straight through, without the copy used
                        // in WorkbookBeforeSave, so the last plugin to write it decides whether
                        // the print goes ahead.
                        arwbpeImplementation.WorkbookBeforePrint(cofWorkbook, ref cancel);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       String.Format("pluginExcelWorkbookBeforePrintEvent event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                _workbookID = string.Empty;

                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }
            }
        }

        /// <summary>
        /// The id is read only for the debug log. Workbooks missing from the cache return without
        /// notifying plugins or the monitor. Plugins can cancel the close, and the monitor is only
        /// told when none did.
        /// </summary>
        public void WorkbookBeforeClose(Workbook workbook, ref bool cancel)
        {
            if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
            {
                var id = WorkbookCache.GetWorkbookId(workbook, false);
                TraceLog.Debug(FrameworkLogCategory.Default, "WorkbookBeforeClose " + id + " " + workbook.Name);
            }
            ICofWorkbook cofWorkbook = null;
            try
            {
                cofWorkbook = WorkbookCache.GetCofWorkbook(workbook, false);
                if (cofWorkbook == null)
                {
                    // The finally block still runs on this return and releases the workbook
                    // wrapper. cofWorkbook is null here, so nothing is detached.
                    return;
                }
                cofWorkbook.Workbook = workbook;

                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var iNotifyWorkbookBeforeClosedImplementation = plugin.GetImplementation<IPluginExcelEvents>();
                        if (iNotifyWorkbookBeforeClosedImplementation == null)
                            continue;

                        iNotifyWorkbookBeforeClosedImplementation.WorkbookBeforeClose(cofWorkbook, ref cancel);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       String.Format("WorkbookBeforeClose event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }

                // The monitor, whose WorkbookClosed event this class handles, only learns of
                // closes that no plugin cancelled. It receives cancel by ref and can still set it.
                if (!cancel)
                {
                    WorkbookClosedMonitor.WorkbookBeforeClose(workbook, ref cancel);
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                if (cofWorkbook != null)
                {
                    cofWorkbook.Workbook = null;
                }

                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }
            }
        }

        /// <summary>
        /// Resolves the workbook by full name, records embedding information once per cached
        /// workbook, attaches the Excel workbook, and hands the plugin dispatch to
        /// CofExcelApplication.ExcelApplication_WorkbookActivate as a callback. That method decides
        /// when the callback runs. The callback captures workbook and cofWorkbook.
        /// </summary>
        public void WorkbookActivate(Workbook workbook)
        {
            ICofWorkbook cofWorkbook = null;
            try
            {
                var id = WorkbookCache.GetWorkbookId(workbook, false);
                if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "WorkbookActivate " + (id ?? String.Empty) + " " + workbook.FullName);
                }

                cofWorkbook = WorkbookCache.GetCofWorkbookByFullName(workbook.FullName);
                // IsEmbedded is only queried when the cache has no embedding information for this
                // workbook yet, so later activations reuse the stored flags.
                if (!WorkbookCache.HasEmbeddedInfo(cofWorkbook))
                {
                    // Returns two flags, and both are stored under the workbook's FullName.
                    var (isEmbedded, isTransient) = workbook.IsEmbedded();
                    WorkbookCache.SetEmbeddedInfo(workbook.FullName, isEmbedded, isTransient);
                }
                cofWorkbook.Workbook = workbook;

                CofExcelApplication.ExcelApplication_WorkbookActivate(workbook,
                    () =>
                    {
                        try
                        {
                            WorkbookClosedMonitor.WorkbookActivate(workbook);
                            // The active sheet can be null, for example when the active sheet is
                            // not a cached Worksheet. Ownership and pane handling are then
                            // skipped, but plugins still get WorkbookActivate.
                            var cofWorksheet = cofWorkbook.ActiveSheet;
                            if (cofWorksheet != null)
                                NotifyOwnership(cofWorksheet.WorksheetType);

                            foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                            {
                                try
                                {
                                    var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                                    if (cofWorkbookEvents == null)
                                        continue;

                                    cofWorkbookEvents.WorkbookActivate(cofWorkbook);
                                }
                                catch (Exception ex)
                                {
                                    TraceLog.Error(FrameworkLogCategory.Default, ex,
                                                   String.Format("WorkbookActivate event - Plugin Id:{0}|Error in:{1}|",
                                                   GetPluginId(plugin), plugin));
                                }
                            }
                            // Pane visibility is decided after every plugin has handled the
                            // activation, using the same worksheet type that NotifyOwnership used.
                            if (cofWorksheet != null)
                                ManageTaskpaneVisibility(cofWorksheet.WorksheetType);

                        }
                        catch (Exception ex)
                        {
                            HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
                        }
                    });
            }
            finally
            {
                if (cofWorkbook != null)
                {
                    cofWorkbook.Workbook = null;
                }
                //WindowDeactivate is never called - the process just dies. This may be acceptable.
                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }
            }
        }

        /// <summary>
        /// The using statement accepts a null resource, so when ProfilingService is null the
        /// handler runs without timing. Otherwise the whole handler, callback setup included, is
        /// timed.
        /// </summary>
        public void WorkbookOpen(Workbook workbook)
        {
            using (FrameworkGlobals.CofOfficeApplication.ProfilingService?.Start(this, ProfilingTimeType.UserCode, "Excel WorkbookOpen Event Handler"))
            {
                try
                {
                    // Plugin notification goes through the application's open handler as a
                    // callback, like WorkbookActivate. The workbook wrapper is released in finally
                    // after that call returns.
                    CofExcelApplication.ExcelApplication_WorkbookOpen(workbook,
                        () =>
                        {
                            try
                            {
                                // Looked up inside the callback with the false overload, so the
                                // cache state at the time the callback runs is used.
                                var cofWorkbook = WorkbookCache.GetCofWorkbook(workbook, false);
                                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                                {
                                    try
                                    {
                                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                                        if (cofWorkbookEvents == null)
                                            continue;

                                        cofWorkbookEvents.WorkbookOpen(cofWorkbook);
                                    }
                                    catch (Exception ex)
                                    {
                                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                                       String.Format("WorkbookOpen event - Plugin Id:{0}|Error in:{1}|",
                                                       GetPluginId(plugin), plugin));
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
                            }
                        });
                }
                finally
                {
                    //WindowDeactivate is never called - the process just dies. This may be acceptable.
                    if (workbook != null)
                    {
                        Marshal.ReleaseComObject(workbook);
                    }
                }
            }
        }

        /// <summary>
        /// Plugins hear the deactivation first; WorkbookClosedMonitor.WorkbookDeactivate runs
        /// afterwards, and only if nothing before it threw.
        /// </summary>
        public void WorkbookDeactivate(Workbook workbook)
        {
            if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
            {
                var id = WorkbookCache.GetWorkbookId(workbook, true);
                TraceLog.Debug(FrameworkLogCategory.Default, "WorkbookDeactivate " + id + " " + workbook.Name);
            }
            try
            {
                // The workbook is not attached to the Cof wrapper here, so plugins get the cached
                // object without a live Excel reference set by this handler.
                var cofWorkbook = WorkbookCache.GetCofWorkbook(workbook, false);
                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;

                        cofWorkbookEvents.WorkbookDeactivate(cofWorkbook);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       String.Format("WorkbookDeactivate event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }
                // The monitor sees the deactivation after the plugins, matching WorkbookActivate,
                // where the monitor is called at the start of the callback.
                WorkbookClosedMonitor.WorkbookDeactivate(workbook);
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }
            }
        }

        /// <summary>
        /// A new workbook gets its id and embedding information before the try block. Unlike
        /// WorkbookActivate, the embedding flags are computed without checking whether the cache
        /// already holds them. Then plugins are told through IPluginExcelEvents.NewWorkbook with
        /// the workbook attached.
        /// </summary>
        public void NewWorkbook(Workbook workbook)
        {
            //No need for the internal tracking dictionary here means our DA1.1 bug workaround is no longer needed.
            //We will forget about the id right away after the workbook is closed.
            var id = WorkbookCache.GetWorkbookId(workbook, true);
            if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "NewWorkbook " + id + " " + workbook.FullName);
            }
            // Storing the flags here means the first WorkbookActivate for this workbook finds them
            // and skips its own IsEmbedded query.
            var (isEmbedded, isTransient) = workbook.IsEmbedded();
            WorkbookCache.SetEmbeddedInfo(workbook.FullName, isEmbedded, isTransient);
            ICofWorkbook cofWorkbook = null;
            try
            {
                cofWorkbook = WorkbookCache.GetCofWorkbook(workbook);
                cofWorkbook.Workbook = workbook;
                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;

                        cofWorkbookEvents.NewWorkbook(cofWorkbook);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                                       String.Format("NewWorkbook event - Plugin Id:{0}|Error in:{1}|",
                                       GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                //Stop remote control of addin ribbon when onmouseover event is fired.
                if (cofWorkbook != null)
                {
                    cofWorkbook.Workbook = null;
                }

                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }
            }
        }

        /// <summary>
        /// Stores the EXCEL7 child handle on the Cof workbook the first time one can be found, and
        /// keeps it afterwards. Then every non-blocked active plugin gets the workbook and the
        /// window. Both COM wrappers are released in finally.
        /// </summary>
        public void WindowActivate(Workbook workbook, Window window)
        {
            try
            {
                var cofWorkbook = WorkbookCache.GetCofWorkbook(workbook);
                if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
                {
                    // GetHwnd returns zero instead of throwing when the host hides the Hwnd
                    // member, so the debug log cannot fail on that.
                    TraceLog.Debug(FrameworkLogCategory.Default, $"WindowActivate {cofWorkbook.Id ?? string.Empty} {workbook.Name} {GetHwnd(window)}");
                }

                //Excel.Window can point to EXCEL7 object - but it can also point to something else in case of embedding.
                //Try to find if this score is EXCEL7 thing - if so, store it for ISelectRange calls otherwise ignore.
                //This if can be removed when we remove AWT completely because EXCEL6 does not work embedded, so erroring here is fine.
                if (cofWorkbook.Excel7Hwnd == IntPtr.Zero)
                {
                    // Only a non-zero result is stored. When no EXCEL7 window is found, the field
                    // stays zero and the next WindowActivate or WindowDeactivate tries again.
                    var excel7WindowHandle = GetExcel7WindowHandle(window);
                    if (excel7WindowHandle != IntPtr.Zero)
                    {
                        TraceLog.Debug(FrameworkLogCategory.Default, $"WindowActivate sets Excel7Hwnd: {excel7WindowHandle}");
                        cofWorkbook.Excel7Hwnd = excel7WindowHandle;
                    }
                }

                foreach (var plugin in ActivePlugins.Except(_blockedEventsPlugins))
                {
                    try
                    {
                        var cofWorkbookEvents = plugin.GetImplementation<IPluginExcelEvents>();
                        if (cofWorkbookEvents == null)
                            continue;

                        // Plugins receive the raw Window, which the finally block releases after
                        // the loop. A plugin must not keep it beyond this call.
                        cofWorkbookEvents.WindowActivate(cofWorkbook, window);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, ex,
                            String.Format("WindowActivate event - Plugin Id:{0}|Error in:{1}|",
                                GetPluginId(plugin), plugin));
                    }
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }

                if (window != null)
                {
                    Marshal.ReleaseComObject(window);
                }
            }
        }

        /// <summary>
        /// Does not notify any plugin. It only gives the workbook another chance to get its EXCEL7
        /// handle, and returns as soon as one is already stored. The finally block releases both
        /// wrappers on every path.
        /// </summary>
        public void WindowDeactivate(Workbook workbook, Window window)
        {
            try
            {
                var cofWorkbook = WorkbookCache.GetCofWorkbook(workbook);
                if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, $"WindowDeactivate {cofWorkbook.Id ?? string.Empty} {workbook.Name} {GetHwnd(window)}");
                }

                //Excel.Window can point to EXCEL7 object - but it can also point to something else in case of embedding.
                //Try to find if this score is EXCEL7 thing - if so, store it for ISelectRange calls otherwise ignore.
                //This if can be removed when we remove AWT completely because EXCEL6 does not work embedded, so erroring here is fine.
                if (cofWorkbook.Excel7Hwnd != IntPtr.Zero)
                    return;

                var excel7WindowHandle = GetExcel7WindowHandle(window);
                if (excel7WindowHandle != IntPtr.Zero)
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, $"WindowDeactivate sets Excel7Hwnd: {excel7WindowHandle}");
                    cofWorkbook.Excel7Hwnd = excel7WindowHandle;
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }

                if (window != null)
                {
                    Marshal.ReleaseComObject(window);
                }
            }
        }

        //No one else can use this kind of call. It is for internal use of the Excel 6 range only.
        //This will soon be obsolete anyway - get rid of the excel 6 range and move it into the selection implementation
        private IntPtr GetHwnd(Window window)
        {
            // Window.Hwnd is an int in the interop types and is cast to IntPtr. The filter catches
            // only the one HRESULT the warning text names, and any other COM failure goes to the
            // caller.
            try
            {
                return (IntPtr)window.Hwnd;
            }
            catch (COMException e) when (e.HResult == unchecked((int)0x80020003))
            {
                //Microsoft Office 2010 hides the Hwnd member :-((
                TraceLog.Warn(FrameworkLogCategory.Default, e, "Office 2010 usually throws DISP_E_MEMBERNOTFOUND when calling Hwnd");
                // A zero handle tells callers that no handle was available, and the logs then show
                // zero.
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Two cases: the handle from the Window is already an EXCEL7 window, which happens when
        /// embedded, and is returned as it is. Otherwise it is treated as the main window and the
        /// first EXCEL7 child handle that ExcelHandles reports is used. Zero means none was found.
        /// </summary>
        private IntPtr GetExcel7WindowHandle(Window window)
        {
            var windowHandleCandidate = GetHwnd(window);
            if (ExcelHandles.IsHandleAnExcel7Handle(windowHandleCandidate))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "WindowHwnd is an EXCEL7 window (embedding case)");
                return windowHandleCandidate;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "WindowHwnd is an XLMAIN window (normal case)");
            var handles = ExcelHandles.GetExcel7Handles(windowHandleCandidate);
            if (handles.Any())
            {
                // With several EXCEL7 children, the first in the order GetExcel7Handles returns
                // them is taken.
                return handles.First();
            }
            TraceLog.Error(FrameworkLogCategory.Default, "Cannot find EXCEL7 window");
            return IntPtr.Zero;
        }
        #endregion

        #region Notifications
        /// <summary>
        /// Tells plugins that a sheet changed type. If that sheet is the active one, ownership and
        /// pane visibility follow the new type at once, without waiting for the next activation.
        /// Blocked plugins are included, since the loop uses ActivePlugins without the Except.
        /// </summary>
        public void NotifyWorksheetTypeChanged(ICofWorksheet cofWorksheet, ICofWorksheetType previousType, ICofWorksheetType currentType)
        {
            foreach (var plugin in ActivePlugins)
            {
                try
                {
                    var cofWorksheetImpl = plugin.GetImplementation<IPluginWorksheetTypeChanged>();
                    if (cofWorksheetImpl == null)
                        continue;

                    cofWorksheetImpl.WorksheetTypeChanged(cofWorksheet, previousType, currentType);
                }
                catch (Exception ex)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, ex, "NotifyWorksheetTypeChanged event - Plugin Id:{0}|Error in:{1}|", GetPluginId(plugin), plugin);
                }
            }
            // Sleep, wake and pane work happen only for the active sheet. For an inactive sheet,
            // the next SheetActivate applies the new type instead.
            try
            {
                var activeCofWorksheet = CofExcelApplication.ActiveWorkbook.ActiveSheet;
                if (activeCofWorksheet == null)
                    return;

                // Compares the two Worksheet references with the reference-equality operator.
                var someoneElseActivated = activeCofWorksheet.Worksheet != cofWorksheet.Worksheet;

                if (someoneElseActivated)
                    return;

                // The new type may notify a different plugin set, so ownership is recomputed
                // against _previousWorksheetType before pane visibility is adjusted.
                NotifyOwnership(cofWorksheet.WorksheetType);
                ManageTaskpaneVisibility(cofWorksheet.WorksheetType);
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
        }

        /// <summary>
        /// An unknown id is ignored without error. The plugin stays active and keeps receiving the
        /// notifications that do not consult the blocked set.
        /// </summary>
        public void BlockEvents(string pluginId)
        {
            if (PluginDictionary.Plugins.TryGetValue(pluginId, out var plugin))
            {
                _blockedEventsPlugins.Add(plugin);
            }
        }

        /// <summary>
        /// Removing a plugin that was never blocked, or an unknown id, does nothing.
        /// </summary>
        public void UnblockEvents(string pluginId)
        {
            if (PluginDictionary.Plugins.TryGetValue(pluginId, out var plugin))
            {
                _blockedEventsPlugins.Remove(plugin);
            }
        }

        /// <summary>
        /// Broadcasts whether any pane is open to every active plugin with a pane, including
        /// blocked ones. This keeps toggle buttons consistent whichever plugin's pane changed.
        /// </summary>
        private void NotifyToggleState(bool newState)
        {
            foreach (var plugin in ActivePlugins)
            {
                var taskpane = plugin.GetImplementation<IPluginCofTaskPane>();
                if (taskpane != null)
                {
                    taskpane.PaneToggleStateChanged(newState);
                }
            }
        }

        /// <summary>
        /// A null pane does nothing, including no toggle broadcast, so a plugin without a pane
        /// cannot make the others believe a pane opened.
        /// </summary>
        private void InternalShowPane(IPluginCofTaskPane taskpane)
        {
            if (taskpane != null)
            {
                taskpane.ShouldShowPane();
                NotifyToggleState(true);
            }
        }
        /// <summary>
        /// Hides every pane that is currently visible, not only one plugin's, then broadcasts
        /// false.
        /// </summary>
        private void InternalHidePane()
        {
            foreach (var taskpane in CurrentPluginsShowingTaskpane)
            {
                taskpane.ShouldHidePane();
            }
            NotifyToggleState(false);
        }

        /// <summary>
        /// Builds a one-element list and passes forceShow true. Every other visible pane is hidden,
        /// and this plugin's pane is shown unless it is already visible. Unknown ids and plugins
        /// without a pane do nothing.
        /// </summary>
        public void ForceShowMyPane(string pluginId)
        {
            if (PluginDictionary.Plugins.TryGetValue(pluginId, out var plugin))
            {
                var myPlugin = plugin.GetImplementation<IPluginCofTaskPane>();

                if (myPlugin != null)
                {
                    ManageTaskpaneVisibility(new List<IPluginCofTaskPane> { myPlugin }, true);
                }
            }
        }

        /// <summary>
        /// Without an active workbook nothing happens. When the workbook has no active Cof sheet,
        /// the non-Cof worksheet type is used, so only plugins notified for non-Cof sheets count as
        /// candidates.
        /// </summary>
        public void RequestShowPane(bool show, string pluginId)
        {
            if (CofExcelApplication.ActiveWorkbook != null)
            {
                var activeSheet = CofExcelApplication.ActiveWorkbook.ActiveSheet;
                var cofWorksheetType = activeSheet == null ? CofWorksheetTypeGlobals.NonCofWorksheetType : activeSheet.WorksheetType;
                RequestShowPane(show, pluginId, cofWorksheetType);
            }
        }

        /// <summary>
        /// Hiding closes all panes. Showing picks the single candidate when exactly one
        /// pane-capable plugin is notified for the sheet type, whatever pluginId says. With zero or
        /// several candidates, pluginId decides. Exceptions are only logged.
        /// </summary>
        public void RequestShowPane(bool show, string pluginId, ICofWorksheetType cofWorksheetType)
        {
            try
            {
                // IsPaneVisible is true when any pane is open. Show requests while some pane is
                // already open, and hide requests while none is open, return without changes.
                if (IsPaneVisible == show)
                {
                    return;
                }

                if (!show)
                {
                    InternalHidePane();
                    return;
                }

                var notifiablePlugins = GetNotifiablePluginsOnSheetEvent(cofWorksheetType);
                var candidates = GetIPluginTaskPanes(notifiablePlugins).ToList();
                // Example: if only plugin A has a pane for this sheet type, a show request from
                // plugin B opens A's pane. With panes for A and C, B's request opens B's own pane,
                // and an unknown id opens nothing.
                if (candidates.Count == 1)
                {
                    InternalShowPane(candidates.FirstOrDefault());
                }
                else if (PluginDictionary.Plugins.TryGetValue(pluginId, out var plugin))
                {
                    InternalShowPane(plugin.GetImplementation<IPluginCofTaskPane>());
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, "RequestShowPane failed");
            }
        }

        /// <summary>
        /// Deferred: each enumeration asks every active plugin's pane IsPaneVisible again, so the
        /// result always reflects the current state.
        /// </summary>
        private IEnumerable<IPluginCofTaskPane> CurrentPluginsShowingTaskpane => GetIPluginTaskPanes(ActivePlugins).Where(taskPane => taskPane.IsPaneVisible());

        /// <summary>
        /// Keeps pane visibility consistent with the concerned plugins: visible panes outside the
        /// list are hidden, and the first concerned pane is shown if a pane was open before or
        /// forceShow is set. Example: A's pane is open and the sheet now concerns B, so A is hidden
        /// and B shown. With no pane open and no force, nothing opens.
        /// </summary>
        private void ManageTaskpaneVisibility(List<IPluginCofTaskPane> concernedPlugins, bool forceShow)
        {
            // Snapshot taken before any pane is hidden. Without ToList, the Except and Intersect
            // below would query IsPaneVisible again and see the panes just closed.
            var pluginsCurrentlyShowingPane = CurrentPluginsShowingTaskpane.ToList();
            var wasAtLeastOnePanelVisible = pluginsCurrentlyShowingPane.Any();
            var isAtLeastOnePanelVisible = wasAtLeastOnePanelVisible;

            var pluginsToHide = pluginsCurrentlyShowingPane.Except(concernedPlugins);
            foreach (var taskPane in pluginsToHide)
            {
                taskPane.ShouldHidePane();
                isAtLeastOnePanelVisible = false;
            }

            var concernedPluginsAlreadyVisible = concernedPlugins.Intersect(pluginsCurrentlyShowingPane).Any();
            // A concerned pane that is already open is left alone, which avoids calling
            // ShouldShowPane on it again.
            if ((wasAtLeastOnePanelVisible || forceShow) && !concernedPluginsAlreadyVisible)
            {
                // The first concerned plugin in plugin order wins when several have panes for the
                // sheet type.
                var pluginToShow = concernedPlugins.FirstOrDefault();
                if (pluginToShow != null)
                {
                    pluginToShow.ShouldShowPane();
                    isAtLeastOnePanelVisible = true;
                }
            }

            NotifyToggleState(isAtLeastOnePanelVisible);
        }

        /// <summary>
        /// Used on sheet and workbook activation: the concerned plugins are those the worksheet
        /// type notifies that have a pane, and nothing is forced open.
        /// </summary>
        private void ManageTaskpaneVisibility(ICofWorksheetType worksheetType)
        {
            var notifiablePlugins = GetNotifiablePluginsOnSheetEvent(worksheetType);
            ManageTaskpaneVisibility(GetIPluginTaskPanes(notifiablePlugins).ToList(), false);
        }

        /// <summary>
        /// True when at least one active plugin's pane is visible, whichever plugin it belongs to.
        /// </summary>
        public bool IsPaneVisible => CurrentPluginsShowingTaskpane.Any();

        /// <summary>
        /// The toggle direction comes from whether any pane is open, not from this plugin's own
        /// pane, so the call closes every pane whenever one is open.
        /// </summary>
        public void TogglePane(string pluginId)
        {
            RequestShowPane(!IsPaneVisible, pluginId);
        }
        #endregion

        #region Windows messages handlers

        /// <summary>
        /// Only runs for messages the predicate accepted. A visible and enabled window means edit
        /// mode is on, anything else means off. EditModeChanged drops repeats of the same state.
        /// </summary>
        private void EditBoxWindowMessageHandler(WindowMessageHookEventArgs eventArgs)
        {
            var hwnd = eventArgs.WindowMessageHookStruct.hwnd;
            if (WindowsApi.IsWindowVisible(hwnd) && WindowsApi.IsWindowEnabled(hwnd))
            {
                EditModeChanged(true);
            }
            else
            {
                EditModeChanged(false);
            }
        }

        /// <summary>
        /// Filters hook messages cheaply before the window class check: null arguments, zero
        /// handles and every message other than style or position changes are rejected. Only EXCEL6
        /// windows reach the handler.
        /// </summary>
        private bool CanExecuteEditBoxWindowMessageHandler(WindowMessageHookEventArgs eventArgs)
        {
            if (eventArgs == null)
                return false;

            if (eventArgs.WindowMessageHookStruct.hwnd == IntPtr.Zero)
                return false;

            if (eventArgs.WindowMessage != WindowsApi.WindowMessage.WM_STYLECHANGED
                && eventArgs.WindowMessage != WindowsApi.WindowMessage.WM_WINDOWPOSCHANGED)
                return false;

            //We attach to an EXCEL6 object here. This type of object does not exist anymore since ages.
            //We attach to that to get a handle to a window that exists and can localize the Excel in the Windows hierarchy
            if (ExcelHandles.IsHandleAnExcel6Handle(eventArgs.WindowMessageHookStruct.hwnd))
                return true;

            return false;
        }
        #endregion
    }
}
