/*
 * Hooks the built-in cell, row and column insert and delete buttons of the Excel command bars, and
 * controls which ribbon tabs and context menu entries are shown. Init finds the buttons by control
 * ID and attaches handlers that only set InsertCellsClicked or DeleteCellsClicked on the active
 * workbook application. It then makes sure the active window has a context menu through the
 * assigned context menu manager. The manager is shared state, so ContextMenuManager must be set
 * before Init, because CustomizeContextMenu uses it without a null check.
 */
using dramevel.ip.bi.pioneer.controls.cbar;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using System;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.messagehandling;
using System.Windows.Forms;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.excel.main
{
  public class EaMenu
  {
    // unique control identifiers
    const int CELL_INSERT_CONTROL_ID = 295; // cell -> insert dialog
    const int CELL_DELETE_CONTROL_ID = 292; // cell -> delete dialog
    const int ROW_INSERT_CONTROL_ID = 296;
    const int ROW_DELETE_CONTROL_ID = 293;
    const int COLUMN_INSERT_CONTROL_ID = 297;
    const int COLUMN_DELETE_CONTROL_ID = 294;
    const int EDIT_DELETE_CONTROL_ID = 478;

    EaContextMenuManagerBase mContextMenuManager;

    private ICrCommandBarButton mCellInsertButton;
    private ICrCommandBarButton mCellDeleteButton;
    private ICrCommandBarButton mRowDeleteButton;
    private ICrCommandBarButton mColumnDeleteButton;
    private ICrCommandBarButton mEditDeleteButton;

    public void Init()
    {
      this.CaptureDeleteAndInsertCellButtonEvents();
      this.CustomizeContextMenu(CoSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
    }

    public EaContextMenuManagerBase ContextMenuManager
    {
      get { return mContextMenuManager; }
      // The first non-null value wins and later assignments are ignored. Assigning null while
      // nothing is set leaves the field null, so a later real manager can still be assigned.
      set
      {
        // set it only once!
        if (mContextMenuManager != null)
        {
          return;
        }
        mContextMenuManager = value;
      }
    }

    private void CaptureDeleteAndInsertCellButtonEvents()
    {
      ICrCommandBars lBars = EaSession.Instance.XlApplication.CommandBars;
      // FindControl returns the first match for the ID across all command bars; a missing control
      // is skipped, so any subset of the handlers may end up attached.
      ICrCommandBarButton lControl = (ICrCommandBarButton)lBars.FindControl(Type.Missing, CELL_INSERT_CONTROL_ID);
      // check if control found
      if (lControl != null)
      {
        mCellInsertButton = lControl;
        mCellInsertButton.Click += InsertClicked;
      }
      lControl = (ICrCommandBarButton)lBars.FindControl(Type.Missing, ROW_INSERT_CONTROL_ID);
      // check if control found
      if (lControl != null)
      {
        // The row and column insert buttons share InsertClicked with the cell insert button, so
        // every insert path raises the same flag.
        lControl.Click += InsertClicked;
      }
      lControl = (ICrCommandBarButton)lBars.FindControl(Type.Missing, COLUMN_INSERT_CONTROL_ID);
      // check if control found
      if (lControl != null)
      {
        lControl.Click += InsertClicked;
      }
      lControl = (ICrCommandBarButton)lBars.FindControl(Type.Missing, CELL_DELETE_CONTROL_ID);
      // check if control found
      if (lControl != null)
      {
        mCellDeleteButton = lControl;
        mCellDeleteButton.Click += DeleteClicked;
      }
      lControl = (ICrCommandBarButton)lBars.FindControl(Type.Missing, ROW_DELETE_CONTROL_ID);
      // check if control found
      if (lControl != null)
      {
        mRowDeleteButton = lControl;
        mRowDeleteButton.Click += DeleteClicked;
      }
      lControl = (ICrCommandBarButton)lBars.FindControl(Type.Missing, COLUMN_DELETE_CONTROL_ID);
      // check if control found
      if (lControl != null)
      {
        mColumnDeleteButton = lControl;
        mColumnDeleteButton.Click += DeleteClicked;
      }
      lControl = (ICrCommandBarButton)lBars.FindControl(Type.Missing, EDIT_DELETE_CONTROL_ID);
      // check if control found
      if (lControl != null)
      {
        mEditDeleteButton = lControl;
        mEditDeleteButton.Click += DeleteClicked;
      }
    }

    /// <summary>
    /// iCancelDefault is left unchanged, so Excel still runs its own insert dialog after the flag
    /// is set.
    /// </summary>
    private void InsertClicked(ICrCommandBarButton iCommandBarButton, ref Boolean iCancelDefault)
    {
      EaSession.Instance.ActiveWbApplication.InsertCellsClicked = true;
    }

    /// <summary>
    /// Like InsertClicked, this only records the click on the active workbook application and lets
    /// the default delete action run.
    /// </summary>
    private void DeleteClicked(ICrCommandBarButton iCommandBarButton, ref Boolean iCancelDefault)
    {
      EaSession.Instance.ActiveWbApplication.DeleteCellsClicked = true;
    }

    /// <summary>
    /// Each tab is handled on its own: it is hidden if its key is in iHideList and made visible
    /// otherwise. For example, a list holding only "RIBBON_ANALYSIS_TAB" hides the analysis tab and
    /// shows the design tab. A control the ribbon factory does not return, or one without
    /// ISupportVisibleProperty, is left alone.
    /// </summary>
    public void UpdateAnalysisTabVisibility(IList iHideList)
    {
      if (iHideList.Contains("RIBBON_ANALYSIS_TAB"))
      {
        ISupportVisibleProperty lAnalysisControl = CrCofGlobals.CofApplication.RibbonFactory.GetControl("dramevel.ip.bi.analysis.menu") as ISupportVisibleProperty;
        if (lAnalysisControl != null)
        {
          lAnalysisControl.VisibleByApi = false;
        }
      }
      else
      {
        ISupportVisibleProperty lAnalysisControl = CrCofGlobals.CofApplication.RibbonFactory.GetControl("dramevel.ip.bi.analysis.menu") as ISupportVisibleProperty;
        if (lAnalysisControl != null)
        {
          lAnalysisControl.VisibleByApi = true;
        }
      }

      if (iHideList.Contains("RIBBON_ANALYSIS_DESIGN_TAB"))
      {
        ISupportVisibleProperty lDesignControl = CrCofGlobals.CofApplication.RibbonFactory.GetControl("dramevel.ip.bi.analysis.design.menu") as ISupportVisibleProperty;
        if (lDesignControl != null)
        {
          lDesignControl.VisibleByApi = false;
        }
      }
      else
      {
        ISupportVisibleProperty lDesignControl = CrCofGlobals.CofApplication.RibbonFactory.GetControl("dramevel.ip.bi.analysis.design.menu") as ISupportVisibleProperty;
        if (lDesignControl != null)
        {
          lDesignControl.VisibleByApi = true;
        }
      }
    }

    public void UpdateContextMenuVisibility(List<string> iHideList)
    {
      IReadOnlyDictionary<string, ICustomUiElement> lControls = CrCofGlobals.CofApplication.ContextMenuFactory.Controls;

      // "CONTEXT_MENU_ALL" is the only key checked here. Without it, every owned control is made
      // visible again, even if it was hidden by an earlier call.
      bool lHideAll = iHideList.Contains("CONTEXT_MENU_ALL");
      foreach (KeyValuePair<string, ICustomUiElement> eachControl in lControls)
      {
        // Only controls owned by "dramevel.ip.bi.pioneer" are changed; entries from other owners
        // keep their visibility.
        if (eachControl.Value != null && eachControl.Value.Owner.Equals("dramevel.ip.bi.pioneer"))
        {
          ISupportVisibleProperty lVisible = eachControl.Value as ISupportVisibleProperty;
          if (lVisible != null)
          {
            lVisible.VisibleByApi = !lHideAll;
          }
        }
      }
    }

    /// <summary>
    /// A menu is only built when the active window has none, so calling this again for the same
    /// window does nothing except the verbose timing.
    /// </summary>
    public void CustomizeContextMenu(CoCommandContext iContext)
    {
      if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        CoTicker.StartTime("EaSession.CustomizeContextMenu");
      }

      // Check if a menu for active window exists.
      if (mContextMenuManager.GetActiveContextMenu() == null)
      {
        // Create new contextmenu only if a new window (containing a context menu) is activated.
        this.mContextMenuManager.SetContextMenu(EaSession.Instance.ActiveWbApplication);

        // register new tab placeholder to update sheettype on tab change
        EaSession.Instance.ViewManagerSession.RegisterContextMenu(this.mContextMenuManager);

        // add components from config file
        if (mContextMenuManager.GetActiveContextMenu() != null)
        {
          // The manager is queried again because SetContextMenu creates nothing when there is no
          // active workbook application. In that case UpdateContext is skipped.
          mContextMenuManager.GetActiveContextMenu().UpdateContext(iContext);
        }
      }

      // Timing is only started and logged at verbose level, so both checks must agree or EndTime
      // would run without a matching StartTime.
      if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        CoLogger.Write(CoTicker.EndTime("EaSession.CustomizeContextMenu") + ": EaSession.CustomizeContextMenu", CoLogger.Severity.Verbose);
      }
    }

    /// <summary>
    /// This returns quietly when no manager has been assigned yet.
    /// </summary>
    public void ResetContextMenuSheet()
    {
      if (this.mContextMenuManager == null)
      {
        return;
      }

      EaExcelContextMenu lActiveContextMenu = this.mContextMenuManager.GetActiveContextMenu();

      if (lActiveContextMenu != null)
      {
        // Only Delete is called here, so the menu stays in the manager's lookup, and later
        // GetActiveContextMenu calls for this window still return it.
        lActiveContextMenu.Delete();
      }
    }
  }
}
