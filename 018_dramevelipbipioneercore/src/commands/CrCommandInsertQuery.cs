/*
 * Inserts a new query into a model application and makes the insert undoable. ExecuteCommand gets
 * a data source from DataSourceInfo, or from SelectQuery when none is set, and connects to that
 * data source's system. It then adjusts the BPC planning model, creates a data provider under
 * DpKey and runs a CrVarContextChangeCommandHelper, which may prompt for variables. The helper
 * stays on the instance, so Undo and Redo can replay it. Redo sets _isRedo while ExecuteCommand
 * runs, and the command then replays the helper instead of creating a provider. Subclasses can
 * replace SelectQuery and add work after a successful run through EndExecute.
 */
using System;

using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Superclass for command that insert query from DataSource or query code
    /// </summary>
    [Serializable]
    public abstract class CrCommandInsertQuery : CoCommandBase
    {
        //
        // The fields
        //

        [NonSerialized()]
        private IDataSourceInfo _dataSourceInfo;

        ///<summary>gets or sets ShowTaskPane</summary>
        public bool ShowTaskPane { get; set; } = true;

        /// <summary>
        /// When true, a successful run clears the data source's BicsQvXml and the new provider's
        /// QvNavStateXmlInitial.
        /// </summary>
        private bool _doResetInitialState;

        // Applies only for formated reports
        private bool? _applyDefaultFormats;
        private bool? _displaySymbols;
        private bool? _optimumCellWidthHeight;
        private bool? _repeatMembers;
        private bool? _repeatTitles;
        private bool? _displayScalingUnitsInHeader;

        private int _numberOfNewLines = -1;
        /// <summary>
        /// Copied into the statistic manager's ScenarioType at the start of every ExecuteCommand.
        /// </summary>
        private string _statisticScenarioType = "NEW";

        //
        // Constructors
        //

        protected CrCommandInsertQuery(CoCommandProcessor commandProcessor)
            : base(commandProcessor) {
            AlwaysUpdate = true;
        }

        protected CrCommandInsertQuery(CoCommandBase command)
            : base(command)
        {
        }

        #region getter / setter

        /// <summary>
        /// Gets or sets the data source info.
        /// </summary>
        /// <value>The data source info.</value>
        public IDataSourceInfo DataSourceInfo {
            // The backing field is [NonSerialized], so a deserialized command has no data source.
            // ExecuteCommand then calls SelectQuery, and Redo returns false.
            get { return _dataSourceInfo; }
            set { _dataSourceInfo = value; }
        }

        #endregion getter / setter

        /// Called to set the command properties (id, short- and description and so on)
        protected override void Init() {
            // Registers the command id with icon id -1 and a localized caption that falls back to
            // "Insert Query".
            Init("dramevel.ip.bi.pioneer.core.command.insertQuery",
                 -1, 
                 CoLanguageOptions.GetLocalizedText("btn.RibbonInsertQuery", "Insert Query"));
        }
        
        /// <summary> Initializes the base-properties of each command object
        /// </summary>
        /// <param name="name">Unique name of command, may not be NULL or empty
        /// </param>
        protected override void Init(string name, int iconId, string text) {
            base.Init(name, iconId, text);
            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
            // Starts disabled, and UpdateVisibleState below keeps the command disabled and hidden.
            Enabled = false;
            IsUndoable = true;
            IsForcingExecution = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Key of the data provider this command creates. ExecuteCommand generates one when it is
        /// null or empty and keeps it for Redo, which refuses to run while it is null.
        /// </summary>
        protected string _dpKey;
       
        /// <summary>
        /// True only while Redo is running ExecuteCommand; Redo's finally block resets it even if
        /// execution throws.
        /// </summary>
        protected bool _isRedo;

        // Helper for undo / redo.
        // No Init and copy constructor as all properties are serializable
        protected CrVarContextChangeCommandHelper _varContextChangeHelper;

        public string DpKey
        {
            get { return _dpKey; }
            set { _dpKey = value; }
        }

        public int NumberOfNewLines
        {
            get { return _numberOfNewLines; }
            set { _numberOfNewLines = value; }
        }

        public bool? ApplyDefaultFormats
        {
            get { return _applyDefaultFormats; }
            set { _applyDefaultFormats = value; }
        }

        public bool? DisplaySymbols
        {
            get { return _displaySymbols; }
            set { _displaySymbols = value; }
        }

        public bool? OptimumCellWidthHeight
        {
            get { return _optimumCellWidthHeight; }
            set { _optimumCellWidthHeight = value; }
        }

        public bool? RepeatMembers
        {
            get { return _repeatMembers; }
            set { _repeatMembers = value; }
        }

        public bool? RepeatTitles
        {
            get { return _repeatTitles; }
            set { _repeatTitles = value; }
        }

        public bool? DisplayScalingUnitsInHeader
        {
            get { return _displayScalingUnitsInHeader; }
            set { _displayScalingUnitsInHeader = value; }
        }

        public bool DoResetInitialState
        {
            get { return _doResetInitialState; }
            set { _doResetInitialState = value; }
        }

        public string StatisticScenarioType
        {
            get { return _statisticScenarioType;  }
            set { _statisticScenarioType = value;  }
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // With a data source, {0} is filled with its Type and {1} with its Name.
                if (_dataSourceInfo != null)
                    return CoLanguageOptions.GetLocalizedText("cmd.InsertQueryUndoRedo",
                        "Insert {0} '{1}'", _dataSourceInfo.Type, _dataSourceInfo.Name);

                // Without a data source, the localized template is returned with no arguments
                // filled in.
                return CoLanguageOptions.GetLocalizedText("cmd.InsertQueryUndoRedoUnspec", "Insert {0} '{1}'");
            }
        }

        protected override Boolean ExecuteCommand()
        {
            bool doIt = true;
            ICoStatisticEvent statEvent = null;
            // A redo works on the session's active application; a first run resolves the
            // application from the first view's model object.
            CrModelApplication mdlApplication = _isRedo ? CrSession.Instance.ActiveApplication :
                CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

            // No application means nothing is inserted and the command reports failure.
            if (mdlApplication == null)
                return false;

            try
            {
                // Read templates or reports created before version 9.1, e.g. included in documents
                // implies that the queries are marked dirty because default SSO settings are read on 
                // these data access objects. Therefore we use withoutUserSSO = false for synchronizing.
                mdlApplication.AssignConnectivityContext(false);
                // Statistics are configured before any selection or connection, so events logged
                // during this run carry this command's scenario type.
                CrStatisticManager statMgr = mdlApplication.ConnectivityContext.StatisticManager;
                statMgr.ScenarioType = StatisticScenarioType;
                // In local working mode, the document name is cleared on both the statistic
                // manager and the application.
                if (mdlApplication.WorkingMode == WorkingModes.Local)
                    statMgr.DocumentName = mdlApplication.DocumentNameStatistics = "";
                // Read before this command starts any event. The command opens its own statistic
                // event only when no statistic session is already running.
                bool statisticSessionStarted = statMgr.StatisticSessionStarted;

                try
                {
                    // SelectQuery runs only when no data source was given; if nothing is selected,
                    // the rest of the run is skipped.
                    if (_dataSourceInfo == null)
                        doIt = SelectQuery();

                    if (doIt)
                    {
                        // Log statistic only if a valid Runtime-ID is available for passed system.
                        ISystemInfo sysInfo = SystemInfoMerger.Clone(_dataSourceInfo.SystemInfo);
                        // The runtime id and context id are written into a clone, not into the
                        // data source's own SystemInfo.
                        CrSession.Instance.GetConnectionManager()?.SetSystemRuntimeId(sysInfo);
                        // A blank or null context id leaves the clone's ContextId unchanged.
                        if (!string.IsNullOrWhiteSpace(mdlApplication.ConnectivityContext?.ContextId))
                        {
                            sysInfo.ContextId = mdlApplication.ConnectivityContext.ContextId;
                        }
                        CoConnectionInfo connectionInfo = new CoConnectionInfo(sysInfo);
                        // The reentrance ticket is read from the data source's original SystemInfo
                        // and set as the connection's SSO ticket.
                        if (_dataSourceInfo.SystemInfo.ReentranceTicket != null)
                        {
                            connectionInfo.SsoTicket = _dataSourceInfo.SystemInfo.ReentranceTicket;
                        }

                        // The model application will be assigned in applyContextToConnection.
                        doIt = CrSession.Instance.ConnectionManager.Connect(connectionInfo, mdlApplication);
                        // Replaces the data source's system info with the one held by the
                        // connection info after Connect returns.
                        DataSourceInfo.SystemInfo = connectionInfo.SystemInfo;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from selecting or connecting is handed to the exception helper
                    // and ends the run with false. This includes CrDocumentEditException thrown in
                    // this block, so the outer handler sees that exception only from other steps.
                    CrSession.Instance.ExceptionHelper.TrySuppressException(ex,
                        new CoMessengerConfig(CoeMessageType.Error, ex));
                    doIt = false;
                }

                // The provider steps below run only after selection and connection succeeded.
                if (doIt)
                {
                    // May replace or clear the application's planning model; see
                    // SetBpcPlanningModel for the three outcomes.
                    mdlApplication.PlanningModel = SetBpcPlanningModel(mdlApplication.PlanningModel, _dataSourceInfo,
                        mdlApplication.IsPlanningDataAreaNull());

                    ICrDataProvider dp = null;
                    // dp stays null on a redo, so later steps that use the provider check it for
                    // null first.
                    if (!statisticSessionStarted)
                        statEvent = statMgr.StartEvent(CrStatisticManager.APPLICATION_COMMAND, GetType().Name, true);

                    // A redo replays the helper recorded by the first run instead of creating a
                    // new provider.
                    if (_isRedo)
                    {
                        // Do not redo setting original as edited -> executeRedo of VarContextChangeHelper
                        _varContextChangeHelper.Redo();
                        // After the replay, every query is switched to display status, with
                        // AutomaticSaveBehaviour.No passed by reference.
                        if (DisplayModeIsActive(mdlApplication))
                        {
                            CrDataProviderManager.AutomaticSaveBehaviour saveBehaviour =
                                CrDataProviderManager.AutomaticSaveBehaviour.No;
                            mdlApplication.DataProviderManager.ChangeQueriesToDisplayStatus(ref saveBehaviour);
                        }
                    }
                    else
                    {
                        // The key is generated only on the first run and kept, so a later Redo can
                        // find the same provider key.
                        if (string.IsNullOrEmpty(_dpKey))
                        {
                            _dpKey = mdlApplication.DataProviderManager.GeneratedNewDpKey();
                        }
                        dp = mdlApplication.DataProviderManager.CreateDataProvider(_dpKey);
                        // Starts at -1, and becomes 1 when the manager's TryGetFillable1 returns
                        // null.
                        dp.NumberFillInTemplate = -1; // intial value (for all other we assign fieldInTemplate)
                        if (mdlApplication.DataProviderManager.TryGetFillable1() == null)
                            dp.NumberFillInTemplate = 1;
                        dp.SetDataSourceInfo(_dataSourceInfo);
                        // Dp not synced because connection is unknown and no VarContextChangeCommand was executed
                        dp.SyncRequested = true;
                        dp.FlagBExConditionsAfterAssigningQuery = true;

                        try
                        {
                            // The variable prompt is shown if the application's variable container
                            // forces a prompt on initial refresh, or if the configuration asks for
                            // a prompt when a data source is inserted.
                            CreWithVariablePrompt promptPopup = CreWithVariablePrompt.No;
                            if (mdlApplication.VariableContainer.ForcePromptOnInitialRefresh.BoolValue ||
                                 VariableConfiguration.Instance.PromptWhenInsertingDataSource.Value)
                            {
                                promptPopup = CreWithVariablePrompt.Yes;
                            }
                            // A new helper is created on every first run. FillFromApplication
                            // captures the application's state before the new provider's key is
                            // recorded in ListOfAddedDpKeys.
                            _varContextChangeHelper = new CrVarContextChangeCommandHelper(mdlApplication);
                            _varContextChangeHelper.FillFromApplication();
                            _varContextChangeHelper.ListOfAddedDpKeys.Add(dp.Key.StringValue);
                            // The redo entry holds the navigation state and the data source. An
                            // empty NavStateXml stands for a new result set.
                            CrDpUndoInfo undoInfo =
                                new CrDpUndoInfo
                                {
                                    UsedInfoType = CrDpUndoInfo.InfoType.NavState | CrDpUndoInfo.InfoType.DataSourceInfo,
                                    DataSourceInfo = _dataSourceInfo,
                                    NavStateXml = "", // new result set
                                    SyncRequested = true,
                                    InstantiationFailed = false
                                };
                            // RedoDic uses the provider's key as its key; this is what
                            // _varContextChangeHelper.Redo replays later.
                            _varContextChangeHelper.RedoDic.Add(dp.Key.StringValue, undoInfo);

                            // Check for variableChange - do prompting if necessary, execution is not required for a new empty dp 
                            doIt = _varContextChangeHelper.Execute(promptPopup, false);
                        }
                        catch (Exception ex)
                        {
                            CrSession.Instance.ExceptionHelper.TrySuppressException(ex,
                                new CoMessengerConfig(CoeMessageType.Error, ex));
                            dp.Delete(); // delete only the dp
                            doIt = false;
                        }

                        // Uses the same display-mode test as the redo branch, but applies it to
                        // the new provider only.
                        if (DisplayModeIsActive(mdlApplication))
                        {
                            // set new dp to display mode by default if already executed
                            dp.ChangeQueryToDisplayStatus();
                        }
                    }

                    // On a redo dp is null, so only the data source's BicsQvXml is cleared.
                    if (DoResetInitialState)
                    {
                        if (_dataSourceInfo != null)
                            _dataSourceInfo.BicsQvXml = string.Empty;

                        if (dp != null)
                            dp.QvNavStateXmlInitial = string.Empty;
                    }

                    // EndExecute's result becomes the command's result. LastRefreshed is set to
                    // the current time only when this provider is the application's only one.
                    if (doIt)
                    {
                        doIt = EndExecute();
                        if (mdlApplication.DataProviderManager.Count == 1)
                        {
                            mdlApplication.LastRefreshed.DateTimeValue = DateTime.Now;
                        }
                    }

                    if (statEvent != null)
                        statMgr.EndEvent(statEvent);
                }
            }
            catch (CrDocumentEditException ex)
            {
                // A document-edit exception from outside the inner handlers is reported as an
                // error message and ends the run with false.
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex), null);
                doIt = false;
            }

            return doIt;
        }

        /// <summary>
        /// Returns true when at least one query's data-entry state mismatches and at most one query
        /// has data entry enabled. Example: mismatch count 2 with 1 editable gives true; with 2
        /// editable it gives false; with a mismatch count of 0 it gives false.
        /// </summary>
        private bool DisplayModeIsActive(CrModelApplication modelApplication)
        {
            int queriesInDesignMode;
            int queriesInDisplayMode = modelApplication.DataProviderManager.GetNumberOfQueriesWithDataEntryStateMismatch();

            int editable = modelApplication.DataProviderManager.GetNumberOfDataEntryEnabledQueries();
            queriesInDesignMode = editable;

            return queriesInDisplayMode > 0 && queriesInDesignMode <= 1;
        }

        /// Undo method for this command
        public override Boolean Undo() {
            // With no helper recorded, nothing was inserted, and Undo reports success.
            Boolean func = true;

            if (_varContextChangeHelper != null)
            {
                func = _varContextChangeHelper.Undo();
            }

            return func;
        }

        /// Redo method fur this command
        public override Boolean Redo() {
            // Redo needs the data source, the provider key and the helper from an earlier
            // successful run; without any of them it does nothing and returns false.
            if (_dataSourceInfo == null || _dpKey == null || _varContextChangeHelper == null)
                return false;

            try
            {
                // The flag switches ExecuteCommand to the redo branch, which uses the active
                // application, replays the helper and creates no provider.
                _isRedo = true;
                return ExecuteCommand();
            }
            finally
            {
                _isRedo = false;
            }
        }

        ///<summary>
        /// Forces a update of the commands visibility and enabled state.
        /// Do only test the commands context wide availability. Do not test for any command parameters!
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext) {
            // Ignores the context, so the command is always disabled and hidden through this path.
            Enabled = false;
            Visible = false;
        }

        protected virtual bool SelectQuery()
        {
            // Both flags passed to the session's data source selector are false. A null result
            // means nothing was chosen, and ExecuteCommand then stops.
            DataSourceInfo = CrSession.Instance.DataSourceSelector.GetDataSourceInfo(false, false);
            return DataSourceInfo != null;
        }

        private CoPlanningObjectInfo SetBpcPlanningModel(CoPlanningObjectInfo planningModel, IDataSourceInfo dsInfo, bool isFirstPlanObject)
        {
            // Data sources without a BPC model leave the planning model unchanged.
            if (String.IsNullOrEmpty(dsInfo.BpcModel))
                return planningModel;

            // An existing planning model is always kept. A different BPC model id only raises
            // warning 117002.
            if (planningModel != null)
            {
                // Another planning model already exists, name must match
                if (planningModel.Id != dsInfo.BpcModel)
                {
                    // Var1 is the model id split after its first 20 characters, with both trimmed
                    // parts joined by a hyphen. Example: "PLANNING_MODEL_ENV_1  SALES" gives
                    // "PLANNING_MODEL_ENV_1-SALES".
                    CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Warning, 117002);
                    // Hyphen
                    config.Var1 = dsInfo.BpcModel.Substring(0, 20).Trim() + "-" + dsInfo.BpcModel.Substring(20).Trim();
                    CrSession.Instance.Messenger.Add(config, null);
                }
                return planningModel;
            }

            // A new planning model is built from the data source only when the application has no
            // planning data area yet. Its Name uses the same hyphenated form.
            if (isFirstPlanObject)
                return new CoPlanningObjectInfo(CoePlanningObjectType.Model)
                {
                    SystemInfo = dsInfo.SystemInfo,
                    Id = dsInfo.BpcModel,
                    Name = dsInfo.BpcModel.Substring(0, 20).Trim() + "-" + dsInfo.BpcModel.Substring(20).Trim()
                };

            // No model and a planning data area already present: warning 117002 is raised the same
            // way.
            CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Warning, 117002);
            // Hyphen
            messengerConfig.Var1 = dsInfo.BpcModel.Substring(0, 20).Trim() + "-" + dsInfo.BpcModel.Substring(20).Trim();
            CrSession.Instance.Messenger.Add(messengerConfig, null);

            // Returning null here clears the application's PlanningModel at the caller.
            return null;
        }

        // Overwrite in inherited classes to execute code after ExecuteCommand
        protected virtual bool EndExecute()
        {
            // The default hook reports success, so ExecuteCommand's result depends only on the
            // earlier steps.
            return true;
        }
    }
}
