/*
 * Keeps a document's data providers in two collections that must stay in step: a dictionary keyed
 * by the lowercased provider key for case-insensitive lookup, and a list that fixes enumeration
 * order and index positions. Adding, removing and key renames go through methods that update both
 * collections, subscribe or unsubscribe the provider's change event, and raise the manager's own
 * events, which also refresh display descriptions. Planning operations such as save, reset,
 * discard and the edit/display status switches loop over the providers in list order and combine
 * the per-provider results with the planning data area from the model application. Release can
 * bundle the release of all query views and selectors into one preparation service call. XML
 * serialization writes system info providers before data providers, and loading restores dimension
 * synchronization state only after every provider has been added.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.preparation;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Extentions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// The events below mark their backing fields NonSerialized, so serializing the manager does
    /// not pull in the objects subscribed to it.
    /// </summary>
    [Serializable]
    public class CrDataProviderManager
        : CrModelBase, IEnumerable<ICrDataProvider>, IReleasable
    {
        #region external types, constants

        /// <summary>
        /// Kinds carried by the nested EventArgs. BeforeDataProviderRemove is raised while the
        /// provider is still in both collections, and DataProviderAdded after it has joined them.
        /// </summary>
        public enum EventType
        {
            BeforeDataProviderRemove,
            DataProviderAdded,
            Clear
        }

        /// <summary>
        /// Inside this class the name EventArgs means this nested type rather than
        /// System.EventArgs, so the `is EventArgs` test in OnModelChangedEvent matches only manager
        /// events.
        /// </summary>
        public class EventArgs
            : CoEventArgs
        {
            private EventType _type;
            public EventType Type
            {
                get { return _type; }
                set { _type = value; }
            }

            public ICrDataProvider DataProvider { get; set; }

            public EventArgs(EventType type, ICrDataProvider dataProvider)
            {
                _type = type;
                DataProvider = dataProvider;
            }
        }

        /// <summary>
        /// Passed by ref to the display-status switches. User asks through the closing dialog,
        /// which replaces the value with Yes, No or Cancel, so the caller sees the choice after the
        /// call.
        /// </summary>
        public enum AutomaticSaveBehaviour
        {
            Yes,
            No,
            Cancel,
            User
        }

        /// <summary>
        /// Element names that Serialize writes as wrappers; the deserializers instead search for
        /// the inner "DataProvider" and "SystemInfo" tags.
        /// </summary>
        public const string CXmlDataProviders = "DataProviders";
        public const string CXmlSystemInfoProviders = "SystemInfoProviders";

        #endregion


        #region members

        /// <summary>
        /// Keys are stored lowercased, so two providers whose keys differ only in case cannot both
        /// be added; Dictionary.Add throws for the second.
        /// </summary>
        private Dictionary<string, ICrDataProvider> _dataProviders;
        /// <summary>
        /// Decides enumeration order and what an index means in the index-based methods; it must
        /// hold exactly the providers held in _dataProviders.
        /// </summary>
        private List<ICrDataProvider> _dataProvidersSorted;
        /// <summary>
        /// Distinct system info providers gathered from providers' data source info or from XML.
        /// RemoveDataProvider leaves this list unchanged.
        /// </summary>
        private List<ISystemInfo> _systemInfoProviders;
        /// <summary>
        /// Returns 0 when the dictionary is null, which keeps Count usable as the default insert
        /// position.
        /// </summary>
        public int Count => _dataProviders?.Count ?? 0;
        public List<ISystemInfo> SystemInfoProviders {
            get => _systemInfoProviders;
            private set => _systemInfoProviders = value;
        }

        #endregion


        #region C'tors

        public CrDataProviderManager(ICrModel iParent)
            : base(iParent)
        {
            _dataProviders = new Dictionary<string, ICrDataProvider>();
            _dataProvidersSorted = new List<ICrDataProvider>();
            SystemInfoProviders = new List<ISystemInfo>();
        }

        #endregion


        #region events

        [field: NonSerialized]
        public event EventHandler<ICrDataProvider> DataProviderRemoved;

        [field: NonSerialized]
        public event EventHandler<ICrDataProvider> DataProviderAdded;

        [field: NonSerialized]
        public event EventHandler DataProvidersDescriptionsChanged;

        #endregion

        #region methods

        /// <summary>
        /// Appends at the end of the sorted list, because Count equals the next free index.
        /// </summary>
        public void AddDataProvider(ICrDataProvider dataProvider)
        {
            AddDataProvider(dataProvider, Count);
        }

        /// <summary>
        /// The dictionary is updated before the list, so a duplicate key throws before the list
        /// changes; index must lie between 0 and Count for List.Insert.
        /// </summary>
        public void AddDataProvider(ICrDataProvider dataProvider, int index)
        {
            ModelApplication.AssignConnectivityContext(false);
            _dataProviders.Add(dataProvider.Key.StringValue.ToLowerInvariant(), dataProvider);
            _dataProvidersSorted.Insert(index, dataProvider);
            // The subscription lets a key rename rekey the dictionary through
            // EhDataProviderChangedEvent, and routes every provider event into
            // OnModelChangedEvent.
            dataProvider.ModelChangedEvent += EhDataProviderChangedEvent;
            // Picks up the system info provider if the data source info is already known; a later
            // DataSourceInfoAssigned event repeats this from OnModelChangedEvent.
            GetSystemInfoProviderOfDataProvider(dataProvider);
            // Raised after both collections hold the provider, so handlers and the description
            // refresh see it.
            OnDataProviderAdded(dataProvider);
        }

        public ICrDataProvider CreateDataProvider(String id, int index)
        {
            // The new provider gets this manager as its parent and is inserted only through
            // AddDataProvider, so it is indexed and subscribed like any other provider.
            ICrDataProvider cNewDataProvider = new CrDataProvider(this, id);
            AddDataProvider(cNewDataProvider, index);
            return cNewDataProvider;
        }

        public ICrDataProvider CreateDataProvider(String id)
        {
            return CreateDataProvider(id, Count);
        }

        /// <summary>
        /// The first query view might be complex, e.g. from another universe. And it's not strictly necessary to use the first.
        /// So we preferably use a query view from a BExQuery or Universe, with only one usage in a query view.
        /// </summary>
        /// <returns>Null if there is no matching query</returns>
        public ICrDataProvider TryGetFillable1()
        {

            // Searches in list order and returns the first provider whose NumberFillInTemplate is
            // exactly 1, or null if there is none.
            return _dataProvidersSorted.FirstOrDefault(loopDp => loopDp.NumberFillInTemplate == 1);
        }

        public void RemoveDataProvider(ICrDataProvider dataProvider)
        {
            // A null argument is ignored and no event is raised.
            if (dataProvider != null)
            {
                // The event goes out before the unsubscribe and removal, so handlers can still
                // find the provider by key and index.
                OnBeforeDataProviderRemove(dataProvider);
                dataProvider.ModelChangedEvent -= EhDataProviderChangedEvent;
                _dataProvidersSorted.Remove(dataProvider);
                // Removal uses the current key lowercased, matching how EhDataProviderChangedEvent
                // keeps the dictionary current after a rename.
                _dataProviders.Remove(dataProvider.Key.StringValue.ToLowerInvariant());
            }
        }

        public void RemoveDataProvider(int index)
        {
            // Throws ArgumentOutOfRangeException unless 0 <= index < Count.
            ICrDataProvider dataProvider = _dataProvidersSorted[index];
            RemoveDataProvider(dataProvider);
        }

        /// <summary>
        /// Case-insensitive: "DS_1" and "ds_1" find the same provider. A null key returns null, and
        /// so does an unknown key, because TryGetValue leaves the out value at its default.
        /// </summary>
        public ICrDataProvider GetDataProvider(string key)
        {
            if (key == null)
            {
                return null;
            }

            _dataProviders.TryGetValue(key.ToLowerInvariant(), out var dataProvider);
            return dataProvider;
        }

        public ICrDataProvider GetDataProviderByIndex(int index)
        {
            return _dataProvidersSorted[index];
        }


        /// <summary>
        /// Tries DS_1, DS_2 and so on, and returns the first key that ModelApplication.CheckFreeKey
        /// accepts; for example, with DS_1 and DS_2 taken the result is DS_3.
        /// </summary>
        public String GeneratedNewDpKey()
        {
            int cntr = 0;
            bool loop = true;
            string sNewAlias = "";

            while (loop)
            {
                cntr++;
                sNewAlias = "DS_" + cntr;
                loop = !ModelApplication.CheckFreeKey(sNewAlias); // loop while key is occupied
            }
            return sNewAlias;
        }

        /// <summary>
        /// Collects every provider whose query view or selector is ready, except the excluded one,
        /// and calls PrepareForRestart on each provider it collects, so the call changes provider
        /// state as well as returning the list.
        /// </summary>
        public List<ICrDataProvider> GetPreparedDataProvidersForRestartExcluding(ICrDataProvider excludeDataProvider)
        {
            List<ICrDataProvider> dpsForInstantiation = new List<ICrDataProvider>();

            //Go through all query views
            foreach (ICrDataProvider dataProvider in this)
            {
                if (dataProvider != excludeDataProvider)
                {
                    if (dataProvider.IsQueryViewReady() || (dataProvider.IsSelectorReady()))
                    {
                        dpsForInstantiation.Add(dataProvider);
                        dataProvider.PrepareForRestart();
                    }
                }
            }
            return dpsForInstantiation;
        }

        /// <summary>
        /// Matching on Key.StringValue uses List.Contains, so it is case-sensitive, unlike
        /// GetDataProvider. A null list gives an empty result and prepares nothing.
        /// </summary>
        public List<ICrDataProvider> GetPreparedDataProvidersForRestart(List<string> dataProvidersToCheck)
        {
            List<ICrDataProvider> dpsForInstantiation = new List<ICrDataProvider>();

            if (dataProvidersToCheck != null)
            {
                foreach (ICrDataProvider dataProvider in this)
                {
                    if (dataProvidersToCheck.Contains(dataProvider.Key.StringValue))
                    {
                        if (dataProvider.IsQueryViewReady() || (dataProvider.IsSelectorReady()))
                        {
                            dpsForInstantiation.Add(dataProvider);
                            dataProvider.PrepareForRestart();
                        }
                    }
                }
            }
            return dpsForInstantiation;
        }

        /// <summary>
        /// Stops at the first provider without SyncRequested; an empty manager returns true.
        /// </summary>
        public bool IsSyncRequestedForAll()
        {
            foreach (ICrDataProvider cDataprovider in this)
            {
                if (!(cDataprovider.SyncRequested))
                {
                    //not all data providers have been synchronized!
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Aliases with no matching provider are skipped rather than counted as missing, so an
        /// empty list or a list of unknown aliases returns true.
        /// </summary>
        public bool IsCompleteListRequested(List<String> aliasList)
        {
            bool cxComplete = true;
            foreach (string alias in aliasList)
            {
                ICrDataProvider cDataprovider = GetDataProvider(alias);
                if ((cDataprovider != null) && !(cDataprovider.SyncRequested))
                {
                    cxComplete = false;
                    break;
                }
            }
            return cxComplete;
        }

        /// <summary>
        /// Equals CountSyncRequestedAndNotFailed plus CountSyncRequestedAndFailed, since those two
        /// split the same set on InstantiationFailed.
        /// </summary>
        public int CountSyncRequested()
        {
            int cnt = 0;

            foreach (ICrDataProvider cDataprovider in this)
            {
                if (cDataprovider.SyncRequested)
                {
                    cnt++;
                }
            }
            return cnt;

        }

        public int CountSyncRequestedAndNotFailed()
        {
            int cnt = 0;

            foreach (ICrDataProvider cDataprovider in this)
            {
                if (cDataprovider.SyncRequested && (!cDataprovider.InstantiationFailed))
                {
                    cnt++;
                }
            }
            return cnt;
        }

        public int CountSyncRequestedAndFailed()
        {
            int cnt = 0;

            foreach (ICrDataProvider cDataprovider in this)
            {
                if (cDataprovider.SyncRequested && cDataprovider.InstantiationFailed)
                {
                    cnt++;
                }
            }
            return cnt;
        }

        /// <summary>
        /// True for an empty manager as well, because 0 == 0.
        /// </summary>
        public bool AllQueryViewsReady()
        {
            return (Count == CountQueryViewReady());
        }

        public int CountQueryViewReady()
        {
            var result = 0;
            foreach (ICrDataProvider cDataprovider in this)
            {
                if (cDataprovider.IsQueryViewReady())
                    result++;
            }
            return result;
        }
        public int CountSelectorReady()
        {
            var result = 0;
            foreach (ICrDataProvider cDataprovider in this)
            {
                if (cDataprovider.IsSelectorReady())
                    result++;
            }
            return result;
        }

        public override void Release()
        {
            // A second call returns immediately, so releasing twice does not touch the providers
            // again.
            if (IsReleased)
            {
                return;
            }
            // The bundling setting from DataSourceConfiguration is only a request; it is turned
            // off below when no BicsApplication exists.
            var performBundled = DataSourceConfiguration.Instance.RfcBundling.Value;
            java.util.List releaseQueryViews = new java.util.ArrayList();
            IPreparationService preparationService = null; 
            try
            {

                if (performBundled)
                {
                    //Still bundling release RFC calls helps to reduce wait times from user interaction to starting the next relevant query
                    if (BicsApplication != null)
                    {
                        // The preparation service is created only in bundled mode and used once
                        // after the loop to release all collected views together.
                        var service = (IPreparationServiceDescription)IPreparationService.SERVICE_TYPE.createServiceDescription(BicsApplication);
                        preparationService = (IPreparationService)BicsApplication.createService(service, BicsApplication);
                    }
                    else
                    {
                        performBundled = false;
                    }
                }

                foreach (ICrDataProvider dp in this)
                {
                    if (performBundled)
                    {
                        // In bundled mode each provider's query view and BICS selector are
                        // gathered into one Java list before the provider itself is released with
                        // Release(true).
                        if (dp.CrQueryView != null) releaseQueryViews.add(dp.CrQueryView.QueryView);
                        if (dp.CrSelector != null) releaseQueryViews.add(dp.CrSelector.BicsSelector);

                        dp.Release(true);
                    }
                    else
                    {
                        // Without bundling each provider is released on its own through
                        // ModelApplicationHelper.TryRelease.
                        ModelApplicationHelper.TryRelease(dp, "Release");
                    }
                }

                //Release all relevant query views
                if (performBundled)
                {
                    // Every collected query view and selector is released in a single preparation
                    // service call instead of one call per provider.
                    preparationService.releaseAndPrepareQueryViews(releaseQueryViews, ModelApplication.BicsApplication);
                }

                // Clearing happens after the loop because the enumerator walks
                // _dataProvidersSorted, and changing that list during enumeration would throw.
                _dataProvidersSorted.Clear();
                _dataProviders.Clear();
            }
            finally
            {
                // The base release runs in finally, so it still happens when releasing a provider
                // or the bundled call throws.
                base.Release();
            }
        }

        public override void DoPendingCalculations()
        {
            // Providers finish their pending calculations before the base model does its own.
            foreach (ICrDataProvider dataProvider in this)
            {
                dataProvider.DoPendingCalculations();
            }
            base.DoPendingCalculations();
        }


        public bool HasNewValuesAtClient()
        {
            // Delegates to ModelApplication.HasNewValuesAtClient(false), not to the overload below
            // in this class.
            return ModelApplication.HasNewValuesAtClient(false);
        }

        public bool HasNewValuesAtClient(bool ignoreCleanFlag)
        {
            bool hasNewValues = false;
            //if in refresh in progress skip it
            if (ModelApplication.IsRefreshPaused)
            {
                return false;
            }

            foreach (ICrDataProvider dataProvider in this)
            {
                // Providers with paused redisplay are ignored, and the loop stops at the first
                // provider with new values.
                if (!dataProvider.IsRedisplayPaused && dataProvider.HasNewValues(ignoreCleanFlag))
                {
                    hasNewValues = true;
                    break;
                }
            }

            return hasNewValues;
        }

        public bool HasUnsavedValues()
        {
            bool unsaved = false;
            // With no planning data area the result is false, even if providers hold new values.
            CrDataArea planningDataArea = ModelApplication.GetCreatePlanningDataArea();
            if (planningDataArea != null)
            {
                //NewValues or unsaved Changes
                unsaved = HasNewValuesAtClient() || (planningDataArea.BicsDataArea?.hasChangedData() == true);
            }

            return unsaved;
        }

        public bool CheckNewValues(bool withMessages, bool discardInvalidValues, bool ignoreCleanFlag)
        {
            bool ret = true;

            // The new-values flags are computed for every provider before any check runs, so a
            // check that changes values cannot alter which later providers get checked.
            var dataProvidersContainingNewValues = this.Select(dataProvider => dataProvider.HasNewValues(ignoreCleanFlag)).ToList();

            int currentDataProvider = 0;
            foreach (ICrDataProvider dataProvider in this)
            {
                // The index relies on both passes enumerating the same list in the same order;
                // every provider with new values is checked even after an earlier one fails.
                if (dataProvidersContainingNewValues[currentDataProvider++])
                {
                    if (!dataProvider.CheckNewValues(withMessages, discardInvalidValues))
                        ret = false;
                }
            }

            return ret;
        }


        public int GetNumberOfQueriesWithDataEntryStateMismatch()
        {
            // This is LINQ Count with a predicate over the enumerator, not the Count property.
            return this.Count(dataProvider => dataProvider.HasDataEntryStateMismatch());
        }

        public int GetNumberOfDataEntryEnabledQueries()
        {
            int result = 0;

            foreach (ICrDataProvider dataProvider in this)
            {
                // Providers without a query view, or with a null BICS query view, are not counted.
                if (dataProvider.CrQueryView?.QueryView != null)
                {
                    if (dataProvider.CrQueryView.QueryView.isDataEntryEnabled())
                        result++;
                }
            }

            return result;
        }

        public bool ChangeSingleQueryToEditStatus(String dataProviderKey)
        {
            bool ret = true;

            ICrDataProvider dataProvider = null;
            if (!String.IsNullOrEmpty(dataProviderKey))
            {
                dataProvider = GetDataProvider(dataProviderKey);
            }

            // An empty key, a null key and an unknown key all give false without any status
            // change.
            if (dataProvider == null)
            {
                return false;
            }

            if (!dataProvider.ChangeQueryToEditStatus())
            {
                ret = false;
            }

            return ret;
        }

        public bool ChangeQueriesToEditStatus()
        {
            bool ret = true;

            // Every provider is switched even after a failure; the result is false if any switch
            // failed.
            foreach (ICrDataProvider dataProvider in this)
            {
                if (!dataProvider.ChangeQueryToEditStatus())
                {
                    ret = false;
                }
            }

            return ret;
        }

        // ReSharper disable once InconsistentNaming
        public bool ChangeSingleQueryToDisplayStatus(String dataProviderKey,
                                                     ref AutomaticSaveBehaviour cSaveBehaviour)
        {
            ICrDataProvider dataProvider = null;

            // Unsaved planning data is handled first; on cancel or a failed save no provider is
            // switched.
            if (!HandleUnsavedPlanningData(ref cSaveBehaviour))
            {
                return false;
            }

            if (!String.IsNullOrEmpty(dataProviderKey))
            {
                dataProvider = GetDataProvider(dataProviderKey);
            }

            if (dataProvider == null)
            {
                return false;
            }

            return dataProvider.ChangeQueryToDisplayStatus();
        }

        // ReSharper disable once InconsistentNaming
        public bool ChangeQueriesToDisplayStatus(ref AutomaticSaveBehaviour cSaveBehaviour)
        {
            var ret = true;

            // On cancel or a failed save, no provider is switched and false is returned.
            if (!HandleUnsavedPlanningData(ref cSaveBehaviour))
            {
                return false;
            }

            foreach (ICrDataProvider dataProvider in this)
            {
                if (!dataProvider.ChangeQueryToDisplayStatus())
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Acts only when there are new client values or changed data in the planning data area;
        /// otherwise it returns true and leaves cSaveBehaviour as it was, even User.
        /// </summary>
        private bool HandleUnsavedPlanningData(ref AutomaticSaveBehaviour cSaveBehaviour)
        {
            CrDataArea planningDataArea = ModelApplication.GetCreatePlanningDataArea();

            // && binds tighter than ||, so either condition alone is enough, and a null data area
            // only blocks the second one.
            if (HasNewValuesAtClient() ||
                planningDataArea?.BicsDataArea != null && (planningDataArea.BicsDataArea.hasChangedData()))
            {
                // For User the dialog's choice overwrites the ref value, so later calls with the
                // same variable no longer ask.
                if (cSaveBehaviour == AutomaticSaveBehaviour.User)
                {
                    IShowClosingDialog showClosingDialog = CrSession.Instance.ShowClosingDialog;

                    showClosingDialog.Show();

                    if (showClosingDialog.IsSaveSelected())
                    {
                        cSaveBehaviour = AutomaticSaveBehaviour.Yes;
                    }
                    else if (showClosingDialog.IsCancelSelected())
                    {
                        cSaveBehaviour = AutomaticSaveBehaviour.Cancel;
                    }
                    else
                    {
                        cSaveBehaviour = AutomaticSaveBehaviour.No;
                    }
                }


                // No falls through the switch, so the switch continues without saving and the
                // changes stay in place.
                switch (cSaveBehaviour)
                {
                    case AutomaticSaveBehaviour.Yes:

                        // A failed save logs, shows a localized message box and stops the status
                        // switch by returning false.
                        if (!SaveData())
                        {
                            CoLogger.Write("Error when trying to save data before switching queries to display status", CoLogger.Severity.Error);


                            string sMsg = CoLanguageOptions.GetLocalizedText("tit.planning.dlg.save.text", "Error when trying to save planning data");
                            string sTitle = CoLanguageOptions.GetLocalizedText("tit.planning.dlg.save.title", "Save Planning Data Error");

                            MessageBox.Show(sMsg, sTitle, MessageBoxButtons.OK);

                            return false;
                        }

                        break;

                    case AutomaticSaveBehaviour.Cancel:

                        // Cancel stops the status switch without saving or discarding anything.
                        return false;
                }
            }

            return true;
        }



        /// <summary>
        /// Saves without ignoring the clean flag and without comments, which selects the
        /// plan-data-only save when the system supports BW comments.
        /// </summary>
        public bool SaveData() => SaveData(false, false);


        public bool SaveData(bool ignoreCleanFlag, bool includeComments)
        {
            CrModelApplication appManager = ModelApplication;
            // If the application's pre-save step fails, a messenger error is queued and nothing is
            // saved.
            bool ret = appManager.BeforePlanDataSave();
            if (!ret)
            {
                var cfgMessage = new CoMessengerConfig(CoeMessageType.Error, "SaveData not executed because BeforePlanDataSave failed.");
                CoSession.Instance.Messenger.Add(cfgMessage);
                return false;
            }

            CrDataArea planningDataArea = appManager.GetCreatePlanningDataArea();

            if (planningDataArea != null)
            {
                // Client values are validated with messages, and new lines are checked as well,
                // before anything is sent to the data area.
                if (HasNewValuesAtClient(ignoreCleanFlag))
                {
                    ret = (CheckNewValues(true, false, ignoreCleanFlag) && appManager.CheckNewValuesOfNewLines(true, true, false, false));
                }

                // Data is saved only when validation passed and the data area reports changed
                // data.
                if (ret && (planningDataArea.BicsDataArea != null) && (planningDataArea.BicsDataArea.hasChangedData()))
                {                 
                    // A full saveData runs when comments are requested or the system lacks the
                    // document application service; otherwise only the PLAN_DATA_SAVE command is
                    // sent.
                    if (includeComments || !PlanningSystemSupportsBwComments(planningDataArea))
                    {
                        planningDataArea.BicsDataArea.saveData(); 
                    }
                    else
                    {
                        planningDataArea.BicsDataArea.saveData(IDataArea.SaveCommand.PLAN_DATA_SAVE);
                    }
                }

                if (!ret)
                {
                    return false;
                }

                // The SAC edit-mode save runs only after the planning save path succeeded. With no
                // planning data area the result of BeforePlanDataSave is returned unchanged.
                if (PlanningCheck.Instance.IsSacPlanning())
                {
                    ret = SacSaveEditModeOfPublicVersions(true, false, ignoreCleanFlag);
                }
            }                           
            return ret;
        }


        private bool PlanningSystemSupportsBwComments(CrDataArea planningDataArea)
        {
            if (planningDataArea == null)
            {
                return false;
            }


            // Any null along the chain makes the comparison with true fail, so the method returns
            // false.
            return planningDataArea.BicsDataArea?.getSystemDescription()?.getCapabilityService()?.isSupported(dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.DOCUMENT_APPLICATION_SERVICE) == true;
        }

        private bool SacSaveEditModeOfPublicVersions(bool withMessages, bool discardInvalidValues, bool ignoreCleanFlag)
        {
            // With no SAC version in edit mode there is nothing to save, which counts as success.
            if (!PlanningCheck.Instance.IsAnySacVersionInEditMode())
            {
                return true;
            }

            if (CrSession.Instance.ActiveApplication?.SacVersionsManager == null)
            {
                return false;
            }
            bool overallResult = true;
            // Every provider is tried; the result is false if any provider's save failed.
            foreach (ICrDataProvider dataProvider in this)
            {
                if (!dataProvider.SacSaveEditModeOfPublicVersions(withMessages, discardInvalidValues, ignoreCleanFlag))
                    overallResult = false;
            }

            return overallResult;
        }

        public void SacResetData()
        {
            if (!PlanningCheck.Instance.IsAnySacVersionInEditMode())
            {
                return;
            }

            if (CrSession.Instance.ActiveApplication?.SacVersionsManager == null)
            {
                return;
            }

            foreach (ICrDataProvider dataProvider in this)
            {
                // Each discard is started asynchronously and not awaited, so the method returns
                // before the discards finish.
                dataProvider.SacDiscardEditModeOfPublicVersionsAsync().ConsiderExceptions();
            }
        }

        /// <summary>
        /// Reset Data for all data providers relevant to planning operations.
        /// </summary>
        public bool ResetData()
        {
            CrModelApplication appManager = ModelApplication;
            // If the application's pre-reset step fails, nothing is reset and false is returned.
            bool ret = appManager.BeforePlanDataReset();

            if (ret)
            {

                CrDataArea planningDataArea = appManager.GetCreatePlanningDataArea();

                if (planningDataArea != null)
                {
                    //Are there any unsaved changes on planning datasources?

                    if (((planningDataArea.BicsDataArea != null) && (planningDataArea.BicsDataArea.hasChangedData()))
                        || HasNewValuesAtClient())
                    {

                        //Reset the result sets - this also removes new lines

                        foreach (ICrDataProvider dataProvider in this)
                        {
                            // For each provider, changed cells are reset when it has new values
                            // and its new lines are discarded, and it repaints only if either step
                            // changed something.
                            bool repaintNecessary = false;
                            if (dataProvider.HasNewValues())
                            {
                                dataProvider.CrQueryView.GetResultSet().resetChangedDataCells();                          
                                repaintNecessary = true;
                            }

                            bool newLinesDiscarded = dataProvider.DiscardNewLines();
                            repaintNecessary = repaintNecessary || newLinesDiscarded;

                            if (repaintNecessary)
                            {
                                dataProvider.RaiseRedisplayNecessary();
                            }
                        }

                        //Reset Data has to been performed after data providers!

                        planningDataArea.BicsDataArea?.resetData();

                    }
                }
            }
            return ret;
        }

        public void DiscardNewLines()
        {
            foreach (ICrDataProvider dataProvider in this)
            {
                dataProvider.DiscardNewLines();
            }

        }

        /// <summary>
        /// Same per-provider reset as ResetData, but without the pre-reset step and without
        /// resetting the data area itself.
        /// </summary>
        public void DiscardClientChanges()
        {
            CrDataArea planningDataArea = ModelApplication.GetCreatePlanningDataArea();
            if (planningDataArea == null)
            {
                return;
            }

            // Returns early when the area has an implementation but no BICS data area, or when
            // there are no new client values at all.
            if (((planningDataArea.BicsDataArea == null) && planningDataArea.HasDataAreaImplementation) || (!HasNewValuesAtClient()))
            {
                return;
            }


            foreach (ICrDataProvider dataProvider in this)
            {
                var repaintNecessary = false;
                if (dataProvider.HasNewValues())
                {
                    dataProvider.CrQueryView.GetResultSet().resetChangedDataCells();
                    repaintNecessary = true;
                }

                bool newLinesDiscarded = dataProvider.DiscardNewLines();
                repaintNecessary = repaintNecessary || newLinesDiscarded;

                if (repaintNecessary)
                {
                    dataProvider.RaiseRedisplayNecessary();
                }
            }
        }

        /// <summary>
        /// Rebuilt from scratch on each call. The first provider with a given description shows it
        /// plainly; when a later one shares it, both switch to the description with key. With three
        /// providers described "Sales", the first shows "Sales" until the second arrives, then all
        /// three show the description with key.
        /// </summary>
        public void UpdateDataProviderDescriptions()
        {
            var dict = new Dictionary<string, ICrDataProvider>();

            foreach (var item in this)
            {
                ICrDataProvider nthItem;
                dict.TryGetValue(item.GetDescription(), out nthItem);
                if (nthItem == null)
                {
                    item.DisplayDescription = item.GetDescription();
                    dict.Add(item.GetDescription(), item);
                }
                else
                {
                    item.DisplayDescription = item.GetDescriptionWithKey();
                    nthItem.DisplayDescription = nthItem.GetDescriptionWithKey();
                }
            }
        }

        protected void OnBeforeDataProviderRemove(ICrDataProvider dataProvider)
        {
            // OnModelChangedEvent refreshes descriptions while the provider is still present, then
            // DataProviderRemoved subscribers get the provider before it leaves the collections.
            var e = new EventArgs(EventType.BeforeDataProviderRemove, dataProvider);
            OnModelChangedEvent(e);
            DataProviderRemoved?.Invoke(this, dataProvider);
        }

        protected void OnDataProviderAdded(ICrDataProvider dataProvider)
        {
            // The model event comes first so descriptions already include the new provider when
            // DataProviderAdded subscribers run.
            var e = new EventArgs(EventType.DataProviderAdded, dataProvider);
            OnModelChangedEvent(e);
            DataProviderAdded?.Invoke(this, dataProvider);
        }

        public override void OnModelChangedEvent(CoEventArgs eventArgs)
        {
            // Provider events and manager events refresh descriptions and notify listeners; only
            // DataSourceInfoAssigned also collects the system info provider.
            if (eventArgs is CrDataProviderEventArgs || eventArgs is EventArgs)
            {
                UpdateDataProviderDescriptions();

                DataProvidersDescriptionsChanged?.Invoke(this, CoEventArgs.Empty);

                if (eventArgs is CrDataProviderEventArgs dataProviderEventArgs &&
                    dataProviderEventArgs.Type == CrDataProviderEventType.DataSourceInfoAssigned)
                {
                    GetSystemInfoProviderOfDataProvider(dataProviderEventArgs.DataProvider);
                }
            }
            else if (eventArgs is CoPropertyBase.EventArgs args)
            {
                // A provider property named by the text "Formula Alias" changes what listeners
                // display, so only the notification is raised, without a description refresh.
                if (args.Type == CoPropertyBase.EventType.PropertyValueChanged &&
                    args.Property.Owner is ICrDataProvider &&
                    args.Property.Text == "Formula Alias")
                {
                    DataProvidersDescriptionsChanged?.Invoke(this, CoEventArgs.Empty);
                }
            }

            // Every event, handled above or not, is passed on to the base model.
            base.OnModelChangedEvent(eventArgs);
        }

        private void EhDataProviderChangedEvent(CoEventArgs eventArgs)
        {
            if (eventArgs is CoPropertyBase.EventArgs args)
            {
                // A key change is the only property change that needs the dictionary rekeyed,
                // because entries are stored under the lowercased key.
                if (args.Property.Name.Equals(PROPERTY_KEY))
                {
                    // The lookup uses the old key, since the dictionary still holds the provider
                    // under that value.
                    ICrDataProvider dataProvider = GetDataProvider((string)args.OldValue);
                    //Key has changed. Update dictionary!
                    if (dataProvider != null)
                    {
                        _dataProviders.Remove(((string)args.OldValue).ToLowerInvariant());
                        _dataProviders.Add(dataProvider.Key.StringValue.ToLowerInvariant(), dataProvider);

                        // Property events skip the description refresh in OnModelChangedEvent, so
                        // it runs here for key changes.
                        UpdateDataProviderDescriptions();

                        //Update Key in DimensionSyncState, since don't trigger validation of states with outdated dimension mappings!
                        dataProvider.DimensionSynchronizationState.UpdateDataProviderAlias();
                    }
                }
            }
            // Forwards the provider's event after any rekeying, so handlers see the updated
            // dictionary.
            OnModelChangedEvent(eventArgs);
        }

        private void GetSystemInfoProviderOfDataProvider(ICrDataProvider dataProvider)
        {
            // Any missing link in the chain yields null and nothing is added; duplicates are
            // filtered by List.Contains.
            var systemInfoProvider = dataProvider.DataSourceInfo?.SystemInfo?.SystemInfoProvider;
            if (systemInfoProvider != null && !SystemInfoProviders.Contains(systemInfoProvider))
            {
                SystemInfoProviders.Add(systemInfoProvider);
            }
        }

        #endregion

        #region Implementation of IEnumerable

        /// <summary>
        /// Iterates the sorted list lazily, so adding or removing providers inside a foreach over
        /// the manager throws InvalidOperationException.
        /// </summary>
        public IEnumerator<ICrDataProvider> GetEnumerator()
        {
            foreach (ICrDataProvider dataProvider in _dataProvidersSorted)
            {
                yield return dataProvider;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (ICrDataProvider dataProvider in _dataProvidersSorted)
            {
                yield return dataProvider;
            }
        }

        #endregion
        #region Serialization

        public bool DeserializeSystemInfoProvidersNode(XmlElement xmlNode)
        {
            // GetElementsByTagName searches all descendants. A null node, or one with no
            // SystemInfo elements, returns false and adds nothing.
            XmlNodeList systemInfoNodes = xmlNode?.GetElementsByTagName("SystemInfo");
            if (systemInfoNodes == null || systemInfoNodes.Count == 0)
            {
                return false;
            }

            foreach (XmlNode systemInfoNode in systemInfoNodes)
            {
                var systemInfo = CoSystemInfo.CreateFromXml(systemInfoNode);
                systemInfo.Deserialize(systemInfoNode);
                // Entries are appended without the duplicate check used in
                // GetSystemInfoProviderOfDataProvider.
                SystemInfoProviders.Add(systemInfo);
            }

            return true;
        }

        public bool DeserializeDataProvidersNode(XmlElement xmlNode)
        {
            // Searches every descendant DataProvider element; with none found it returns false and
            // adds nothing.
            XmlNodeList dataProviderNodes = xmlNode.GetElementsByTagName("DataProvider");
            if (dataProviderNodes.Count == 0)
            {
                return false;
            }

            var xmlDataProviderDict = new Dictionary<ICrDataProvider, XmlNode>();

            foreach (XmlNode dataProviderNode in dataProviderNodes)
            {
                // The key is read first because the provider is constructed with it before the
                // rest of its node is deserialized.
                string key = CoUtils.GetNodeValueAsString(dataProviderNode, PROPERTY_KEY);

                var dataProvider = new CrDataProvider(this, key);
                try
                {
                    dataProvider.Deserialize(dataProviderNode);
                    // If Deserialize or AddDataProvider throws, the provider is logged as a
                    // warning and skipped, and the remaining nodes still load.
                    AddDataProvider(dataProvider);
                    xmlDataProviderDict.Add(dataProvider, dataProviderNode);
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot deserialize data provider", CoLogger.Severity.Warning);
                    CoLogger.Write(e, CoLogger.Severity.Warning);
                }
            }

            // Dimension synchronization state is restored only after every provider has been
            // added, so providers that appear later in the XML already exist when it runs.
            foreach (var item in xmlDataProviderDict)
            {
                item.Key.DimensionSynchronizationState.Deserialize(item.Value);
            }

            // Returns true whenever DataProvider nodes were present, even if every one of them
            // failed to load.
            return true;
        }

        public void Serialize(XmlWriter cWriter, bool bicsCompression)
        {

            // The SystemInfoProviders element is written only when the list has entries, while the
            // DataProviders element is always written, even when it is empty.
            if (SystemInfoProviders != null && SystemInfoProviders.Count > 0)
            {
                cWriter.WriteStartElement(CXmlSystemInfoProviders);
                foreach (ISystemInfo systemInfoProvider in SystemInfoProviders)
                {
                    systemInfoProvider.Serialize(cWriter);
                }
                cWriter.WriteEndElement();
            }

            cWriter.WriteStartElement(CXmlDataProviders);
            foreach (ICrDataProvider dataProvider in this)
            {
                // The prompt-storage flag comes from the variable container and decides whether
                // each provider writes its prompts into the document.
                bool bSerializePrompts = ModelApplication.VariableContainer.StorePromptsInDocument.BoolValue;
                dataProvider.Serialize(cWriter, bSerializePrompts, bicsCompression);
            }
            cWriter.WriteEndElement();
        }

        #endregion

    }
}
