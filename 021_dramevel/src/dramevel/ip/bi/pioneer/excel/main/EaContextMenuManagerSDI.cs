using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.cbar;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.main
{
  /// <summary>
  /// Context menu manager that keeps one context menu per workbook application, keyed by the
  /// application's key string.
  /// </summary>
  public class EaContextMenuManagerSDI : EaContextMenuManagerBase
  {
    private Dictionary<string, EaExcelContextMenu> mContextMenus;

    public EaContextMenuManagerSDI() : base()
    {
      mContextMenus = new Dictionary<string, EaExcelContextMenu>();
    }

    /// <summary>
    /// Returns null when there is no active workbook application, its key is empty, or no menu has
    /// been created for it yet.
    /// </summary>
    public override EaExcelContextMenu GetActiveContextMenu()
    {
      // get String identifier of current workbook window
      String lKey = String.Empty;
      if (EaSession.Instance.ActiveWbApplication != null)
      {
        lKey = EaSession.Instance.ActiveWbApplication.Key.StringValue;
      }
      EaExcelContextMenu lContextMenu = null;

      if (!String.IsNullOrEmpty(lKey) && this.mContextMenus.ContainsKey(lKey))
      {
        lContextMenu = this.mContextMenus[lKey];
      }

      return lContextMenu;
    }

    /// <summary>
    /// Creates a menu only once per key; a null application or an already-known key is ignored, so
    /// the event handler is never attached twice.
    /// </summary>
    public override void SetContextMenu(EaModelWbApplication iApplication)
    {
      if (iApplication == null)
      {
        return;
      }
      if (this.mContextMenus.ContainsKey(iApplication.Key.StringValue))
      {
        return;
      }

      EaExcelContextMenu lEaExcelContextMenu = new EaExcelContextMenu();
      // Register for model changes only after the menu is stored, so the delete handler always
      // finds an entry to remove.
      this.mContextMenus.Add(iApplication.Key.StringValue, lEaExcelContextMenu);

      // register for disposal events of application to dispose context menu
      iApplication.ModelChangedEvent += new CommonEventHandler(this.WorkbookApplication_ModelChanged);
    }

    // please note: each application event which should be handled in a WSDI way needs to be registered
    // in this method by calling iApplication.ModelChangedEvent += new CommonEventHandler(this.WorkbookApplication_ModelChanged);

    private void WorkbookApplication_ModelChanged(CoEventArgs e)
    {
      // Only application events carry the application being deleted; other event types are
      // ignored.
      ModelAppEventArgs lArgs = e as ModelAppEventArgs;
      if (lArgs == null)
      {
        return;
      }

      switch (lArgs.Type)
      {
        // cleanup if application will be closed
        // this assures that the spreadsheet hooks will be released timely before the workbook will be closed
        case AppEvents.BeforeApplicationDelete:
          CrModelApplication lWbApplication = lArgs.ModelApplication;
          if (lWbApplication == null)
          {
            break;
          }
          String lKey = lWbApplication.Key.StringValue;

          if (this.mContextMenus.ContainsKey(lKey) == false)
          {
            break;
          }

          // An entry may hold null; in that case the key stays in the dictionary.
          EaExcelContextMenu lMenu = this.mContextMenus[lKey];
          if (lMenu == null)
          {
            break;
          }

          // cleanup Context Menu
          try
          {
            lMenu.Delete();
          }
          catch (Exception lEx)
          {
            // A failed delete is only logged so that the entry is still removed below and closing
            // the workbook goes on.
            CoLogger.Write("Couldn't reset ContextMenu in BeforeApplicationDelete.", lEx, CoLogger.Severity.Information);
          }

          // Removing the key lets a later application with the same key get a fresh menu through
          // SetContextMenu.
          this.mContextMenus.Remove(lKey);

          break;
      }
    }
  }
}
