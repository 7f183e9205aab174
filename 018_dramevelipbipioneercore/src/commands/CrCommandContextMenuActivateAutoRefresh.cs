/*
 * Provides the context-menu entry that resumes automatic refresh, reusing the toggle-pause base
 * command. UpdateVisibleState shows and enables it only while the model application of the first
 * view is paused. ExecuteCommand flips the pause flag. When the flip resumes refresh, it also
 * turns on comment sync and plan value transfer for this run.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CrCommandContextMenuActivateAutoRefresh : CrCommandTogglePauseAutoRefresh
  {
    public CrCommandContextMenuActivateAutoRefresh(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
    {
    }

    protected override void Init()
    {
      string locText = CoLanguageOptions.GetLocalizedText("cmd.ActivateAutoRefr", "Activate Automatic Refresh");
      Init("dramevel.ip.bi.pioneer.core.command.activateAutoRefresh",
        201,
        locText);
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      IsContextDependent = true;
      IsChanging = true;
      IsUndoable = false;
      Visible = true;
      VisibleInContextMenu = true;
      ForceUpdateCommandState = true;
    }

    public override string UndoRedoDisplayText
    {
      get
      {
        return base.UndoRedoDisplayText;
      }
    }

    protected override bool ExecuteCommand()
    {
      bool result = true;
      if (CommandContext != null && CommandContext.FirstView != null)
      {
        CrModelApplication modelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
        // Holds the state after the flip: a paused application gives false here, meaning refresh
        // resumes.
        bool isRefreshPaused = !modelApplication.IsRefreshPaused;
        if (!isRefreshPaused)
        {
          // Set only when resuming, so pending comments and plan values are handled as part of the
          // same command.
          IsSyncComments = true;
          IsTransferringPlanValues = true;
        }
        modelApplication.IsRefreshPaused = isRefreshPaused;
      }
      return result;
    }

    public override void UpdateVisibleState(common.commands.CoCommandContext iCommandContext)
    {
      CrModelApplication modelApplication = null;
      if (iCommandContext.FirstView != null)
      {
        modelApplication = CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);
      }

      bool isVisible = false;
      // A missing first view or model application leaves the entry hidden and disabled.
      if (modelApplication != null && modelApplication.IsRefreshPaused)
      {
        isVisible = true;
      }

      Enabled = isVisible;
      Visible = isVisible;
      VisibleInContextMenu = isVisible;
    }

    public override CoCommandBase Clone(CoCommandContext iCommandContext)
    {
      return base.Clone(iCommandContext);
    }
  }
}
