#region usings

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.TimeoutActions;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.preparation;
using dramevel.ip.bi.@base.application.rri;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.pioneer.core.Connections.SystemInfoProvider;

#endregion

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public abstract class CrModelApplication : ModelApplicationBase
    {
        private readonly bool _checkForNewDataWhilePauseRefreshActive = true;
        private readonly Dictionary<string, CrDataArea> _dataAreaDictionary = new Dictionary<string, CrDataArea>();

        private readonly Dictionary<string, IDocumentApplicationManagerService> _documentApplicationManagerServiceDictionary =
            new Dictionary<string, IDocumentApplicationManagerService>();

        private ISystemInfo _platformSystem;

        private string _documentTechNameBw;

        private readonly CoPropertyString _lastModifiedBy;
        private readonly CoPropertyString _createdBy;
        private readonly CoPropertyDateTime _lastModifiedAt;
        private readonly CoPropertyDateTime _createdAt;
        private CoPropertyDateTime _lastRefreshed;

        private WorkingModes _workingMode;
        private bool _isRefreshedPaused;
        private bool _pauseRefreshStateOnPauseVariableSubmit;
        private bool? _compressBicsStateXml;
        private bool _firstInsertQueryOccurred;
        private CoPlanningObjectInfo _planningModel;

        #region -- Properties --

        /// <summary>
        /// If WorkingMode is changed due to opening a workbook (not user triggered)
        /// This flag is used to show only on Warning message if prompts were already answered.
        /// </summary>
        public bool WbWorkingModeIsChanged { get; set; }

        public bool SaveCanceled { get; set; }
        public bool SkipBeforeFirstPromptsDisplay { get; set; }

        public bool ChangeDataSourceWhilePauseRefreshActive { get; set; }

        /// <summary>
        /// This is true whenever refresh is not paused. While paused, the configured planning
        /// setting read in the constructor decides.
        /// </summary>
        public bool CheckForNewDataWhilePauseRefreshActive =>
            _checkForNewDataWhilePauseRefreshActive || !IsRefreshPaused;

        public override CrModelApplication ModelApplication => this;

        public List<PromptVisibilityState> PromptsDialogState { get; set; }

        public CoPropertyString DocumentName { get; }
        public virtual CoPropertyString LastModifiedBy => _lastModifiedBy;
        public virtual CoPropertyString CreatedBy => _createdBy;
        public virtual CoPropertyDateTime CreatedAt => _createdAt;
        public virtual CoPropertyDateTime LastModifiedAt => _lastModifiedAt;
        public CoPropertyBool Cleaned { get; }

        public string DocumentTechNameBw
        {
            get => _documentTechNameBw;
            // A null value stays null. Anything else is upper-cased so that "zbook" and "ZBOOK"
            // name the same document.
            set => _documentTechNameBw = value?.ToUpper();
        }

        /// <summary>
        /// System alias which has instantiated for the document.
        /// </summary>
        public string DocumentSystemAliasBw { get; set; }

        public CoPropertyString DocumentDescription { get; protected set; }
        public string DocumentHeader { get; set; }
        public CoPropertyBool IsCurrentlyCleaning { get; }
        public bool IgnoreBeforeSave { get; set; }


        /// <summary>
        /// Returns true if the connectivity context was not null when initialized. This should guarantee
        /// that the plugin is running inside a regular workbook application and not a shadow deletion document.
        /// </summary>
        public bool IsPioneerObject => ConnectivityContext != null;

        public List<string> DocumentModelPath { get; set; } = new List<string>();

        public CoPropertyDateTime LastRefreshed => _lastRefreshed;
        public string RefreshedBy { get; set; }

        // In case this workbook is loaded from a server repository (PBE or BOE),
        // the id of the document containing the Plugin configuration and workbook zip
        // is stored here.
        public String ServerDocumentId { get; set; }
        public WorkingModes WorkingMode
        {
            get => _workingMode;
            set
            {
                _workingMode = value;
                CoLogger.Write($"WorkingMode has been set to '{_workingMode}'", CoLogger.Severity.Verbose);
            }
        }
        public ISystemInfo PlatformSystem
        {
            get => _platformSystem;
            set
            {
                // A null value, or the same instance again, is ignored, so the setter can be
                // called repeatedly without logging anything.
                if (value == null || value == _platformSystem)
                {
                    return;
                }

                // The platform system is write-once. A second, different value is logged as a
                // warning and discarded, and there is no way to replace it through this setter.
                if (_platformSystem != null)
                {
                    CoLogger.Write(
                        $"PlatformSystem of workbook {DocumentName} is already set to {_platformSystem?.Alias} and cannot be set to {value?.Alias}", CoLogger.Severity.Warning);
                    return;
                }

                _platformSystem = value;
                CoLogger.Write(
                    $"PlatformSystem of workbook {DocumentName} has been set to '{_platformSystem?.Alias}'", CoLogger.Severity.Verbose);

            }
        }
        public string ServerLocation { get; set; }
        public string SystemId { get; set; }

        public bool IsRefreshPaused
        {
            get => _isRefreshedPaused;
            set
            {
                _isRefreshedPaused = value;
                // Leaving the paused state always clears the "data source changed while paused"
                // marker, so a stale flag from an earlier pause cannot carry over into the next
                // one.
                if (!_isRefreshedPaused)
                {
                    ChangeDataSourceWhilePauseRefreshActive = false;
                }
            }
        }

        /// <summary>
        /// Helper property that returns true is variable prompt should be delayed until prompts will be executed manually.
        /// </summary>
        public bool PauseVariableSubmit => PauseSubmitHelper != null;

        /// <summary>
        /// Helper class that is holding data needed ONLY when PauseVariableSubmit is true.
        /// </summary>
        public CrPauseSubmitHelper PauseSubmitHelper { get; private set; } = null;

        /// <summary>
        /// If prompts have already been displayed this flag will ensure that the prompt screen is still displayed
        /// if the addin gets the calculate task.
        /// </summary>
        /// <remarks>
        /// This case happens during auto refresh. Concurrent auto refresh tasks will not start a second prompt request
        /// so no exception is thrown. But all application state in the UI thread gets completely lost and sometimes the
        /// UI breaks. So the thread waits until the first prompt screen gets closed.
        /// Additionally, this thread should not be starting from another submit event since this might lead to UI thread locking, e.g.
        /// when a message is displayed while the window should be displayed. We need this main thread because otherwise the display of the messages is performed
        /// one message after the other after closing each notification popup.
        /// </remarks>
        public bool IsForceDocumentRedisplay { get; set; }

        public CoPropertyBool RefreshOnOpen { get; }

        public virtual int LoadDocumentVersion { get; set; }

        /// <summary>
        /// We should always use server document version when running a workbook.
        /// </summary>
        /// <remarks>
        /// If an unknown server document version is detected (maybe ambiguous ... should not happen currently),
        /// we also set LoadDocumentVersion. So this is now more relevant for design time versions and versions
        /// of the active document.
        /// </remarks>
        public virtual int SaveDocumentVersion =>
            ModelApplicationHelper.VersionEvaluators.Select(kvp => kvp.Key.Invoke(this) ? kvp.Value : 0).Max();

        /// <summary>
        /// Limits the customer context func area of this model application instance.
        /// </summary>
        /// <remarks>
        /// Use this property for testing instead of OS environment variable.
        /// </remarks>
        public string CustomAppContextFuncArea { get; set; } = null;

        /// <summary>
        /// In case this model application is restored through an Office restart recovery,
        /// the state of the runtime should be stored here. It will be recovered server side.
        /// </summary>
        public CrRuntimeApplicationState AppStateStoreForRecovery { get; private set; }

        /// <summary>
        /// Flag indicating whether AppStateStore should be compressed.
        /// </summary>
        public bool CompressBicsStateXml
        {
            get
            {
                // The configuration value is read lazily, on first access only, and then cached
                // for the lifetime of the instance. Later configuration changes are not picked up.
                if (!_compressBicsStateXml.HasValue)
                {
                    _compressBicsStateXml = DocumentConfiguration.Instance.CompressMetadata.Value;
                }

                return _compressBicsStateXml.Value;
            }
        }

        public bool FirstInsertQueryOccurred
        {
            get => _firstInsertQueryOccurred;
            set
            {
                // This is a one-way latch. Once true it stays true, and assigning false afterwards
                // has no effect.
                if (!_firstInsertQueryOccurred) _firstInsertQueryOccurred = value;
            }
        }

        public CoPlanningObjectInfo PlanningModel
        {
            get => _planningModel;
            set
            {
                // Assigning a planning model also sets the design-time planning system to the
                // model's system. A null model clears the field but leaves the design-time system
                // unchanged.
                if (value != null) PlanningSystemDesignTime.Value = value.SystemInfo;
                _planningModel = value;
            }
        }

        public CoPropertyString CellLocking { get; set; }
        public bool IsChangingAllowedOnServer { get; set; }
        public CoPropertyBool PlanningModeSetToChangeMode { get; } = new CoPropertyBool();
        public CoPropertyString SubsequentRefreshDefault { get; set; }
        public CoPropertyBool RefreshPlanningObjectsOnRefreshAll { get; set; }

        /// <summary>
        /// Flag is set to true after prompts have been changed via callback function
        /// and newly calculated in case this model application is part of a multi
        /// workbook poc.
        /// </summary>
        public bool IsPromptsChangedViaCallback { get; set; }
        #endregion -- Properties --

        #region -- Ctor/Dtor --

        /// <inheritdoc />
        protected internal CrModelApplication(string key) : base(key)
        {

        }

        /// <summary>
        /// Every document property is named after its info field type and wired to the same change
        /// handler, so any edit raises the application's property-changed event. The keyed
        /// constructor above skips all of this initialization.
        /// </summary>
        protected CrModelApplication() : base(null)
        {
            _createdAt = new CoPropertyDateTime
            {
                Name = CreInfoFieldType.CreatedAt.ToString()
            };
            _createdAt.PropertyChangedEvent += EhPropertyChangedEvent;

            _createdBy = new CoPropertyString
            {
                Name = CreInfoFieldType.CreatedBy.ToString()
            };
            _createdBy.PropertyChangedEvent += EhPropertyChangedEvent;

            _lastModifiedAt = new CoPropertyDateTime
            {
                Name = CreInfoFieldType.LastChangedAt.ToString()
            };
            _lastModifiedAt.PropertyChangedEvent += EhPropertyChangedEvent;

            _lastModifiedBy = new CoPropertyString
            {
                Name = CreInfoFieldType.LastChangedBy.ToString()
            };
            _lastModifiedBy.PropertyChangedEvent += EhPropertyChangedEvent;

            _lastRefreshed = new CoPropertyDateTime
            {
                Name = CreInfoFieldType.LastRefreshedAt.ToString()
            };
            _lastRefreshed.PropertyChangedEvent += EhPropertyChangedEvent;

            DocumentName = new CoPropertyString { Name = CreInfoFieldType.WorkbookName.ToString() };
            DocumentName.PropertyChangedEvent += EhPropertyChangedEvent;

            DocumentDescription = new CoPropertyString
            {
                Name = CreInfoFieldType.WorkbookDescription.ToString()
            };
            DocumentDescription.PropertyChangedEvent += EhPropertyChangedEvent;

            RefreshOnOpen = new CoPropertyBool
            {
                Name = KeyPropertyRefreshOnOpen,
                BoolValue = false,
                Text = CoLanguageOptions.GetLocalizedText("chk.wbSet.RefreshOpen", "Refresh On Open")
            };
            RefreshOnOpen.PropertyChangedEvent += EhPropertyChangedEvent;

            Cleaned = new CoPropertyBool
            {
                Name = "Cleaned",
                BoolValue = DataSourceConfiguration.Instance.RemoveDataBeforeSaving.Value,
                Text = CoLanguageOptions.GetLocalizedText("chk.wbSet.cleanseWB", "Remove Data before Saving"),
                Owner = this
            };
            Cleaned.PropertyChangedEvent += EhPropertyChangedEvent;

            IsCurrentlyCleaning = new CoPropertyBool
            {
                Name = KeyPropertyIsCurrentlyCleaning,
                BoolValue = false,
                Owner = this
            };
            IsCurrentlyCleaning.PropertyChangedEvent += EhPropertyChangedEvent;

            CellLocking = new CoPropertyString
            {
                Name = KeyCellLocking,
                Owner = this
            };
            CellLocking.PropertyChangedEvent += EhPropertyChangedEvent;

            PlanningModeSetToChangeMode = new CoPropertyBool
            {
                Name = KeyPlanningStartMode,
                BoolValue = true,
                Text = CoLanguageOptions.GetLocalizedText("chk.wbSet.changePlanningMode", "Switch all Data Sources to Change Mode for Initial Refresh")
            };
            PlanningModeSetToChangeMode.PropertyChangedEvent += EhPropertyChangedEvent;

            SubsequentRefreshDefault = new CoPropertyString
            {
                Name = KeyPropertySubsequentRefreshDefault,
                StringValue = DataSourceConfiguration.Instance.SubsequentRefreshDefault.Value,
                Text = CoLanguageOptions.GetLocalizedText("lbl.wbSet.subsequentRefresh", "Subsequent Refresh")
            };
            SubsequentRefreshDefault.PropertyChangedEvent += EhPropertyChangedEvent;

            RefreshPlanningObjectsOnRefreshAll = new CoPropertyBool
            {
                Name = KeyPropertyRefreshPlanningObjectsOnRefreshAll,
                BoolValue = true,
                Text = CoLanguageOptions.GetLocalizedText("chk.plan.RefreshPoOnRefreshAll", "Refresh Planning Objects on Refresh All")
            };
            RefreshPlanningObjectsOnRefreshAll.PropertyChangedEvent += EhPropertyChangedEvent;

            // This overrides the field initializer's default of true with the configured planning
            // value. It is only assigned in this constructor.
            _checkForNewDataWhilePauseRefreshActive = new PlanningConfiguration().CheckForNewDataWhilePauseRefreshActive.Value;
        }

        #endregion -- Ctor/Dtor --

        #region -- Methods --

        /// <summary>
        /// Assign the connectivity context of this workbook application to the global session dictionary
        /// if it does not exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void AssignConnectivityContext(bool skipEnsureStyles = false)
        {
            // The method is synchronized on the instance, so concurrent callers cannot both pass
            // this check and assign the context twice.
            if (IsPioneerObject)
            {
                //Already has a connectivity context
                CoLogger.Write($"Workbook '{RuntimeId}' already has a valid connectivity context with id '{ConnectivityContext.ContextId}'",
                    CoLogger.Severity.Verbose);
                return;
            }

            // Retrieve connectivity context for this workbook application
            CrConnectivityContext connectivityContext = CrConnectivityContext.Get(RuntimeId);

            // A workbook without a registered context cannot connect to any data source, so this
            // fails hard instead of continuing half-initialized.
            if (connectivityContext == null)
            {
                // If we cannot retrieve the connectivity context this is an unrecoverable state
                throw new InvalidOperationException($"Context for '{RuntimeId}' is null");
            }

            CoLogger.Write($"AssignConnectivityContext '{connectivityContext.ContextId}' to WbApp. Existing: {ConnectivityContext?.ContextId ?? "<none>"}",
                CoLogger.Severity.Verbose);

            // Assign connectivity context of current workbook
            ConnectivityContext = connectivityContext;

            // Registering the context with the connection manager and making this workbook the
            // session's active application both happen before statistics are started, so the
            // statistics session is tied to the now-active workbook.
            CrSession.Instance.GetConnectionManager().AddContext(ConnectivityContext);
            if (CrSession.Instance.ActiveApplication != this)
            {
                CoLogger.Write($"Changing active workbook application from '{CrSession.Instance.ActiveApplication?.RuntimeId}' to '{RuntimeId}'", CoLogger.Severity.Verbose);
                CrSession.Instance.ActiveApplication = this;
            }

            ConnectivityContext.StatisticManager.DocumentName = DocumentNameStatistics;
            // A statistics session is started only when the context already has a BICS
            // application. Otherwise nothing is started here.
            if (ConnectivityContext.BicsApplication != null)
            {
                ConnectivityContext.StatisticManager.StartSession();
            }
        }

        /// <inheritdoc />
        public bool AssignDpsCompletely(List<string> completeDpList, CreWithVariablePrompt withVariablePrompt,
                                        bool withMessageIfNoVar, out CrePromptShown promptShown)
        {
            return AssignDpsCompletely(completeDpList, null, withVariablePrompt, withMessageIfNoVar, out promptShown, false);
        }

        /// <summary>
        /// Prepares query views for all data providers marked for sync, applies RRI and launcher
        /// variable values, optionally shows or submits the variable prompt, and then finishes the
        /// query views. It returns false when the prompt was cancelled or when validation messages
        /// must be shown before submitting. `dpListForVarScreenPossible` may be null; it is only
        /// used to decide whether a combined prompt screen is possible.
        /// </summary>
        public bool AssignDpsCompletely(List<string> completeDpList, List<string> dpListForVarScreenPossible,
                                        CreWithVariablePrompt withVariablePrompt, bool withMessageIfNoVar,
                                        out CrePromptShown promptShown, bool forceDocumentModePromptsScreen)
        {
            bool canRefresh = true;
            promptShown = CrePromptShown.No;

            // If planning area is not initialized than we can leave back button unavailable on PP.
            bool isPlanningDaNullBeforeCreation = IsPlanningDataAreaNull();

            bool linearDataRequested = DataSourceConfiguration.Instance.RfcBundling.Value;

            //Instantiate BICS query views for unsynced data providers
            List<ICrDataProvider> completeDataRequestPassed = new List<ICrDataProvider>();
            // This stays null when no list of possible providers is passed in. The prompt
            // availability check then falls back to the providers that actually passed.
            List<ICrDataProvider> completeDataRequestPossible = null;

            // Some datasoruces may not be available in the repository so there will be fewer passed to VariableContainer than possible.
            if (dpListForVarScreenPossible != null)
            {
                completeDataRequestPossible = new List<ICrDataProvider>();
                foreach (string dpName in dpListForVarScreenPossible)
                {
                    // `GetDataProvider` may return null for an unknown name, and that null is
                    // added to the list as-is.
                    completeDataRequestPossible.Add(DataProviderManager.GetDataProvider(dpName));
                    CoLogger.Write($"Added data provider: {dpName}", CoLogger.Severity.Verbose);
                }
            }

            IResultProperties rriProperties = null;
            if (CrSession.Instance.LauncherParameters != null && CrSession.Instance.LauncherParameters.HasRriProperties())
            {
                rriProperties = CrSession.Instance.LauncherParameters.GetRriProperties();
            }

            // A list of zero or one providers always takes the per-provider path, even with RFC
            // bundling enabled, because bundling pays off only when several query views are
            // prepared together.
            if (!linearDataRequested || completeDpList.Count <= 1)
            {
                foreach (string dpName in completeDpList)
                {
                    CoLogger.Write($"Getting data provider {dpName}", CoLogger.Severity.Verbose);
                    ICrDataProvider dp = DataProviderManager.GetDataProvider(dpName);

                    // Providers that are missing, not marked for sync, or already failed are
                    // skipped silently and never reach the prompt or finish steps.
                    if (dp == null || !dp.SyncRequested || dp.InstantiationFailed)
                    {
                        continue;
                    }

                    try
                    {
                        if (rriProperties != null)
                        {
                            dp.DataSourceInfo.RRIResultProperties = rriProperties;
                        }

                        dp.AssignQueryViewPrepare(false);

                        // Even if the QV description may be valid, necessary exception should by fired if we query the service
                        // provider with the relevant information.
                        if (CrServiceCreationResult.Translate(dp.QvServiceDescription?.getLastCreationAttemptResult()) ==
                            CrServiceCreationResult.NOT_AVAILABLE)
                        {
                            ModelApplicationHelper.NotifyIfDataSourceNotExists(dp);
                            // Marking the provider as failed keeps it out of the passed list, so
                            // it gets no variables, no prompt and no finish call.
                            dp.InstantiationFailed = true;
                        }
                        else if (!dp.InstantiationFailed)
                        {
                            completeDataRequestPassed.Add(dp);
                        }
                    }
                    catch (Exception ex)
                    {
                        // One provider failing must not stop the others, so the exception is
                        // suppressed or reported and the loop continues.
                        dp.InstantiationFailed = true;
                        CrSession.Instance.ExceptionHelper.TrySuppressException(ex,
                            new CoMessengerConfig(CoeMessageType.Error, ex));
                    }
                }
            }
            else
            {
                //Instantiate BICS query views for data providers first and selectors second for multi workbook selection
                //modification.
                #region Multiple dps
                java.util.List qvDescriptions = new java.util.ArrayList();

                foreach (string dpName in completeDpList)
                {
                    ICrDataProvider dp = DataProviderManager.GetDataProvider(dpName);

                    if (dp == null || !dp.SyncRequested || dp.InstantiationFailed)
                    {
                        continue;
                    }

                    try
                    {
                        if (rriProperties != null)
                        {
                            dp.DataSourceInfo.RRIResultProperties = rriProperties;
                        }

                        // Passing true only prepares the service descriptions. The actual query
                        // views are created below in one bundled call.
                        dp.AssignQueryViewPrepare(true);

                        if (!dp.InstantiationFailed)
                        {
                            completeDataRequestPassed.Add(dp);
                            // Each passed provider contributes at most one description, either its
                            // query view or, failing that, its selector. The prepared list is then
                            // matched back to the providers by index. A provider with neither
                            // description shifts that alignment.
                            if (dp.QvServiceDescription != null)
                            {
                                qvDescriptions.add(dp.QvServiceDescription);
                            }
                            else if (dp.SelectorServiceDescription != null)
                            {
                                qvDescriptions.add(dp.SelectorServiceDescription);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        dp.InstantiationFailed = true;
                        CrSession.Instance.ExceptionHelper.TrySuppressException(ex,
                            new CoMessengerConfig(CoeMessageType.Error, ex));
                    }
                }

                java.util.List preparedQvList = null;
                {
                    IPreparationServiceDescription psd = (IPreparationServiceDescription)IPreparationService.SERVICE_TYPE.createServiceDescription(BicsApplication);
                    preparedQvList =
                        ((IPreparationService)BicsApplication.createService(psd, this))
                        .createAndPrepareQueryViews(qvDescriptions, BicsApplication);

                    // If data connection is down, there will be no prepared query view returned.
                    List<ICrDataProvider> invalidDp = new List<ICrDataProvider>();
                    // `preparedQvList.get(i)` assumes the prepared list has the same order and
                    // length as `completeDataRequestPassed`.
                    for (int i = 0; i < completeDataRequestPassed.Count; i++)
                    {
                        ICrDataProvider dp = completeDataRequestPassed[i];

                        // Even if we pass the service description everything is going to be initialized respectively regarding system aliases,
                        // the service provider will not even try to load if the service layer is not initialilzed.
                        // In prior to exception in this case because it makes no sense to generate another exception if the service
                        // layer is not established.
                        CrServiceCreationResult lastCreationResult =
                            CrServiceCreationResult.Translate(dp.QvServiceDescription?.getLastCreationAttemptResult());
                        if (lastCreationResult == CrServiceCreationResult.NOT_AVAILABLE)
                        {
                            ModelApplicationHelper.NotifyIfDataSourceNotExists(dp);

                            dp.InstantiationFailed = true;
                            invalidDp.Add(dp);
                            dp.LastCreationResult = lastCreationResult;
                            dp.RaiseRedisplayNecessary();
                            // An unavailable provider is not assigned a query view. It is
                            // collected and removed after the loop, because removing it here would
                            // break the index pairing with `preparedQvList`.
                            continue;
                        }

                        try
                        {
                            dp.AssignBICSQueryViewAfterCreation(
                                (dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector)preparedQvList.get(i));
                        }
                        catch (Exception ex)
                        {
                            dp.InstantiationFailed = true;
                            CrSession.Instance.ExceptionHelper.TrySuppressException(ex,
                                new CoMessengerConfig(CoeMessageType.Error, ex));
                        }
                    }

                    // Remove invalid datasources from data area if we have an exception while qv preparation
                    foreach (ICrDataProvider dp in invalidDp)
                    {
                        // Removing the provider from the possible list as well keeps a data source
                        // that is known to be unavailable from enabling the combined prompt
                        // screen.
                        completeDataRequestPassed.Remove(dp);
                        completeDataRequestPossible?.Remove(dp);
                    }
                }
                #endregion
            }

            #region Set RRI parameters on variables
            // If any passed provider carries RRI result properties, prompting is suppressed for
            // the whole call, not just for that provider.
            foreach (ICrDataProvider dp in completeDataRequestPassed)
            {
                // In case RRI values are used, we do not want to show a prompt screen.
                if (dp.DataSourceInfo?.RRIResultProperties != null)
                {
                    withVariablePrompt = CreWithVariablePrompt.No;
                }
            }
            #endregion

            #region Launcher parameters

            // reset RRI parameters
            if (CrSession.Instance.LauncherParameters != null && CrSession.Instance.LauncherParameters.HasRriProperties())
            {
                promptShown = CrePromptShown.Launcher;
                CrSession.Instance.LauncherParameters = null;
            }

            //
            // If some variable parameters are set they are set ...
            //
            bool submittedSuccessful = true;
            if (CrSession.Instance.LauncherParameters != null)
            {
                CoLogger.Write($"Launcher query mode: {CrSession.Instance.LauncherParameters.QueryMode}", CoLogger.Severity.Verbose);

                IEnumerable<string> kvpStrings = CrSession.Instance.LauncherParameters.Variables
                    .Select(v => $"{v.Key}: {v.Value}");
                CoLogger.Write("All available Launcher variables: " + String.Join("; ", kvpStrings), CoLogger.Severity.Verbose);

                // In query mode all launcher values are applied and the parameters are then
                // cleared unconditionally. With an unmerged runtime, only the variables of the
                // first passed provider are considered, and none when the passed list is
                // empty.
                if (CrSession.Instance.LauncherParameters.QueryMode)
                {
                    List<KeyValuePair<dramevel.ip.bi.@base.application.variables.IVariable, string>> launcherSetVariables =
                        VariableContainer.MergedRuntime || completeDataRequestPassed.Count > 0
                            ? CrSession.Instance.LauncherParameters.GetVariables(VariableContainer.GetVariables(VariableContainer.MergedRuntime ? null : completeDataRequestPassed[0], true))
                            : null;
                    if (launcherSetVariables != null)
                    {
                        foreach (KeyValuePair<dramevel.ip.bi.@base.application.variables.IVariable, string> pair in launcherSetVariables)
                        {
                            dramevel.ip.bi.@base.application.variables.IVariable biVar = pair.Key;
                            string var2Val = pair.Value;
                            CoLogger.Write("Setting value of variable " + biVar.getTechnicalName() + " (" + biVar.getText() + ") -> " + var2Val, CoLogger.Severity.Verbose);
                            bool res = biVar.setInputString(var2Val);
                            CoLogger.Write($"Result of setting variable '{biVar.getTechnicalName()}' value: {res}", CoLogger.Severity.Verbose);

                            if (res)
                            {
                                promptShown = CrePromptShown.Launcher;
                            }
                        }
                    }

                    // `ForcePrompts` is a nullable bool. Null leaves the caller's prompt choice
                    // untouched, while true or false overrides it.
                    if (CrSession.Instance.LauncherParameters.ForcePrompts == true)
                    {
                        withVariablePrompt = CreWithVariablePrompt.Yes;
                    }
                    else if (CrSession.Instance.LauncherParameters.ForcePrompts == false)
                    {
                        withVariablePrompt = CreWithVariablePrompt.No;
                    }
                    CrSession.Instance.LauncherParameters = null;

                }
                else if (CrSession.Instance.LauncherParameters.DocumentTechName == null
                        || (WorkingMode == WorkingModes.Tlogo
                            && DocumentTechNameBw != null
                            && DocumentTechNameBw.Equals(CrSession.Instance.LauncherParameters.DocumentTechName.ToUpper()))
                        || (WorkingMode == WorkingModes.Boe
                            && ServerDocumentId != null
                            && ServerDocumentId.Equals(CrSession.Instance.LauncherParameters.DocumentTechName)))
                {
                    CoLogger.Write($"Are variables merged: {VariableContainer.MergedRuntime}", CoLogger.Severity.Verbose);
                    // All variables are available in a merged version - set the value of the variables after they have been initialized by the server.
                    if (VariableContainer.MergedRuntime)
                    {
                        List<CrVariable> allVariables = VariableContainer.GetVariables(true);
                        CoLogger.Write("Merged Variables: " + string.Join("; ", allVariables.Select(v => v.GetName() + ": " + v.GetInputString())), CoLogger.Severity.Verbose);

                        List<KeyValuePair<dramevel.ip.bi.@base.application.variables.IVariable, string>> launcherSetVariables =
                            CrSession.Instance.LauncherParameters.GetVariables(allVariables);

                        CoLogger.Write($"Variable count matching to launcher: {launcherSetVariables?.Count ?? 0}", launcherSetVariables?.Any() == true
                            ? CoLogger.Severity.Verbose
                            : CoLogger.Severity.Warning);
                        if (launcherSetVariables != null)
                        {
                            foreach (KeyValuePair<dramevel.ip.bi.@base.application.variables.IVariable, string> pair in launcherSetVariables)
                            {
                                dramevel.ip.bi.@base.application.variables.IVariable biVar = pair.Key;
                                string var2Val = pair.Value;
                                CoLogger.Write("Setting value of variable " + biVar.getTechnicalName() + " (" + biVar.getText() + ") -> " + var2Val, CoLogger.Severity.Verbose);
                                bool res = biVar.setInputString(var2Val);
                                CoLogger.Write($"Result of setting variable '{biVar.getTechnicalName()}': {res}, Value: {biVar.getInputString()}", CoLogger.Severity.Verbose);
                                if (res)
                                {
                                    promptShown = CrePromptShown.Launcher;
                                }
                                else
                                {
                                    // Initialization by PP may have occured while the variables were still displayed
                                    // so the setting of the value is incorrect - reset and try again.
                                    CoLogger.Write("Setting the variable value was not valid. For this reason, the variables are synchronized and the setting of the value is repeated.", CoLogger.Severity.Verbose);
                                    // This resyncs the variables with the server and retries once.
                                    // Only the retry result updates `submittedSuccessful`, so a
                                    // single failed retry can later block submitting when messages
                                    // are queued.
                                    VariableContainer.CheckValues();
                                    res = submittedSuccessful = biVar.setInputString(var2Val);
                                    CoLogger.Write($"Result of setting variable '{biVar.getTechnicalName()}': {res}, Value: {biVar.getInputString()}", CoLogger.Severity.Verbose);
                                }

                                // Each applied variable is removed from the launcher parameters,
                                // whether or not setting it succeeded, so it is not applied again
                                // to another workbook.
                                CrSession.Instance.LauncherParameters.DeleteVariable(biVar.getTechnicalName());
                            }
                        }
                    }
                    // Variables are not merged - this means that we need to update the variable, for each individual data source (custom code nodes). As repository documents do not have the custom node
                    // information available at the time of initialization, we do this ONLY for user defined documents! The launcher parameters must already contain the seudo dp key of the data source
                    // otherwise gui users might set the variables of the wrong/no corresponding data source.
                    else
                    {
                        CoLogger.Write($"VAR: Unmerged list contains {completeDataRequestPassed.Count} data providers: " + string.Join(", ", completeDataRequestPassed.Select(d => d.Key.StringValue)), CoLogger.Severity.Verbose);
                        foreach (ICrDataProvider crDataProvider in completeDataRequestPassed)
                        {
                            List<CrVariable> variables = VariableContainer.GetVariables(crDataProvider);

                            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                            {
                                CoLogger.Write("VAR: Container variables for '" + crDataProvider.Key.StringValue + "': " + string.Join(", ", variables.Select(v => v.Variable.getTechnicalName())), CoLogger.Severity.Verbose);
                            }
                            List<KeyValuePair<dramevel.ip.bi.@base.application.variables.IVariable, string>> launcherSetVariables =
                                CrSession.Instance.LauncherParameters.GetVariables(variables, crDataProvider.Key.StringValue);

                            CoLogger.Write($"Variable count of data source {crDataProvider.Key.StringValue} matching to launcher: {launcherSetVariables?.Count ?? 0}",
                                launcherSetVariables?.Any() == true
                                    ? CoLogger.Severity.Verbose
                                    : CoLogger.Severity.Warning);
                            if (launcherSetVariables != null)
                            {
                                foreach (KeyValuePair<dramevel.ip.bi.@base.application.variables.IVariable, string> pair in launcherSetVariables)
                                {
                                    dramevel.ip.bi.@base.application.variables.IVariable biVar = pair.Key;
                                    string var2Val = pair.Value;
                                    CoLogger.Write("Setting value of variable " + biVar.getTechnicalName() + " (" + biVar.getText() + ") -> " + var2Val, CoLogger.Severity.Verbose);
                                    bool res = biVar.setInputString(var2Val);
                                    CoLogger.Write($"Result of setting variable '{biVar.getTechnicalName()}' value: {res}", CoLogger.Severity.Verbose);
                                    if (res)
                                    {
                                        promptShown = CrePromptShown.Launcher;
                                    }
                                    else
                                    {
                                        // Initialization by PP may have occured while the variables were still displayed
                                        // so the setting of the value is incorrect - reset and try again.
                                        CoLogger.Write("Setting the variable value was not valid. For this reason, the variables are synchronized and the setting of the value is repeated.", CoLogger.Severity.Verbose);
                                        VariableContainer.CheckValues(crDataProvider, false);
                                        res = submittedSuccessful = biVar.setInputString(var2Val);
                                        CoLogger.Write($"Result of setting variable '{biVar.getTechnicalName()}': {res}, Value: {biVar.getInputString()}", CoLogger.Severity.Verbose);
                                    }
                                }
                                // The removal happens per data source and only when a non-null
                                // match list was returned.
                                CrSession.Instance.LauncherParameters.DeleteDataSourceVariables(crDataProvider.Key.StringValue);
                            }
                        }
                    }

                    if (CrSession.Instance.LauncherParameters.ForcePrompts == true)
                    {
                        withVariablePrompt = CreWithVariablePrompt.Yes;
                    }
                    else if (CrSession.Instance.LauncherParameters.ForcePrompts == false)
                    {
                        withVariablePrompt = CreWithVariablePrompt.No;
                    }


                    // The parameters are cleared only once every variable has been consumed.
                    // Leftover values stay for workbooks that are opened later.
                    if (CrSession.Instance.LauncherParameters.AllVariablesProcessed())
                    {
                        CrSession.Instance.LauncherParameters = null;
                    }
                }
            }
            #endregion

            // We have executed at least one document prompt screen - this must not be the case
            // if we request BeforeFirstPromptsDisplay.
            if (IsPromptsChangedViaCallback)
            {
                // The flag is reset before the callbacks run, so after them it shows only whether
                // this call changed prompts through a callback.
                IsPromptsChangedViaCallback = false;
            }

            List<string> dpKeys = new List<string>();
            foreach (ICrDataProvider cdp in completeDataRequestPassed)
            {
                if (!string.IsNullOrEmpty(cdp.Key.StringValue))
                {
                    dpKeys.Add(cdp.Key.StringValue);
                }
            }

            // `boolVal` carries the prompt decision into the callback and back out. The prompt
            // decision changes only when the callback reports that it handled prompts.
            if (!SkipBeforeFirstPromptsDisplay)
            {

                bool boolVal = withVariablePrompt == CreWithVariablePrompt.Yes;

                if (BeforeFirstPromptsDisplay(dpKeys, ref boolVal))
                {
                    promptShown = CrePromptShown.Api;
                    withVariablePrompt = boolVal ? CreWithVariablePrompt.Yes : CreWithVariablePrompt.No;
                }

                if (!BeforeFirstPromptDisplayVba(dpKeys.ToArray()))
                {
                    CoLogger.Write($"BeforeFirstPromptDisplayVba returned false\n", CoLogger.Severity.Warning);
                }
                else
                {
                    promptShown = IsPromptsChangedViaCallback ? CrePromptShown.Api : promptShown;
                }
            }


            DataProviderManager.UpdateDataProviderDescriptions();

            // The case if forceDocumentModePromptsScreen is used for VBA runtimes.
            // If multiple data sources are available we need to raise the document mode screen in any case and ignore the variable setting
            // of the datasource container because this is set for every single datasource when they are initialized - at this time though
            // we do not know how many there are and expect the user to follow his own logic in the VBA code.
            if (!forceDocumentModePromptsScreen && !VariableContainer.MergedRuntime && completeDataRequestPassed.Count == 1)
            {
                //
                // give focus to variable prompting if there were variables and set these to corresponding
                // BICS query view.
                //
                if (withVariablePrompt == CreWithVariablePrompt.Yes)
                {
                    if (VariableContainer.VariableScreenPossible(completeDataRequestPassed[0]))
                    {
                        promptShown = CrePromptShown.Single;
                        canRefresh = VariableContainer.ShowVariablePromptIfPossible(completeDataRequestPassed[0]);
                        // When the prompt is cancelled, the planning area is undone only if this
                        // call created it, so an area that existed before stays usable for other
                        // data sources.
                        if (!canRefresh && isPlanningDaNullBeforeCreation)
                        {
                            // If planning area has been instantiated, and then canceled prompt screen leave it available
                            // to refresh other data sources.
                            ResetPlanningDataArea();
                            RemoveDataArea(completeDataRequestPassed[0].DataSourceInfo.SystemInfo.Alias);
                        }
                    }
                    else
                    {
                        if (withMessageIfNoVar)
                        {
                            VariableContainer.AddMessageNoVariables();
                        }
                        canRefresh = VariableContainer.SubmitVariables(completeDataRequestPassed[0]);
                        CoLogger.Write($"Result of submitting variables: {canRefresh}", CoLogger.Severity.Verbose);
                    }
                }
                //
                // No variable prompt if requested ...
                // Maybe variable prompt if possible and in precalculation mode
                //
                else
                {
                    //Note that the previous call to sync datasources causes the internal state of variables to be updated
                    //from the server.
                    bool validateAttackSurfaceReduction = !CrSession.Instance.PrecalculationMode;
                    // Attack-surface-reduction validation is skipped in precalculation mode. A
                    // failed launcher retry combined with queued messages returns false here, so
                    // those messages are shown instead of submitting.
                    if (VariableContainer.CheckValues(completeDataRequestPassed[0], validateAttackSurfaceReduction))
                    {
                        //If there are messages that were generated during check, it might mean that they
                        //contains a failed validation when the attack surface reduction validation is in use.
                        //For that reason, in this case, it is expected that any newly generated message should be displayed
                        //and this causes an exception.
                        if (!submittedSuccessful && CrSession.Instance.Messenger.GetMessageQueue(true).Count > 0)
                        {
                            return false;
                        }
                        CoLogger.Write($"Submitting variables for data provider {completeDataRequestPassed[0]?.GetName()}", CoLogger.Severity.Verbose);
                        bool res = VariableContainer.SubmitVariables(completeDataRequestPassed[0]);
                        CoLogger.Write($"Result of submitting variables: {res}", CoLogger.Severity.Verbose);
                    }

                    // Variables that are still unsubmitted after the check fall back to showing
                    // the prompt, even though no prompt was requested.
                    if (!VariableContainer.IsSubmitted(completeDataRequestPassed[0]))
                    {
                        promptShown = CrePromptShown.Single;
                        canRefresh = VariableContainer.ShowVariablePromptIfPossible(completeDataRequestPassed[0]);
                    }
                }
            }
            else //multiple data providers
            {
                if (withVariablePrompt == CreWithVariablePrompt.Yes)
                {
                    var availabilityCheckSource = completeDataRequestPossible ?? completeDataRequestPassed;
                    var containerAvailable = VariableContainer.VariableScreenPossible(availabilityCheckSource);

                    if (containerAvailable)
                    {
                        promptShown = CrePromptShown.All;
                        canRefresh = VariableContainer.ShowVariablePromptIfPossible();

                        // Ff the prompt screen is canceled, and the planning area is not initialized, we want to enable
                        // the refresh manager button.
                        if (!canRefresh && isPlanningDaNullBeforeCreation && availabilityCheckSource.Count == 1)
                        {
                            ResetPlanningDataArea();
                            RemoveDataArea(completeDataRequestPassed[0].DataSourceInfo.SystemInfo.Alias);
                        }
                    }
                    else
                    {
                        // Add an empty prompt if no prompts can be displayed because the user expects that document code
                        // nodes will be executed even if no prompts are expected during initialization.
                        if (withMessageIfNoVar)
                        {
                            VariableContainer.AddMessageNoVariables();
                        }
                        CoLogger.Write("Submitting variable though no variables available.", CoLogger.Severity.Verbose);
                        bool res = VariableContainer.SubmitVariables();
                        CoLogger.Write($"Result of submitting variables: {res}", CoLogger.Severity.Verbose);
                    }
                }
                else // no prompt
                {
                    bool validateWithAttackSurfaceReduction = !CrSession.Instance.PrecalculationMode;
                    if (VariableContainer.CheckValues(validateWithAttackSurfaceReduction))
                    {
                        //If there are messages that were generated during check, it might mean that they
                        //contains a failed validation when the attack surface reduction validation is in use.
                        //For that reason, in this case, it is expected that any newly generated message should be displayed
                        //and this causes an exception.
                        if (!submittedSuccessful && CrSession.Instance.Messenger.GetMessageQueue(true).Count > 0)
                        {
                            return false;
                        }
                        bool res = VariableContainer.SubmitVariables();
                        CoLogger.Write($"Result of submitting variables: {res}", CoLogger.Severity.Verbose);
                    }

                    if (!VariableContainer.IsSubmitted())
                    {
                        promptShown = CrePromptShown.All;
                        canRefresh = VariableContainer.ShowVariablePromptIfPossible();
                    }
                }
            }
            // Query views are finished only when refresh may go ahead. A cancelled prompt leaves
            // the prepared providers unfinished.
            if (canRefresh)
            {
                foreach (ICrDataProvider dp in completeDataRequestPassed)
                {
                    if (!dp.SyncRequested || dp.InstantiationFailed) continue;
                    try
                    {
                        // A provider that fails to finish is marked as failed and reported, and
                        // the remaining providers are still finished.
                        dp.AssignQueryViewFinish(promptShown);
                    }
                    catch (Exception ex)
                    {
                        dp.InstantiationFailed = true;
                        CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex),
                                                         null);
                    }
                }
            }
            return canRefresh;
        }

        /// <summary>
        /// Retrieves documents folder structures from any connected system, where a system alias is the key for
        /// the document application manager service dictionary.
        /// </summary>
        /// <param name="systemInfo">Name of the system for the model path</param>
        public IDocumentApplicationManagerService TryGetDocumentApplicationManagerService(ISystemInfo systemInfo)
        {
            // This returns null rather than throwing when there is no system, no BICS application,
            // no data area, or a description of an unexpected type.
            if (systemInfo == null)
            {
                return null;
            }

            // If not in pioneer environment there is no need to try for a service
            if (BicsApplication == null)
            {
                return null;
            }

            IDocumentApplicationManagerService managerService;

            // Return service if it has already been created
            if (_documentApplicationManagerServiceDictionary.TryGetValue(systemInfo.Alias, out managerService))
            {
                return managerService;
            }

            // Retrieve data area and create it if necessary
            CrDataArea dataArea = GetCreateDataArea(systemInfo);

            // Abort if a null data area has been retrieved
            if (dataArea?.BicsDataArea == null)
            {
                return null;
            }

            IDocumentApplicationManagerServiceDescription serviceDescription;
            // Retrieve service and create one if necessary
            if (!(IDocumentApplicationManagerService.SERVICE_TYPE
                .createServiceDescription(BicsApplication) is IDocumentApplicationManagerServiceDescription serviceDescriptionTmp))
            {
                return null;
            }
            serviceDescription = serviceDescriptionTmp;

            string dataAreaName = dataArea.BicsDataArea.getName();
            // The data area name is set both as the property "DATA_AREA" and as the service name,
            // which binds the service to that area.
            serviceDescription.getPropertiesExt().put("DATA_AREA", dataAreaName);
            serviceDescription.setName(dataAreaName);

            string systemAlias = systemInfo.Alias;
            serviceDescription.setSystemAlias(systemAlias);

            managerService = BicsApplication.createService(serviceDescription, BicsApplication) as IDocumentApplicationManagerService;
            // `Add` throws on a duplicate alias. The `TryGetValue` check above prevents that for a
            // single caller. A null result from `createService` is cached as well and then
            // returned for that alias on later calls.
            _documentApplicationManagerServiceDictionary.Add(systemAlias, managerService);

            return managerService;
        }

        /// <summary>
        /// The data area of a system: the one already created for its alias, or a new default
        /// data area that is created in the engine and kept until RemoveDataArea.
        /// </summary>
        public CrDataArea GetCreateDataArea(ISystemInfo systemInfo)
        {
            if (_dataAreaDictionary.TryGetValue(systemInfo.Alias, out var dataArea))
            {
                return dataArea;
            }

            var description = (IDataAreaServiceDescription)IDataArea.SERVICE_TYPE.createServiceDescription(BicsApplication);
            description.setSystemAlias(systemInfo.Alias);
            description.setName(CrDataArea.NAME_DEFAULT);
            var bicsDataArea = (IDataArea)((dramevel.ip.bi.@base.application.service.IServiceDescription)description).createService(
                (dramevel.ip.bi.@base.application.service.IServiceManagement)BicsApplication,
                (dramevel.ip.bi.@base.service.session.ISessionBoundObject)BicsApplication);

            dataArea = CrDataArea.CreateDataArea(this, bicsDataArea);
            _dataAreaDictionary.Add(systemInfo.Alias, dataArea);
            return dataArea;
        }

        /// <summary>
        /// Unknown aliases are ignored. The entry is removed from the dictionary before the area is
        /// released, so no lookup can return an area that is being released.
        /// </summary>
        public void RemoveDataArea(string systemAlias)
        {
            if (_dataAreaDictionary.TryGetValue(systemAlias, out var da))
            {
                _dataAreaDictionary.Remove(systemAlias);
                da.Release();
            }
        }

        /// <summary>
        /// Check if any data area has changed comments.
        /// </summary>
        /// <param name="systemInfo">system info or if null checks for all data areas</param>
        /// <returns></returns>
        public bool HasChangedComments(ISystemInfo systemInfo = null)
        {
            if (systemInfo != null)
            {
                // With a system given, only that system's area is checked, and an alias that is
                // not found falls through to checking all areas.
                if (_dataAreaDictionary.TryGetValue(systemInfo.Alias, out var a))
                {
                    return (a.BicsDataArea?.hasChangedDocuments()) == true;
                }
            }

            return _dataAreaDictionary.Any(item => item.Value?.BicsDataArea?.hasChangedDocuments() == true);
        }

        /// <summary>
        /// Creates the data area for the planning system.
        /// </summary>
        public CrDataArea GetCreatePlanningDataArea()
        {
            // The planning data area is created once and cached. Later calls return it even if the
            // planning systems have changed since.
            if (PlanningDataArea != null)
            {
                return PlanningDataArea;
            }

            // If the runtime planning system has not been set but the design time system has
            // use the design time system for runtime operations for non-instance too ...
            if (PlanningSystemRuntime.SystemInfo == null && PlanningSystemDesignTime.SystemInfo != null)
            {
                // A clone is used so that later runtime changes do not modify the design-time
                // system object.
                PlanningSystemRuntime.SystemInfo = (ISystemInfo)PlanningSystemDesignTime.SystemInfo.Clone();
            }

            if (PlanningSystemRuntime.SystemInfo != null)
            {
                PlanningDataArea = GetCreateDataArea(PlanningSystemRuntime.SystemInfo);
            }

            return PlanningDataArea;
        }

        /// <summary>
        /// User has the chance to cancel if there are features the pervious plugin version won't support.
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckLossDueToDocumentVersion()
        {
            // The prompt appears only when the loaded document is newer than the highest version
            // this code supports. Cancel returns false, which stops the save.
            if (LoadDocumentVersion > GetDocVersionMax())
            {
                if (MessageBox.Show(CoLanguageOptions.GetLocalizedText("msg.LossWarningSave",
                        "The features of the higher version will be lost when you save this document.") +
                    Environment.NewLine + CoLanguageOptions.GetLocalizedText("lbl.msg.compatblty.SureSaveDoc",
                        "Are you sure you want to save this document?"),
                        CoLanguageOptions.GetLocalizedText(
                            "tit.msg.compatibility",
                            "Compatibility Warning"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) !=
                    DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// In case of an outdated Addin implementation the first refresh of model item (e.g. for hierarchies)
        /// has not been called. This method checks this condition and calls the default implementation manually.
        /// </summary>
        public virtual void EnsureFirstRefreshCall()
        {
            // The method runs at most once. The flag is set only at the end, so an exception
            // thrown part-way through lets the method run again on the next call.
            if (ProcessFirstRefreshDone)
            {
                return;
            }

            foreach (CrModelItem modelItem in ItemManager)
            {
                ((ICrModelItem)modelItem).ProcessFirstRefresh();
            }

            if (PlanningSystemDesignTime.SystemInfo != null)
            {
                // Update planning system from refresher class.
                ISystemInfo newInfo = SystemInfoFromSystemInfoProviderRefresher.TryGetUpdatedDataProviderFromSystemInfoProvider(PlanningSystemDesignTime.SystemInfo, this, out ISystemInfo outInfo) ? outInfo : PlanningSystemDesignTime.SystemInfo;

                CrSession.Instance.ConnectionManager.SetSystemRuntimeId(newInfo);

                // Update planning system in app again since we might reset the planning system design time
                // but want to keep some information from the URL.
                if (newInfo.IsProvidedBySystemInfoProvider)
                {
                    try
                    {
                        // The flag is switched off while both planning systems are replaced, so
                        // that the change does not reset the planning model. The `finally` block
                        // restores it even if the assignment throws.
                        ResetPlanningModelOnChange = false;
                        PlanningSystemRuntime.SystemInfo = newInfo;
                        // Runtime and design time get separate objects, so that later runtime
                        // changes do not affect the design-time system.
                        PlanningSystemDesignTime.SystemInfo = newInfo.Clone() as ISystemInfo;
                    }
                    finally
                    {
                        ResetPlanningModelOnChange = true;
                    }
                }
            }
            ProcessFirstRefreshDone = true;
        }

        public override void DoPendingCalculations()
        {
            // The base calculations run first, followed by planning objects, data providers and
            // then items.
            base.DoPendingCalculations();
            PlanningObjectManager.DoPendingCalculations();
            DataProviderManager.DoPendingCalculations();
            ItemManager.DoPendingCalculations();
        }

        public override void Release()
        {
            Release(false);
        }

        /// <inheritdoc />
        public virtual void Release(bool closeConnections)
        {
            // Release is idempotent, so a second call is a no-op.
            if (IsReleased)
            {
                return;
            }

            CoLogger.Write($"Releasing model application for {DocumentName?.StringValue} with closeConnections={closeConnections}", CoLogger.Severity.Verbose);
            bool releaseConnectionContext = false;

            try
            {
                // Only release a connectivity context which is not the same as on session level
                releaseConnectionContext = ConnectivityContext != null && (closeConnections || ConnectivityContext.ContextId != CrSession.Instance.ConnectivityContextForOpenServices?.ContextId);



                ModelApplicationHelper.TryDispose(TimeoutActions);

                // release first data provider objects, model items and variable containers
                ModelApplicationHelper.TryRelease(DataProviderManager, "Release");
                ModelApplicationHelper.TryRelease(ItemManager, "Release");
                ModelApplicationHelper.TryRelease(VariableContainer, "Release");
                ModelApplicationHelper.TryRelease(PlanningObjectManager, "Release");

                // release data areas
                foreach (KeyValuePair<string, CrDataArea> dataArea in _dataAreaDictionary)
                {
                    // If the bics data area is the planning area, reset it first to ensure proper commits
                    if (dataArea.Value == PlanningDataArea && dataArea.Value.BicsDataArea != null)
                    {
                        // The planning area is reset before release so that pending planning data
                        // is committed.
                        ModelApplicationHelper.TryReset(dataArea.Value.BicsDataArea);
                    }

                    ModelApplicationHelper.TryRelease(dataArea.Value, "Release");
                }

                if (WorkingMode == WorkingModes.Tlogo && !string.IsNullOrEmpty(DocumentSystemAliasBw))
                {
                    ModelApplicationHelper.CloseBicsSession(DocumentSystemAliasBw, DocumentTechNameBw);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Exception during Release of Application: {ex}", CoLogger.Severity.Error);
            }
            finally
            {
                // The context and the base state are released in `finally`, so they are freed even
                // when an earlier step throws.
                if (releaseConnectionContext)
                {
                    ModelApplicationHelper.TryRelease(ConnectivityContext, closeConnections);
                }
                base.Release();
            }
        }

        /// <summary>
        /// Store Application State in a variable to allow for AutoRestart recovery.
        /// </summary>
        public virtual void StoreRuntimeApplicationState()
        {
            Dictionary<CoModelFactoryInfo, CrRuntimeObjectState> refreshStateDic =
                new Dictionary<CoModelFactoryInfo, CrRuntimeObjectState>();

            foreach (ICrDataProvider dp in DataProviderManager)
            {
                CrRuntimeObjectState dpRefreshObjectState = new CrRuntimeObjectState
                {
                    InstantiationFailed = dp.InstantiationFailed,
                    SyncRequested = dp.SyncRequested
                };

                // The state XML without variables is kept only when the data source resets or
                // prompts are not stored in the document. Otherwise no restart XML is stored for
                // that data provider.
                if (dp.ResetDataSource.BoolValue || !VariableContainer.StorePromptsInDocument.BoolValue)
                {
                    dpRefreshObjectState.CompressedBicsRestartXml = CoCompressorUtil.Compress(dp.GetCurrentStateXml(StateXmlType.WithVariablesOmitState));
                }

                // `Add` throws if two objects share the same model factory info.
                refreshStateDic.Add(dp.GetModelFactoryInfo(), dpRefreshObjectState);
            }

            foreach (CrPlanningObjectUsage po in PlanningObjectManager)
            {
                CrRuntimeObjectState poRefreshObjectState = new CrRuntimeObjectState
                {
                    InstantiationFailed = po.InstantiationFailed,
                    SyncRequested = po.SyncRequested
                };

                refreshStateDic.Add(po.GetModelFactoryInfo(), poRefreshObjectState);
            }

            CrRuntimeApplicationState runtimeApplicationState = new CrRuntimeApplicationState
            {
                RefreshStateDic = refreshStateDic,
            };

            // Each call replaces the previous snapshot.
            AppStateStoreForRecovery = runtimeApplicationState;
        }

        /// <summary>
        /// Method to (de)activate prompt screen pause when variables are submitted.
        /// </summary>
        /// <param name="pauseOn">Input flag.</param>
        public void SetPauseVariableSubmit(bool pauseOn)
        {
            if (pauseOn)
            {
                // The refresh state from before the pause is remembered, so turning the pause off
                // restores exactly that state.
                _pauseRefreshStateOnPauseVariableSubmit = IsRefreshPaused;

                // Decide on distinction between merged and unmerged runtime only here.
                if (VariableContainer.MergedRuntime)
                {
                    // The helper type is fixed when the pause starts. Switching between merged and
                    // unmerged runtime during the pause is not reflected.
                    PauseSubmitHelper = new CrMergedPauseSubmitHelper(this);
                }
                else
                {
                    PauseSubmitHelper = new CrUnmergedPauseSubmitHelper(this);
                }

                // Refresh is paused only if it was not already paused, so a pause the user set
                // stays in place.
                if (!_pauseRefreshStateOnPauseVariableSubmit)
                {
                    // Temporary pause the refresh state for the document - the common case.
                    IsRefreshPaused = true;
                }
            }
            else
            {
                // Reset the local member flag
                // Do required finalization depending on the helper class.
                PauseSubmitHelper = null;

                // Restore refresh flag when pause is triggered from the local flag.
                if (IsRefreshPaused != _pauseRefreshStateOnPauseVariableSubmit)
                {
                    IsRefreshPaused = _pauseRefreshStateOnPauseVariableSubmit;
                }
            }
        }

        #endregion -- Methods --

        #region -- Helper Methods --

        /// <summary>
        /// In cases where the initial prompt screen of a data source is cancelled, reset the global planning model.
        /// </summary>
        private void ResetPlanningDataArea()
        {
            // Clearing the design-time system is done with the handler detached, so no
            // property-changed event is raised for it. The runtime clear below does not detach
            // anything.
            PlanningSystemDesignTime.PropertyChangedEvent -= EhPropertyChangedEvent;
            PlanningSystemDesignTime.SystemInfo = null;
            PlanningSystemDesignTime.PropertyChangedEvent += EhPropertyChangedEvent;
            PlanningSystemRuntime.SystemInfo = null;
        }
        #endregion -- Helper Methods --
    }
}
