using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using System.Linq;
using dramevel.ip.bi.pioneer.common.Configuration;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.services;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    ///     Provides managment to BOE systems.
    ///     Maintains a list of BOE systems.
    ///     Define which is the active BOE system.
    /// </summary>
    public class CrBoeHandler : IBoeHandler
    {
        public const string PropertyBoeUser = "PhotonUser";

        /// <summary>
        ///     The BOE system which is used to exceute O-Services
        /// </summary>
        /// <remarks>Currently there is only step for the o-services. This has to be extended when Bl calls also shall happen on a different system
        /// </remarks>
        private CoBoeSystemInfo _activeBoe;

        /// <summary>
        ///     Available BOE systems
        /// </summary>
        private readonly List<CoBoeSystemInfo> _boeSystems = new List<CoBoeSystemInfo>();

        /// <summary>
        ///     Used tickets for a certain system
        /// </summary>
        private readonly Dictionary<string, BoeTicketInfo> _boeTickets =
            new Dictionary<string, BoeTicketInfo>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        ///     Used sessionServices for a certain system
        /// </summary>
        private readonly Dictionary<CoBoeSystemInfo, CrBoeSessionServiceAbstract> _boeSessionServices =
            new Dictionary<CoBoeSystemInfo, CrBoeSessionServiceAbstract>();

        /// <summary>
        ///     Indicates whether the BOE systems were read from disk already.
        /// </summary>
        private bool _wereSystemsRead;

        private Version _version;

        private CrBoeHandler()
        {
            BoeUser = new CoPropertyString
            {
                Name = PropertyBoeUser
            };
        }

        public bool LogonSkipped { get; set; }

        public bool LogonCanceled { get; set; }

        /// <summary>
        ///     The single shared handler instance.
        /// </summary>
        public static IBoeHandler Instance { get; private set; } = new CrBoeHandler();

        /// <summary>
        ///     Replaces the shared handler instance; a new default handler is used when null is passed.
        /// </summary>
        /// <param name="boeHandler">handler to use</param>
        internal static void SetInstance(IBoeHandler boeHandler)
        {
            // Passing null restores a fresh default handler with empty state instead of leaving
            // the instance null.
            Instance = boeHandler ?? new CrBoeHandler();
        }

        /// <summary>
        ///     Securely stores the BOE user to be used.
        /// </summary>
        public CoPropertyString BoeUser { get; }

        /// <summary>
        ///     Indicates if there are any Platform sessions available.
        /// </summary>
        /// <returns></returns>
        public bool HasSessions()
        {
            // True once any session service was created; entries are never removed in this class.
            return _boeSessionServices.Any();
        }

        /// <summary>
        /// Sets the BOE user to windows authentification user
        /// </summary>
        public void SetBoeUserToWindowsUser()
        {
                CoLogger.Write("BOE: Try to set BOE User to windows user");

                var windowsIdentity = WindowsIdentity.GetCurrent();
                CoLogger.Write("BOE: CurrentWindowsIdentity.Name: " + windowsIdentity.Name);

                //setting BOE user to Windows Identity
                var winUser = windowsIdentity.Name;
                if (!string.IsNullOrEmpty(winUser))
                {
                    // Only the part after the first backslash is kept, e.g. "DOMAIN\\jdoe" becomes
                    // "jdoe"; a name without a backslash is used unchanged.
                    CrSession.Instance.BoeHandler.BoeUser.Value = winUser.Contains("\\") ? winUser.Split('\\')[1] : winUser;
                }

                if (string.IsNullOrEmpty(winUser))
                {
                    CoLogger.Write("BOE: Could not set BOE User to windows user", CoLogger.Severity.Error);
                    return;
                }

                CoLogger.Write($"BOE: Successfully set BOE User to windows user: {CrSession.Instance.BoeHandler.BoeUser.Value}");
        }

        /// <summary>
        ///     Gets the Version of the BOE_Core.dll of the active BOE system.
        /// </summary>
        /// <returns>Found Version or null</returns>
        public Version GetActiveBoeVersion()
        {
            return GetActiveBoeVersion(false);
        }

        /// <summary>
        ///     Gets the Version of the BOE_Core.dll of the active BOE system.
        /// </summary>
        /// <param name="force">if true, a BoeSystemInfo is returned in all cases</param>
        /// <returns>Found Version or null</returns>
        public Version GetActiveBoeVersion(bool force)
        {
            // The version is fetched once and then kept; a failed or skipped lookup leaves it
            // null, so the next call tries again. Reset does not clear it.
            if (_version != null)
                return _version;

            try
            {
                var boeActiveServer = GetActiveBoeSystem(force);
                if (!string.IsNullOrWhiteSpace(boeActiveServer?.Hostname))
                {
                    _version =  CrBoeService.Instance.GetDllVersion(boeActiveServer);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex);
            }

            return _version;
        }

        /// <summary>
        ///     Provides a collection of all availal BOE systems.
        ///     Loads the stored systems from the application configuration.
        /// </summary>
        /// <returns></returns>
        public List<CoBoeSystemInfo> GetBoeSystems()
        {
            // The _wereSystemsRead flag stops repeated reads when the stored list is empty or
            // reading failed; a non-empty list is also never reread.
            if (_boeSystems.Any() || _wereSystemsRead)
                return _boeSystems;

            try
            {
                _boeSystems.AddRange(BoeConfiguration.Instance.DeserializeBoeSystems());

                CoLogger.Write($"BOE: Added {_boeSystems.Count} to the list of BOE systems.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection); // see PCE-17173
            }
            catch (Exception e)
            {
                CoLogger.Write($"BOE: Failed to read BOE Systems: {e}", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
            }

            // When systems were loaded but none is marked active, the first one becomes active, so
            // a non-empty list always has an active entry after loading.
            if (_boeSystems.Count > 0)
            {
                if (!_boeSystems.Any(s => s.Active))
                {
                    _boeSystems.First().Active = true;
                }
            }

            _wereSystemsRead = true;

            return _boeSystems;
        }

        /// <summary>
        ///     Add a new BOE system or updates an existing BOE.
        ///     Reserializes the the styored BOE systems
        /// </summary>
        /// <param name="boeSystemInfo">a boe system info</param>
        /// <returns>Allways true as a bool is required for Quickcheck purposes.</returns>
        public bool AddOrUpdateBoeSystem(CoBoeSystemInfo boeSystemInfo)
        {
            // Loads the stored systems first, so that a later serialize call does not overwrite
            // them with an unread, empty list.
            GetBoeSystems();

            // if the new boeSystem shall become active, deactivate all the other boesystems
            if (boeSystemInfo.Active)
            {
                // All other systems are switched off before the insert or replace, so at most one
                // system stays active once this system is active. The ToList copy avoids changing
                // the list while it is being enumerated.
                _boeSystems.Where(s => s.Active && !ReferenceEquals(boeSystemInfo, s)).ToList().ForEach(s => s.Active = false);
                _activeBoe = null;
            }

            // Matching uses Equals, so an equal but different instance replaces the stored one.
            // New systems go to the front, which makes them what GetFirstBOESystem returns.
            var idx = _boeSystems.FindIndex(x => x.Equals(boeSystemInfo));
            if (idx >= 0)
            {
                _boeSystems[idx] = boeSystemInfo; //update
            }
            else
            {
                _boeSystems.Insert(0, boeSystemInfo);
            }

            BoeConfiguration.Instance.SerializeBoeSystems(_boeSystems);
            return true;
        }

        /// <summary>
        ///     Gets the active BOE system or Zero
        /// </summary>
        /// <returns>Active BOE system (or null)</returns>
        public CoBoeSystemInfo GetActiveBoeSystem()
        {
            return GetActiveBoeSystem(false);
        }

        /// <summary>
        ///     Gets the active BOE system or Zero
        /// </summary>
        /// <param name="force">if true, a new BoeSystemInfo is returned in all cases</param>
        /// <returns>Active BOE system (or null)</returns>
        public CoBoeSystemInfo GetActiveBoeSystem(bool force)
        {
            // For the BW platform preference no system is returned unless force is set; the cached
            // active system is then ignored too.
            if(CrSession.Instance.PreferredPlatform == PlatformTypes.BW && !force)
            {
                CoLogger.Write($"BOE: Returns NULL because {CrSession.Instance.PreferredPlatform}. Force: {false}");
                return null;
            }

            // The first system found is cached in _activeBoe and returned on later calls without
            // rereading the list, until Reset clears it or an active system is added.
            if (_activeBoe != null)
                return _activeBoe;

            var boeSystems = GetBoeSystems();
            CoLogger.Write($"BOE: Try to get active BOE system and GetBoeSystems returned {boeSystems.Count} systems.");

            if (boeSystems.Any())
            {
                // Only an entry marked active that also has a non-empty SystemId qualifies; an
                // active entry without a SystemId leaves the active system null.
                _activeBoe = boeSystems.FirstOrDefault(b => b.Active && !string.IsNullOrEmpty(b.SystemId));
                CoLogger.Write($"BOE: Found active BOE system: {_activeBoe != null}. Url: {_activeBoe?.GetUrl()}", CoLogger.Severity.Information, AoPluginLogCategory.Connection); // see PCE-17173
            }

            CoLogger.Write($"BOE: Force: {force}, Active BOE system: {_activeBoe?.GetUrl() ?? "<none>"}", CoLogger.Severity.Information, AoPluginLogCategory.Connection); // see PCE-17173
            // With force, callers always get a non-null object, an empty CoBoeSystemInfo when none
            // is active. It is cached, so later unforced calls also return this empty instance.
            if (force && _activeBoe == null)
            {
                _activeBoe = new CoBoeSystemInfo();
                CoLogger.Write("BOE: Assigned an empty BoeSystemInfo to the active BOE.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            }

            _activeBoe?.Log("BOE: ----- Active BOE System -----"); // Logging BoeSystems for debugging purpose only. Documented in PCE-7336  
            return _activeBoe;
        }

        /// <summary>
        ///     Sets the active BOE system.
        /// </summary>
        /// <param name="newActiveBoeSystem"></param>
        /// <param name="addToBoeList">if true, the BOE system is added to the list of boeSystems</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SetActiveBoeSystem(CoBoeSystemInfo newActiveBoeSystem, bool addToBoeList = true)
        {
            if (newActiveBoeSystem == null)
                throw new ArgumentNullException(nameof(newActiveBoeSystem));

            // Reference comparison, since == is not overloaded in the shown code; an equal but
            // separate instance still passes and is handled by the loop below.
            if (newActiveBoeSystem == _activeBoe)
                return;

            if (_activeBoe != null)
            {
                _activeBoe.Active = false;
            }

            _activeBoe = newActiveBoeSystem;
            _activeBoe.Active = true;

            var isExisting = false;
            // Exactly the entries equal to the new system are marked active and all others
            // inactive; the new instance is inserted at the front only when no entry matched.
            _boeSystems.ForEach(s =>
            {
                if (ReferenceEquals(s, _activeBoe) || _activeBoe.Equals(s))
                {
                    s.Active = true;
                    isExisting = true;
                }
                else
                {
                    s.Active = false;
                }
            });

            if (addToBoeList && !isExisting)
            {
                _boeSystems.Insert(0, _activeBoe);
            }
        }

        /// <summary>
        ///     Gets the first found valid BOE system or Zero
        /// </summary>
        /// <returns>firs found valid BOE system (or null)</returns>
        public CoBoeSystemInfo GetFirstBOESystem()
        {
            if(CrSession.Instance.PreferredPlatform == PlatformTypes.BW)
            {
                CoLogger.Write($"BOE: Returns NULL because {CrSession.Instance.PreferredPlatform}");
                return null;
            }

            return GetBoeSystems()?.FirstOrDefault();
        }

        /// <summary>
        ///     Resets all data in the handler.
        /// </summary>
        public void Reset()
        {
            // Session services and cached tickets are not cleared here; they survive a reset and
            // stay keyed by the old system objects.
            _boeSystems.Clear();
            _activeBoe = null;
            _wereSystemsRead = false;
        }

        /// <summary>
        ///     Gets the refreshed data source info from BOE
        /// </summary>
        /// <param name="dataSourceInfo">data source info to refresh</param>
        /// <returns> null or refreshed data source info</returns>
        public IDataSourceInfo RefreshDataSourceFromBoe(IDataSourceInfo dataSourceInfo)
        {
            // The forced call gives the helper a non-null system, possibly an empty one, even when
            // no system is configured or BW is preferred.
            var helper = new CrBoeConnectionsHelper(GetActiveBoeSystem(true));
            return helper.UpdateDataSourceInfo(dataSourceInfo);
        }

        /// <summary>
        ///     Gets SystemInfo from BOE for a SystemId
        /// </summary>
        /// <param name="systemInfo">system info to refresh</param>
        /// <returns> null or refreshed SystemInfo</returns>
        public ISystemInfo RefreshSystemFromBoe(ISystemInfo systemInfo)
        {
            // PCE-77878: We need to take care of two aspects when considering enterprise BOs:
            // 1. This method executes on BOE free Azure version, because launcher file was provided by designer on enterprise
            // 2. In Viewer we call RefreshSystemFromBoe() only during the creation of instances, but we dont need it because we have SystemInfo from launcher file

            if (CrSession.Instance.PrecalculationMode) // Case 1 + RefreshSystemFromBoe
            {
                CoLogger.Write("BOE: Refresh of SystemInfo from BIP skipped because latest SystemInfo was provided by Launcher File already");
                return systemInfo;
            }

            CoLogger.Write("BOE: Entering RefreshSystemFromBoe for system " + systemInfo.SystemId + " (" + systemInfo.SystemName + ")");

            // The forced call never returns null, so the GetFirstBOESystem fallback and the null
            // check below are reached only when the instance property is replaced.
            var boeSystem = GetActiveBoeSystem(true) ?? GetFirstBOESystem();
            if (boeSystem == null)
            {
                CoLogger.Write("BOE: Could not find a BOE system. Therefore no refresh of system from BOE possible", CoLogger.Severity.Error);
                return systemInfo;
            }

            var helper = new CrBoeConnectionsHelper(boeSystem);
            CoLogger.Write("BOE: Found a valid connection helper for '" + boeSystem.GetUrl() +
                        "' and try to update system info " + systemInfo.SystemId, CoLogger.Severity.Verbose, AoPluginLogCategory.Connection); // see PCE-17173
            return helper.UpdateSystemInfo(systemInfo);
        }

        /// <summary>
        ///     Gets an existing BoePlatformService without triggering the creation of a SessionService. Use in viewer shutdown
        /// </summary>
        /// <returns>BoePlatformService</returns>
        public bool TryGetExistingPlatformService(CoBoeSystemInfo systemInfo, out CrBoePlatformServiceAbstract platform)
        {
            platform = null;
            try
            {
                // This method never creates a session service and swallows every exception as
                // false, so it can be called during shutdown without side effects.
                if (!_boeSessionServices.TryGetValue(systemInfo, out var sessionService))
                {
                    return false;
                }

                platform = sessionService.GetPlatformService();
            }
            catch (Exception)
            {
                return false;
            }
            return platform != null;

        }

        /// <summary>
        ///     Gets an existing BoePlatformService
        /// </summary>
        /// <returns>BoePlatformService or throws</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public CrBoePlatformServiceAbstract GetExistingPlatformService(CoBoeSystemInfo systemInfo)
        {
            if (!_boeSessionServices.TryGetValue(systemInfo, out var sessionService))
            {
                throw new InvalidOperationException("BoeSessionService is not initialize yet");
            }

            return sessionService.GetPlatformService();
        }

        /// <summary>
        ///     Gets an existing BoeCommentaryService
        /// </summary>
        /// <returns>BoeCommentaryService or throws</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public ICommentaryBoeService GetBoeCommentaryService(CoBoeSystemInfo systemInfo)
        {
            if (!_boeSessionServices.TryGetValue(systemInfo, out var sessionService))
            {
                throw new InvalidOperationException("BoeSessionService is not initialized yet");
            }

            return sessionService.GetCommentaryService();
        }

        /// <summary>
        ///     Gets the BoeSessionService object.
        ///     If BoeSessionService doesn't exist for the given BOE system, create it.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public CrBoeSessionServiceAbstract GetOrAddSessionService(CoBoeSystemInfo systemInfo)
        {
            // Session services are keyed by the system object, so lookups rely on its Equals and
            // GetHashCode; the method is synchronized so that two callers do not create and add a
            // second service for the same key.
            if (_boeSessionServices.TryGetValue(systemInfo, out var sessionService))
            {
                return sessionService;
            }

            CoLogger.Write("BOE: Creating and adding a new BoeSessionService at GetOrAddSessionService for " + systemInfo.SystemId + " (" + systemInfo.Alias + ").", CoLogger.Severity.Information, AoPluginLogCategory.Connection); // see PCE-17173

            sessionService = CrBoeService.Instance.GetSessionService(systemInfo);
            _boeSessionServices.Add(systemInfo, sessionService);

            return sessionService;
        }

        /// <summary>
        ///     Gets the SapAssertionTicket for a bw System.
        ///     If last known SapAssertionTicket is younger than 30sec, it will be returned.
        ///     Otherwise a new SapAssertionTicket (always for the active BOE system) is obtained.
        /// </summary>
        /// <param name="bwSystemId">bw system id</param>
        /// <returns>SapAssertionTicket or null</returns>
        public string GetSapAssertionTicket(string bwSystemId)
        {
            CoLogger.Write("BOE: Entering CrBoeHandler.GetSapAssertionTicket for " + bwSystemId);
            var now = DateTime.Now;
            var timeout = TimeSpan.FromSeconds(30); // duration in new ticket is valid - see PCE-7540

            // A missing cache entry is stood in for by a null ticket stamped "now", so the age
            // test below reads zero but the null ticket still forces a fetch. Example: a ticket
            // cached at 10:00:00 is reused at 10:00:30 and refetched at 10:00:31.
            var ticket = _boeTickets.TryGetValue(bwSystemId, out var boeTicket)
                ? boeTicket
                : new BoeTicketInfo(null, now);
            var lastTicketTimeDifference = now - ticket.TimeStamp;
            CoLogger.Write($"BOE: Time Since Last Ticket: {lastTicketTimeDifference}");
            if (!string.IsNullOrEmpty(ticket.Ticket) && lastTicketTimeDifference <= timeout)
            {
                TraceLog.Debug(AoPluginLogCategory.Connection, $"BOE: Already have ticket {ticket.Ticket.Mask()} which is new enough");
                return ticket.Ticket;
            }

            // In precalculation mode no fetch is attempted, and the cached ticket is returned even
            // when it is older than 30 seconds, or null when nothing was cached.
            if (CrSession.Instance.PrecalculationMode)
            {
                CoLogger.Write("BOE: We are in Precalc mode, so no new ticket is obtained.", CoLogger.Severity.Error);

                return ticket.Ticket;
            }

            // It does not matter, if the active boeSystem or the first boeSystem ist taken
            // Because tickets are unsecured and any BOE can verify any ticket.
            // To be as failsave as possible the active boeSystem ist taken.
            TraceLog.Debug(AoPluginLogCategory.Connection, $"BOE: Ticket '{ticket.Ticket?.Mask() ?? "<none>"}' is too old or null -> get new one ");
            try
            {
                var handler = CrSession.Instance.BoeHandler;
                var activeBoeSystem = handler.GetActiveBoeSystem(true);
                if (activeBoeSystem == null)
                {
                    TraceLog.Warn(AoPluginLogCategory.Connection, "BOE: Did not find an active BOE system to retrieve ticket ");
                    return ticket.Ticket;
                }
                CoLogger.Write($"BOE: Found active BOE system to retrieve ticket {activeBoeSystem}");

                // GetExistingPlatformService throws when no session service was created for this
                // system yet; the catch below turns that into a null result, not the stale ticket.
                var _platformService = handler.GetExistingPlatformService(activeBoeSystem);
                var newTicket = _platformService.GetSapAssertionTicket(bwSystemId);
                if (string.IsNullOrEmpty(newTicket))
                {
                    TraceLog.Warn(AoPluginLogCategory.Connection, $"BOE: Could not retrieve a ticket from active BOE system {activeBoeSystem.Hostname}.");
                    return ticket.Ticket;
                }

                ticket = new BoeTicketInfo(newTicket, DateTime.Now);

                // Dictionary.Add throws on a duplicate key, so any existing entry for the system
                // is removed first; the key comparison ignores case, so "abc" and "ABC" share one
                // slot.
                if (_boeTickets.ContainsKey(bwSystemId))        // paranoia
                {
                    CoLogger.Write("BOE: A ticket is already available in BoeTickets for BW system " + bwSystemId + ". Delete old one and add new one.");
                    _boeTickets.Remove(bwSystemId);
                }
                _boeTickets.Add(bwSystemId, ticket);

                TraceLog.Debug(AoPluginLogCategory.Connection, $"BOE: Added the new ticket {newTicket.Mask()} to BoeTickets collection." +
                    $" New count: {_boeTickets.Count}");
                CoLogger.Write("BOE: Successfully retrieved SapAssertionTicket for " + bwSystemId);
            }
            catch (Exception ex)
            {
                TraceLog.Error(AoPluginLogCategory.Connection, $"BOE: Problem while trying to get SapAssertionTicket for {bwSystemId}: {ex}");
                // A thrown failure returns null, while a missing system or an empty reply returns
                // the stale cached ticket; callers see both outcomes.
                return null;
            }

            CoLogger.Write("BOE: Leaving CrBoeHandler.GetSapAssertionTicket for " + bwSystemId);
            return ticket.Ticket;
        }

        /// <summary>
        ///     Gets the SAML Assertion Ticket for a host and port.
        ///     If last known SAML Assertion Ticket is younger than 30sec, it will be returned.
        ///     Otherwise a new SAML Assertion Ticket (always for the active BOE system) is obtained.
        /// </summary>
        /// <param name="host">host</param>
        /// <param name="port">port</param>
        /// <returns>SAML Assertion Ticket or null</returns>
        public string GetSamlAssertionTicket(string host, int port)
        {
            CoLogger.Write($"BOE: Entering CrBoeHandler.GetSAMLAssertionTicket for {host}:{port}");

            // Host and port are joined into a key in the same dictionary as the BW tickets, e.g.
            // host "srv" and port 8080 give "srv_8080". A BW system id spelled the same way would
            // share the entry.
            var bwSystemId = $"{host}_{port}";
            if (_boeTickets.TryGetValue(bwSystemId, out var boeTicket))
            {
                CoLogger.Write($"BOE: Found existing ticket in cache for '{bwSystemId}'");
            }
            else
            {
                boeTicket = new BoeTicketInfo(null, DateTime.Now);
            }

            var lastTicketTimeDifference = DateTime.Now - boeTicket.TimeStamp;
            CoLogger.Write($"BOE: Time Since Last Ticket: {lastTicketTimeDifference}", CoLogger.Severity.Information, AoPluginLogCategory.Connection);

            var timeout = TimeSpan.FromSeconds(30); // duration in new ticket is valid - see PCE-7540
            if (!string.IsNullOrEmpty(boeTicket.Ticket) && lastTicketTimeDifference <= timeout)
            {
                CoLogger.Write($"BOE: Already have a ticket which is new enough for {bwSystemId}");
                return boeTicket.Ticket;
            }

            if (CrSession.Instance.PrecalculationMode)
            {
                // When nothing was cached, the ticket here is null, so Mask is called on a null
                // string; the result then returns null.
                CoLogger.Write($"BOE: Return existing ticket {boeTicket.Ticket.Mask()} in PreCalc mode.", CoLogger.Severity.Verbose);

                return boeTicket.Ticket;
            }

            CoLogger.Write($"BOE: Ticket to old or null -> get new one for '{bwSystemId}'", CoLogger.Severity.Information, AoPluginLogCategory.Connection); // see PCE-17173
            try
            {
                var handler = CrSession.Instance.BoeHandler;
                var activeBoeSystem = handler.GetActiveBoeSystem(true);
                if (activeBoeSystem == null)
                {
                    CoLogger.Write("BOE: Did not find an active BOE system to retrieve ticket.", CoLogger.Severity.Error);
                    return boeTicket.Ticket;
                }
                CoLogger.Write($"BOE: Found active BOE system to retrieve ticket {activeBoeSystem.Hostname}", CoLogger.Severity.Information, AoPluginLogCategory.Connection); // see PCE-17173

                var _platformService = handler.GetExistingPlatformService(activeBoeSystem);
                var newTicket = _platformService.GetSamlAssertionTicket(host, port);
                if (string.IsNullOrEmpty(newTicket))
                {
                    CoLogger.Write("BOE: Could not retrieve a ticket from active BOE system", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                    return boeTicket.Ticket;
                }

                boeTicket = new BoeTicketInfo(newTicket, DateTime.Now);
                if (_boeTickets.TryGetValue(bwSystemId, out var ticketInfo))
                {
                    CoLogger.Write($"BOE: A ticket is already available for '{bwSystemId}'. Value: {ticketInfo.Ticket?.Mask()} retrieved at {ticketInfo.TimeStamp}");
                }
                _boeTickets[bwSystemId] = boeTicket;
                CoLogger.Write($"BOE: Successfully retrieved SAML AssertionTicket for {host}:{port}");
            }
            catch (Exception ex)
            {
                CoLogger.Write($"BOE: Problem while trying to get SAML AssertionTicket for {host}:{port}", ex);
                return null;
            }

            CoLogger.Write($"BOE: Leaving CrBoeHandler.GetSAMLAssertionTicket for {host}:{port}");
            return boeTicket.Ticket;
        }
    }
}
