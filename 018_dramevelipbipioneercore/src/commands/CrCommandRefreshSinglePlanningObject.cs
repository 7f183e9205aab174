/*
 * Refreshes one planning object usage: either the selected one or, when PouKey is set, the one the
 * active application holds under that key. ExecuteCommand prepares statistics for a refresh
 * scenario, then logs on and assigns the usage if it is neither ready nor failed. For a planning
 * function, it also logs on and fully assigns the selector data provider without prompting for
 * variables. CrCommandExecutePlanningSequence sets PouKey on a clone of this command to refresh a
 * sequence before running it.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CrCommandRefreshSinglePlanningObject : CoCommandBase
  {
    private string mPouKey;
    /// <summary>
    /// Built from the active application each time a selector is assigned, and handed to
    /// AssignCompletely.
    /// </summary>
    protected CrVarContextChangeCommandHelper mVarContextChangeHelper;
    /// <summary>
    /// Null means the selected model object is used; any other value is looked up in the active
    /// application's planning object manager.
    /// </summary>
    public string PouKey
    {
      get { return mPouKey; }
      set { mPouKey = value; }
    }

    protected override void Init()
    {
      Init("dramevel.ip.bi.pioneer.core.command.refreshSinglePlanningObject",
        -1,
        CoLanguageOptions.GetLocalizedText("btn.xl.rb.dc.refsingle.lbl", "Refresh"));
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      IsUndoable = false;
      Visible = true;
      IsContextDependent = true;
      Enabled = false;
      IsSyncComments = true;
      IsTransferringPlanValues = true;
      IsCheckingNewLinesValuesTransfer = true;
    }

    #region Constructors
    public CrCommandRefreshSinglePlanningObject(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
    {
    }

    public CrCommandRefreshSinglePlanningObject(CoCommandBase iCommand)
        : base(iCommand)
    {
    }
    #endregion Constructors

    protected override bool ExecuteCommand()
    {
      CrStatisticManager statisticManager = null;
      bool statisticSessionStarted = false;
      // Starts true, so a missing usage, or a ready usage that is not a planning function, returns
      // success with no further calls.
      bool result = true;

      CrModelApplication modelApplication = CrSession.Instance.ActiveApplication;
      CrPlanningObjectUsage planningObjectUsage = null;
      if (mPouKey == null)
      {
        planningObjectUsage = CommandContext.FirstView.ModelObject as CrPlanningObjectUsage;
      }
      else
      {
        planningObjectUsage = modelApplication.PlanningObjectManager.GetPlanObject(mPouKey);
      }

      if (planningObjectUsage != null)
      {
        planningObjectUsage.ModelApplication.AssignConnectivityContext(false);
        statisticManager =
            planningObjectUsage.ModelApplication.ConnectivityContext.StatisticManager;
        statisticManager.ScenarioType = "REFRESH";
        statisticManager.DocumentName = planningObjectUsage.ModelApplication.Document.Name;
        // When a statistics session is already running, no separate assign event is started below.
        statisticSessionStarted = statisticManager.StatisticSessionStarted;

        // Failed usages are skipped; the undo/redo stack is cleared before logon and assignment.
        if (!planningObjectUsage.IsPlanningObjectReady() && !planningObjectUsage.IsFailed())
        {
          CommandProcessor.ClearUndoRedoStack();
          result = planningObjectUsage.EnsureLogon();
          if (result)
          {
            planningObjectUsage.Assign();
          }
        }
        CrPlanningFunctionUsage planningFunctionUsage =
          planningObjectUsage as CrPlanningFunctionUsage;
        // The selector step runs only if the planning object step did not fail; a failed logon
        // above leaves result false and skips it.
        if (planningFunctionUsage != null && result)
        {
          ICrDataProvider selectorDataProvider = planningFunctionUsage.SelectorDataProvider;
          if (selectorDataProvider != null)
          {
            if (!selectorDataProvider.IsReady() && !selectorDataProvider.IsFailed())
            {
              selectorDataProvider.SyncRequested = true;
              selectorDataProvider.InstantiationFailed = false;
              result = selectorDataProvider.EnsureLogon();
              // The busy display is switched on whether or not the selector logon succeeded.
              CommandProcessor.DisplayBusy(true, this);
              if (result)
              {
                // Cleaned is reset to false before the full assignment, which runs with no
                // variable prompt.
                selectorDataProvider.Cleaned.BoolValue = false;
                ICoStatisticEvent statisticEventAssign = null;
                try
                {
                  if (!statisticSessionStarted)
                  {
                    statisticEventAssign =
                      statisticManager.StartEvent(
                        CrStatisticManager.APPLICATION_COMMAND, GetType().Name, true);
                  }

                  mVarContextChangeHelper = new CrVarContextChangeCommandHelper(modelApplication);

                  result = selectorDataProvider.AssignCompletely(mVarContextChangeHelper,
                    CreWithVariablePrompt.No);
                }
                finally
                {
                  // The event, if one was started, is ended even when AssignCompletely throws.
                  if (statisticEventAssign != null)
                  {
                    statisticManager.EndEvent(statisticEventAssign);
                  }
                }
              }
            }
          }
        }
      }

      return result;
    }

    public override void UpdateVisibleState(common.commands.CoCommandContext iCommandContext)
    {
      bool isVisible = false;
      if (iCommandContext != null && iCommandContext.FirstView != null)
      {
        CrPlanningObjectUsage planningObjectUsage = iCommandContext.FirstView.ModelObject as CrPlanningObjectUsage;
        // Offered only while the selected usage is not ready; a ready usage or a selection that is
        // not a planning object hides and disables it.
        if (planningObjectUsage != null && !planningObjectUsage.IsPlanningObjectReady())
        {
          isVisible = true;
        }
      }

      VisibleInContextMenu = isVisible;
      Enabled = isVisible;
      Visible = isVisible;
    }
  }
}
