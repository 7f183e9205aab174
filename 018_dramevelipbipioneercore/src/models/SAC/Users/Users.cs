/*
 * Keeps a cache of SAC users for each data provider, read through the SCIM REST API, along with
 * the JSON models for the paged user list it receives. UsersManager subscribes to the data
 * provider manager's model-changed event. When a query view is assigned to a SAC-backed provider,
 * it adds an empty entry, starts UpdateUsersOfDataProviderAsync and records that task until it
 * finishes; when a provider is about to be removed, it drops the entry. GetUserOfDataProviderAsync
 * waits for any recorded task before handing out the cached list. The event handler, the update
 * and the getter share both dictionaries without locking, and Dispose clears the cache and
 * unsubscribes.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using dramevel.ip.bi.pioneer.core.main;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Users
{
    public class Email
    {
        [JsonProperty("value")]
        public string Value { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("primary")]
        public bool Primary { get; set; }
    }

    public class Group
    {
        [JsonProperty("value")]
        public string Value { get; set; }

        [JsonProperty("display")]
        public string Display { get; set; }

        [JsonProperty("$ref")]
        public string Ref { get; set; }
    }

    public class Meta
    {
        [JsonProperty("created")]
        public DateTimeOffset Created { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("resourceType")]
        public string ResourceType { get; set; }
    }

    public class Name
    {
        [JsonProperty("givenName")]
        public string GivenName { get; set; }

        [JsonProperty("familyName")]
        public string FamilyName { get; set; }
    }

    public class UrnScimSchemasExtensionEnterprise10
    {
        [JsonProperty("manager")]
        public Manager Manager { get; set; }
    }

    public class Manager
    {
        [JsonProperty("managerId")]
        public string ManagerId { get; set; }
    }

    /// <summary>
    /// One page of a SCIM list response: Resources holds the users of this page, while TotalResults
    /// and ItemsPerPage decide the follow-up requests in UpdateUsersOfDataProviderAsync.
    /// </summary>
    public class Users
    {
        [JsonProperty("schemas")]
        public List<string> Schemas { get; set; }

        [JsonProperty("totalResults")]
        public int TotalResults { get; set; }

        [JsonProperty("itemsPerPage")]
        public int ItemsPerPage { get; set; }

        [JsonProperty("startIndex")]
        public int StartIndex { get; set; }

        [JsonProperty("Resources")]
        public List<User> Resources { get; set; }

        public static Users FromJson(string json) => JsonConvert.DeserializeObject<Users>(json, Connections.Json.DefaultJsonSerializerSettings.Settings);

        public string ToJson() => JsonConvert.SerializeObject(this, Connections.Json.DefaultJsonSerializerSettings.Settings);
    }

    public class UsersManager : IDisposable
    {
        /// <summary>
        /// Each provider's list object is kept and refilled in place, so a list returned by
        /// GetUserOfDataProviderAsync shows later updates and is emptied on removal.
        /// </summary>
        private readonly Dictionary<ICrDataProvider, List<User>> _cachedUsers;
        /// <summary>
        /// Holds the fetch started by the event handler only while it runs, so the getter can wait
        /// for it instead of returning a half-filled list.
        /// </summary>
        private readonly Dictionary<ICrDataProvider, Task> _currentlyRunningUpdateTasks;

        private CrDataProviderManager _dataProviderManager;

        public IReadOnlyDictionary<ICrDataProvider, List<User>> Users => _cachedUsers;

        public UsersManager(CrDataProviderManager dataProviderManager)
        {
            _cachedUsers = new Dictionary<ICrDataProvider, List<User>>();
            _currentlyRunningUpdateTasks = new Dictionary<ICrDataProvider, Task>();
            _dataProviderManager = dataProviderManager;
            _dataProviderManager.ModelChangedEvent += DataProviderManager_ModelChangedEvent;
        }

    private async void DataProviderManager_ModelChangedEvent(common.commands.CoEventArgs eventArgs)
        {
            switch (eventArgs)
            {
                //DP-Activation event is delayed due to load of ModelSummary. Therefore, DataSourceInfo may be null
                //In this case the handling has to be retriggered later
                case CrDataProviderEventArgs crDataProviderEventArgs when crDataProviderEventArgs.Type == CrDataProviderEventType.QueryViewAssigned && crDataProviderEventArgs.DataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo && !_cachedUsers.ContainsKey(crDataProviderEventArgs.DataProvider):
                    // Adding the empty entry before the fetch makes the ContainsKey guard above
                    // skip repeated QueryViewAssigned events for the same provider while the first
                    // fetch is still running.
                    _cachedUsers.Add(crDataProviderEventArgs.DataProvider, new List<User>());
                    var updateTask = UpdateUsersOfDataProviderAsync(crDataProviderEventArgs.DataProvider);
                    _currentlyRunningUpdateTasks.Add(crDataProviderEventArgs.DataProvider, updateTask);
                    // The task stays in the dictionary until this await completes, so a getter
                    // that arrives meanwhile finds it and waits for the same fetch.
                    await updateTask.ConfigureAwait(true);
                    _currentlyRunningUpdateTasks.Remove(crDataProviderEventArgs.DataProvider);
                    break;

                case CrDataProviderManager.EventArgs dataProviderManagerEventArgs when dataProviderManagerEventArgs.Type == CrDataProviderManager.EventType.BeforeDataProviderRemove:
                    RemoveDataProvider(dataProviderManagerEventArgs.DataProvider);
                    break;
            }
        }

        private void RemoveDataProvider(ICrDataProvider dataProvider)
        {
            // Null providers and providers that never got a cache entry, such as those the event
            // handler skipped, are ignored.
            if (dataProvider == null || !_cachedUsers.ContainsKey(dataProvider))
            {
                return;
            }

            // Clearing before removing also empties the list object that callers may already hold
            // from GetUserOfDataProviderAsync.
            _cachedUsers[dataProvider].Clear();
            _cachedUsers.Remove(dataProvider);
        }

        public async Task<List<User>> GetUserOfDataProviderAsync(ICrDataProvider dataProvider)
        {
            // Returns null, not an empty list, for providers that have no cache entry.
            if (dataProvider == null || !_cachedUsers.ContainsKey(dataProvider))
            {
                return null;
            }

            if (_currentlyRunningUpdateTasks.ContainsKey(dataProvider))
            {
                await _currentlyRunningUpdateTasks[dataProvider].ConfigureAwait(true);
            }

            // A BeforeDataProviderRemove event can drop the provider while the await above is
            // pending, so the entry is checked again.
            if (!_cachedUsers.ContainsKey(dataProvider))
            {
                return null;
            }

            return _cachedUsers[dataProvider];
        }

        public async Task UpdateUsersOfDataProviderAsync(ICrDataProvider dataProvider)
        {
            // Only SAC-backed providers whose query view supports data entry are fetched; for any
            // other provider the cached list stays as it was.
            if (dataProvider?.DataSourceInfo?.SystemInfo is ISacSystemInfo sacSystemInfo && dataProvider.CrQueryView?.QueryView != null && dataProvider.CrQueryView.QueryView.supportsDataEntry())
            {
                
                try
                {
                    var sacRestConnection = GetRestConnection(sacSystemInfo);


                    // The first page starts at index 0 and asks for up to 200 users from API
                    // version v1.
                    var usersJsonObject = await (SacScimApiHelper.GetUsersAsync(sacRestConnection, 0, 200, "v1")                                                
                                                 .ConfigureAwait(true));
                                                                                
                    // A missing or empty first page leaves the cache untouched, so users from an
                    // earlier fetch stay.
                    if (usersJsonObject?.Resources != null && usersJsonObject.Resources.Count > 0)
                    {
                        if (!_cachedUsers.ContainsKey(dataProvider))
                        {
                            _cachedUsers.Add(dataProvider, new List<User>());
                        }
                        _cachedUsers[dataProvider].Clear();
                        foreach (User user in usersJsonObject.Resources)
                        {
                            _cachedUsers[dataProvider].Add(user);
                        }

                        //Send nothing more if TotalResults is smaller/equal than the returned Resource-Count
                        if (usersJsonObject.TotalResults > usersJsonObject.Resources.Count)
                        {                            
                            // Example: TotalResults 450 with 200 resources and ItemsPerPage 200
                            // gives startIndex 201 and 450/200 - 1 = 1.25 requests left. The loop
                            // runs at 1.25 and 0.25, queuing pages at 201 and 401, and stops at
                            // -0.75, so a fractional remainder still gets its own request.
                            int startIndex = usersJsonObject.ItemsPerPage + 1;
                            double numberOfRequestsLeft = ((double)usersJsonObject.TotalResults / (double)usersJsonObject.Resources.Count) - 1; 
                            var tasks = new List<Task<Users>>();
                            while (numberOfRequestsLeft > 0)
                            {
                                tasks.Add(SacScimApiHelper.GetUsersAsync(sacRestConnection, startIndex, 200, "v1"));
                                startIndex += usersJsonObject.ItemsPerPage;
                                numberOfRequestsLeft--;
                            }

                            // The remaining pages are requested in parallel and merged in task
                            // order. List.Contains skips any user already in the cached list.
                            var result = await Task.WhenAll(tasks).ConfigureAwait(true);

                            foreach (Users userObj in result)
                            {
                                foreach (User user in userObj.Resources)
                                {
                                    if (!_cachedUsers[dataProvider].Contains(user))
                                    {
                                        _cachedUsers[dataProvider].Add(user);
                                    }
                                }
                            }
                            
                        }
                    }

                    sacRestConnection = null;
                }
                catch (Exception e)
                {
                    // Any failure, including an alias whose connection is not an HttpConnection,
                    // is written to the console and swallowed, so the cache keeps whatever was
                    // filled in before it.
                    Console.WriteLine(e);
                }
            }
        }

        private static RestConnection GetRestConnection(ISacSystemInfo sacHttpSystemInfo)
        {
            // Uses the session's connection registered under the system's alias; the cast throws
            // InvalidCastException if that connection is not an HttpConnection.
            var httpConnection = CrSession.Instance.ConnectionManager.GetConnection(sacHttpSystemInfo.Alias);
            var restConnection = new RestConnection(sacHttpSystemInfo, (HttpConnection)httpConnection);
            return restConnection;
        }

        public void Dispose()
        {
            // The cache is cleared on every call, but the unsubscribe runs only once because the
            // manager reference is set to null afterwards.
            _cachedUsers.Clear();

            if (_dataProviderManager == null)
            {
                return;
            }

            _dataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChangedEvent;
            _dataProviderManager = null;
        }
    }
}
