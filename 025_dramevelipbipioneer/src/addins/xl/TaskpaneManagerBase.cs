using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.models;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using DrameVel.Cof.Core.Excel;

namespace dramevel.ip.bi.pioneer.addins.xl
{
  /// <summary>
  /// <para>This class shows the taskpane for the provided workbook.</para>
  /// </summary>
  public abstract class EaTaskpaneManagerBase : ICnTaskpaneManager
  {
    protected Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPaneCollection;

    /// <summary>
    /// Static, so the workbook-to-pane map is shared by every manager instance; it holds the
    /// WinForms control and the Office pane so both can be disposed together when the workbook's
    /// entry is cleared.
    /// </summary>
    private static readonly IDictionary<string, Tuple<EaTaskpaneControl, CustomTaskPane>> TaskPaneLookup = new ConcurrentDictionary<string, Tuple<EaTaskpaneControl, CustomTaskPane>>();

    /// <inheritdoc />
    public abstract CnAbstractTaskpaneBase GetActiveTaskpane();

    /// <inheritdoc />
    public abstract List<CnAbstractTaskpaneBase> GetTaskpanes();

    /// <inheritdoc />
    public abstract void SetTaskPane(CnModelApplication application);

    /// <inheritdoc />
    public abstract void ClearTaskPanes();

    /// <inheritdoc />
    public abstract void HandleClosingWorkbook(CnModelApplication application, bool cancel);

    /// <inheritdoc />
    public virtual void ClearTaskPane(string workbookId)
    {
      // Nothing to clear without a key, a collection to remove from, or a registered pane; an
      // unknown workbook id is a silent no-op.
      if (string.IsNullOrWhiteSpace(workbookId) || CustomTaskPaneCollection == null || !TaskPaneLookup.TryGetValue(workbookId, out var taskPaneAssoc))
      {
        return;
      }

      try
      {
        // The entry is removed before disposal, so a failure while disposing still leaves the
        // lookup free for a new pane under the same id.
        if (!TaskPaneLookup.Remove(workbookId))
        {
          CoLogger.Write($"Could not clear task pane lookup for workbook {workbookId}", CoLogger.Severity.Error);
        }

        // Both the Office pane and its hosted control are disposed even if removing the pane from
        // the collection throws.
        using (CustomTaskPane pane = taskPaneAssoc.Item2)
        using (taskPaneAssoc.Item1)
        {
          if (pane != null)
          {
            CustomTaskPaneCollection.Remove(pane);
          }

          CoLogger.Write($"Taskpane for workbook {workbookId} was removed. Task panes count: {CustomTaskPaneCollection.Count}", CoLogger.Severity.Verbose);
        }
      }
      catch (Exception ex)
      {
        // Cleanup errors are logged and swallowed so closing or recreating a pane never fails
        // because of a stale one.
        CoLogger.Write($"Exception during cleanup of TaskPane for workbook {workbookId}: {ex}", CoLogger.Severity.Error);
      }
    }

    /// <inheritdoc />
    public virtual void SetCustomTaskpaneCollection(CustomTaskPaneCollection collection)
    {
      CustomTaskPaneCollection = collection;
    }

    /// <summary>Creates a new excel task pane.</summary>
    /// <param name="taskpane"></param>
    protected void CreateExcelTaskpane(CnAbstractTaskpaneBase taskpane)
    {
      var adtaskpane = (EaTaskpane)taskpane;
      // A taskpane that already has an Office pane is left alone; without a collection nothing can
      // be created yet, and the pane is built later when the collection is set.
      if (adtaskpane.IsTaskpaneAssigned || CustomTaskPaneCollection == null)
      {
        return;
      }

      string title = CoLanguageOptions.GetLocalizedText("tit.xl.taskpane.title", "Advanced Analysis");
      var excelApp = LoaderGlobals.CofApplication as CofExcelApplication;
      // Without a CofExcelApplication the key is the empty string, which ClearTaskPane skips, so
      // an older pane stored under that key is not cleared before it is overwritten.
      string activeWorkbookId = excelApp != null ? excelApp.ActiveWorkbook.Id : string.Empty;

      // If there already was a task pane for this workbook, get rid of it to not have a mess
      ClearTaskPane(activeWorkbookId);

      EaTaskpaneControl control = new EaTaskpaneControl();
      var officeTaskPane = CustomTaskPaneCollection.Add(control, title);
      // The indexer overwrites any entry left for this workbook rather than throwing on a
      // duplicate key.
      TaskPaneLookup[activeWorkbookId] = Tuple.Create(control, officeTaskPane);
      adtaskpane.SetTaskpane(officeTaskPane);

      // Apply the taskpane hide list from the ui config
      var config = EaSession.Instance?.ActiveWbApplication?.UiConfig;
      // Tab visibility is applied only when the active workbook application has a UI config with a
      // hide list.
      if (config?.TaskPaneHideList != null)
      {
        adtaskpane.UpdateTabVisibility(config.TaskPaneHideList);
      }
    }

    /// <summary>Gets fired when the visibility of the taskpane has changed.</summary>
    /// <param name="control"></param>
    protected void OnTaskpaneVisibilityChanged(CnAbstractTaskpaneBase control)
    {
      // Keeps the show-taskpane toggle command matching the pane's actual visibility.
      var taskPaneCommand = CnSession.Instance.CommandManager.MainCommandProcessor.GetCommand(CoSharedConstants.ShowTaskpane);

      // return when the command could not be found or is already in sync
      if (taskPaneCommand == null || taskPaneCommand.ToggleState == control.Visible)
      {
        // Already in sync, so no show request is sent; this also stops the toggle and the
        // visibility event from feeding each other.
        return;
      }

      try
      {
        // set the visibility property of the task pane
        CrCofGlobals.CofApplication.TaskPaneManager.RequestShowPane(control.Visible, "dramevel.ip.bi.pioneer");
      }
      finally
      {
        // ensure that the toggle command is in sync with the task pane
        if (taskPaneCommand.ToggleState != control.Visible)
        {
          // Done in finally so the toggle follows the pane even when the show request throws.
          taskPaneCommand.ToggleState = control.Visible;
        }
      }
    }
  }

  /// <summary>
  /// Multidocument interface TaskPane manager for the Excel add-in.
  /// This manager creates a single TaskPane object to be shared by all open workbooks.
  /// </summary>
  public class EaTaskpaneManagerMDI : EaTaskpaneManagerBase
  {
    /// <summary>
    /// One pane for every workbook; null after ClearTaskPanes.
    /// </summary>
    private CnAbstractTaskpaneBase _taskpane;

    /// <summary>Initializes a new instance of the EaTaskpaneManagerMDI class.</summary>
    public EaTaskpaneManagerMDI()
    {
      _taskpane = new EaTaskpane();
      _taskpane.VisibilityChanged += OnTaskpaneVisibilityChanged;
    }

    /// <summary>Gets the current active taskpane.</summary>
    /// <returns>The active taskpane object.</returns>
    public override CnAbstractTaskpaneBase GetActiveTaskpane()
    {
      return _taskpane;
    }

    /// <summary>Gets the taskpanes.</summary>
    /// <returns></returns>
    public override List<CnAbstractTaskpaneBase> GetTaskpanes()
    {
      return new List<CnAbstractTaskpaneBase> { _taskpane };
    }

    /// <summary>Assign the taskpane to the workbook passed in.</summary>
    public override void SetTaskPane(CnModelApplication application)
    {
      // Every workbook gets the same shared pane instance.
      application.TaskPane = _taskpane;
    }

    /// <summary>Clears the taskpanes.</summary>
    public override void ClearTaskPanes()
    {
      if (_taskpane == null)
      {
        return;
      }

      try
      {
        if (!_taskpane.IsDisposed)
        {
          _taskpane.Reset();
          if (_taskpane.Visible == true)
          {
            // Reset and hide run only on a live pane; the reference is dropped in any case, even
            // if cleanup threw.
            _taskpane.Visible = false;
          }
        }
      }
      catch (Exception exc)
      {
        CoLogger.Write("Exception during cleanup of TaskPanes", exc);
      }

      _taskpane = null;
    }

    /// <inheritdoc />
    public override void HandleClosingWorkbook(CnModelApplication application, bool cancel)
    {
      // No action needed here
    }

    /// <inheritdoc />
    public override void SetCustomTaskpaneCollection(CustomTaskPaneCollection collection)
    {
      base.SetCustomTaskpaneCollection(collection);

      // The shared pane is created as soon as the Office collection becomes available.
      CreateExcelTaskpane(_taskpane);
    }
  }

  /// <summary>SDI interface TaskPane manager for the Excel add-in.
  /// This manager creates one TaskPane object per open workbook.
  /// </summary>
  public class EaTaskpaneManagerSDI : EaTaskpaneManagerBase
  {
    /// <summary>
    /// Keyed by the workbook application's key string, one pane per workbook.
    /// </summary>
    private readonly Dictionary<string, CnAbstractTaskpaneBase> _taskpanes;

    /// <summary>Initializes a new instance of the EaTaskpaneManagerSDI class.</summary>
    public EaTaskpaneManagerSDI()
    {
      _taskpanes = new Dictionary<string, CnAbstractTaskpaneBase>();
    }

    /// <summary>Gets the active taskpane.</summary>
    /// <returns>The active taskpane object.</returns>
    public override CnAbstractTaskpaneBase GetActiveTaskpane()
    {
      CnAbstractTaskpaneBase retVal = null;
      string key = string.Empty;

      if (EaSession.Instance.ActiveWbApplication != null)
      {
        key = EaSession.Instance.ActiveWbApplication.Key.StringValue;
      }

      // Returns null when no workbook is active or the active one has no pane yet.
      if (!string.IsNullOrEmpty(key) && _taskpanes.ContainsKey(key))
      {
        retVal = _taskpanes[key];
      }

      return retVal;
    }

    /// <summary>Gets the taskpanes.</summary>
    /// <returns></returns>
    public override List<CnAbstractTaskpaneBase> GetTaskpanes()
    {
      return new List<CnAbstractTaskpaneBase>(_taskpanes.Values);
    }

    /// <summary>Assign the taskpane to the workbook passed in.</summary>
    public override void SetTaskPane(CnModelApplication application)
    {
      if (application == null)
      {
        return;
      }

      // A workbook that already has a pane is skipped, so no duplicate key is added and no handler
      // is attached twice.
      if (application.TaskPane != null)
      {
        return;
      }

      // The close event is what later removes this workbook's pane from the map.
      application.ModelChangedEvent += WorkbookApplication_ModelChanged;
      CnAbstractTaskpaneBase newTp = new EaTaskpane();
      application.TaskPane = newTp;
      // Added before the Office pane is created; if the collection is not set yet,
      // SetCustomTaskpaneCollection picks this pane up later.
      _taskpanes.Add(application.Key.StringValue, newTp);

      CreateExcelTaskpane(newTp);

      newTp.VisibilityChanged += OnTaskpaneVisibilityChanged;

      var taskPaneCommand = EaSession.Instance.CommandManager.MainCommandProcessor.GetCommand(CoSharedConstants.ShowTaskpane);
      if (taskPaneCommand != null)
      {
        // Once a workbook has a pane, the show-taskpane command is enabled.
        taskPaneCommand.Enabled = true;
      }
    }

    /// <summary>Clears all taskpanes.</summary>
    public override void ClearTaskPanes()
    {
      if (_taskpanes == null || _taskpanes.Count < 1)
      {
        return;
      }

      // Each pane is cleaned up in its own try, so one failing pane does not stop the rest; the
      // map is emptied regardless.
      foreach (var tp in _taskpanes.Values)
      {
        try
        {
          if (!tp.IsDisposed)
          {
            tp.Reset();
            if (tp.Visible)
            {
              tp.Visible = false;
            }
          }
        }
        catch (Exception exc)
        {
          CoLogger.Write("Exception during cleanup of TaskPanes", exc);
        }
      }

      _taskpanes.Clear();
    }

    /// <inheritdoc />
    public override void HandleClosingWorkbook(CnModelApplication application, bool cancel)
    {
      string key = application?.Key?.StringValue;
      if (string.IsNullOrEmpty(key))
      {
        return;
      }

      if (!_taskpanes.ContainsKey(key))
      {
        return;
      }

      // If the close goes ahead, native pane events are dropped; if it was cancelled, they are
      // registered again so the still-open workbook keeps working.
      if (!cancel)
      {
        _taskpanes[key].DeregisterNativeExcelTaskPaneEvents();
      }
      else
      {
        _taskpanes[key].RegisterNativeExcelTaskPaneEvents();
      }
    }

    /// <summary>Handles the ModelChanged event of the WorkbookApplication control.</summary>
    private void WorkbookApplication_ModelChanged(CoEventArgs coEventArgs)
    {
      // Only close events of a model application are handled here.
      if (!(coEventArgs is ModelAppEventArgs args) || args.Type != AppEvents.BeforeApplicationDelete)
      {
        return;
      }

      var closedApplication = args.ModelApplication;
      if (closedApplication == null)
      {
        return;
      }

      var key = closedApplication.Key.StringValue;
      if (!_taskpanes.ContainsKey(key))
      {
        return;
      }

      var tp = _taskpanes[key];
      if (tp == null)
      {
        return;
      }

      // Size and position are saved before Reset, while the pane still has them.
      tp.SaveSizeAndPosition();
      tp.Reset();
      if (!tp.IsDisposed && tp.Visible)
      {
        tp.Visible = false;
      }

      tp.DeregisterNativeExcelTaskPaneEvents();
      // Unhooked before removal so the closed workbook's pane no longer drives the toggle command.
      tp.VisibilityChanged -= OnTaskpaneVisibilityChanged;
      _taskpanes.Remove(key);
    }

    /// <inheritdoc />
    public override void SetCustomTaskpaneCollection(CustomTaskPaneCollection collection)
    {
      base.SetCustomTaskpaneCollection(collection);

      // Creates Office panes for workbooks that were registered before the collection existed.
      foreach (var tp in _taskpanes.Values)
      {
        if (!tp.IsTaskpaneAssigned)
        {
          CreateExcelTaskpane(tp);
        }
      }
    }
  }
}
