/*
 * Coordinates window subclassing in Excel through two message listeners. The first listener is
 * built from the standard and PptInplace workbook-window handle providers; the second is built
 * from the desktop-window handle provider. StartSubclassing subscribes this class to the
 * listeners' events and then starts both listeners, desktop first; StopSubclassing reverses that
 * order. Mouse-down and activation events from workbook windows go to the injected handlers, while
 * create and destroy events only raise a flag. UpdateSubclassedWorkbookWindows reads that flag, or
 * a force argument, to restart workbook-window subclassing, and runs a full StartSubclassing if no
 * handlers are registered.
 */
using System;
using DrameVel.Ao.BiControls.Subclassing;
using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;
using DrameVel.Cof.Interfaces.Excel;
using System.Windows.Forms;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.utils.lowlevel;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace BiExcelBase.main.xlcallback.Subclassing
{
    internal class SubclassedExcelEventHandler : ISubclassedExcelEventHandler
    {
        private readonly IWorkbookWindowMouseDownEventHandler _mouseDownEventHandler;
        private readonly IWorkbookWindowActivatedEventHandler _windowActivatedEventHandler;
        /// <summary>
        /// Set by SetNewSubclassingsAreNeeded and by the listeners' create and destroy events, and
        /// read as the gate in UpdateSubclassedWorkbookWindows; nothing in this class sets it back
        /// to false.
        /// </summary>
        private bool _checkIfNewSubclassingsAreNeeded = false;
        /// <summary>
        /// True only between RegisterEventHandlers and UnregisterEventHandlers, which tells
        /// UpdateSubclassedWorkbookWindows whether StartSubclassing is in effect.
        /// </summary>
        private bool _eventHandlersRegistered = false;

        private readonly ISubclassedWindowMessageListener _desktopWindowMessageListener;
        private readonly ISubclassedWindowMessageListener _workbookWindowsMessageListener;

        /// <summary>
        /// Brings the subclassed workbook windows up to date (true forces it).
        /// </summary>
        private readonly Action<bool> _updateSubclassedWorkbookWindows;

        /// <summary>
        /// Both handlers are required; if the update callback is null, window activation is still
        /// forwarded but triggers no update.
        /// </summary>
        public SubclassedExcelEventHandler(IWorkbookWindowMouseDownEventHandler mouseDownEventHandler,
            IWorkbookWindowActivatedEventHandler windowActivatedEventHandler, Action<bool> updateSubclassedWorkbookWindows = null)
        {
            _updateSubclassedWorkbookWindows = updateSubclassedWorkbookWindows;
            _mouseDownEventHandler = mouseDownEventHandler ?? throw new ArgumentNullException("mouseDownEventHandler");
            _windowActivatedEventHandler = windowActivatedEventHandler ??
                                           throw new ArgumentNullException("windowActivatedEventHandler");

            IWindowsApi adapter = WindowsApiAdapter.Instance;

            var workbookWindowsHandleProvider = new StandardWorkbookWindowHandleProvider(adapter);
            var pptInplaceWorkbookWindowHandleProvider = new PptInplaceWorkbookWindowHandleProvider(adapter);

            // One listener serves both kinds of workbook window, so MouseDown and WindowActivated
            // events from either kind arrive through the same handlers.
            List<IHandleProvider> handleProviders = new List<IHandleProvider> {workbookWindowsHandleProvider, pptInplaceWorkbookWindowHandleProvider};
            _workbookWindowsMessageListener = new SubclassedWindowMessageListener(handleProviders, adapter);

            var desktopWindowsHandleProvider = new DesktopWindowHandleProvider(adapter);
            // A new list is built, so the list already handed to the workbook listener is not
            // changed here.
            handleProviders = new List<IHandleProvider> {desktopWindowsHandleProvider};
            _desktopWindowMessageListener = new SubclassedWindowMessageListener(handleProviders, adapter);
        }

        private void RegisterEventHandlers()
        {
            if(_workbookWindowsMessageListener != null) {
                _workbookWindowsMessageListener.MouseDown += WorkbookWindowsEventMouseDown;
                _workbookWindowsMessageListener.WindowActivated += WorkbookWindowsEventDispatcherWindowActivated;
                // Each structural change (a workbook window destroyed, a desktop child created or
                // destroyed) only raises the flag; resubclassing waits until
                // UpdateSubclassedWorkbookWindows runs.
                _workbookWindowsMessageListener.Destroyed += EventCausingNewSubclassing;
            }

            if(_desktopWindowMessageListener != null) {
                _desktopWindowMessageListener.ChildWindowCreated += EventCausingNewSubclassing;
                _desktopWindowMessageListener.ChildWindowDestroyed += EventCausingNewSubclassing;
                _desktopWindowMessageListener.Destroyed += EventCausingNewSubclassing;
            }

            _eventHandlersRegistered = true;
        }

        private void UnregisterEventHandlers()
        {
            if(_workbookWindowsMessageListener != null)
            {
                _workbookWindowsMessageListener.MouseDown -= WorkbookWindowsEventMouseDown;
                _workbookWindowsMessageListener.WindowActivated -= WorkbookWindowsEventDispatcherWindowActivated;
                _workbookWindowsMessageListener.Destroyed -= EventCausingNewSubclassing;
            }

            if(_desktopWindowMessageListener != null) {
                _desktopWindowMessageListener.ChildWindowCreated -= EventCausingNewSubclassing;
                _desktopWindowMessageListener.ChildWindowDestroyed -= EventCausingNewSubclassing;
                _desktopWindowMessageListener.Destroyed -= EventCausingNewSubclassing;
            }

            _eventHandlersRegistered = false;
        }

        /// <summary>
        /// Handlers are attached before the listeners start, so events raised as soon as
        /// subclassing begins already reach this class.
        /// </summary>
        public void StartSubclassing()
        {
            RegisterEventHandlers();
            
            TraceLog.Debug(AoPluginLogCategory.Default, "Beginning hooking procedure");
            SubclassDesktopWindows();
            SubclassWorkbookWindows();
            TraceLog.Debug(AoPluginLogCategory.Default, "Ended hooking procedure");
        }

        /// <summary>
        /// Handlers are detached first, so nothing is forwarded while the windows are being
        /// unhooked.
        /// </summary>
        public void StopSubclassing()
        {
            UnregisterEventHandlers();
            
            TraceLog.Debug(AoPluginLogCategory.Default, "Beginning unhooking procedure");
            UnsubclassDesktopWindows();
            UnsubclassWorkbookWindows();
            TraceLog.Debug(AoPluginLogCategory.Default, "Ended unhooking procedure");
        }

        /// <summary>
        /// Example: with the flag false and forceUpdate false it returns at once; with forceUpdate
        /// true it proceeds even if no change was flagged.
        /// </summary>
        public void UpdateSubclassedWorkbookWindows(bool forceUpdate = false)
        {
            // To avoid multiple unnecessary calls
            if(!_checkIfNewSubclassingsAreNeeded && !forceUpdate)
                return;

            TraceLog.Debug(AoPluginLogCategory.Default, "Updating subclassed workbook windows");
            // Registration is also false after StopSubclassing, so this branch starts both
            // listeners again, which already covers the workbook windows.
            if (!_eventHandlersRegistered)
            {
                // Workaround for sometimes missing Document Open Events
                StartSubclassing();
                return;
            }

            // Only the workbook listener is restarted here; the desktop listener is left as it is.
            SubclassWorkbookWindows();
            TraceLog.Debug(AoPluginLogCategory.Default, "Ended updating subclassed workbook windows");
        }

        public void SetNewSubclassingsAreNeeded()
        {
            _checkIfNewSubclassingsAreNeeded = true;
        }

        #region Private Methods

        private void SubclassWorkbookWindows()
        {
            TraceLog.Debug(AoPluginLogCategory.Default, @"Hooking Workbook windows");
            _workbookWindowsMessageListener.StartSubclassing();
        }

        private void SubclassDesktopWindows()
        {
            TraceLog.Debug(AoPluginLogCategory.Default, @"Hooking Desktop windows");
            _desktopWindowMessageListener.StartSubclassing();
        }

        private void UnsubclassWorkbookWindows()
        {
            TraceLog.Debug(AoPluginLogCategory.Default, "Unhooking Workbook windows");
            _workbookWindowsMessageListener.StopSubclassing();
        }

        private void UnsubclassDesktopWindows()
        {
            TraceLog.Debug(AoPluginLogCategory.Default, "Unhooking Desktop windows");
            _desktopWindowMessageListener.StopSubclassing();
        }

        /// <summary>
        /// The update callback is passed false, so it does not force an update before the
        /// activation reaches the injected handler.
        /// </summary>
        private void WorkbookWindowsEventDispatcherWindowActivated(IntPtr sender)
        {
            // A newly activated window may be one that is not subclassed yet.
            _updateSubclassedWorkbookWindows?.Invoke(false);
            _windowActivatedEventHandler.HandleWindowActivatedEvent(sender);
        }

        /// <summary>
        /// The cancel flag is passed by reference, so the injected handler's decision goes back to
        /// the listener.
        /// </summary>
        private void WorkbookWindowsEventMouseDown(object sender, MouseEventArgs e, ref bool cancel)
        {
            _mouseDownEventHandler.HandleMouseDownEvent(sender, e, ref cancel);
        }

        /// <summary>
        /// Cancel is left untouched; the only effect is raising the flag.
        /// </summary>
        private void EventCausingNewSubclassing(object sender, ref bool Cancel) 
        {
            _checkIfNewSubclassingsAreNeeded = true;
        }

        #endregion
    }
}
