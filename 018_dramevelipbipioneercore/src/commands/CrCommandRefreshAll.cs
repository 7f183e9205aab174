using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Framework;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Refreshes data providers and planning objects of the workbook, or only the providers whose
    /// keys are in AliasList. On the first refresh call it runs variable prompting and dimension
    /// synchronization.
    /// </summary>
    [Serializable]
    public class CrCommandRefreshAll : CoCommandBase
    {
        /// <summary>
        /// This prompt mode is passed to the variable helper unless forced prompting on initial
        /// refresh overrides it.
        /// </summary>
        protected CreWithVariablePrompt _showPrompts = CreWithVariablePrompt.No;
        private List<String> _aliasList = new List<String>();
        protected bool _withMsgIfNoVar;

        protected CrVarContextChangeCommandHelper _varContextChangeHelper;

        #region UI
        private bool _refreshPlanningObjects;
        /// <summary>
        /// When set, each provider's sync flags and restart state come from this saved state
        /// instead of being requested directly.
        /// </summary>
        public CrRuntimeApplicationState ObjectsToRefreshConfig { get; set; } = null;
       

        /// <summary>
        /// Aias List.
        /// </summary>
        public List<string> AliasList
        {
            get
            {
                return _aliasList;
            }
            set
            {
                _aliasList = value;
            }
        }



        /// <summary>
        /// Refresh data, even if structure is already correct
        /// </summary>
        public bool RefreshData
        {
            get;
            set;
        }
        /// <summary>
        /// Refresh Planning Objects
        /// </summary>
        public bool RefreshPlanningObjects
        {
            get
            {
                return _refreshPlanningObjects;
            }
            set
            {
                _refreshPlanningObjects = value;
            }
        }
        #endregion

        /// <summary>
        /// Data Provider list compare. The sequence of the data providers in the string list is the sequence,
        /// in which the refresh is executed.
        /// </summary>
        private IComparer<ICrDataProvider> _dataProviderListComparer;

        /// <summary>
        /// Data providers will be set to fail if anything goes wrong while the syncrequested call.
        /// As a recover after an exception, the failed state will be set to false and the syncRequested reset.
        /// </summary>
        private List<ICrDataProvider> _dataProvidersSyncRequested;

        /// <summary>
        /// Initialize this command object, must be implmented by sub classes
        /// in order to define their parameters (e.g. icon, possible modifiers
        /// and context modes)
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.refresh", -1, CoLanguageOptions.GetLocalizedText("btn.xl.rb.dc.ref.lbl", "Refresh All"));
        }

        /// <summary>
        /// Initialize this command object, must be implmented by sub classes
        /// in order to define their parameters (e.g. icon, possible modifiers
        /// and context modes)
        /// </summary>
        /// <param name="name">internal unique name</param>
        /// <param name="iconId">Icon identifier</param>
        /// <param name="text">display text</param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            IsUndoable = false;
            this.Visible = true;
            this.IsContextDependent = true;
            this.Enabled = false;
            this.IsSyncComments = true;
            IsTransferringPlanValues = true;
            IsChanging = true;
            this.RefreshData = true;
            IsInvalidatingNewLinesContent = false;
            IsCheckingNewLinesValuesTransfer = true;
            this.RefreshPlanningObjects = true;
        }

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iCommandProcessor">Command processor.</param>
        public CrCommandRefreshAll(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="command">Command.</param>
        public CrCommandRefreshAll(CoCommandBase command)
            : base(command)
        {
        }

        #endregion

        #region Execute command
        /// <summary>
        /// Execute command.
        /// </summary>
        /// <returns>If successful or not.</returns>
        protected override bool ExecuteCommand()
        {
            var result = false;
            var crModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
            if (crModelApplication == null)
            {
                return false;
            }
            // Records providers whose SyncRequested this command set, so a cancellation can roll
            // them back.
            _dataProvidersSyncRequested = new List<ICrDataProvider>();
            try
            {
                crModelApplication.IsForceDocumentRedisplay = true;
                result = InternalExecuteCommand();
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is reported as an info message, and the flags set so far are
                // cleared. Other exceptions propagate with the flags left set.
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, ex));
                ResetSyncRequested();
            }
            // The list is valid only during one execution. SetSyncRequested must not be called
            // outside it.
            _dataProvidersSyncRequested = null;
            if (result)
            {
                // Comments are loaded only after a refresh that returns true.
                CrCommandCommentsHelper.LoadBipComments(crModelApplication, CommandProcessor);
            }
            return result;
        }

        /// <summary>
        /// Actual refresh execution.
        /// </summary>
        /// <returns>If successful or not.</returns>
        protected virtual bool InternalExecuteCommand()
        {
            // If no aliases are given execute all, otherwise only required.
            bool refreshAll = true;
            // Becomes true once any system logs on successfully, or on a first refresh call. It
            // also serves as the return value.
            Boolean olInsert = false;

            bool cleaned = false;
            ICoStatisticEvent myEvent = null;
            var crModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

            if (crModelApplication != null)
            {
                // After all data providers have been instantiated, lets assign them the connectivity context (that way we don't break systems upto BW 7.5 SP11 as "MultiZoom" feature is not supported there.)
                crModelApplication.AssignConnectivityContext();

                if (AliasList != null && AliasList.Count > 0)
                {
                    refreshAll = false;
                }

                // Update sac versions.
                crModelApplication.SacVersionsManager?.UpdateVersionsOfAllDataProvidersAsync();

                bool firstRefreshCall;
                if (refreshAll)
                {
                    // When every provider already has SyncRequested set, this run counts as a
                    // first refresh call. In that case no flags are set here and prompting is done
                    // below.
                    firstRefreshCall =  crModelApplication.DataProviderManager.Count == crModelApplication.DataProviderManager.CountSyncRequested();
                }
                else
                {
                    firstRefreshCall = crModelApplication.DataProviderManager.IsCompleteListRequested(AliasList);
                }

                //ensure logon for all QueryViews which have to be shown for the first time
                CoModelFactoryInfo crMods = null;
                CrRuntimeObjectState crRos = null;
                // Later refreshes mark the target providers as requested. With a saved config they
                // take its stored flags and decompressed restart state instead.
                if (!firstRefreshCall)
                {
                    foreach (ICrDataProvider dp in crModelApplication.DataProviderManager)
                    {
                        if (ObjectsToRefreshConfig == null)
                        {
                            if (refreshAll)
                            {
                                SetSyncRequested(dp);
                            }
                            else if (AliasList.Contains(dp.Key.StringValue))
                            {
                                SetSyncRequested(dp);
                            }
                    }
                        else
                        {
                            crMods = dp.GetModelFactoryInfo();
                            if ((ObjectsToRefreshConfig.RefreshStateDic != null)
                            && (ObjectsToRefreshConfig.RefreshStateDic.TryGetValue(crMods, out crRos)))
                            {
                                // Providers missing from RefreshStateDic keep their current flags.
                                dp.SyncRequested = crRos.SyncRequested;
                                dp.InstantiationFailed = crRos.InstantiationFailed;
                                if(crRos.CompressedBicsRestartXml != null)
                                {
									dp.QvNavStateXmlRestart = CoCompressorUtil.Decompress(crRos.CompressedBicsRestartXml);
                                }
                            }                            
                        }
                    }
                }
                else
                {
                    olInsert = true;
                }

                CrStatisticManager statisticManager = crModelApplication.ConnectivityContext.StatisticManager;
                if (String.IsNullOrEmpty(statisticManager.ScenarioType))
                {
                    statisticManager.ScenarioType = "REFRESH";
                }
                if (crModelApplication.WorkingMode == WorkingModes.Local)
                {
                    //necessary for localhost / nwdps bookmarks
                    statisticManager.DocumentName = crModelApplication.DocumentNameStatistics = "";
                }
                // Read before any event starts, so a session already running is not given a second
                // overall event.
                bool overallStatisticStarted = statisticManager.StatisticSessionStarted;

                crModelApplication.EnsureFirstRefreshCall();
                // Logon results are cached per system alias, so each system is only asked once per
                // run. Later objects on a system that logged on call EnsureLogon again.
                var systemsCheck = new Dictionary<string, bool>(); // pair of system alias and result of logon 
                var systemsCheckInstantiationFailed = new Dictionary<string, bool>();  // pair of instantiationfailed flag

                // Works on a sorted copy, so the manager's own order stays the same.
                var dataProviders = crModelApplication.DataProviderManager.ToList();
                var dataProviderComparer = this.GetDataProviderListComparer();
                if (dataProviderComparer != null)
                {                   
                    //sort according to list
                    dataProviders.Sort(dataProviderComparer);
                }
                foreach (ICrDataProvider dp in dataProviders)
                {
                    
                    if (DoSkipDataProvider(refreshAll, dp))
                        continue;
                    // Only providers that are not failed and have neither a query view nor a
                    // selector ready need a logon.
                    if (!dp.IsFailed() && !dp.IsQueryViewReady() && !dp.IsSelectorReady() && dp.DataSourceInfo != null && dp.DataSourceInfo.SystemInfo != null)
                    {
                        //instantiate QueryView, if QV is displayed for the first time
                        string alias = dp.DataSourceInfo.SystemInfo.Alias;
                        if (systemsCheck.ContainsKey(alias))
                        {
                            //was the system already checked?
                            if (systemsCheck[alias])
                            {
                                //run ensure logon, this is required for NWDPS performance
                                dp.EnsureLogon();
                            }
                            else
                            {
                                //system not logged on -> check if failed due to instantiation
                                if (systemsCheckInstantiationFailed.ContainsKey(alias))
                                {
                                    // When the first logon on this alias failed for a provider
                                    // that was not requested, later providers on it are
                                    // unrequested and skipped. Otherwise they are marked as failed
                                    // instantiations.
                                    if (systemsCheckInstantiationFailed[alias])
                                    {
                                        dp.SyncRequested = false;
                                        continue;
                                    }
                                }
                                dp.InstantiationFailed = true;
                            }
                        }
                        else
                        {
                            //system was not checked => check, and add to dic.
                            bool loggedOn = dp.EnsureLogon();
                            systemsCheck.Add(alias, loggedOn);
                            if (!loggedOn)
                            {
                                // Logon fail => check if failed due to instantiation
                                systemsCheckInstantiationFailed.Add(alias, !dp.SyncRequested);
                            }
                            else
                            {
                                olInsert= true;
							}
                        }
                    }
                }

                // Planning objects share the same logon cache as providers, so a system is checked
                // once across both. They are only handled for a full refresh, not an alias list.
                if (RefreshPlanningObjects && refreshAll)
                {
                    if (crModelApplication.PlanningObjectManager.Count > 0)
                    {
                        foreach (CrPlanningObjectUsage pou in crModelApplication.PlanningObjectManager)
                        {
                            if (ObjectsToRefreshConfig == null)
                            {
                                pou.SyncRequested = true;
                            }
                            else
                            {
                                crMods = pou.GetModelFactoryInfo();
                                if ((ObjectsToRefreshConfig.RefreshStateDic != null)
                                && (ObjectsToRefreshConfig.RefreshStateDic.TryGetValue(crMods, out crRos)))
                                {
                                    pou.SyncRequested = crRos.SyncRequested;
                                    pou.InstantiationFailed = crRos.InstantiationFailed;
                                }
                            }

                            //instantiate Plannig Object, if QV is displayed for the first time
                            if (!pou.IsFailed() && !pou.IsPlanningObjectReady() && pou.ObjectInfo != null && pou.ObjectInfo.SystemInfo != null)
                            {
                                string alias = pou.ObjectInfo.SystemInfo.Alias;
                                if (systemsCheck.ContainsKey(alias))
                                {
                                    //was the system already checked?
                                    if (systemsCheck[alias])
                                    {
                                        //run ensure logon, this is required for NWDPS performance
                                        pou.EnsureLogon();
                                    }
                                    else
                                    {
                                        //system not logged on -> check if failed due to instantiation
                                        if (systemsCheckInstantiationFailed.ContainsKey(alias))
                                        {
                                            if (systemsCheckInstantiationFailed[alias])
                                            {
                                                pou.SyncRequested = false;
                                                continue;
                                            }
                                        }
                                        pou.InstantiationFailed = true;
                                    }
                                }
                                else
                                {
                                    //system was not checked => check, and add to dic.
                                    bool loggedOn = pou.EnsureLogon();
                                    systemsCheck.Add(alias, loggedOn);
                                    if (!loggedOn)
                                    {
                                        // Logon fail => check if failed due to instantiation
                                        systemsCheckInstantiationFailed.Add(alias, !pou.SyncRequested);
                                    }
                                    else
                                    {
                                        olInsert = true;
                                    }
                                }
                            }
                        }
                    }
                }


                try
                {

                    // Start statistic for overall refresh all
                    if ((olInsert || firstRefreshCall) && !overallStatisticStarted)
                    {
                       myEvent = statisticManager.StartEvent(CrStatisticManager.APPLICATION_COMMAND, this.GetType().Name, true);
                    }

                    // Non-short-circuit OR, though both operands are plain booleans here.
                    if (olInsert | firstRefreshCall)
                    {
                        // The undo/redo stack is cleared for an OL insert that is not a first
                        // refresh call.
                        if ((!firstRefreshCall) && olInsert )
						{
                            //This line is kept to make sure that OL-Inster scenarios don't break.
                            //OL-Inserts get aborted via interruption scope information.
                            CommandProcessor.ClearUndoRedoStack();
						}
						if (firstRefreshCall)
                        {
                            // after refresh, all dps are rendered and should be in sync
                            foreach (ICrDataProvider dp in crModelApplication.DataProviderManager)
                            {
                                // Skipped providers get neither a data refresh nor a redisplay.
                                if (DoSkipDataProvider(refreshAll, dp))
                                    continue;
                                // Refreshes data only when a result set is already loaded and the
                                // query view supports it. Every provider still redraws.
                                if (RefreshData && dp.CrQueryView != null && dp.CrQueryView.QueryView != null
                                    && (!dp.CrQueryView.IsResultSetNull())
                                    && dp.CrQueryView.IsResultSetLoaded()
                                    && dp.CrQueryView.QueryView.supportsDataRefresh())
                                {
                                    dp.CrQueryView.QueryView.refreshData();
                                }
                                dp.RaiseRedisplayNecessary();
                            }
						}
						else
                        {
                            // A forced prompt on initial refresh overrides the configured mode,
                            // but only when no saved config is driving the refresh.
                            CreWithVariablePrompt previousPromptValue = this._showPrompts;

                            //variable dialog will be shown if forcePromptOnInitialRefresh is true.
                            //the previousPromptValue won't be overwritten if there was an active OLInsert.
                            if (crModelApplication.VariableContainer.ForcePromptOnInitialRefresh.BoolValue
                                    && ObjectsToRefreshConfig == null)
                                previousPromptValue = CreWithVariablePrompt.Yes;
                            //update original variable state
                            _varContextChangeHelper = new CrVarContextChangeCommandHelper(crModelApplication);
                            // Captures the variable state before prompting, so Undo and Redo can
                            // restore it.
                            _varContextChangeHelper.FillFromApplication();
                            //execute VariablePrompting for the first time.
                            //even if the DataProvider's count is 0 we want to show the prompting screen
                            foreach (ICrDataProvider dp in crModelApplication.DataProviderManager)
                            {
                                if (!DoSkipDataProvider(refreshAll, dp))
                                {
                                    if (!dp.IsReady() && !dp.IsFailed())
                                    {
                                        // Providers that are neither ready nor failed are the ones
                                        // this refresh brings up. Their keys drive the restart
                                        // state reapply and the dimension sync below.
                                        _varContextChangeHelper.ListOfNewlySynced.Add(dp.Key.StringValue);
                                    }
                                }
                            }

                            _varContextChangeHelper.MarkInRestartReapplyNavStateAfterSubmit(_varContextChangeHelper.ListOfNewlySynced);
                            if (!VariableConfiguration.Instance.ShowDSVariantsForWorkbooksWithOneDS.Value)
                            {
                                _varContextChangeHelper.ForceDocumentModePromptsScreen = refreshAll;
                            }

                            // The prompt result replaces olInsert, so it decides the return value
                            // and whether dimensions and planning objects are processed.
                            olInsert = _varContextChangeHelper.Execute(previousPromptValue, false); // Application refresh

                            // With RefreshData false, the timestamp is set here, and only after a
                            // successful prompt.
                            if (olInsert && !RefreshData)
                                crModelApplication.LastRefreshed.DateTimeValue = DateTime.Now;
                        }

                        if (olInsert | firstRefreshCall)
                        {
                            if (RefreshData)
                                crModelApplication.LastRefreshed.DateTimeValue = DateTime.Now;
                        }

                        foreach (ICrDataProvider dp in crModelApplication.DataProviderManager)
                        {
                            //set all cleaned flag for all QueryViews/DataProviders, because they are after refresh all
                            if (refreshAll || AliasList.Contains(dp.Key.StringValue))
                            {
                                // cleaned is never changed in this method, so every targeted
                                // provider has its Cleaned flag reset to false.
                                dp.Cleaned.BoolValue = cleaned;
                            }
                        }

                        // Must run after prompting: synchronization could otherwise overwrite
                        // restart states just reapplied to dependent providers.
                        if (olInsert)
                        {
                            // the dimension synchronization may override assigned restart states
                            // to avoid this we synchronize the restartstates of the dependent dps with the master
                            SynchronizeDimensions(crModelApplication.DataProviderManager);
                        }
                    }

                    // RefreshAllPlanningObjects repeats the full-refresh and
                    // RefreshPlanningObjects checks, so an alias refresh assigns nothing.
                    if (olInsert)
                    {
                        //refresh all Planning Objects
                        RefreshAllPlanningObjects(crModelApplication.PlanningObjectManager, refreshAll);
                    }
                }
                finally
                {
                    // The event is ended even when refresh throws, so the statistics session is
                    // not left open.
                    if (myEvent != null)
                    {
                        statisticManager.EndEvent(myEvent);
                    }
                }

            }

            return olInsert;
        }


        private void SetSyncRequested(ICrDataProvider dataProvider)
        {
            dataProvider.SyncRequested = true;
            // Duplicates are skipped so each provider is reset only once.
            if (!_dataProvidersSyncRequested.Contains(dataProvider))
            {
                _dataProvidersSyncRequested.Add(dataProvider);
            }
        }

        /// <summary>
        /// Sets the sync requested flag to false for all data providers that have been set to true previously.
        /// </summary>
        private void ResetSyncRequested()
        {
            // Safe when no execution is active, because the list is null then.
            _dataProvidersSyncRequested?.ForEach((dp) => { dp.SyncRequested = false; });
        }

        /// <summary>
        /// Gets the data provider list comparer. -> The order of the data providers in the string list is the sequence they are refreshed.
        /// </summary>
        /// <returns></returns>
        private IComparer<ICrDataProvider> GetDataProviderListComparer()
        {
            if (_dataProviderListComparer == null)
            {
                if (FrameworkGlobals.CofOfficeApplication?.IsSacRestrictedVersion ?? false)
                {
                    //Sac editions
                    _dataProviderListComparer = new SacEditionDataProviderListComparer();
                }
            }
            // Cached after the first call. The SAC comparer is chosen only when the Office
            // application reports a restricted edition. Otherwise the default comparer is used.
            return _dataProviderListComparer ?? (_dataProviderListComparer = DefaultDataProviderComparer.Instance);
        }

        /// <summary>
        /// Explicit dps to be refreshed can be specified.
        /// </summary>
        /// <param name="refreshAll">If true refresh all dps.</param>
        /// <param name="dataProvider">Data Provider.</param>
        /// <returns>True when refresh of this dp should be skipped.</returns>
        private bool DoSkipDataProvider(bool refreshAll, ICrDataProvider dataProvider)
        {
            // AliasList is read only when refreshAll is false, where it has been checked to be
            // non-empty.
            if (!refreshAll && !AliasList.Contains(dataProvider.Key.StringValue))
            {
                //will only refresh the ones being on the list
                return true;
            }

            // Providers whose last creation found the system not available are never refreshed.
            if (dataProvider.LastCreationResult == CrServiceCreationResult.Translate(ServiceCreationResult.NOT_AVAILABLE))
            {
                // System not available.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Refreshes all planning objects.
        /// </summary>
        /// <param name="planningObjectManager">Planning manger.</param>
        /// <param name="refreshAll">Refresh all boolean.</param>
        private void RefreshAllPlanningObjects(CrPlanningObjectManager planningObjectManager, bool refreshAll)
        {
            if (RefreshPlanningObjects && refreshAll)
            {
                if (planningObjectManager.Count > 0)
                {
                    foreach (CrPlanningObjectUsage pou in planningObjectManager)
                    {
                        // Only objects flagged during this run and not yet ready are assigned.
                        // Other planning object types are ignored.
                        if (pou.SyncRequested)
                        {
                            if (pou.ObjectInfo.PlanningObjectType == CoePlanningObjectType.Function)
                            {
                                var pf = pou as CrPlanningFunctionUsage;
                                if (pf != null && !pf.IsPlanningFunctionReady())
                                {
                                    pf.Assign();
                                }
                            }
                            else if (pou.ObjectInfo.PlanningObjectType == CoePlanningObjectType.Sequence)
                            {
                                var ps = pou as CrPlanningSequenceUsage;
                                if (ps != null && !ps.IsPlanningSequenceReady())
                                {
                                    ps.Assign();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This methods synchronizes the restart state of all dependent dimensions with their master
        /// after a dimension drilldown (= detail navigation), this is an inconsistency that occurs when
        /// we synchronize dependent dimensions b/c they replace their own restart state with that of their master's
        /// we want the restart state to be applied only for the master and to reset all other states.
        /// this is the responsibility of this method.
        /// </summary>
        /// <param name="dataProviderManager">data provider manager object reference.</param>
        private void SynchronizeDimensions(CrDataProviderManager dataProviderManager)
        {
            // Uses the newly synced list from the last prompting run. With no helper or an empty
            // list nothing happens.
            if (_varContextChangeHelper?.ListOfNewlySynced != null && _varContextChangeHelper.ListOfNewlySynced.Count > 0)
            {
                // Tracks each provider alias and the characteristics already synced there, so each
                // dependent characteristic syncs once.
                var aliasCharList = new Dictionary<string, List<string>>();
                foreach (string alias in _varContextChangeHelper.ListOfNewlySynced)
                {
                    if (!aliasCharList.ContainsKey(alias))
                    {
                        aliasCharList.Add(alias, new List<string>());
                    }
                    var summary = dataProviderManager.GetDataProvider(alias)?.DimensionSynchronizationState;
                    if (summary != null)
                    {
                        foreach (var dsc in summary.Characteristics.Values)
                        {
                            if (dsc.IsMaster)
                            {
                                foreach (var dep in dsc.Dependents)
                                {
                                    if (!aliasCharList.ContainsKey(dep.DataProviderAlias))
                                    {
                                        aliasCharList.Add(dep.DataProviderAlias, new List<string>());
                                    }
                                    else if (aliasCharList[dep.DataProviderAlias].Contains(dep.CharacteristicName))
                                    {
                                        continue;
                                    }
                                    dep.CrQvCharacteristic?.SyncWithMasterDimension();
                                    aliasCharList[dep.DataProviderAlias].Add(dep.CharacteristicName);
                                }
                            }
                            else if (dsc.IsDependent)
                            {
                                // The newly synced alias was added to the map above, so this
                                // lookup cannot miss.
                                if (!aliasCharList[alias].Contains(dsc.CharacteristicName))
                                {
                                    dsc.CrQvCharacteristic?.SyncWithMasterDimension();
                                    aliasCharList[alias].Add(dsc.CharacteristicName);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undo.
        /// </summary>
        /// <returns>If successful.</returns>
        public override bool Undo()
        {
            // With no helper, meaning no prompting happened, Undo and Redo report success and do
            // nothing.
            bool success = true;
            if (_varContextChangeHelper != null)
            {
                success = _varContextChangeHelper.Undo();
            }
            return success;
        }

        /// <summary>
        /// Redo.
        /// </summary>
        /// <returns>If successful.</returns>
        public override bool Redo()
        {
            bool success = true;
            if (_varContextChangeHelper != null)
            {
                success = _varContextChangeHelper.Redo();
            }
            return success;
        }
        #endregion

        #region Update visible state
        /// <summary>
        /// Update visible state.
        /// </summary>
        /// <param name="commandContext">Command Context.</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            bool enabled;
            bool visibleInContextMenu;
            bool visible;

            enabled = false;
            visibleInContextMenu = false;
            // Visible by default, even when disabled. It is hidden only in the case below.
            visible = true;

            if (commandContext.FirstView != null && commandContext.FirstView.ModelObject != null)
            {
                CrModelApplication crModApp;
                ICoModel iCoModel;

                iCoModel = commandContext.FirstView.ModelObject;
                crModApp = CrTypes.Instance.TryGetCrModelApplication(iCoModel);
                //Application must have content
                if (crModApp != null && HasContent(crModApp))
                {
                    // Outside the main command processor, the command is hidden on providers,
                    // grids and planning objects.
                    if (!IsRunningInMainCommandProcessor()
                        && ((iCoModel is ICrDataProvider) || (iCoModel is CrModelItemGrid) || (iCoModel is CrPlanningObjectManager) || (iCoModel is CrPlanningObjectUsage)))
                    {
                        //hide it on DataProvider, grid and planning objects outside the main command processor
                        visible = false;
                    }
                    else
                    {
                        enabled = true;
                        visibleInContextMenu = true;

                        // The context menu entry appears only when the cursor object is the
                        // application itself.
                        if (!typeof(CrModelApplication).IsAssignableFrom(commandContext.FirstView.ModelObject.GetType()))
                        {
                            visibleInContextMenu = false;
                        }
                    }
                }
            }

            Visible = visible;
            VisibleInContextMenu = visibleInContextMenu;
            Enabled = enabled;
        }

        /// <summary>
        /// Checks if Model app has content.
        /// </summary>
        /// <param name="modelApplication">Model application.</param>
        /// <returns>True if content.</returns>
        public static bool HasContent(CrModelApplication modelApplication)
        {
            if (modelApplication == null)
            {
                return false;
            }

            // Workbook content means any provider, planning object, item or SAP formula.
            return modelApplication.DataProviderManager.Count > 0
                || modelApplication.PlanningObjectManager.Count > 0
                || modelApplication.ItemManager.Items.Count > 0
                || modelApplication.HasSapFormula();
        }

        /// <summary>
        /// Checks if cmd is running in MainCommandProcessor
        /// </summary>
        /// <returns>True is cmd runs in main MainCommandProcessor</returns>
        private bool IsRunningInMainCommandProcessor()
        {
            // Reference comparison. CommandProcessor and its manager are assumed to be non-null.
            if (this.CommandProcessor == this.CommandProcessor.CommandManager.MainCommandProcessor)
            {
                return true;
            }
            return false;
        }
        #endregion 
    } 
}
