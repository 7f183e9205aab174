/*
 * Discards the plan values entered on the client since the last consistent state, for the model
 * application of the first selected view. UpdateVisibleState enables the command only when refresh
 * is not paused and the application reports new client values. ExecuteCommand asks the data
 * provider manager to drop client changes. AfterCommandExecute then empties each grid item's list
 * of measures with new values, so the grid bookkeeping matches the discarded data.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
  /// <summary>
  /// Command to discard client input at grid cells
  /// </summary>
  [Serializable]
  public class CrCommandDiscardClientPlanValues : CoCommandBase
  {
    #region Constructors

    public CrCommandDiscardClientPlanValues(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    {
    }

    protected override void Init()
    {
      string locText = CoLanguageOptions.GetLocalizedText("btn.cmd.discardClientValues", "To last Consistent Client State");
      Init("dramevel.ip.bi.pioneer.core.command.discardClientPlanValues",
       -1,
       locText);
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      IsContextDependent = true;
      IsChanging = true;
      IsUndoable = false;
      Visible = true;
      // Not placed in the context menu; UpdateVisibleState here changes only Enabled.
      VisibleInContextMenu = false;
      ForceUpdateCommandState = true;
    }
    #endregion Constructors

    protected override bool ExecuteCommand()
    {
      bool result = true;

      CrModelApplication modelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
      if (modelApplication != null)
      {
        modelApplication.DataProviderManager.DiscardClientChanges();
      }

      return result;
    }

    protected override void AfterCommandExecute()
    {
      // Runs only after a successful execution, so a failed discard keeps the measure lists as
      // they are.
      if(!ExecutionResult)
      {
        return;
      }

      // Null-conditional chain: any missing link ends in null, and the method then returns without
      // doing any work.
      CrModelApplication modelApplication = CrTypes.Instance?.TryGetCrModelApplication(CommandContext?.FirstView?.ModelObject);
      var items=modelApplication?.ItemManager?.Items;
      if(items == null)
      {
        return;
      }
      foreach(var item in items)
      {
        var gridItem=item.Value as CrModelItemGrid;
        if(gridItem != null 
           && gridItem.ListOfMeasuresWithNewValues != null 
           && gridItem.ListOfMeasuresWithNewValues.Count > 0)
        {
          gridItem.ListOfMeasuresWithNewValues.Clear();
        }
      }
    }

    public override void UpdateVisibleState(common.commands.CoCommandContext iCommandContext)
    {
      bool isEnabled = false;
      if (iCommandContext.FirstView != null)
      {
        CrModelApplication modelApplication =
            CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);
        if (modelApplication != null)
        {
          // Disabled while refresh is paused, even when unsent client values exist.
          if (!modelApplication.IsRefreshPaused && modelApplication.HasNewValuesAtClient(false))
          {
            isEnabled = true;
          }
        }
      }
      Enabled = isEnabled;
    }
  }
}
