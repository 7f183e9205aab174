/*
 * Sets or clears the delta-mode aggregation level on the planning object usage shown in the
 * command context's first view, and supports undo and redo. UpdateVisibleState and ExecuteCommand
 * both call FindPOUsage, which caches the usage in mPOUsage; ExecuteCommand reuses a cached or
 * preset usage instead of looking it up again. In assign mode, the level comes from DeltaALVLInfo
 * if it was preset, or otherwise from SelectALVL. The previous value is kept for Undo. Undo and
 * Redo find the usage again by its stored alias, because the usage reference is not serialized.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using System;

namespace dramevel.ip.bi.pioneer.excel.commands;

/// <summary>
/// EaCommandAssignDeltaALVL assigns or removes the aggregation level for delta mode of a planning object.
/// </summary>
[Serializable]
public class EaCommandAssignDeltaALVL : CoCommandBase
{
    /// <summary>
    /// When true, ExecuteCommand assigns a level; when false, it removes the current one.
    /// </summary>
    private bool mIsNewALVL;
    /// <summary>
    /// The key of the usage, recorded at execution; Undo and Redo use it to look the usage up
    /// again.
    /// </summary>
    private string mPOAlias;
    private common.connectivity.CoPlanningObjectInfo mDeltaALVLInfo;
    /// <summary>
    /// The DeltaALVL value the usage held before execution; Undo writes it back.
    /// </summary>
    private common.connectivity.CoPlanningObjectInfo mUndoDeltaALVLInfo;
    /// <summary>
    /// Not serialized with the command, so it is lost when the command is serialized; Undo and Redo
    /// therefore use mPOAlias instead.
    /// </summary>
    [NonSerialized]
    private CrPlanningObjectUsage mPOUsage;

    //##########################################################################
    /// <summary>
    /// New alvl?
    /// </summary>
    public bool IsNewALVL
    {
        get
        {
            return mIsNewALVL;
        }
        set
        {
            mIsNewALVL = value;
        }
    }

    /// <summary>
    /// Gets or sets the DeltaALVLInfo.
    /// </summary>
    public common.connectivity.CoPlanningObjectInfo DeltaALVLInfo
    {
        get { return mDeltaALVLInfo; }
        set { mDeltaALVLInfo = value; }
    }

    /// <summary>
    /// Gets or sets the ready-to-use (valid) POUsage.
    /// </summary>
    public CrPlanningObjectUsage PlanObjectUsage
    {
        get { return mPOUsage; }
        set { mPOUsage = value; }
    }


    //##########################################################################
    /// <summary>
    /// Initialize this EaCommandAssignDeltaALVL.
    /// </summary>
    protected override void Init()
    {
        // An icon id of -1 is passed here; the menu text is localized, with the English default as
        // fallback.
        Init("dramevel.ip.bi.pioneer.core.command.assigndeltaalvl", -1,
            CoLanguageOptions.GetLocalizedText("cmd.assigndeltaalvl",
                                                "Assign Aggregation Level for Delta mode"));

        IsChanging = true;
        IsContextDependent = true;
        Visible = true;
        VisibleInContextMenu = true;
        Enabled = true;
        // Enables the Undo and Redo overrides below.
        IsUndoable = true;
        IsForcingExecution = true;
        IsSyncComments = true;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iCommandProcessor"></param>
    public EaCommandAssignDeltaALVL(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
    { }

    /// <summary>
    /// Constructor called by Clone.
    /// </summary>
    /// <param name="iCommand">The object to be cloned.</param>
    public EaCommandAssignDeltaALVL(CoCommandBase iCommand)
        : base(iCommand)
    {
    }

    protected override bool ExecuteCommand()
    {
        bool ok = true;

        // Looks up the usage only if none was preset or cached by an earlier UpdateVisibleState
        // call.
        if (mPOUsage == null)
        {
            FindPOUsage(CommandContext);
        }
        if (mPOUsage != null)
        {
            // The alias is stored even if no level ends up being assigned.
            mPOAlias = mPOUsage.Key.StringValue;
            CrModelApplication modelApp = mPOUsage.ModelApplication;

            if (mIsNewALVL)
            {
                // A level preset through DeltaALVLInfo skips the interactive selection.
                if (mDeltaALVLInfo == null)
                {
                    SelectALVL();
                }
                // If the selection was cancelled or failed, the usage is left unchanged and the
                // command still returns true.
                if (mDeltaALVLInfo != null)
                {
                    TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.AssignDeltaALVL", "Assign Aggregation Level {0} of Planning Object {1}", new object[] { CoDisplayUtils.GetText(mDeltaALVLInfo), mPOAlias });

                    // The old value must be captured before it is overwritten, or Undo would have
                    // nothing to restore.
                    mUndoDeltaALVLInfo = mPOUsage.DeltaALVL;
                    mPOUsage.DeltaALVL = mDeltaALVLInfo;
                }
            }
            else
            {
                TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.RemoveDeltaALVL", "Remove Aggregation Level of Planning Object {0}", new object[] { mPOAlias });

                mUndoDeltaALVLInfo = mPOUsage.DeltaALVL;
                mPOUsage.DeltaALVL = null;
            }
        }
        else
        {
            var tmp = mPOUsage?.DeltaALVL;
        }

        // ok is never set to false, so execution reports success on every path.
        return ok;
    }

    public override bool Undo()
    {
        // An empty alias means execution found no usage, so there is nothing to restore.
        if (!string.IsNullOrEmpty(mPOAlias))
        {
            // The usage is resolved from the active application's planning object manager. If the
            // alias no longer exists there, the undo does nothing and still returns true.
            CrPlanningObjectUsage poUsage = CrSession.Instance.ActiveApplication.PlanningObjectManager.GetPlanObject(mPOAlias);
            if (poUsage != null)
            {
                poUsage.DeltaALVL = mUndoDeltaALVLInfo;
            }
        }
        return true;
    }

    public override bool Redo()
    {
        if (!string.IsNullOrEmpty(mPOAlias))
        {
            CrPlanningObjectUsage poUsage = CrSession.Instance.ActiveApplication.PlanningObjectManager.GetPlanObject(mPOAlias);
            if (poUsage != null)
            {
                // Reapplies the value that ExecuteCommand stored in mDeltaALVLInfo.
                poUsage.DeltaALVL = mDeltaALVLInfo;
            }
        }
        return true;
    }

    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
        bool state = false;

        // This also caches the usage, which ExecuteCommand then reuses.
        FindPOUsage(iCommandContext);
        if (mPOUsage != null)
        {
            state = true;
        }

        Enabled = state;
        Visible = state;
        VisibleInContextMenu = state;
    }

    /// <summary>
    /// Asks the data source selector for an ALVL on the model application's system. mDeltaALVLInfo
    /// is filled only if the user picks one and the connection leaves a system info in place.
    /// </summary>
    private void SelectALVL()
    {
        if (mPOUsage != null)
        {
            CrModelApplication crModelApp = mPOUsage.ModelApplication;
            try
            {
                common.connectivity.CoPlanningObjectInfo alvl = new common.connectivity.CoPlanningObjectInfo(CoePlanningObjectType.ALVL);
                common.connectivity.interfaces.ISystemInfo sysInfo = null;
                if (crModelApp != null && crModelApp.PlanningSystemRuntime != null && crModelApp.PlanningSystemRuntime.SystemInfo != null)
                {
                    // The runtime's system info is cloned for the selector, and cloned again for
                    // the new ALVL info, so the two never share an instance.
                    sysInfo = (common.connectivity.interfaces.ISystemInfo)crModelApp.PlanningSystemRuntime.SystemInfo.Clone();
                    alvl.SystemInfo = (common.connectivity.interfaces.ISystemInfo)sysInfo.Clone();
                }
                CrSession.Instance.StartWaitCursor();
                common.connectivity.CoPlanningObjectInfo selAlvl = EaSession.Instance.DataSourceSelector.GetPlanningObjectInfo(sysInfo, CoePlanningObjectType.ALVL, crModelApp);
                if (selAlvl != null)
                {
                    common.connectivity.CoConnectionInfo connInfo = new common.connectivity.CoConnectionInfo(selAlvl.SystemInfo);
                    // Connects to the system of the chosen level before it is accepted. The result
                    // is judged by the connection info's SystemInfo afterwards.
                    CrSession.Instance.ConnectionManager.Connect(connInfo, crModelApp);
                    if (connInfo.SystemInfo != null)
                    {
                        alvl.SystemInfo = selAlvl.SystemInfo;
                        alvl.Id = selAlvl.Id;
                        alvl.Name = selAlvl.Name;
                        mDeltaALVLInfo = alvl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from selection or connection are passed to the exception helper as an
                // error message, and mDeltaALVLInfo stays null.
                CrSession.Instance.ExceptionHelper.TrySuppressException(ex, new CoMessengerConfig(CoeMessageType.Error, ex), CoLogger.Severity.Information, true);
            }
        }
    }

    private void FindPOUsage(CoCommandContext iCommandContext)
    {
        // With no first view, mPOUsage keeps its previous value. If the model object is not a
        // planning object usage, the `as` cast sets it to null.
        if (iCommandContext.FirstView != null)
        {
            mPOUsage = iCommandContext.FirstView.ModelObject as CrPlanningObjectUsage;
        }
    }
}
