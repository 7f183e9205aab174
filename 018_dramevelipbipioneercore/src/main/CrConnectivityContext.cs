/*
 * Keeps one connectivity context per id in a static cache and builds a BICS application over the
 * connections added to it. AddConnection registers each new system alias in a lazily created
 * landscape. It then either makes the first such BW connection the master system or decides to run
 * without one, and creates the application once that choice allows it. Release destroys the
 * application under a semaphore with timeouts and drops the context from the cache. Reset
 * additionally clears landscape, master-system state, statistics and connections.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices;
using dramevel.ip.bi.bundle.bics;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.File.Csv;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.statistic;

using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;

using java.util;

namespace dramevel.ip.bi.pioneer.core.main
{
    public class CrConnectivityContext : IReleasable
    {
        

        /// <summary>
        /// Keys compare case-insensitively, so "abc" and "ABC" share one context; entries leave
        /// only through Release or Reset.
        /// </summary>
        private static readonly ConcurrentDictionary<string, CrConnectivityContext> ContextCache = new ConcurrentDictionary<string, CrConnectivityContext>(StringComparer.OrdinalIgnoreCase);

        public static string IdForOpenServices => "Default";

        public IApplicationBase BicsApplication
        {
            get { return _bicsApplication; }

            private set
            {
                if (value == _bicsApplication) return;

                TraceLog.Debug($"SET BICS application to Context '{ContextId}'. " +
                               $"Existing: {_bicsApplication != null}, New: {value != null}, Id: {value?.getSessionId()}");

                _bicsApplication = value;
            }
        }

        /// <summary>
        /// The "-1" initializer is always replaced, because the only constructor assigns the id.
        /// </summary>
        public string ContextId { get; } = "-1";

        public List<CrConnection> ConnectionList { get; } = new List<CrConnection>();

        /// <summary>
        /// A count of one lets only one Release at a time destroy the application.
        /// </summary>
        private readonly SemaphoreSlim _waitHandle = new SemaphoreSlim(1);

        private StandaloneConnectorLandscape _bicsLandscape;

        /// <summary>
        /// Set once a non-BW system is chosen instead of a master; lets CreateBicsApplication
        /// proceed with no master alias.
        /// </summary>
        private bool _doWithoutMasterSystem;

        private IApplicationBase _bicsApplication;

        public CrStatisticManager StatisticManager { get; set; }

        public string MasterSystemAlias { get; private set; }

        /// <summary>
        /// Reachable only through Get; under a race GetOrAdd may run this more than once, logging
        /// an extra creation, but only one instance is stored.
        /// </summary>
        private CrConnectivityContext(string contextId)
        {
            CoLogger.Write("Creating new Connectivity Context with Id: " + contextId);

            ContextId = contextId;

            StatisticManager = new CrStatisticManager(this);
        }

        public static CrConnectivityContext Get(string contextId)
        {
            // The exception message is just the parameter name.
            if (string.IsNullOrWhiteSpace(contextId))
                throw new ArgumentException(nameof(contextId));

            return ContextCache.GetOrAdd(contextId, i => new CrConnectivityContext(i));
        }

        public static IEnumerable<CrConnectivityContext> WithBicsApplication()
        {
            // Lazily filtered, so each enumeration re-checks liveness against the current cache.
            return ContextCache.Values.Where(HasValidBicsApp);
        }

        public bool IsValid()
        {
            // After Release or Reset the instance is no longer cached and stays invalid even if
            // refilled; Get with the same id then yields a new instance.
            return IsCached(this) && (BicsApplication != null) && ConnectionList.Any();
        }

        public void Release()
        {
            TraceLog.Debug($"Try release context '{ContextId}' ...");

            // With no application, or if another Release holds the semaphore beyond 4 s, the
            // context is only uncached and nothing is destroyed.
            if (BicsApplication == null || !_waitHandle.Wait(millisecondsTimeout: 4000))
            {
                TraceLog.Debug($"Simply remove {ContextId} from cache. NoBics: {BicsApplication == null}");
                ContextCache.TryRemove(ContextId ?? string.Empty, out var _);
                return;
            }

            try
            {
                // Checked again because a concurrent Release may have cleared the application
                // while this one waited.
                if (BicsApplication == null) return;

                // Destroy runs on the thread pool with a 3 s limit; a timeout throws into the
                // catch below, which only logs, while the task may keep running.
                if (!Task.Run(() =>
                    {
                        using (CrCofGlobals.ProfilingService?.Start(this, ProfilingTimeType.Measurable, "Unloading BICS")) 
                            BicsApplication.destroy();
                    })
                    .Wait(3000)) throw new TimeoutException("Waiting for BICS Application release timed-out.");

                if (CoLogger.IsLogged()) CoLogger.Write("Releasing BICS application completed.");
            }
            catch (Exception e)
            {
                CoLogger.Write($"Exception while releasing the connectivity context {ContextId}: {e}", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
            }
            finally
            {
                // Runs after success or failure, so the context always ends without an application
                // and uncached; the semaphore is released only on this path, the one that acquired
                // it.
                BicsApplication = null;
                ContextCache.TryRemove(ContextId ?? string.Empty, out var _);
                _waitHandle.Release();
            }
        }

        public void Reset()
        {
            CoLogger.Write("RESET connectivity context " + ContextId);

            try
            {
                // Wrapped so that state is cleared even if Release throws.
                Release();
            }
            finally
            {
                _bicsLandscape = null;
                _doWithoutMasterSystem = false;
                MasterSystemAlias = null;
                // A fresh manager also undoes any TurnStatisticOff from earlier connections.
                StatisticManager = new CrStatisticManager(this);
                ConnectionList.Clear();
            }
        }

        public void AddConnection(CrConnection connection, bool initBicsApp = true)
        {
            // The connection is listed even when no BICS setup follows.
            ConnectionList.Add(connection);

            if (connection is CrBoeConnection || !initBicsApp)
            {
                CoLogger.Write($"Not initializing BICS app for context '{ContextId}'. InitBicsApp: {initBicsApp}");
                return;
            }

            if (_bicsLandscape == null)
            {
                _bicsLandscape = new StandaloneConnectorLandscape(CrSession.Instance.GetCreateGlobalBicsSessionAnchor());
            }

            // Only the first connection for an alias registers its system and can take part in
            // master selection; later ones with that alias skip straight to app creation.
            if (_bicsLandscape.getLandscapeSystemDescription(connection.SystemInfo.Alias) == null)
            {
                Properties systemProperties = new Properties();

                // CSV passes type and path, cloud and BW INA supply their own property set, other
                // HTTP gets a marker, and any other type registers empty properties.
                switch (connection)
                {
                    case CrFileCsvConnection csv:
                        systemProperties.put(ConnectionParameter.CONNECTION_TYPE.getName(), csv.ConnectionType);
                        systemProperties.put("PATH", csv.FilePath);
                        break;
                    case HttpConnection _:
                        switch (connection)
                        {
                            case CloudConnection cloudConnection:
                                systemProperties = cloudConnection.LandscapeProperties;
                                break;
                            case BwInaConnection bwInaConnection:
                                systemProperties = bwInaConnection.LandscapeProperties;
                                break;
                            default:
                                systemProperties.put("Http", "Http");
                                break;
                        }

                        if (connection.SystemInfo is ISacSystemInfo)
                        {
                            systemProperties.put(ConnectionParameter.PROPERTY_SAC_OBJECT_SERVICES_METHOD.getName(), ObjectServicesProvider.JAVA.ToString());
                        }
                        break;
                }

                _bicsLandscape.setSystem(connection.SystemInfo.Alias, systemProperties);

                // First choice wins: a BW connection becomes master, a SAC live-data container
                // only opts out, any other type opts out and turns statistics off, so a later BW
                // connection never becomes master.
                if (MasterSystemAlias == null && !_doWithoutMasterSystem)
                {
                    switch (connection)
                    {
                        case CrBwConnection _:
                            _bicsLandscape.setLandscapeMasterSystemAlias(connection.SystemInfo.Alias);
                            MasterSystemAlias = connection.SystemInfo.Alias;
                            break;
                        case SacConnection sac when sac.SacSystemInfo.IsLiveDataConnectionsContainer:
                            _doWithoutMasterSystem = true;
                            break;
                        default:
                            _doWithoutMasterSystem = true;
                            StatisticManager.TurnStatisticOff();
                            break;
                    }
                }
            }

            var createAppImmediately = true;

            if (connection.SystemInfo is ISacSystemInfo sacSystemInfo)
            {
                createAppImmediately = !sacSystemInfo.IsLiveDataConnectionsContainer;

                // Trace: a SAC live-data container first sets the opt-out above, which is undone
                // here, so no app yet. A second BW connection then becomes master and the app is
                // created; a second non-BW connection opts out again and the app is created
                // without a master.
                if (!createAppImmediately)
                    _doWithoutMasterSystem = false; //SAC with LDC can only create BICS app after second connection
            }

            if (createAppImmediately && BicsApplication == null)
            {
                CreateBicsApplication();
                // Called after the attempt whether or not CreateBicsApplication actually produced
                // an application.
                StatisticManager.StartSession();
            }
        }

        public override string ToString()
        {
            // IsValid scans the cache, so this string reflects current cache membership.
            return
                $"Context={ContextId}, MasterSystem={MasterSystemAlias}, BicsApplication={BicsApplication != null}, Connections={ConnectionList.Count}, IsValid={IsValid()}";
        }

        private static bool HasValidBicsApp(CrConnectivityContext context)
        {
            try
            {
                // Any exception from the liveness check counts as not alive.
                return context?.BicsApplication?.isAlive() == true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool IsCached(CrConnectivityContext context)
        {
            // Matches by reference with a linear scan over all cached contexts.
            return context != null && ContextCache.Values.Any(c => c == context);
        }

        private void CreateBicsApplication()
        {
            CoLogger.Write($"Try create BICS App. Existing: {BicsApplication != null}, Landscape: {_bicsLandscape != null}, " +
                           $"MasterSystem: {MasterSystemAlias ?? "<null>"}, DoWithoutMasterSystem: {_doWithoutMasterSystem}");

            // Declines when an app already exists, no landscape was built, or there is neither a
            // master nor the opt-out.
            if (BicsApplication != null ||
                _bicsLandscape == null ||
                MasterSystemAlias == null && !_doWithoutMasterSystem)
            {
                CoLogger.Write("BICS Application was not created.");
                return;
            }

            var bicsVersion = new dramevel.ip.bi.bundle.bics.Activator().getVersionFull();
            // The adjusted version string is used only in the log line.
            bicsVersion = bicsVersion.Replace('|', '@');
            CoLogger.Write("Creating BICS Application. BICS Version: " + bicsVersion, CoLogger.Severity.Information);

            // The opt-out flag is passed so the description can be built without a master system.
            var appDescription = CrSession.Instance.GetBicsAppDescription(_bicsLandscape,_doWithoutMasterSystem);

            BicsApplication = CrSession.Instance.CreateBicsApplication(appDescription);
        }
    }
}
