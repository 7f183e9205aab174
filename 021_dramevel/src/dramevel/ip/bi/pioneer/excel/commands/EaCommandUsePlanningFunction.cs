/*
 * Adds a planning function usage to a model application as an undoable command. On first execution
 * the user picks a function through the data-source selector, a connection to the picked system is
 * made, and the result is kept in mObjectInfo. A usage object is then created under an alias,
 * registered with the planning object manager, assigned and made the new command context. Undo
 * deletes it by alias, and Redo reruns Execute with mIsRedo set so that the session's active
 * application is used.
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
public class EaCommandUsePlanningFunction : CoCommandBase
{
    /// <summary>
    /// Not serialized, so after deserialization it is null and the next execution shows the picker
    /// again, while the alias is kept.
    /// </summary>
    [NonSerialized] private CoPlanningObjectInfo mObjectInfo;
    /// <summary>
    /// Generated once and then reused, so a redo recreates the usage under the same alias that Undo
    /// looks up.
    /// </summary>
    private string mPfAlias;
    /// <summary>
    /// True only while Redo runs; the finally block there resets it.
    /// </summary>
    [NonSerialized] private bool mIsRedo;

    protected override void Init()
    {
      Init("dramevel.ip.bi.pioneer.core.command.usePlanningFunction", -1, "cmd.useplanfunc".GetLocalizedText("Use Planning Function ..."));

      IsChanging = true;
      IsContextDependent = true;
      Visible = true;
      VisibleInContextMenu = true;
      Enabled = true;
      IsUndoable = true;
      IsForcingExecution = true;
      IsSyncComments = true;
    }

    public EaCommandUsePlanningFunction(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    { }

    public EaCommandUsePlanningFunction(CoCommandBase iCommand)
      : base(iCommand)
    { }

    protected override bool ExecuteCommand()
    {            
      bool lRet = true;

        ICoStatisticEvent lStatisticEvent = null;
        CrModelApplication lModelApplication = null;
        // During redo the session's active application is used instead of the first view of the
        // command context.
        if (mIsRedo)
          lModelApplication = CrSession.Instance.ActiveApplication;
        else
          lModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
        CrPlanningObjectManager lPlanningObjMgr = lModelApplication?.PlanningObjectManager;

        // Without a model application nothing happens, and the method still returns true because
        // lRet starts as true.
        if (lModelApplication != null)
      {
        // Make sure that the connectivity context is valid.
        lModelApplication.AssignConnectivityContext();

        // From here on we must assume that there is a new statistics session
        CrStatisticManager lStatisticsManager = lModelApplication.ConnectivityContext.StatisticManager;
        lStatisticsManager.ScenarioType = "NEW";
        lStatisticsManager.DocumentName = lModelApplication.Document?.Name;
        // Read before any event starts; an event is opened and closed by this command only when no
        // statistics session was running.
        bool sessionStarted = lStatisticsManager.StatisticSessionStarted;

        try
        {
          // Picking and connecting happen only while no object info is stored; a redo in the same
          // session skips both.
          if (mObjectInfo is null)
          {
            mObjectInfo = new CoPlanningObjectInfo(CoePlanningObjectType.Function);
            ISystemInfo lSystemInfo = null;
            if (lModelApplication != null && lModelApplication.PlanningSystemRuntime != null && lModelApplication.PlanningSystemRuntime.SystemInfo != null)
            {
              // Cloned twice, so the selector and the stored info each get a copy separate from
              // the runtime's.
              lSystemInfo = (ISystemInfo)((ICloneable)lModelApplication.PlanningSystemRuntime.SystemInfo).Clone();
              mObjectInfo.SystemInfo = (ISystemInfo)((ICloneable)lSystemInfo).Clone();
            }

            CrSession.Instance.StartWaitCursor();

            var lPlanningObjectInfo = EaSession.Instance.DataSourceSelector.GetPlanningObjectInfo(lSystemInfo, CoePlanningObjectType.Function, lModelApplication);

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
          // Exceptions from picking or connecting go to the exception helper and turn the result
          // false, which skips creation below.
          CrSession.Instance.ExceptionHelper.TrySuppressException(exc, new CoMessengerConfig(CoeMessageType.Nil, exc));
          lRet = false;
        }

        // End with error if connection could not have been established
        if (lRet)
        {
          if (!sessionStarted)
            lStatisticEvent = lStatisticsManager.StartEvent(CrStatisticManager.APPLICATION_COMMAND, this.GetType().Name);
          
          CrPlanningFunctionUsage lNewPlanObject = null;

          try
          {
            // First execution generates a new key; a redo keeps the existing one.
            if (mPfAlias == null)
              mPfAlias = lModelApplication.PlanningObjectManager.GenerateNewPfKey();

            // The stored info is cloned, so every usage created by execute or redo has its own
            // copy.
            lNewPlanObject = new CrPlanningFunctionUsage(lPlanningObjMgr, mPfAlias)
            {
              ObjectInfo = (CoPlanningObjectInfo)mObjectInfo.Clone()
            };

            lModelApplication.PlanningObjectManager.AddPlanObject(lNewPlanObject);
            // Assign runs after registration, so if it throws, the catch deletes an object that is
            // already in the manager.
            lNewPlanObject.Assign();

            // A failed instantiation makes the command return false, but the object stays
            // registered and still becomes the new context below.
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
            // The created usage becomes the context for the commands that follow.
            NewCommandContext = CoCommandContext.CreateUntraceableCommandContext(lNewPlanObject);
          }
        }
      }

      return lRet;
    }

    public override bool Undo()
    {
      // Looks the alias up in the active application; with no alias or no matching usage nothing
      // is deleted, and Undo still returns true.
      if (!string.IsNullOrEmpty(mPfAlias))
      {
        var lPlanObject = CrSession.Instance.ActiveApplication.PlanningObjectManager.GetPlanObject(mPfAlias) as CrPlanningFunctionUsage;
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
        // Runs the whole execution again with mIsRedo set, reusing the alias and, if it is still
        // held, the stored object info.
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
      // Both flags stay false when protection forbids the action or the first view's model object
      // is neither an application nor a planning object manager; otherwise the command is visible
      // and enabled unless IsSacPlanning reports true.
      if (ProtectionCheck.Instance.IsActionAllowed())
      {
        CrModelApplication lModelApplication         = iCommandContext.FirstView.ModelObject as CrModelApplication;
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
        // Before an object has been picked, or after deserialization, the command's own text is
        // shown; otherwise the picked object's Id fills {0}.
        if ( mObjectInfo != null )
        {
          return "cmd.UsePFunctionUndo".GetLocalizedText(
             "Use Planning Function {0}",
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
