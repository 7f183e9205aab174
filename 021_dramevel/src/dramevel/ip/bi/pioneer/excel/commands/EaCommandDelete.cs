/*
 * Excel-side deletion of model items, and assigning or removing a workbook's planning model, both
 * as undoable commands. EaCommandDelete fills in hooks of CrCommandDelete. StartDeletion builds a
 * redisplay helper from the first item's model application and an empty auto-filter conflict map,
 * and PrepareDelete then uses both for each grid, so StartDeletion has to run before any
 * PrepareDelete call. Grids inside a grid container get their shared-axis state captured, and Undo
 * restores that state after the base undo. EaCommandAssignPlanningModel sets a planning model,
 * chosen through a dialog when none is preset, or clears it. It keeps the previous model and any
 * defaulted cell locking value so Undo and Redo can switch back and forth.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using BiExcelBase.commands.SharedAxis;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary> Extends CrCommandDelete by Excel specific parts.
    /// </summary>
    [Serializable]
    public class EaCommandDelete : CrCommandDelete
    {
        /// <summary>
        /// Built fresh in StartDeletion for each deletion run and not serialized, so it exists only
        /// on the live command instance that performed the deletion.
        /// </summary>
        [NonSerialized]
        private EaRedisplayHelper mRedisplayHelper;

        /// <summary>
        /// Contains listobjects that will be restored with their AutoFilter after the delete command. 
        /// This is used only with the first 'delete' command. The second 'delete' command uses the undo of the first.
        /// </summary>
        [NonSerialized]
        private Dictionary<EaListObjectAndRange, EaListObjectAndRange> mConflictingListObjectsWithAutoFilter;

        /// <summary>
        /// Created lazily by the first grid that sits in a grid container; it stays null when no
        /// deleted grid belongs to a container, and Undo then skips the shared-axis restore.
        /// </summary>
        [NonSerialized()]
        private EaSharedAxisUndoRedoHelper mAxisUndoRedoHelper;

        /// <summary>
        /// Initializes the command.
        /// </summary>
        protected override void Init()
        {
            // Registers under the core delete command name, the same string
            // EaCommandAsyRSwitchDataSourceMode passes to GetCommandClone before casting the clone
            // to EaCommandDelete.
            Init("dramevel.ip.bi.pioneer.core.commands.delete", -1, CoLanguageOptions.GetLocalizedText("cmd.Delete", "Delete"));
        }

        /// <summary>
        /// Only forwards to the base; unlike the other commands here, no flags are set in this
        /// override.
        /// </summary>
        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
        }

        /// <summary> Constructor of the command
        /// </summary>
        /// <param name="iCommandProcessor">CommandProcessor of this command</param>
        public EaCommandDelete(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        { }

        /// <summary>
        /// The helper is built from the model application of DeleteList[0], so the list needs at
        /// least one item, and that application must be an EaModelWbApplication or the cast throws;
        /// this one helper then serves every item in the list.
        /// </summary>
        protected override void StartDeletion()
        {
            this.mRedisplayHelper = new EaRedisplayHelper((EaModelWbApplication)this.DeleteList[0].ModelApplication);
            this.mRedisplayHelper.Init();

            // A new map on every run, so list objects collected by an earlier deletion are not
            // carried into this one.
            this.mConflictingListObjectsWithAutoFilter = new Dictionary<EaListObjectAndRange, EaListObjectAndRange>();
        }

        /// <summary>
        /// Only EaItemGrid items are handled; any other model item passes through unchanged. For a
        /// grid it checks whether its range conflicts with the worksheet auto-filter and adds list
        /// objects with conflicting filters to the shared map. If either check hits, the worksheet
        /// stores its auto-filter state, told whether the worksheet filter itself must go.
        /// </summary>
        protected override void PrepareDelete(ICrModelItem iItem)
        {
            if (iItem is EaItemGrid)
            {
                bool deleteWorksheetAutoFilter = false;
                bool updateListObjectsWithAutoFilter = false;

                EaItemGrid item = (EaItemGrid)iItem;

                deleteWorksheetAutoFilter = this.mRedisplayHelper.IsWorksheetAutoFilterConflicting(item.EaRange);
                // The map accumulates across all grids of this deletion, so a later grid's
                // StoreAutoFilter call also receives list objects found for earlier grids.
                updateListObjectsWithAutoFilter = this.mRedisplayHelper.UpdateListObjectsWithFilterConflicts(item.EaRange, this.mConflictingListObjectsWithAutoFilter);
                if (deleteWorksheetAutoFilter || updateListObjectsWithAutoFilter)
                {
                    item.EaRange.Worksheet.StoreAutoFilter(deleteWorksheetAutoFilter, this.mConflictingListObjectsWithAutoFilter);
                }
            }
        }

        /// <summary>
        /// Captures state only for an EaItemGrid that reports IsPartOfGridContainer and has a
        /// non-null GridContainer. All such grids share one helper, and each call passes its
        /// container's key string.
        /// </summary>
        protected override void PrepareDeletionOfSharedGrid(CrModelItemGrid iGrid)
        {
            EaItemGrid grid = iGrid as EaItemGrid;
            if (grid != null && grid.IsPartOfGridContainer)
            {
                EaItemGridContainer container = grid.GridContainer;
                if (container != null)
                {
                    if (mAxisUndoRedoHelper == null)
                    {
                        mAxisUndoRedoHelper = EaSharedAxisUndoRedoHelper.CreateFromReferenceKey();
                    }
                    mAxisUndoRedoHelper.CaptureState(container.Key.StringValue);
                }
            }
        }

        /// <summary>
        /// The base undo runs first. The shared-axis state is restored only if that undo succeeded
        /// and a helper was created during deletion. Redo is not overridden and is left entirely to
        /// the base class.
        /// </summary>
        public override bool Undo()
        {
            bool executionResult = base.Undo();

            if (executionResult && mAxisUndoRedoHelper != null)
            {
                executionResult = mAxisUndoRedoHelper.Undo();
            }

            return executionResult;
        }
    }
    /// <summary>
    ///  Command that assign a planning cube to this workbook
    /// </summary>
    [Serializable]
    public class EaCommandAssignPlanningModel : CoCommandBase
    {
        /// <summary>
        /// Model to assign, either set directly through PlanningModelInfo or filled in by
        /// SelectPlanningModel; Redo applies it again.
        /// </summary>
        private CoPlanningObjectInfo mPlanningModelInfo;
        /// <summary>
        /// The model the application had before ExecuteCommand changed it, possibly null; Undo puts
        /// it back.
        /// </summary>
        private CoPlanningObjectInfo mUndoPlanningModelInfo;
        /// <summary>
        /// Cell locking value that ExecuteCommand filled in because none was set; null when a value
        /// already existed. Undo clears the value and Redo rewrites it only when this field is
        /// non-null.
        /// </summary>
        private String mRedoCellLocking;

        /// <summary>
        /// True by default, which assigns a model; false removes the current one.
        /// </summary>
        public bool IsNewModel
        {
            get { return this.mIsNewModel; }
            set { this.mIsNewModel = value; }
        }

        public CoPlanningObjectInfo PlanningModelInfo
        {
            get { return mPlanningModelInfo; }
            set { mPlanningModelInfo = value; }
        }

        /// <summary>
        /// All flags are set here, after the named Init call, because this class does not override
        /// the three-argument Init.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.assignplanningmodel", -1, CoLanguageOptions.GetLocalizedText("cmd.AssignPlanningModel", "Set Planning Model ..."));
            IsChanging = true;
            IsContextDependent = true;
            Visible = true;
            Enabled = true;
            IsUndoable = true;
            IsForcingExecution = true;
            IsSyncComments = true;
        }
        /// <summary>
        /// Initializes new flag
        /// </summary>
        private bool mIsNewModel = true;
        public EaCommandAssignPlanningModel(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }
        public EaCommandAssignPlanningModel(CoCommandBase iCommand)
            : base(iCommand)
        { }

        /// <summary>
        /// The model application comes from the context's first view. Assign path: with no preset
        /// info the selection dialog is shown, and if the info is still null the command fails with
        /// model and cell locking unchanged. Otherwise it warns if a planning data area exists,
        /// remembers the old model and sets the new one. Remove path: it warns, remembers the old
        /// model, sets the model to null and always succeeds.
        /// </summary>
        protected override bool ExecuteCommand()
      {
            bool executionResult = true;

            CrModelApplication tMA = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
            if (IsNewModel)
            {
                // 1. If planning model info not assigned -> show selection dialog
                if (mPlanningModelInfo == null)
                {
                    SelectPlanningModel();
                }

                // 2. If planning model info was set (either by selection or by direct assignment) -> set undo/redo text as in Excel and assign planning model info
                if (mPlanningModelInfo != null)
                {
                    this.TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.AssignPlanningModel1", "Set Planning Model {0}", CoDisplayUtils.GetText(mPlanningModelInfo));

                    ShowWarningMessageWhenPlanningDataAreaExists(tMA);

                    mUndoPlanningModelInfo = tMA.PlanningModel;
                    tMA.PlanningModel = mPlanningModelInfo;
                    // Reset so the field reflects only this execution; it becomes non-null again
                    // only if the default below is applied.
                    mRedoCellLocking = null;

                    // For cell locking when no value is set -> use transactional values if backend supports it, otherwise use 'per query'
                    if (string.IsNullOrEmpty(tMA.CellLocking.StringValue))
                    {
                        if (tMA.BicsApplication.getProperties().getBooleanValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_BACKEND_CELL_LOCKING))
                        {
                            tMA.CellLocking.StringValue = dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.BackendAllQueries.ToString();
                        }
                        else
                        {
                            tMA.CellLocking.StringValue = dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.BackendPerQuery.ToString();
                        }
                        // Recorded only when the default was applied. Undo then knows to clear the
                        // value and Redo to write it again; a value that already existed is never
                        // touched.
                        mRedoCellLocking = tMA.CellLocking.StringValue;
                    }
                }
                else
                {
                    // No model was selected, for example because the dialog was cancelled or the
                    // selection had no system info. Planning model and cell locking stay as they
                    // were.
                    executionResult = false;
                }
            }
            else
            {
                // The undo text names the model being removed, read before it is cleared.
                this.TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.RemovePlanningModel", "Remove Planning Model {0}", CoDisplayUtils.GetText(tMA.PlanningModel));
                ShowWarningMessageWhenPlanningDataAreaExists(tMA);
                mUndoPlanningModelInfo = tMA.PlanningModel;
                tMA.PlanningModel = null;
            }

            return executionResult;
   }

        /// <summary>
        /// Works on the session's active application rather than the context view. It restores the
        /// remembered model and, when ExecuteCommand defaulted cell locking (which it does only
        /// when the value was null or empty), sets cell locking back to null. It returns true even
        /// when there is no active application.
        /// </summary>
        public override bool Undo()
        {
            CrModelApplication tMA = CrSession.Instance.ActiveApplication;
            if (tMA != null)
            {
                ShowWarningMessageWhenPlanningDataAreaExists(tMA);
                tMA.PlanningModel = mUndoPlanningModelInfo;
                if (mRedoCellLocking != null)
                {
                    tMA.CellLocking.StringValue = null;
                }
            }

            return true;
        }

        /// <summary>
        /// Sets the planning model to mPlanningModelInfo and, when ExecuteCommand defaulted cell
        /// locking, writes that same value again. It always returns true.
        /// </summary>
        public override bool Redo()
        {
            CrModelApplication tMA = CrSession.Instance.ActiveApplication;
            if (tMA != null)
            {
                ShowWarningMessageWhenPlanningDataAreaExists(tMA);
                tMA.PlanningModel = mPlanningModelInfo;
                if (mRedoCellLocking != null)
                {
                    tMA.CellLocking.StringValue = mRedoCellLocking;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates the visible state considering the command context.
        /// </summary>
        /// <param name="iCommandContext">Command context object to determine whether command is visible for given context.</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Protection must allow the action. Then enabled requires a CrModelApplication context
            // and a passing planning system check, and visibility follows that result. Under SAC
            // planning the command stays visible but is disabled. Example: allowed, valid context,
            // check passes, SAC planning gives Visible true and Enabled false. When protection
            // blocks the action, both stay false.
            bool bEnabled = false;
            bool visible = false;
            if (ProtectionCheck.Instance.IsActionAllowed())
            {
                bEnabled = IsEnabledForContext(iCommandContext);

                bEnabled = bEnabled && IsEnabledCheckPlanningSystem();

                visible = bEnabled;
                if (visible && PlanningCheck.Instance.IsSacPlanning())
                {
                    bEnabled = false;
                }
            }
            Enabled = bEnabled;
            Visible = visible;
            VisibleInContextMenu = visible;

        }

        /// <summary>
        /// With no design-time planning system, or one without system info, the check passes.
        /// Otherwise the connection is looked up by the system alias, and the result is true only
        /// if it is a CrBwRfcConnection whose SupportsDataAreaProperties is true; a missing
        /// connection or any other type gives false.
        /// </summary>
        private bool IsEnabledCheckPlanningSystem()
        {
            bool bEnabled = false;
            CrModelApplication iApp = CrSession.Instance.ActiveApplication;
           
                if (iApp.PlanningSystemDesignTime != null && iApp.PlanningSystemDesignTime.SystemInfo != null)
                {
                    CrBwRfcConnection tConn = CrSession.Instance.ConnectionManager.GetConnection(iApp.PlanningSystemDesignTime.SystemInfo.Alias) as CrBwRfcConnection;
                    if (tConn != null)
                    {
                        bEnabled = tConn.SupportsDataAreaProperties;
                    }
                }
                else
                {
                    bEnabled = true;
                }

            return bEnabled;
        }

        /// <summary>
        /// False for a null context or a context without a first view; otherwise true only if the
        /// first view's model object is a CrModelApplication, so a grid or other item context
        /// disables the command.
        /// </summary>
        private bool IsEnabledForContext(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return false;
            }
            if (iCommandContext.FirstView == null)
            {
                return false;
            }
            return iCommandContext.FirstView.ModelObject is CrModelApplication;
        }

        /// <summary>
        /// Opens the planning model selector, seeded with the runtime planning system info when one
        /// exists. After a selection it resets the connectivity context and connects to the
        /// selected system. If the connection info carries a system, it builds the model info from
        /// the selection's id and name, using the id when the name is empty. On cancel
        /// mPlanningModelInfo stays null. Exceptions go to TrySuppressException as errors.
        /// </summary>
        private void SelectPlanningModel()
        {
            CrModelApplication tMA = EaSession.Instance.ActiveWbApplication;
            try
            {
                CoPlanningObjectInfo tPOI = new CoPlanningObjectInfo(CoePlanningObjectType.Model);
                ISystemInfo tSysInfo = null;

                // Added check on tMA
                if (tMA != null && tMA.PlanningSystemRuntime != null && tMA.PlanningSystemRuntime.SystemInfo != null)
                {
                    tSysInfo = (ISystemInfo)tMA.PlanningSystemRuntime.SystemInfo.Clone();
                    tPOI.SystemInfo = (ISystemInfo)tSysInfo.Clone();
                }

                CrSession.Instance.StartWaitCursor();
                CoPlanningObjectInfo tSel = EaSession.Instance.DataSourceSelector.GetPlanningObjectInfo(tSysInfo, CoePlanningObjectType.Model, tMA);
                if (tSel != null)
                {
                    CoConnectionInfo info = new CoConnectionInfo(tSel.SystemInfo);
                    tMA.AssignConnectivityContext(false);

                    CrSession.Instance.ConnectionManager.Connect(info, tMA);
                    if (info.SystemInfo != null)
                    {
                        tPOI.SystemInfo = tSel.SystemInfo;
                        tPOI.Id = tSel.Id;
                        if (!String.IsNullOrEmpty(tSel.Name))
                        {
                            tPOI.Name = tSel.Name;
                        }
                        else
                        {
                            tPOI.Name = tSel.Id;
                        }
                        mPlanningModelInfo = tPOI;
                    }
                }
            }
            catch (Exception e)
            {
                CrSession.Instance.ExceptionHelper.TrySuppressException(e, new CoMessengerConfig(CoeMessageType.Error, e), CoLogger.Severity.Error, true);
            }
        }
        /// <summary>
        /// Adds the warning with message id 107006 to the messenger whenever the application
        /// already has a planning data area. It is called before every planning model change in
        /// ExecuteCommand, Undo and Redo; a null application adds nothing.
        /// </summary>
        private void ShowWarningMessageWhenPlanningDataAreaExists(CrModelApplication iModelApp)
        {
            if (iModelApp != null && !iModelApp.IsPlanningDataAreaNull())
            {
                int eMessageId = 107006;
                CoMessengerConfig tMC = new CoMessengerConfig(CoeMessageType.Warning, eMessageId);
                EaSession.Instance.Messenger.Add(tMC, null);
            }

        }
    }
}
