/*
 * Adapts an Office custom task pane to the add-in's taskpane base class by mirroring its
 * visibility, size and dock position. SetTaskpane must run first and stores the native pane
 * together with its hosted EaTaskpaneControl. The Visible setter calls Init the first time the
 * pane is shown. Init then pulls command processors from EaSession, hooks the native
 * VisibleChanged event and initializes every registered control. When a tab-selected command
 * finishes processing, the active pane recomputes which of its controls are visible.
 */
using System;
using System.Windows.Forms;
using BiControls.Taskpane;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.excel.controls.structurepane;
using dramevel.ip.bi.pioneer.excel.main;


namespace dramevel.ip.bi.pioneer.addins.xl {
   /// <summary>
   /// Taskpane wrapper that exposes visibility logic for the excel taskpane.
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(false)]
   public class EaTaskpane : CnAbstractTaskpaneBase {
      /// <summary>
      /// Null until SetTaskpane runs. Width, Height and DockPosition read it without a null check,
      /// so they need SetTaskpane to have run first.
      /// </summary>
      private Microsoft.Office.Tools.CustomTaskPane _taskpane;
      /// <summary>
      /// The native pane's hosted control, cast and assigned in SetTaskpane together with
      /// _taskpane.
      /// </summary>
      protected EaTaskpaneControl TaskpaneControl;

      #region Constructor

      public EaTaskpane() {}

      #endregion Constructor


      #region Events

      /// <summary>
      /// Reacts when Excel itself shows or hides the pane. It pushes that state through the Visible
      /// setter only when it differs from mVisible, so a change started by the setter does not loop
      /// back through it.
      /// </summary>
      private void Taskpane_VisibleChanged(object sender, EventArgs e) {
         if (sender != _taskpane) {
            return;
         }

         if (_taskpane.Visible != mVisible) {
            Visible = _taskpane.Visible;
         }
      }

      #endregion Events

      #region Eigene Methoden + Properties

      public override bool Visible
      {
         get
         {
            // Reports the native pane's live state rather than the cached mVisible.
            if (_taskpane == null) {
               return false;
            }

            try {
               return _taskpane.Visible;
            } catch (Exception e) {
               // A failing COM access to the native pane is logged and treated as hidden.
               if (TraceLog.IsLogEnabled(AoPluginLogCategory.Default, LogLevel.Debug)) {
                  TraceLog.Debug(AoPluginLogCategory.Default, e, "accessing _taskpane.Visible");
               }
               return false;
            }
         }
         set
         {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose)) {
               CoTicker.StartTime("_taskpane.Visible");
            }

            // Only showing triggers lazy initialization; hiding never does. Init itself does
            // nothing until both the pane and its control are assigned.
            if (value && !mInitialized) {
               Init();
            }

            // Cached before the native pane changes, so Taskpane_VisibleChanged finds equal values
            // and returns early.
            mVisible = value;
            if (_taskpane != null && _taskpane.Visible != value) {
               _taskpane.Visible = value;
            }

            // Raised on every set, even when the value did not change.
            FireVisibilityChangedEvent();

            if (value) {
               // Tab visibility is refreshed asynchronously, and only when the pane is being
               // shown.
               if (Control is ITaskpaneWithTabs control) {
                  control.UpdateTabVisibilityAsync();
               }
            }
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose)) {
               CoLogger.Write($"EaTaskpane.setVisible: {CoTicker.EndTime("_taskpane.Visible")}",
                              CoLogger.Severity.Verbose);
            }
         }
      }

      protected override int Width
      {
         get
         {
            return _taskpane.Width;
         }
         set
         {
            // Width is ignored while the pane is docked at the top or bottom.
            if (DockPosition != DockPositions.Bottom && DockPosition != DockPositions.Top) {
               _taskpane.Width = value;
            }
         }
      }

      protected override int Height
      {
         get
         {
            return _taskpane.Height;
         }
         set
         {
            // Height is ignored while the pane is docked at the left or right.
            if (DockPosition != DockPositions.Left && DockPosition != DockPositions.Right) {
               _taskpane.Height = value;
            }
         }
      }

      public override bool IsDisposed
      {
         get
         {
            try {
               // A missing pane or missing hosted control counts as disposed, and so does any
               // exception thrown while checking.
               return _taskpane?.Control == null || _taskpane.Control.IsDisposed;
            } catch (Exception e) {
               CoLogger.Write("Accessing taskpane failed (caused exception)", e);
               return true;
            }
         }
      }

      protected override DockPositions DockPosition
      {
         get {
            // Translates the Office dock enum into DockPositions. Any value not listed falls back
            // to Right, and the setter uses Right as its fallback in the same way.
            switch (_taskpane.DockPosition) {
               case Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionBottom:
                  return DockPositions.Bottom;
               case Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionFloating:
                  return DockPositions.Undocked;
               case Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionLeft:
                  return DockPositions.Left;
               case Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionRight:
                  return DockPositions.Right;
               case Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionTop:
                  return DockPositions.Top;
               default:
                  return DockPositions.Right;
            }
         }
         set {
            switch (value) {
               case DockPositions.Undocked:
                  _taskpane.DockPosition = Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionFloating;
                  break;
               case DockPositions.Right:
                  _taskpane.DockPosition = Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionRight;
                  break;
               case DockPositions.Left:
                  _taskpane.DockPosition = Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionLeft;
                  break;
               case DockPositions.Top:
                  _taskpane.DockPosition = Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionTop;
                  break;
               case DockPositions.Bottom:
                  _taskpane.DockPosition = Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionBottom;
                  break;
               default:
                  _taskpane.DockPosition = Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionRight;
                  break;
            }
         }
      }

      public override UserControl Control
      {
         get
         {
            UserControl returnControl = null;
            if (_taskpane != null) {
               returnControl = _taskpane.Control;
            }
            return returnControl;
         }
      }

      public override bool IsTaskpaneAssigned
      {
         get {
            // True only after SetTaskpane has assigned both fields.
            return _taskpane != null && TaskpaneControl != null;
         }
      }

      public void SetTaskpane(Microsoft.Office.Tools.CustomTaskPane ctp) {
         this._taskpane = ctp;
         // Throws InvalidCastException if the hosted control is not an EaTaskpaneControl, and by
         // then _taskpane has already been replaced.
         TaskpaneControl = (EaTaskpaneControl) ctp.Control;
      }


      public override void Init() {
         if (CoLogger.IsLogged(CoLogger.Severity.Verbose)) {
            CoTicker.StartTime("EaTaskpane.Init()");
         }
         // The mInitialized flag makes Init run its body once at most, and only after SetTaskpane
         // has supplied the pane and its control.
         if (!mInitialized && _taskpane != null && TaskpaneControl != null) {
            EaSession.Instance.EnsureControls(this);
            base.Init();
            // Processors assigned earlier are kept; the session's processors fill only the ones
            // that are still null.
            if (TaskpaneCommandProcessor == null) {
               TaskpaneCommandProcessor = EaSession.Instance.CommandProcessorTaskPane;
            }
            if (MainCommandProcessor == null) {
               MainCommandProcessor = EaSession.Instance.CommandManager.MainCommandProcessor;
            }

            TaskpaneControl.SetTaskPaneContainer(this);
            RegisterNativeExcelTaskPaneEvents();

            if (TaskpaneCommandProcessor != null) {
               // Subscribed once, because mInitialized prevents a second pass through this block.
               TaskpaneCommandProcessor.ProcessingFinished += TaskpaneCommandProcessor_ProcessingFinished;
               TaskpaneCommandProcessor.EndInit();
            }

            // Every registered control is initialized with the main command processor's context,
            // regardless of the processor assigned above.
            foreach (var control in mBaseControlsDictionary.Values) {
               control.Init(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
            }
            mInitialized = true;
         }
         if (CoLogger.IsLogged(CoLogger.Severity.Verbose)) {
            CoLogger.Write($"{CoTicker.EndTime("EaTaskpane.Init()")}: EaTaskpane.Init()", CoLogger.Severity.Verbose);
         }
      }

      private void TaskpaneCommandProcessor_ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs) {
         // The as-cast yields null for every other command type, so those commands are ignored
         // below.
         var command = iEventArgs.Command as CnTabChangeByCommandImpl.CommandTabSelected;

         // When the processor comes from the session, several panes may subscribe to the same
         // instance, so only the currently active pane reacts.
         if (EaSession.Instance.TaskpaneManager.GetActiveTaskpane() != this) {
            return;
         }

         if (command != null) {
            // Control visibility is recomputed for the selected tab inside DoControlUserAction,
            // using the wait-cursor option passed here.
            EaSession.Instance.DoControlUserAction(TaskpaneControl.MasterTabControl, delegate {
               var selectedTab = TaskpaneControl.GetSelectedTab();
               UpdateControlsVisibility(selectedTab);
            }, CoUseWaitCursorEnum.WhenCallback0);
         }
      }

      public override void Add(CnBaseControl iBaseControl, CnAbstractTaskpaneBase.TaskpaneItems iPane) {
         // Only the first control for a pane is placed on its tab page. Later controls still go to
         // base.Add but are not added to the page.
         if (TaskpaneControl.GetActiveTabPage(iPane).Controls.Count == 0) {
            TaskpaneControl.GetActiveTabPage(iPane).Controls.Add(iBaseControl);
         }

         base.Add(iBaseControl, iPane);
      }

      #region ITaskpane Members

      public override void UpdateTabVisibility(System.Collections.Generic.List<string> hideList) {
         base.UpdateTabVisibility(hideList);
         // "TASKPANE_ALL" hides the whole pane instead of individual tabs.
         // base.UpdateTabVisibility has already run in either case.
         if (hideList.Contains("TASKPANE_ALL")) {
            if (Visible) {
               Visible = false;
            }
         } else {
            // Skipped when no hosted control has been assigned.
            TaskpaneControl?.UpdateTabVisibility(hideList);
         }
      }

      public override void DeregisterNativeExcelTaskPaneEvents() {
         if (_taskpane != null) {
            _taskpane.VisibleChanged -= Taskpane_VisibleChanged;
         }
      }

      public override void RegisterNativeExcelTaskPaneEvents() {
         if (_taskpane == null) {
            return;
         }

         // Removing the handler before adding it keeps exactly one subscription even when
         // registration is repeated.
         _taskpane.VisibleChanged -= Taskpane_VisibleChanged;
         _taskpane.VisibleChanged += Taskpane_VisibleChanged;
      }

      public override void SetTaskPaneFocus() {
         // Requires TaskpaneControl, so SetTaskpane must have run.
         TaskpaneControl.SetFocusOnTaskPane();
      }

      public override void SetUpdateNecessaryForStructurePane() {
         // Flags the structure pane for an update only if it is registered and currently visible;
         // a hidden structure pane is left unflagged.
         if (mBaseControlsDictionary.TryGetValue(TaskpaneItems.StructurePane, out CnBaseControl c)) {
            if (c is EaStructurePane structurePane && structurePane.Visible) {
               structurePane.UpdateNecessary = true;
            }
         }
      }

      #endregion

      #endregion Eigene Methoden + Properties
   }
}
