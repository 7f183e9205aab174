/*
 * Locks or unlocks the selected planning data cells through one context-sensitive command whose
 * mode is decided before it runs. UpdateVisibleState first checks whether cell locking is handled
 * on the client for the query view's connection. It then calls CheckCellState to scan the
 * selection and set the two flags. From those flags it picks lock mode, unlock mode or disabled,
 * and stores the choice in pIsLock with matching text, icon and toggle state. ExecuteCommand walks
 * the same selection and applies the stored mode, so the visible-state update has to run first;
 * until it does, pIsLock keeps its default of lock.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CrCommandCellLock : CoCommandBase
  {
    protected override void Init()
    {
      string locText = CoLanguageOptions.GetLocalizedText("btn.xl.rb.plan.LockCells", "Lock Cells");
      Init("dramevel.ip.bi.et.excel.cmd.cell_lock", 182, locText);
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      Visible = true;
      IsUndoable = false;
      IsChanging = true;
      IsContextDependent = true; // context menu entry 
    }

    #region Member
    /// <summary>
    /// Mode read by ExecuteCommand: true locks eligible cells and false unlocks locked ones; only
    /// UpdateVisibleState changes it.
    /// </summary>
    protected bool pIsLock = true;
    /// <summary>
    /// Set by CheckCellState when at least one selected cell is unlocked, has input content and
    /// holds no pending new value, so it could be locked.
    /// </summary>
    private bool mHasUnlockedCells;
    /// <summary>
    /// Set by CheckCellState when at least one selected data cell is already locked.
    /// </summary>
    private bool mHasLockedCells;
    #endregion

    #region Constructors
    public CrCommandCellLock(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
    {
    }

    public CrCommandCellLock(CoCommandBase iCommand)
        : base(iCommand)
    {
    }
    #endregion Constructors

    protected override bool ExecuteCommand()
    {
      if (CommandContext != null && CommandContext.Views != null)
      {
        foreach (common.views.ICoSelectable view in CommandContext.Views)
        {
          if (view.ModelObject != null)
          {
            ICrGridCell gridCell = CrTypes.Instance.TryGetGridCell(view.ModelObject);
            if (gridCell is ICrDataCell)
            {
              ICrDataCell dataCell = (ICrDataCell)gridCell;
              if (dataCell != null)
              {
                if (dataCell.RsDataCell != null)
                {
                  if (pIsLock)
                  {
                    // Only cells open for input with no unsent new value are locked; a cell
                    // holding a new value is left as it is.
                    if (!dataCell.IsLocked && dataCell.HasDataInputContent && !((IRsDataEntry)dataCell.RsDataCell).hasNewValue())
                    {
                      dataCell.IsLocked = true;
                    }
                  }
                  else if (dataCell.IsLocked)
                  {
                    dataCell.IsLocked = false;
                  }
                  // A redisplay is requested for every data cell visited, including cells whose
                  // lock state did not change.
                  dataCell.Grid.ModelItem.DataProvider.CrQueryView.RaiseRedisplayNecessary();
                }
              }
            }
          }
        }
      }

      return true;
    }

    public override void UpdateVisibleState(common.commands.CoCommandContext iCommandContext)
    {
      models.CrQueryView queryView =
          CrTypes.Instance.TryGetCrQueryView(iCommandContext.Views[0].ModelObject);

      if (queryView != null)
      {
        CrBwConnection connection =
            CrSession.Instance.ConnectionManager.GetConnection(
                queryView.DataProvider.DataSourceInfo.SystemInfo.Alias) as CrBwConnection;

        CrBwConnection bwConnection = connection;

        // Client-side locking is offered when the connection is not a BW connection, when the
        // backend supports locking per data area, or when the application's backend cell locking
        // property is off; otherwise the command is disabled.
        if (bwConnection == null ||
            bwConnection.SupportsBackendCellLockingPerDataArea ||
            !queryView.QueryView.getApplication().getProperties().getBooleanValue(
                @base.application.ApplicationProperties.PROPERTY_BACKEND_CELL_LOCKING))
        {
          CheckCellState(iCommandContext);

          // Lock mode wins on a mixed selection: with one locked cell and one lockable cell
          // selected, both flags are true and the command offers Lock Cells.
          if (mHasUnlockedCells)
          {
            Enabled = true;
            VisibleInContextMenu = true;

            pIsLock = true;
            Text = CoLanguageOptions.GetLocalizedText("btn.xl.rb.plan.LockCells", "Lock Cells");
            IconId = 182;
            IconIdLarge = 182;
            ToggleState = false;
          }
          else if (mHasLockedCells)
          {
            // Reached only when nothing is lockable but something is locked; ToggleState true
            // shows the command as pressed.
            Enabled = true;
            VisibleInContextMenu = true;

            pIsLock = false;
            Text = CoLanguageOptions.GetLocalizedText("btn.xl.rb.plan.UnlockCells", "Unlock Cells");
            IconId = 229;
            IconIdLarge = 229;
            ToggleState = true;
          }
          else
          {
            Enabled = false;
            VisibleInContextMenu = false;
            ToggleState = false;
          }
        }
        else
        {
          Enabled = false;
          VisibleInContextMenu = false;
          ToggleState = false;
        }
      }
      else
      {
        Enabled = false;
        VisibleInContextMenu = false;
        ToggleState = false;
      }

      // Hiding the planning ribbon group removes only the context-menu entry; Enabled keeps the
      // value chosen above.
      if (!CrCofGlobals.CofExcelApplication.ApplicationBuilderService.IsRibbonControlVisible(
           "Ribbon.AOPlugin.Analysis.Planning"))
      {
        VisibleInContextMenu = false;
      }
    }

    /// <summary>
    /// Checks the state of the (selected) cell(s).
    /// </summary>
    /// <param name="iCommandContext">The current command context.</param>
    /// <returns>
    /// Always true.
    /// </returns>
    private bool CheckCellState(common.commands.CoCommandContext iCommandContext)
    {
      // Flags are reset on every call so the result of a previous selection cannot carry over into
      // the current one.
      mHasLockedCells = false;
      mHasUnlockedCells = false;

      if (iCommandContext != null && iCommandContext.Views != null)
      {
        foreach (common.views.ICoSelectable view in iCommandContext.Views)
        {
          if (view.ModelObject != null)
          {
            ICrGridCell gridCell = CrTypes.Instance.TryGetGridCell(view.ModelObject);
            if (gridCell is ICrDataCell)
            {
              ICrDataCell dataCell = (ICrDataCell)gridCell;
              if (dataCell != null)
              {
                if (dataCell.RsDataCell != null)
                {
                  // A locked cell counts as locked whatever its content; an unlocked cell counts
                  // only if it passes the same test ExecuteCommand uses before locking.
                  if (dataCell.IsLocked)
                  {
                    mHasLockedCells = true;
                  }
                  else if (dataCell.HasDataInputContent && !((IRsDataEntry)dataCell.RsDataCell).hasNewValue())
                  {
                    mHasUnlockedCells = true;
                  }
                }
              }
            }
          }
        }
      }

      return true;
    }
  }
}
