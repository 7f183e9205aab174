/*
 * Keeps a cache of model versions for each data provider and wraps the version operations that act
 * on them: listing, full details, sharing, deletion, copying, public edit, publishing and undo
 * states. The cache fills itself. The constructor subscribes to the data provider manager's
 * ModelChangedEvent. When a query view is assigned to a provider whose system info is
 * ISacSystemInfo, an empty entry is added and an asynchronous list load starts; the load is
 * tracked in a second dictionary until it finishes, and a remove event drops the entry. Most
 * operations check the provider, get an HttpConnection by alias, call SacVersionApiHelper, report
 * failures as a false return with logging or popups, and raise an event after changing cached
 * data.
 */
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using dramevel.ip.bi.pioneer.core.main;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions
{
    /// <summary>
    /// Manages low level version access for one SAC connection.
    /// </summary>
    public class VersionsManager : IDisposable
    {

        /// <summary>
        /// Version lists keyed by data provider. A key exists from the provider's first
        /// QueryViewAssigned event until its BeforeDataProviderRemove event, and most methods
        /// refuse to work on a provider without a key. A list refresh clears the old list and then
        /// stores the freshly fetched list in its place. Any list reference handed out earlier is
        /// therefore emptied rather than updated.
        /// </summary>
        private readonly Dictionary<ICrDataProvider, List<CrModelVersion>> _cachedVersions;
        /// <summary>
        /// Holds the initial list load started by the event handler for each provider, removed
        /// again once that load completes. The getters and HasAnyModelWithVersionsAsync await these
        /// tasks so that they return loaded data instead of the empty placeholder list added before
        /// the fetch.
        /// </summary>
        private readonly Dictionary<ICrDataProvider, Task> _currentlyRunningDataProviderUpdateTasks;

        /// <summary>
        /// Not readonly because Dispose sets it to null, which also makes a second Dispose call
        /// return early.
        /// </summary>
        private CrDataProviderManager _dataProviderManager;

        /// <summary>
        /// Handler shapes for the per-version events: each passes the owning provider and the
        /// version instance that changed. The grantee and undo-state variants also pass the list
        /// just stored on that version, so listeners need no second lookup.
        /// </summary>
        public delegate void VersionUpdatedEventHandler(ICrDataProvider dataProvider, CrModelVersion version);
        public delegate void VersionSharingGranteesUpdatedEventHandler(ICrDataProvider dataProvider, CrModelVersion version, List<SharingGrantee> cachedSharingGrantees);
        public delegate void VersionUndoStatesUpdatedEventHandler(ICrDataProvider dataProvider, CrModelVersion version, List<VersionUndoState> cachedUndoStates);

        /// <summary>
        /// Event is triggered whenever there is a model (including its version list) in SAC that is currently
        /// managed by the addin.   
        /// </summary>
        public event EventHandler<ICrDataProvider> CachedVersionsUpdated;
        /// <summary>
        /// Raised after a single version's details or public-edit flag change, for example after a
        /// full detail merge, starting, saving or discarding public edit.
        /// </summary>
        public event VersionUpdatedEventHandler CachedVersionUpdated;
        /// <summary>
        /// Raised when a version's grantees are fetched into the cache, and after unsharing with
        /// all users, when the grantees are set to an empty list.
        /// </summary>
        public event VersionSharingGranteesUpdatedEventHandler CachedVersionSharingGranteesUpdated;
        /// <summary>
        /// Raised by RefreshUndoStatesOfVersionAsync after the fetched undo states are stored on
        /// the version passed in.
        /// </summary>
        public event VersionUndoStatesUpdatedEventHandler CachedVersionUndoStatesUpdated;

        /// <summary>
        /// Read-only only at the dictionary level: the List values are the live cached lists and
        /// can still be changed through this view.
        /// </summary>
        public IReadOnlyDictionary<ICrDataProvider, List<CrModelVersion>> CachedVersions => _cachedVersions;

        /// <summary>
        /// Raised only from the list refresh methods, and only when the fetch returned at least one
        /// version; an empty or null fetch result leaves the cache as it was and raises nothing.
        /// </summary>
        private void OnCachedVersionsUpdated(ICrDataProvider dataProvider)
        {
            CachedVersionsUpdated?.Invoke(this, dataProvider);
        }

        /// <summary>
        /// Starts with empty dictionaries and hooks into the manager; Dispose must be called to
        /// detach, otherwise the manager keeps this instance reachable through the handler.
        /// </summary>
        public VersionsManager(CrDataProviderManager dataProviderManager)
        {
            _cachedVersions = new Dictionary<ICrDataProvider, List<CrModelVersion>>();
            _currentlyRunningDataProviderUpdateTasks = new Dictionary<ICrDataProvider, Task>();
            this._dataProviderManager = dataProviderManager;
            // Entries are only ever added by this handler, so a provider is tracked only if its
            // QueryViewAssigned event arrives after this subscription.
            this._dataProviderManager.ModelChangedEvent += DataProviderManager_ModelChangedEvent;
        }

        /// <summary>
        /// In case there are any datasources in the handler that have version available, true is returned.
        /// If any datasource is still loading versions, this method will wait until all loads are complete!
        /// 
        /// Recommended to be called in an async context
        /// </summary>
        /// <returns>true, if any datasource that has at least one available version.</returns>
        public async Task<bool> HasAnyModelWithVersionsAsync()
        {
            // The dictionary is created in the constructor, so in practice this means no provider
            // is tracked yet; with nothing tracked there is nothing to wait for.
            if (_cachedVersions == null || _cachedVersions.Count == 0)
            {
                return false;
            }
            // Fast path: a list that is already filled answers the question without waiting on any
            // pending load.
            if (_cachedVersions.Values.Any(list => list != null && list.Count > 0))
            {
                return true;
            }
            // Waits for loads one at a time and checks again after each. Example: two providers
            // loading, the first finishes with 0 versions and the second with 3. The first pass
            // finds nothing and loops, the second pass sees 3 versions and returns true. The loop
            // ends when the event handler has removed every finished task from the dictionary.
            while (_currentlyRunningDataProviderUpdateTasks.Count > 0)
            {
                // Task.WhenAny takes the current set of tasks when called; tasks registered later
                // are seen on the next pass of the loop.
                await Task.WhenAny(_currentlyRunningDataProviderUpdateTasks.Values).ConfigureAwait(false);
                if (_cachedVersions.Values.Any(list => list != null && list.Count > 0))
                {
                    return true;
                }
            }

            // Reached when no load is running and no cached list holds a version, or when the
            // dictionary became empty during a wait.
            return false;
        }

        /// <summary>
        /// async void because the event delegate returns nothing; no caller can await the load, so
        /// the load is published through _currentlyRunningDataProviderUpdateTasks instead.
        /// </summary>
        private async void DataProviderManager_ModelChangedEvent(CoEventArgs eventArgs)
        {
            if (eventArgs is CrDataProviderEventArgs crProviderArgs)
            {
                if (crProviderArgs.Type == CrDataProviderEventType.QueryViewAssigned)
                {
                    // Only providers on an ISacSystemInfo system are cached, and only on their
                    // first assignment; another QueryViewAssigned for a provider that is already
                    // tracked does not trigger a new fetch.
                    if (crProviderArgs.DataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo 
                        && !_cachedVersions.ContainsKey(crProviderArgs.DataProvider))
                    {
                        // The placeholder must exist before the fetch starts, because
                        // UpdateCachedVersionsListOfDataProviderAsync returns false at once for
                        // providers without a key.
                        _cachedVersions.Add(crProviderArgs.DataProvider, new List<CrModelVersion>());

                        // The task is registered before it is awaited, so getters running
                        // meanwhile can find it and wait on it instead of reading the empty
                        // placeholder.
                        var updateTask = UpdateCachedVersionsListOfDataProviderAsync(crProviderArgs.DataProvider);
                        _currentlyRunningDataProviderUpdateTasks.Add(crProviderArgs.DataProvider, updateTask);

                        await updateTask;
                        // Removed whether the load returned true or false; the async update method
                        // catches its own exceptions and reports them through its result.
                        _currentlyRunningDataProviderUpdateTasks.Remove(crProviderArgs.DataProvider);
                    }
                }
                // Ignore event other types
            }
            else if (eventArgs is CrDataProviderManager.EventArgs genericManagerArgs)
            {
                // Drops the cache entry before the provider goes away; other manager event types
                // are ignored.
                if (genericManagerArgs.Type == CrDataProviderManager.EventType.BeforeDataProviderRemove)
                {
                    RemoveDataProvider(genericManagerArgs.DataProvider);
                }
            }

            // Ignore other event types
        }

        /// <summary>
        /// Returns the live cached list, not a copy, after waiting for a pending initial load.
        /// Unknown or null providers get a new empty list, so callers never receive null.
        /// </summary>
        public async Task<List<CrModelVersion>> GetCachedVersionsOfDataProviderAsync(ICrDataProvider dataProvider)
        {
            if (dataProvider == null || !_cachedVersions.ContainsKey(dataProvider))
            {
                return new List<CrModelVersion>();
            }
            if (_currentlyRunningDataProviderUpdateTasks.ContainsKey(dataProvider))
            {
                // ConfigureAwait(false) lets the rest of this method continue on a thread-pool
                // thread instead of the caller's context.
                await _currentlyRunningDataProviderUpdateTasks[dataProvider].ConfigureAwait(false);
            }
            // Checked again because the provider may have been removed by a remove event while the
            // load was awaited.
            if (!_cachedVersions.ContainsKey(dataProvider))
            {
                return new List<CrModelVersion>();
            }
            // This list is cleared by the next list refresh or removal, so callers that keep it
            // see it become empty.
            return _cachedVersions[dataProvider];
        }

        /// <summary>
        /// Loads grantees lazily. If the version is in the provider's cached list and its grantees
        /// are still null, they are fetched first. Returns null for an unknown provider, a provider
        /// removed while waiting, or a version that is not in the list.
        /// </summary>
        public async Task<List<SharingGrantee>> GetCachedSharingGranteesOfVersionAsync(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (dataProvider != null && _cachedVersions.ContainsKey(dataProvider))
            {
                if (_currentlyRunningDataProviderUpdateTasks.ContainsKey(dataProvider))
                {
                    await _currentlyRunningDataProviderUpdateTasks[dataProvider].ConfigureAwait(false);
                }
                if (!_cachedVersions.ContainsKey(dataProvider))
                {
                    return null;
                }
                List<CrModelVersion> cachedVersions = _cachedVersions[dataProvider];
                //Check if the provided version is part of the version available in this model. If yes, its cached sharing grantees are available
                if (cachedVersions.Contains(version))
                {
                    // Picks the instance held in the cache that the list considers equal to the
                    // version passed in.
                    CrModelVersion v = cachedVersions[cachedVersions.IndexOf(version)];
                    if (v.SharingGrantees == null)
                    {
                        // Stores the fetched grantees on the cached instance. If the fetch fails
                        // or the version cannot be shared, the grantees stay null and null is
                        // returned below.
                        await UpdateSharingGranteesOfVersionAsync(dataProvider, version).ConfigureAwait(false);
                    }
                    // Read from cachedVersions, the list captured before the fetch, so this reads
                    // the value the update just stored there.
                    return cachedVersions[cachedVersions.IndexOf(version)].SharingGrantees;
                }
            }
            return null;
        }

        /// <summary>
        /// Ignores null and untracked providers. The list is cleared before removal, so any
        /// reference to it handed out by the getters becomes empty as well.
        /// </summary>
        private void RemoveDataProvider(ICrDataProvider dataProvider)
        {
            if (dataProvider == null || !_cachedVersions.ContainsKey(dataProvider))
            {
                return;
            }

            _cachedVersions[dataProvider].Clear();
            _cachedVersions.Remove(dataProvider);
        }

        /// <summary>
        /// This method fetches all versions for a model and fills the versions lists (see private remarks for more details)
        ///
        /// Note: If a dataSource does not contain a model, it will just keep the version list empty.
        ///
        /// Async version available: <see cref="UpdateCachedVersionsListOfDataProviderAsync"/>
        /// </summary>
        /// <param name="dataProvider"></param>
        private ExecutionVoidWrapper UpdateCachedVersionsListOfDataProvider(ICrDataProvider dataProvider)
        {
            // Synchronous counterpart of the async list refresh. It reports through an
            // ExecutionVoidWrapper instead of showing errors itself: the delete, copy and publish
            // callers pass a failed wrapper to SacExceptionUtil. Skipped cases return a wrapper
            // without exception, the same as success.
            ExecutionVoidWrapper result = new ExecutionVoidWrapper();
            if (dataProvider == null || !_cachedVersions.ContainsKey(dataProvider))
            {
                return result;
            }
            // Same gate as the other operations: the system info must be ISacSystemInfo, a query
            // view must exist and it must support data entry; otherwise there is nothing to fetch.
            if (!(dataProvider.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) || dataProvider.CrQueryView?.QueryView == null || !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return result;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return result;
                }

                // By using this direct gateway API, familyType and writeable are set.
                ExecutionGenericResultWrapper<CrModelVersions> getVersionResult = SacVersionApiHelper.GetVersions(
                    new RestConnection(sacHttpSystemInfo, connection), dataProvider.DataSourceInfo.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant);
                // The failed fetch wrapper is returned unchanged, so the caller gets its exception
                // and error object for reporting.
                if (getVersionResult.HasException)
                {
                    return getVersionResult;
                }

                CrModelVersions modelVersions = getVersionResult.Result;
                // A null or empty result leaves the cached list untouched and raises no event, yet
                // still counts as success here; the async variant logs this case and returns
                // false.
                if (modelVersions?.Versions != null && modelVersions.Versions.Count > 0)
                {
                    // Keep sharing grantees and undo states of the versions
                    // New fetched versions do not contain any sharing grantees and undo states
                    foreach (CrModelVersion existingVersion in _cachedVersions[dataProvider])
                    {
                        // Matches old and new versions by Id, inner loop stopping at the first
                        // match. Example: cached [A, B], fetched [B, C]. Fetched B takes cached
                        // B's grantees and undo states, A's data is dropped with A, and C keeps
                        // what the fetch returned.
                        foreach (CrModelVersion newVersion in modelVersions.Versions)
                        {
                            if (existingVersion.Id == newVersion.Id)
                            {
                                // Note the argument order: the freshly fetched version is the
                                // target and the cached one the source, so the carried-over data
                                // ends up in the list that replaces the cache.
                                MergeVersionSharingGranteesAndUndoStates(newVersion, existingVersion);
                                break;
                            }
                        }
                    }
                    // The old list is emptied before being replaced, so lists handed out earlier
                    // by the getters do not keep stale versions.
                    _cachedVersions[dataProvider].Clear();
                    _cachedVersions[dataProvider] = modelVersions.Versions;

                    // Listeners are notified only after the new list is stored.
                    OnCachedVersionsUpdated(dataProvider);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown but stored in the wrapper; a WebException is also
                // turned into an error object so SacExceptionUtil can show the API error to the
                // user.
                result.Exception = ex;
                if (ex is System.Net.WebException webEx)
                {
                    result.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return result;
        }

        /// <summary>
        /// This method fetches all versions for a model and fills the versions lists (see private remarks for more details)
        ///
        /// Note: If a dataSource does not contain a model, it will just keep the version list empty.
        ///
        /// Non async version available: <see cref="UpdateCachedVersionsListOfDataProvider"/>
        /// </summary>
        /// <param name="dataProvider"></param>
        public async Task<bool> UpdateCachedVersionsListOfDataProviderAsync(ICrDataProvider dataProvider)
        {
            // Async list refresh used by the event handler and by
            // UpdateVersionsOfAllDataProvidersAsync. Unlike the synchronous variant, it handles
            // errors itself (special message or popup and log) and reduces everything to a bool.
            if (dataProvider == null || !_cachedVersions.ContainsKey(dataProvider))
            {
                return false;
            }
            if (!(dataProvider.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) || dataProvider.CrQueryView?.QueryView == null || !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                // By using this direct gateway API, familyType and writeable are set.
                ExecutionGenericResultWrapper<CrModelVersions> getVersionResult = await SacVersionApiHelper.GetVersionsAsync(
                    new RestConnection(sacHttpSystemInfo, connection), dataProvider.DataSourceInfo.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant);
                // A known error code gets a localized message; any other error is logged and shown
                // in the message popup. Either way the cache is left unchanged.
                if (getVersionResult.HasException)
                {
                    // try to handle exception
                    if (!HandleWithSpecialMessage(getVersionResult))
                    {
                        SacExceptionUtil.HandleException(getVersionResult, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }
                    return false;
                }

                CrModelVersions modelVersions = getVersionResult.Result;
                // Same Id-based carry-over and replacement as the synchronous variant.
                if (modelVersions?.Versions != null && modelVersions.Versions.Count > 0)
                {
                    // Keep sharing grantees and undo states of the versions
                    // New fetched versions do not contain any sharing grantees and undo states
                    foreach (CrModelVersion existingVersion in _cachedVersions[dataProvider])
                    {
                        foreach (CrModelVersion newVersion in modelVersions.Versions)
                        {
                            if (existingVersion.Id == newVersion.Id)
                            {
                                MergeVersionSharingGranteesAndUndoStates(newVersion, existingVersion);
                                break;
                            }
                        }
                    }
                    _cachedVersions[dataProvider].Clear();
                    _cachedVersions[dataProvider] = modelVersions.Versions;

                    OnCachedVersionsUpdated(dataProvider);
                }
                else
                {
                    // An empty version list counts as failure here, so a model with no versions
                    // makes this method return false.
                    CoLogger.Write("modelVersions is NULL or does not contain any version objects", CoLogger.Severity.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any other failure, for example from the API helper or the connection lookup, is
                // logged as critical and reported as false.
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fetches full details for every cached version of the provider at once. Returns true only
        /// if every request succeeds, and true for an empty list. Example: with three versions of
        /// which one fails, the other two are still merged and the result is false.
        /// </summary>
        public async Task<bool> UpdateAllVersionInformationsOfDataProviderAsync(ICrDataProvider dataProvider)
        {
            if (dataProvider == null || !_cachedVersions.ContainsKey(dataProvider))
            {
                return false;
            }
            if (!(dataProvider.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) || dataProvider.CrQueryView?.QueryView == null || !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            try
            {
                // Looked up only to stop early when no HTTP connection exists; each per-version
                // call fetches its own connection again.
                var connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                List<Task<bool>> taskList = new List<Task<bool>>();
                foreach (CrModelVersion version in _cachedVersions[dataProvider])
                {
                    taskList.Add(UpdateAllInformationOfVersionAsync(dataProvider, version));
                }
                // Individual failures come back as false rather than exceptions, because the
                // per-version method catches its own errors.
                await Task.WhenAll(taskList).ConfigureAwait(false);

                // All tasks have finished at this point, so reading Result does not block.
                return taskList.All(x => x.Result);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }
        }

        /// <summary>
        /// Runs the shared implementation with synchronous API calls. That path contains no await,
        /// so the task is already complete and GetResult returns its value without waiting on a
        /// continuation.
        /// </summary>
        public bool UpdateAllInformationOfVersion(ICrDataProvider dataProvider, CrModelVersion version)
        {
            return UpdateAllInformationOfVersionAsync(dataProvider, version, true).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Async entry point; the same implementation with awaited API calls.
        /// </summary>
        public Task<bool> UpdateAllInformationOfVersionAsync(ICrDataProvider dataProvider, CrModelVersion version)
        {
            return UpdateAllInformationOfVersionAsync(dataProvider, version, false);
        }

        /// <summary>
        /// Fetches one version's full details and merges them into the cached instance with the
        /// same Id. An API error is reported and makes the result false, but the merge and event
        /// below still run.
        /// </summary>
        private async Task<bool> UpdateAllInformationOfVersionAsync(ICrDataProvider dataProvider, CrModelVersion version, bool executeSynchronously)
        {
            if (dataProvider == null || !_cachedVersions.ContainsKey(dataProvider))
            {
                return false;
            }
            if (!(dataProvider.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) || dataProvider.CrQueryView?.QueryView == null || !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            // Holds the API outcome separately so a failed fetch still lets the code below run
            // before false is returned.
            bool success = true;

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                RestConnection restConnection = new RestConnection(sacHttpSystemInfo, connection);
                // Either branch fills this from the same helper family; only the calling style
                // differs.
                ExecutionGenericResultWrapper<CrModelVersion> versionResult = null;
                if (executeSynchronously)
                {
                    versionResult = SacVersionApiHelper.GetFullVersionInformation(
                    restConnection, dataProvider.DataSourceInfo.Id, version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant);
                }
                else
                {
                    versionResult = await SacVersionApiHelper.GetFullVersionInformationAsync(
                    restConnection, dataProvider.DataSourceInfo.Id, version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant).ConfigureAwait(false);
                }
                // Error objects with known codes get a localized message naming the version Id;
                // anything else goes to the log file and the popup.
                if (versionResult.HasException)
                {
                    // try to handle exception,
                    // exceptions are not raised, but log files are written and error objects are shown in message popup
                    if (!HandleWithSpecialMessage(versionResult, version.Id))
                    {
                        SacExceptionUtil.HandleException(versionResult, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }
                    success = false;
                }

                // Resolved again by Id from the cache because the caller's instance may have been
                // replaced by a list refresh. If the version is no longer cached, nothing is
                // merged and no event fires.
                version = GetVersionByVersionId(dataProvider, version.Id);
                if (version != null)
                {
                    // The fetched details are copied field by field onto the cached object, so
                    // listeners and holders of that object see the new values.
                    MergeAllVersionInformation(version, versionResult.Result);
                    CachedVersionUpdated?.Invoke(dataProvider, version);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return success;
        }

        /// <summary>
        /// Copies the detail fields from a full fetch onto the cached version. Fields not listed
        /// here, such as Id, keep their cached values, and LastFullUpdateTime is stamped with the
        /// local time of the merge.
        /// </summary>
        private void MergeAllVersionInformation(CrModelVersion targetVersion, CrModelVersion sourceVersion)
        {
            targetVersion.IsInPublicEditMode = sourceVersion.IsInPublicEditMode;
            targetVersion.Description = sourceVersion.Description;
            targetVersion.IsPublic = sourceVersion.IsPublic;
            targetVersion.IsShared = sourceVersion.IsShared;
            targetVersion.Operations = sourceVersion.Operations;
            targetVersion.SharingGrantees = sourceVersion.SharingGrantees;
            targetVersion.UndoStates = sourceVersion.UndoStates;
            targetVersion.CreationTime = sourceVersion.CreationTime;
            targetVersion.LastFullUpdateTime = DateTime.Now; 
        }

        /// <summary>
        /// Used during list refreshes to keep data that a plain version list does not carry over to
        /// the new instance. LastFullUpdateTime is stamped even though nothing was fetched from the
        /// server here.
        /// </summary>
        private void MergeVersionSharingGranteesAndUndoStates(CrModelVersion targetVersion, CrModelVersion sourceVersion)
        {
            targetVersion.SharingGrantees = sourceVersion.SharingGrantees;
            targetVersion.UndoStates = sourceVersion.UndoStates;
            targetVersion.LastFullUpdateTime = DateTime.Now;
        }

        /// <summary>
        /// This method fetches all versions for all models and fills the their versions lists.
        ///
        /// Note: If a dataSource does not contain a model, it will just keep the version list empty.
        /// </summary>
        public async Task<bool> UpdateVersionsOfAllDataProvidersAsync()
        {
            // Starts a list refresh for every tracked provider at once. Returns true only if every
            // refresh returned true, and true when no provider is tracked.
            try
            {
                List<Task<bool>> updateTasks = new List<Task<bool>>();

                foreach (ICrDataProvider provider in _cachedVersions.Keys)
                {
                    updateTasks.Add(UpdateCachedVersionsListOfDataProviderAsync(provider));
                }

                // Each refresh catches its own exceptions, so the tasks normally finish with a
                // bool instead of faulting.
                await Task.WhenAll(updateTasks).ConfigureAwait(false);

                // All tasks are complete after WhenAll, so Result returns without blocking.
                return updateTasks.All(x => x.Result);
            }
            catch (AggregateException ex)
            {
                // Handle walks every inner exception; returning true marks each as handled, so
                // Handle does not rethrow and all of them are logged.
                ex.Handle(innerEx =>
                {
                    CoLogger.Write(innerEx, CoLogger.Severity.Critical);
                    return true;
                });
                return false;
            }
            catch (Exception ex)
            {
                // Any other exception is logged as critical and reported as false.
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }
        }

        /// <summary>
        /// Fetches the grantees of one shareable version and stores them on the matching cached
        /// instance. If the version is not in the cached list, nothing is stored, no event fires,
        /// and true is still returned.
        /// </summary>
        public async Task<bool> UpdateSharingGranteesOfVersionAsync(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (dataProvider == null || !_cachedVersions.ContainsKey(dataProvider))
            {
                return false;
            }

            if (!(dataProvider.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                dataProvider.CrQueryView?.QueryView == null || !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }
            // Versions that cannot be shared are rejected before any request is made.
            if (!version.CanGetShared)
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                ExecutionGenericResultWrapper<SharingGrantees> sharingGranteesOfVersionInformation = await SacVersionApiHelper.GetSharingGranteesAsync(
                    new RestConnection(sacHttpSystemInfo, connection), dataProvider.DataSourceInfo.Id, version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant).ConfigureAwait(false);
                // Known error codes get a localized message naming the version Id; otherwise the
                // error is logged and shown in the popup.
                if (sharingGranteesOfVersionInformation.HasException)
                {
                    // try to handle exception,
                    // exceptions are not raised, but log files are written and error objects are shown in message popup
                    if (!HandleWithSpecialMessage(sharingGranteesOfVersionInformation, version.Id))
                    {
                        SacExceptionUtil.HandleException(sharingGranteesOfVersionInformation, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }

                    return false;
                }

                List<CrModelVersion> versionsList = _cachedVersions[dataProvider];
                // Contains and IndexOf use the list's equality for CrModelVersion, so the stored
                // instance receives the grantees even when the caller passed a different object
                // that compares equal.
                if (versionsList.Contains(version))
                {
                    versionsList[versionsList.IndexOf(version)].SharingGrantees
                                                    = sharingGranteesOfVersionInformation.Result.Grantees;
                    // Listeners receive the same grantee list that was just stored on the cached
                    // version.
                    CachedVersionSharingGranteesUpdated?.Invoke(dataProvider, version, sharingGranteesOfVersionInformation.Result.Grantees);
                }
            }
            catch (AggregateException ex)
            {
                // Every inner exception is logged; returning true from the callback stops Handle
                // from rethrowing.
                ex.Handle(innerEx =>
                {
                    CoLogger.Write(innerEx, CoLogger.Severity.Critical);
                    return true;
                });
                return false;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends one share request per user, all running together, and returns true only if none
        /// failed. An empty user list sends nothing and returns true. The cached grantees are not
        /// changed; callers refresh them separately.
        /// </summary>
        public async Task<bool> ShareVersionWithUsersAsync(ICrDataProvider dataProvider, CrModelVersion version, List<string> users, GranteePrivilege privilege)
        {
            if (dataProvider == null || !_cachedVersions.ContainsKey(dataProvider))
            {
                return false;
            }

            if (!(dataProvider.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                dataProvider.CrQueryView?.QueryView == null || !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }
            if (!version.CanGetShared)
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                RestConnection restConnection = new RestConnection(sacHttpSystemInfo, connection);
                List<Task<ExecutionGenericResultWrapper<string>>> taskList = new List<Task<ExecutionGenericResultWrapper<string>>>();

                foreach(string user in users)
                {
                    // Each call returns a task immediately, so all user requests are in flight
                    // before the code below waits on them.
                    taskList.Add(SacVersionApiHelper.ShareVersionWithUser(
                                restConnection, dataProvider.DataSourceInfo.Id, version.Id, user, privilege, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant));
                }

                // Kept in a variable so the catch block can read its Exception, which gathers the
                // faults of all user tasks; the await below rethrows only one of them.
                Task<ExecutionGenericResultWrapper<string>[]> sharingTask = Task.WhenAll(taskList);
                try
                {
                    await sharingTask.ConfigureAwait(false);
                    try
                    {
                        // LogAllErrors shows each failed result and returns true if any failed, so
                        // the negation yields success only when no error occurred.
                        return !LogAllErrors(taskList.Select(t => t.Result));
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(ex, CoLogger.Severity.Critical);
                        return false;
                    }
                }
                catch
                {
                    // Logs every fault collected by the WhenAll task, not just the one the await
                    // rethrew.
                    foreach (Exception ex in sharingTask.Exception.InnerExceptions)
                    {
                        CoLogger.Write(ex, CoLogger.Severity.Critical);
                    }
                    return false;
                }

            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }
        }

        /// <summary>
        /// Sends one unshare request per user together, with the same result rules as sharing: true
        /// only if no request failed, true for an empty user list, and no change to the cached
        /// grantees.
        /// </summary>
        public async Task<bool> UnshareVersionWithUsersAsync(ICrDataProvider dataProvider, CrModelVersion version, List<string> users)
        {
            if (dataProvider == null || !_cachedVersions.ContainsKey(dataProvider))
            {
                return false;
            }

            if (!(dataProvider.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                dataProvider.CrQueryView?.QueryView == null || !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }
            if (!version.CanGetShared)
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                RestConnection restConnection = new RestConnection(sacHttpSystemInfo, connection);
                List<Task<ExecutionGenericResultWrapper<string>>> unshareTasksList = new List<Task<ExecutionGenericResultWrapper<string>>>();
                foreach (string user in users)
                {
                    unshareTasksList.Add(SacVersionApiHelper.UnshareVersionForUserAsync(
                        restConnection, dataProvider.DataSourceInfo.Id, version.Id, user, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant));
                }

                // As in sharing, the combined task is kept so every fault can be logged in the
                // catch below.
                Task<ExecutionGenericResultWrapper<string>[]> sharingTask = Task.WhenAll(unshareTasksList);
                try
                {
                    await sharingTask.ConfigureAwait(false);
                    try
                    {
                        // True only when no individual unshare result carries an exception.
                        return !LogAllErrors(unshareTasksList.Select(t => t.Result));
                    }
                    catch(Exception ex)
                    {
                        CoLogger.Write(ex, CoLogger.Severity.Critical);
                        return false;
                    }
                }
                catch
                {
                    // Logs every collected fault, then reports failure.
                    foreach (Exception ex in sharingTask.Exception.InnerExceptions)
                    {
                        CoLogger.Write(ex, CoLogger.Severity.Critical);
                    }
                    return false;
                }

            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }
        }

        /// <summary>
        /// Will try to extract all errors from executions, log them and open the pioneer message popup.
        /// </summary>
        /// <param name="executionResults">Results that will be checked for errors and logged.</param>
        /// <returns>True, if an error was found, false if no erros were found.</returns>
        private bool LogAllErrors(IEnumerable<ExecutionGenericResultWrapper<string>> executionResults)
        {
            // Only failed results are kept; each is logged and shown in the popup, one popup entry
            // per failure.
            List<ExecutionGenericResultWrapper<string>> withErrors = executionResults.Where(x => x.HasException).ToList();
            foreach(ExecutionGenericResultWrapper<string> error in withErrors)
            {
                SacExceptionUtil.HandleException(error, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
            }

            // Reports whether any failure was found, which is the same as the filtered list being
            // non-empty.
            return withErrors.Any(x => x.HasException);
        }

        /// <summary>
        /// Removes all grantees of a shareable version with a single request. On success the cached
        /// grantees become an empty list rather than null, so
        /// GetCachedSharingGranteesOfVersionAsync, which fetches again only when the value is null,
        /// does not query the server.
        /// </summary>
        public async Task<bool> UnshareVersionWithAllUsersAsync(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (dataProvider == null || !_cachedVersions.ContainsKey(dataProvider))
            {
                return false;
            }

            if (!(dataProvider.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                dataProvider.CrQueryView?.QueryView == null || !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }
            if (!version.CanGetShared)
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                ExecutionGenericResultWrapper<string> result = await SacVersionApiHelper.UnshareVersionForAllUsersAsync(
                    new RestConnection(sacHttpSystemInfo, connection), dataProvider.DataSourceInfo.Id, version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant).ConfigureAwait(false);
                // Known error codes get a localized message naming the version Id; anything else
                // goes to the log and the popup.
                if (result.HasException)
                {
                    // try to handle exception,
                    // exceptions are not raised, but log files are written and error objects are shown in message popup
                    if (!HandleWithSpecialMessage(result, version.Id))
                    {
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }
                    return false;
                }

                // Resolved again by Id, since the caller's instance may no longer be the one in
                // the cache.
                version = GetVersionByVersionId(dataProvider, version.Id);
                if (version != null)
                {
                    version.SharingGrantees = new List<SharingGrantee>();
                    // Listeners receive the empty list now stored on the cached version.
                    CachedVersionSharingGranteesUpdated?.Invoke(dataProvider, version, version.SharingGrantees);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Looks up the session's connection for the system alias. The as cast yields null when no
        /// HttpConnection is registered under it, and callers treat null as failure and return
        /// false.
        /// </summary>
        private static HttpConnection GetConnection(ISacSystemInfo sacHttpSystemInfo)
        {
            return CrSession.Instance.ConnectionManager.GetConnection(sacHttpSystemInfo.Alias) as HttpConnection;
        }

        #region Delete Versions

        /// <summary>
        /// Deletes one version and then refreshes the provider's list synchronously, whether or not
        /// the delete succeeded, so the cache matches the server. A failed delete is reported and
        /// yields false; a failed refresh is reported and also yields false.
        /// </summary>
        private bool DeleteVersion(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            // Set to false by a failed delete, but the refresh below still runs before that result
            // is returned.
            bool success = true;

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                // By using this direct gateway API, familyType and writeable are set.
                ExecutionGenericResultWrapper<string> deleteVersionResult = SacVersionApiHelper.DeleteVersion(
                    new RestConnection(sacHttpSystemInfo, connection), dataProvider.DataSourceInfo.Id, version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant);
                // A known code gets a localized message with the version Id; otherwise the failure
                // is logged and shown.
                if (deleteVersionResult.HasException)
                {
                    // try to handle exception
                    if(!HandleWithSpecialMessage(deleteVersionResult, version.Id))
                    {
                        SacExceptionUtil.HandleException(deleteVersionResult, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }
                    success = false;
                }

                // no need to cascade deletes as soon as an exception is thrown
                ExecutionVoidWrapper updateResult = UpdateCachedVersionsListOfDataProvider(dataProvider);
                // The refresh replaces the cached list, so a deleted version disappears from it; a
                // refresh error is shown through the generic popup handling.
                if (updateResult.HasException)
                {
                    // try to handle exception
                    SacExceptionUtil.HandleException(updateResult, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    return false;
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return success;
        }

        /// <summary>
        /// This method deletes the specified version
        /// </summary>
        /// <param name="version"></param>
        public bool DeleteVersion(CrModelVersion version)
        {
            // Finds the owner by object identity in the cache, so only a version instance taken
            // from the cache is found; any other object leads to false without a request.
            ICrDataProvider targetDataProvider = GetDataProviderOfVersion(version);
            if (targetDataProvider == null)
            {
                return false;
            }

            return DeleteVersion(targetDataProvider, version);
        }

        /// <summary>
        /// This method deletes the given versions
        /// </summary>
        /// <param name="dataProvider"></param>
        /// <param name="versions"></param>
        public bool DeleteVersions(ICrDataProvider dataProvider, IList<CrModelVersion> versions)
        {
            // Checks the provider once for the whole batch; each single delete checks again.
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            // A null or empty version list counts as failure rather than as nothing to do.
            if (versions == null || !versions.Any())
            {
                return false;
            }

            bool success = true;

            try
            {
                foreach (CrModelVersion modelVersion in versions)
                {
                    // The && short-circuits: after the first failure the remaining versions are
                    // not deleted. Example: for [A, B, C], if B fails then C is skipped and the
                    // result is false. Each successful delete triggers its own full list refresh.
                    success = success && DeleteVersion(dataProvider, modelVersion);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return success;
        }

        #endregion

        #region Copy versions

        /// <summary>
        /// Copies a version into a new private version with the given name and optional category.
        /// The returned copy is not used directly; the list refresh afterwards brings it into the
        /// cache.
        /// </summary>
        public bool CopyVersion(ICrDataProvider dataProvider, CrModelVersion version, string targetName, CrModelCategories? targetCategory)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                ExecutionGenericResultWrapper<CrModelVersion> result = SacVersionApiHelper.CopyToPrivate(new RestConnection(sacHttpSystemInfo, connection),
                    dataProvider.DataSourceInfo.Id, version.Id, targetName, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant, targetCategory);
                // For known codes the message placeholder is filled with targetName, so
                // name-related messages show the name the user chose.
                if (result.HasException)
                {
                    // try to handle exception
                    if (!HandleWithSpecialMessage(result, targetName))
                    {
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }
                    return false;
                }

                // Runs only after a successful copy, so the cache picks up the new version; a
                // refresh error is shown and yields false.
                ExecutionVoidWrapper updateResult = UpdateCachedVersionsListOfDataProvider(dataProvider);
                if (updateResult.HasException)
                {
                    // try to handle exception
                    SacExceptionUtil.HandleException(updateResult, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    return false;
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method copies the specified version
        /// </summary>
        /// <param name="version"></param>
        public bool CopyVersion(CrModelVersion version, string targetName, CrModelCategories? targetCategory)
        {
            // No null check is needed here: an uncached version yields a null provider, which the
            // gate in the other overload turns into false.
            ICrDataProvider targetDataProvider = GetDataProviderOfVersion(version);
            return CopyVersion(targetDataProvider, version, targetName, targetCategory);
        }

        #endregion

        #region Public edit

        /// <summary>
        /// Starts public edit mode on the server and marks the cached instance. An error whose
        /// object reports "not supported on version" is only logged and treated as success. A
        /// failure without an error object does not enter that branch either, so the version is
        /// still marked as in edit mode.
        /// </summary>
        public bool StartEditModeOfPublicVersion(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                ExecutionVoidWrapper result = SacVersionApiHelper.StartPublicEdit(new RestConnection(sacHttpSystemInfo, connection),
                                                                            dataProvider.DataSourceInfo.Id, version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant);
                // Other coded errors are shown in the popup and stop the method before the local
                // flag changes.
                if (result.HasException && result.HasErrorObject)
                {
                    if (!result.ErrorObject.IsSacErrorCodeNotSupportedOnVersion)
                    {
                        // try to handle exception
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                        return false;
                    }
                    else
                    {
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogfile);
                    }
                }

                // Set on the instance passed in, not one looked up again by Id, so callers must
                // pass the instance they want updated.
                version.IsInPublicEditMode = true;

                CachedVersionUpdated?.Invoke(dataProvider, version);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Async mirror of StartEditModeOfPublicVersion with the same error rules: only coded
        /// errors other than "not supported on version" stop the method.
        /// </summary>
        public async Task<bool> StartEditModeOfPublicVersionAsync(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                ExecutionVoidWrapper result = await SacVersionApiHelper.StartPublicEditAsync(new RestConnection(sacHttpSystemInfo, connection),
                                                                            dataProvider.DataSourceInfo.Id, version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant).ConfigureAwait(false);
                if (result.HasException && result.HasErrorObject)
                {
                    if (!result.ErrorObject.IsSacErrorCodeNotSupportedOnVersion)
                    {
                        // try to handle exception
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                        return false;
                    }
                    else
                    {
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogfile);
                    }
                }

                // Local state is updated only after the server call returned or its error was
                // tolerated.
                version.IsInPublicEditMode = true;

                CachedVersionUpdated?.Invoke(dataProvider, version);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ends public edit mode: saves when the version allows saving, otherwise discards.
        /// Afterwards it resets the local edit state, reloads full details synchronously, and
        /// always raises CachedVersionUpdated from the finally block.
        /// </summary>
        public bool SaveEditModeOfPublicVersion(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            bool success = true;

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                RestConnection restConnection = new RestConnection(sacHttpSystemInfo, connection);

                ExecutionVoidWrapper result = null;
                // CanSavePublicEdit chooses between keeping and throwing away the edits; both
                // paths yield an ExecutionVoidWrapper handled the same way below.
                if (version.CanSavePublicEdit)
                {
                    result = SacVersionApiHelper.SavePublicEdit(
                                        restConnection, dataProvider.DataSourceInfo.Id,
                                        version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant,
                                        false);
                }
                else
                {
                    result = SacVersionApiHelper.DiscardPublicEdit(
                                        restConnection, dataProvider.DataSourceInfo.Id,
                                        version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant);
                }


                // Any failure makes the result false, but only coded errors other than
                // version-not-found stop the method. A failure without an error object, or a
                // version-not-found error, still goes on to reset the local state.
                if (result.HasException)
                {
                    success = false;

                    if (result.HasErrorObject)
                    {
                        // try to handle exception
                        if (!HandleWithSpecialMessage(result, version.Id))
                        {
                            SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                        }

                        // A missing version is still shown to the user above, then tolerated so
                        // the local edit state is cleared.
                        if (!result.ErrorObject.IsSacErrorCodeVersionNotFound)
                        {
                            return false;
                        }

                        // ignore version not found exeption (i.e. if the version has been delete in the mean time)
                    }
                }

                // reset cached information
                version.IsInPublicEditMode = false;
                // Undo states belong to the edit session, so they are cleared together with the
                // edit flag.
                version.UndoStates?.Clear();
                // Reloads the version's details from the server; its bool result is ignored and
                // does not change this method's result.
                UpdateAllInformationOfVersion(dataProvider, version);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns and the
                // catch, so listeners are told to redraw even when the method reports false.
                CachedVersionUpdated?.Invoke(dataProvider, version);
            }

            return success;
        }

        /// <summary>
        /// Synchronous discard. Unlike the async variant, any failure, including "not supported on
        /// version", is reported and leaves the local edit state unchanged.
        /// </summary>
        public bool DiscardEditModeOfPublicVersion(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                RestConnection restConnection = new RestConnection(sacHttpSystemInfo, connection);

                ExecutionVoidWrapper result = SacVersionApiHelper.DiscardPublicEdit(
                                            restConnection, dataProvider.DataSourceInfo.Id,
                                            version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant);

                if (result.HasException)
                {
                    // try to handle exception
                    if (!HandleWithSpecialMessage(result, version.Id))
                    {
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }
                    return false;
                }

                // reset cached information
                version.IsInPublicEditMode = false;
                version.UndoStates?.Clear();

                CachedVersionUpdated?.Invoke(dataProvider, version);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Async discard. A "not supported on version" error is cleared from the wrapper and
        /// treated as success, so the local edit state is still reset; any other error is reported
        /// and returns false.
        /// </summary>
        public async Task<bool> DiscardEditModeOfPublicVersionAsync(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                RestConnection restConnection = new RestConnection(sacHttpSystemInfo, connection);

                ExecutionVoidWrapper result = await SacVersionApiHelper.DiscardPublicEditAsync(
                                            restConnection, dataProvider.DataSourceInfo.Id,
                                            version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant).ConfigureAwait(false);
                if (result.HasException)
                {
                    // Clearing the error object and exception makes the wrapper look like a
                    // success to the checks further down.
                    if (result.HasErrorObject && result.ErrorObject.IsSacErrorCodeNotSupportedOnVersion)
                    {
                        // This error is not critical, ignore it
                        result.ErrorObject = null;
                        result.Exception = null;
                    }
                    else
                    {
                        // try to handle exception
                        if (!HandleWithSpecialMessage(result, version.Id))
                        {
                            SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                        }
                        return false;
                    }
                }

                // reset cached information
                version.IsInPublicEditMode = false;
                version.UndoStates?.Clear();

                // Listeners are notified after the local reset, before the final wrapper check.
                CachedVersionUpdated?.Invoke(dataProvider, version);

                if (result.HasException)
                {
                    // try to handle exception
                    SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    return false;
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        #endregion Public edit

        #region Publish versions

        /// <summary>
        /// Publishes a private version onto an existing public one. Both must be non-null, the
        /// source private and the target public, or false is returned without a request. After a
        /// successful publish the provider's list is refreshed synchronously.
        /// </summary>
        public bool PublishPrivateVersionToExistingPublicVersion(ICrDataProvider dataProvider, CrModelVersion privateSourceVersion, CrModelVersion publicTargetVersion)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            if (privateSourceVersion == null || privateSourceVersion.IsPublic)
            {
                return false;
            }

            if (publicTargetVersion == null || !publicTargetVersion.IsPublic)
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                ExecutionVoidWrapper result = SacVersionApiHelper.PublishToExisting(new RestConnection(sacHttpSystemInfo, connection),
                                            dataProvider.DataSourceInfo.Id, privateSourceVersion.Id, publicTargetVersion.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant, false, true);

                // A version-not-found error gets its own message naming both Ids, because either
                // version may be the missing one; other errors go to the log and the popup.
                if (result.HasException)
                {
                    // try to handle exception
                    if (result.HasErrorObject && result.ErrorObject.IsSacErrorCodeVersionNotFound)
                    {
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogfile);

                        // Localized text with a fallback; {0} and {1} receive the source and
                        // target Ids.
                        CoMessengerConfig confView = new CoMessengerConfig(CoeMessageType.Error, CoLanguageOptions.GetLocalizedText("msg.SacMsg.VersionsNotFound",
                                                                                                                                            @"At least one of the versions {0} or {1} does not exist. It might have been deleted already", privateSourceVersion.Id, publicTargetVersion.Id));
                        CrSession.Instance.Messenger.Add(confView);
                        CrSession.Instance.MessageUi.Show();
                    }
                    else
                    {
                        // exceptions are not raised, but log files are written and error objects are shown in message popup
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }

                    return false;
                }

                // no need to cascade updates as soon as an exception is thrown
                result = UpdateCachedVersionsListOfDataProvider(dataProvider);
                // The refresh only runs after a successful publish; its error is shown and yields
                // false.
                if (result.HasException)
                {
                    // try to handle exception
                    SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    return false;
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Publishes a private version as a new public version with the given description and
        /// category. The source must be non-null and private. On success the list refresh brings
        /// the new public version into the cache.
        /// </summary>
        public bool PublishPrivateVersionToNewPublicVersion(ICrDataProvider dataProvider, CrModelVersion privateSourceVersion, string description, CrModelCategories category)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            if (privateSourceVersion == null || privateSourceVersion.IsPublic)
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                // The source Id is both sent to the API and used as the placeholder in any
                // known-code message.
                string resultVersionId = privateSourceVersion.Id;
                ExecutionVoidWrapper result = SacVersionApiHelper.PublishToNew(
                    new RestConnection(sacHttpSystemInfo, connection), dataProvider.DataSourceInfo.Id, resultVersionId, description,
                    category, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant, false);

                if (result.HasException)
                {
                    // try to handle exception
                    if (!HandleWithSpecialMessage(result, resultVersionId))
                    {
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }

                    return false;
                }

                // no need to cascade updates as soon as an exception is thrown
                result = UpdateCachedVersionsListOfDataProvider(dataProvider);
                // A refresh error is shown through the generic popup handling and yields false
                // even though the publish itself succeeded.
                if (result.HasException)
                {
                    // try to handle exception
                    SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    return false;
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        #endregion

        #region common

        /// <summary>
        /// Flattens the cache into (provider, version) pairs and returns the first provider whose
        /// list holds this exact object. ReferenceEquals means a separate object with the same Id
        /// does not match; with no match, FirstOrDefault yields null.
        /// </summary>
        public ICrDataProvider GetDataProviderOfVersion(CrModelVersion version)
        {
            return CachedVersions.SelectMany(element => element.Value, (element, crModelVersion) => new { element, crModelVersion })
                .Where(a => ReferenceEquals(a.crModelVersion, version))
                .Select(a => a.element.Key).FirstOrDefault();
        }

        /// <summary>
        /// Looks a version up by Id in one provider's cached list and returns null if the provider
        /// is untracked or no entry matches. A null provider makes ContainsKey throw
        /// ArgumentNullException; the ?. tolerates null list entries.
        /// </summary>
        public CrModelVersion GetVersionByVersionId(ICrDataProvider crDataProvider, string versionId)
        {
            if (!CachedVersions.ContainsKey(crDataProvider))
            {
                return null;
            }

            return CachedVersions[crDataProvider].FirstOrDefault(x => x?.Id == versionId);
        }

        /// <summary>
        /// Fetches the undo states of a version and stores them on the instance passed in, not one
        /// looked up from the cache, then raises CachedVersionUndoStatesUpdated. Unlike the list
        /// and sharing methods, it does not require the provider to be tracked.
        /// </summary>
        public async Task<bool> RefreshUndoStatesOfVersionAsync(ICrDataProvider dataProvider, CrModelVersion version)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                // ignore paging
                ExecutionGenericResultWrapper<VersionUndoStates> undoStateResult = await SacVersionApiHelper.GetVersionUndoStatesAsync(
                    new RestConnection(sacHttpSystemInfo, connection), dataProvider.DataSourceInfo.Id, version.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant).ConfigureAwait(false);
                // Known codes get a localized message with the version Id; other errors are logged
                // and shown.
                if (undoStateResult.HasException)
                {
                    // try to handle exception
                    if (!HandleWithSpecialMessage(undoStateResult, version.Id))
                    {
                        SacExceptionUtil.HandleException(undoStateResult, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }

                    return false;
                }

                // The event passes the same list that is stored here.
                version.UndoStates = undoStateResult.Result.UndoStates;
                CachedVersionUndoStatesUpdated?.Invoke(dataProvider, version, undoStateResult.Result.UndoStates);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Moves the version to the given undo state on the server, then reloads the undo states so
        /// the cached list reflects the new position. False if either step fails.
        /// </summary>
        public async Task<bool> ApplyUndoStateOfVersionAsync(ICrDataProvider dataProvider, CrModelVersion version, VersionUndoState undoState)
        {
            if (!(dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacHttpSystemInfo) ||
                !dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                return false;
            }

            try
            {
                HttpConnection connection = GetConnection(sacHttpSystemInfo);
                if (connection == null)
                {
                    return false;
                }

                ExecutionVoidWrapper result = await SacVersionApiHelper.GoToUndoStateAsync(
                    new RestConnection(sacHttpSystemInfo, connection), dataProvider.DataSourceInfo.Id, version.Id, undoState.Id, ((ICloudSystemInfo)sacHttpSystemInfo).Tenant).ConfigureAwait(false);
                if (result.HasException)
                {
                    // try to handle exception
                    if (!HandleWithSpecialMessage(result, version.Id))
                    {
                        SacExceptionUtil.HandleException(result, SacExceptionUtil.HandlingMode.ExceptionToLogFileAndErrorObjectToMessagPopup);
                    }

                    return false;
                }

                // A failed reload is already reported inside RefreshUndoStatesOfVersionAsync, so
                // false is simply passed on.
                if (!await RefreshUndoStatesOfVersionAsync(dataProvider, version).ConfigureAwait(false))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Critical);
                return false;
            }

            return true;
        }

        #endregion



        /// <summary>
        /// Shows a localized message for known error codes.
        /// </summary>
        /// <param name="executionWrapper"></param>
        /// <param name="errorCode"></param>
        /// <param name="var1"></param>
        /// <param name="var2"></param>
        /// <param name="messageType"></param>
        /// <returns>true, if the error code is known and a message has been shown.</returns>
        private bool HandleWithSpecialMessage(IExecutionWrapper executionWrapper, int errorCode, object var1 = null, object var2 = null, CoeMessageType messageType = CoeMessageType.Error)
        {
            // Table from numeric error code to a localization key plus fallback English text,
            // built on every call. Two of the codes share the same key and text; texts with {0}
            // are filled from var1.
            Dictionary<int, KeyValuePair<string, string>> specialHandledMessages = new Dictionary<int, KeyValuePair<string, string>>();
            specialHandledMessages.Add(1000, new KeyValuePair<string, string>("msg.SacErrMsg.Unexpected", // Unexpected
                                "An error occurred during the execution in context of version '{0}'. For more details please review the log file."));
            specialHandledMessages.Add(1001, new KeyValuePair<string, string>("msg.SacErrMsg.VersNotFound", // Version not found
                                "The version '{0}' does not exist. It might have been deleted already."));
            specialHandledMessages.Add(1002, new KeyValuePair<string, string>("msg.SacErrMsg.ModNotFound", // Model not found
                                "The respective model does not exist."));
            specialHandledMessages.Add(1003, new KeyValuePair<string, string>("msg.SacErrMsg.NotAuthForModel", // No modify rights for the referenced planning model.
                                "You are not authorized to access the requested model."));
            specialHandledMessages.Add(1007, new KeyValuePair<string, string>("msg.SacErrMsg.NotSuppOnVers", // Planning operation not supported on version
                                "The current operation is not supported on version '{0}'"));
            specialHandledMessages.Add(1008, new KeyValuePair<string, string>("msg.SacErrMsg.MissPrivilegues", // Operation not allowed on owner version in this case
                                "You do not have the required privilegues for the current object."));
            specialHandledMessages.Add(1009, new KeyValuePair<string, string>("msg.SacErrMsg.MissPrivilegues", // Not allowed on private versions
                                "You do not have the required privilegues for the current object."));
            specialHandledMessages.Add(1010, new KeyValuePair<string, string>("msg.SacErrMsg.MissConvRates", // Conversion rate is missing in cross-rate table
                                "There seem to be missing currency conversion rates in the rate table."));
            specialHandledMessages.Add(1011, new KeyValuePair<string, string>("msg.SacErrMsg.VersInUse", // Version is used by another request
                                "The version '{0}' is currently in use by another operation. Your operation currently cannot be performed."));
            specialHandledMessages.Add(1012, new KeyValuePair<string, string>("msg.SacErrMsg.VersNameExists", // Version name already used
                                "The version name '{0}' is already in use for another version. Please use a different name."));
            specialHandledMessages.Add(1013, new KeyValuePair<string, string>("msg.SacErrMsg.StateUnknown", // Undo state states unknow
                                "The undo or redo operation on version '{0}' could not be performed due to unknown state."));
            specialHandledMessages.Add(1014, new KeyValuePair<string, string>("msg.SacErrMsg.UserNotFound", // user no found
                                "No user with this name has been found in the system."));
            specialHandledMessages.Add(1015, new KeyValuePair<string, string>("msg.SacErrMsg.TargetVersNotFound", // versions not found
                                "The target version '{0}' was not found."));
            specialHandledMessages.Add(1017, new KeyValuePair<string, string>("msg.SacErrMsg.NotSuppOnMod", // not supported on model
                                "The model is not planning enabled."));
            specialHandledMessages.Add(1018, new KeyValuePair<string, string>("msg.SacErrMsg.InvalidChars", // invalid characters
                                "The description includes invalid characters."));
            specialHandledMessages.Add(1019, new KeyValuePair<string, string>("msg.SacErrMsg.Datalocks", // DATA_LOCKS
                                "Publishing currently is not possible due to existing data locks."));

            // Unknown codes return false so the caller falls back to generic handling. Known codes
            // are written only to the log file, followed by the localized message in the session
            // message UI.
            if (specialHandledMessages.ContainsKey(errorCode))
            {
                SacExceptionUtil.HandleException(executionWrapper, SacExceptionUtil.HandlingMode.ExceptionToLogfile);
                // var1 fills the {0} placeholder; callers pass the version Id, the target name or
                // the source Id depending on the operation.
                CoMessengerConfig confView = new CoMessengerConfig(messageType, CoLanguageOptions.GetLocalizedText(
                                                                                                specialHandledMessages[errorCode].Key, specialHandledMessages[errorCode].Value, var1));
                CrSession.Instance.Messenger.Add(confView);
                CrSession.Instance.MessageUi.Show();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Entry point used by the operations: without an error object there is nothing to look up.
        /// The code string is parsed to an int; a code such as "abc" parses to 0, which is not in
        /// the table, so the caller's generic handling runs.
        /// </summary>
        private bool HandleWithSpecialMessage(IExecutionWrapper executionWrapper, object var1 = null, object var2 = null, CoeMessageType messageType = CoeMessageType.Error)
        {
            if (!executionWrapper.HasErrorObject)
            {
                return false;
            }

            int errorCode;
            // The discarded TryParse result is not needed, because a failed parse leaves errorCode
            // at 0.
            _ = int.TryParse(executionWrapper.ErrorObject.Code, out errorCode);

            return HandleWithSpecialMessage(executionWrapper, errorCode, var1, var2, messageType);
        }


        /// <summary>
        /// Detaches from the manager's event so the manager no longer reaches this instance; a
        /// second call finds the field null and returns. The cached versions are left as they are.
        /// </summary>
        public void Dispose()
        {
            if (_dataProviderManager == null)
            {
                return;
            }

            _dataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChangedEvent;
            _dataProviderManager = null;
        }
    }
}
