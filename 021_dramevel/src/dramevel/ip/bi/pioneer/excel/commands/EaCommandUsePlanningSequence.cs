/*
 * Adds a planning sequence usage to a model application as an undoable command. The first run lets
 * the user choose a sequence through the data-source selector, connects to that system and stores
 * the choice in mObjectInfo. A usage object is then built under an alias, added to the planning
 * object manager, assigned and set as the new command context. Undo removes it by alias, and Redo
 * calls Execute again with mIsRedo set so the session's active application is taken instead of the
 * command context.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using System;


namespace dramevel.ip.bi.pioneer.excel.commands
{
[Serializable]
public class EaCommandUsePlanningSequence : CoCommandBase
{
    /// <summary>
    /// Excluded from serialization; a deserialized command has it null, so its next run shows the
    /// selector again, while mPsAlias survives.
    /// </summary>
    [NonSerialized] private CoPlanningObjectInfo mObjectInfo;
    /// <summary>
    /// Created on the first run and kept, so redo rebuilds the usage under the alias that Undo
    /// searches for.
    /// </summary>
    private string mPsAlias;
    /// <summary>
    /// Set only during Redo and reset in its finally block.
    /// </summary>
    [NonSerialized] private bool mIsRedo;

    protected override void Init()
    {
       Init("dramevel.ip.bi.pioneer.core.command.useplansequence", -1, "cmd.useplanseq".GetLocalizedText ("Use Planning Sequence ..."));

      IsChanging = true;
      IsContextDependent = true;
      Visible = true;
      VisibleInContextMenu = true;
      Enabled = true;
      IsUndoable = true;
      IsForcingExecution = true;
      IsSyncComments = true;
    }

    public EaCommandUsePlanningSequence(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    { }

    public EaCommandUsePlanningSequence(CoCommandBase iCommand)
      : base(iCommand)
    { }

    protected override bool ExecuteCommand()
    {            
      bool lRet = true;

      ICoStatisticEvent lStatisticEvent = null;
      CrModelApplication lModelApplication = null;
      // Redo takes the session's active application; a normal run takes the one behind the first
      // view of the command context.
      if (mIsRedo)
        lModelApplication = CrSession.Instance.ActiveApplication;
      else
        lModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
      CrPlanningObjectManager lPlanningObjMgr = lModelApplication?.PlanningObjectManager;

      // With no model application the method does nothing and returns true, because lRet starts as
      // true.
      if (lModelApplication != null)
      {
        // Make sure that the connectivity context is valid.
        lModelApplication.AssignConnectivityContext();

        // From here on we must assume that there is a new statistics session
        CrStatisticManager lStatisticsManager = lModelApplication.ConnectivityContext.StatisticManager;
        lStatisticsManager.ScenarioType = "NEW";
        lStatisticsManager.DocumentName = lModelApplication.Document?.Name;
        // Captured before any event is started; this command starts and ends its own event only
        // when no statistics session was running.
        bool sessionStarted = lStatisticsManager.StatisticSessionStarted;

        try
        {
          // The selector and the connection are used only while no object info is held; a redo in
          // the same session skips them.
          if (mObjectInfo is null)
          {
            mObjectInfo = new CoPlanningObjectInfo(CoePlanningObjectType.Sequence);

            ISystemInfo lSystemInfo = null;
            if (lModelApplication != null && lModelApplication.PlanningSystemRuntime != null && lModelApplication.PlanningSystemRuntime.SystemInfo != null)
            {
              // Two clones are made: one is passed to the selector, the other is kept in the
              // stored info, both separate from the runtime's object.
              lSystemInfo = (ISystemInfo)((ICloneable)lModelApplication.PlanningSystemRuntime.SystemInfo).Clone();
              mObjectInfo.SystemInfo = (ISystemInfo)((ICloneable)lSystemInfo).Clone();
            }

            CrSession.Instance.StartWaitCursor();

            // A null result, meaning nothing was chosen, ends the run with false.
            var lPlanningObjectInfo = EaSession.Instance.DataSourceSelector.GetPlanningObjectInfo(lSystemInfo, CoePlanningObjectType.Sequence, lModelApplication);

            if (lPlanningObjectInfo != null)
            {
              var lConnectionInfo = new CoConnectionInfo(lPlanningObjectInfo.SystemInfo);
              lRet = CrSession.Instance.ConnectionManager.Connect(lConnectionInfo, lModelApplication);
              if (lRet)
                mObjectInfo = lPlanningObjectInfo;
            }
            else
            {
              lRet = false;
            }
          }
        }
        catch (Exception exc)
        {
          // Any exception while choosing or connecting goes to the exception helper and sets
          // false, so nothing is created below.
          CrSession.Instance.ExceptionHelper.TrySuppressException(exc, new CoMessengerConfig(CoeMessageType.Nil, exc));
          lRet = false;
        }

        // End with error if connection could not have been established
        if (lRet)
        {
          if (!sessionStarted)
            lStatisticEvent = lStatisticsManager.StartEvent(CrStatisticManager.APPLICATION_COMMAND, this.GetType().Name);

          CrPlanningSequenceUsage lNewPlanObject = null;

          try
          {
            // Null and empty both count as no alias, and a new key is generated; otherwise the
            // existing alias is reused.
            if (string.IsNullOrEmpty(mPsAlias))
              mPsAlias = lModelApplication.PlanningObjectManager.GenerateNewPsKey();

            // Gets its own clone of the stored info, so every rebuilt usage holds a separate copy.
            lNewPlanObject = new CrPlanningSequenceUsage(lPlanningObjMgr, mPsAlias)
            {
              ObjectInfo = (CoPlanningObjectInfo)mObjectInfo.Clone()
            };

            lModelApplication.PlanningObjectManager.AddPlanObject(lNewPlanObject);
            // Added before Assign, so an exception from Assign reaches the catch with the object
            // already in the manager, where it is deleted.
            lNewPlanObject.Assign();

            // A failed instantiation returns false, yet the object stays in the manager and is
            // still set as the new context below.
            if (lNewPlanObject.InstantiationFailed)
            {
              // ICO instantiation failed, return false
              lRet = false;
            }

            if (lStatisticEvent != null)
              lStatisticsManager.EndEvent(lStatisticEvent);
          }
          catch (Exception exc)
          {
            CrSession.Instance.ExceptionHelper.TrySuppressException(exc, new CoMessengerConfig(CoeMessageType.Nil, exc));
            lNewPlanObject?.Delete();
            lRet = false;
          }

          if (lNewPlanObject != null)
          {
            IsNewCommandContext = true;
            // The new usage becomes the context for the commands that follow.
            NewCommandContext = CoCommandContext.CreateUntraceableCommandContext(lNewPlanObject);
          }
        }
      }

      return lRet;
    }

    public override bool Undo()
    {
      // The lookup uses the active application; when there is no alias or no matching usage
      // nothing is deleted, and the result is still true.
      if (!string.IsNullOrEmpty(mPsAlias))
      {
        var lPlanObject = CrSession.Instance.ActiveApplication.PlanningObjectManager.GetPlanObject(mPsAlias) as CrPlanningSequenceUsage;
        if (lPlanObject != null)
        {
          lPlanObject.Delete();
        }
      }

      return true;
    }

    public override bool Redo()
    {
      mIsRedo = true;
      try
      {
        // Repeats the full execution with mIsRedo set, reusing the alias and any object info still
        // held.
        return Execute();
      }
      finally
      {
        mIsRedo = false;
      }
    }

    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      bool lEnabled = false;
      bool lVisible = false;
      // Hidden and disabled when protection forbids the action or the first view's model object is
      // neither an application nor a planning object manager; otherwise visible, and enabled
      // unless IsSacPlanning reports true.
      if (ProtectionCheck.Instance.IsActionAllowed())
      {
        CrModelApplication lModelApplication = iCommandContext.FirstView.ModelObject as CrModelApplication;
        CrPlanningObjectManager lPlanningObjManager = iCommandContext.FirstView.ModelObject as CrPlanningObjectManager;
        if (lModelApplication != null || lPlanningObjManager != null)
        {
          lEnabled = !PlanningCheck.Instance.IsSacPlanning();
          lVisible = true;
        }
      }

      Enabled = lEnabled;
      Visible = lVisible;
      VisibleInContextMenu = lVisible;
    }

    public override string UndoRedoDisplayText
    {
      get
      {
        // With no chosen object, before the first run or after deserialization, the command text
        // is returned; otherwise the object's Id fills {0}.
        if (mObjectInfo != null)
        {
          return "cmd.UsePSequenceUndo".GetLocalizedText(
             "Use Planning Sequence {0}",
             mObjectInfo.Id // 0
          );
        }
        else
        {
          return Text;
        }
      }
    }
  }
}
