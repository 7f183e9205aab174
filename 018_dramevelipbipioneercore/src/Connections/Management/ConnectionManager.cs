/*
 * Holds connections by alias, groups them by runtime id, and clones existing connections into
 * other contexts. Adding a connection stores it under both keys, optionally attaches it to its
 * connectivity context, then clones it into the open-services context unless it is already there.
 * Lookups go from the exact alias to context-derived aliases and, when single connection per
 * destination is configured, to alternative aliases that runtime id computation records in a
 * static cache. A clone is built from a template connection and registered through Add again, so a
 * flag makes any clone attempt started during that re-entry return at once.
 */
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Authentication;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace dramevel.ip.bi.pioneer.core.Connections.Management
{
    /// <summary>
    /// Works on the base class's _connectionDic (alias to connection) and _cloneDic (runtime id to
    /// alias-keyed connections). The overrides here add fallbacks after the base lookups fail, or a
    /// default-suffix search before the base one runs.
    /// </summary>
    internal class ConnectionManager : CrConnectionManager
    {
        /// <summary>
        /// Maps a candidate alias (runtime id plus context suffix) to other aliases for the same
        /// destination, such as the basic BW_&lt;systemId&gt;_&lt;contextId&gt; form and the cloned
        /// form built with the CUID. It is static, so all instances share it, and nothing in this
        /// class removes entries. Keys and set entries compare case-insensitively.
        /// </summary>
        private static readonly ConcurrentDictionary<string, HashSet<string>> AlternativeAliasCache =
            new ConcurrentDictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Indicates ongoing cloning proccess to prevent duplicates.</summary>
        private bool _isCloning;

        /// <summary>
        /// Registers a lazily evaluated context id for OssHelper: the open-services context id when
        /// there is one, otherwise DefaultConnectionSuffix without its first character.
        /// IsDefaultOrSameContext shows that this suffix is an underscore followed by the default
        /// context id.
        /// </summary>
        public ConnectionManager()
        {
            OssHelper.SetContextIdLazy(() => CrSession.Instance.ConnectivityContextForOpenServices?.ContextId
                                         ?? DefaultConnectionSuffix.Substring(1));
        }

        #region Overrides

        /// <summary>
        /// Recomputes the runtime id from the system info's current properties and writes it back
        /// only when it differs ignoring case, so an unchanged id produces no log entry.
        /// AddConnectionClone calls it after changing ContextId, because the cache lookup in
        /// TryGetRuntimeIdByProperties uses the context.
        /// </summary>
        public override void SetSystemRuntimeId(ISystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                throw new ArgumentNullException("systemInfo");
            }

            string runtimeId = GetSystemRuntimeId(systemInfo);

            if (runtimeId.Equals(systemInfo.RuntimeId, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            TraceLog.Info(
                AoPluginLogCategory.Connection,
                "Setting RUNTIME ID '" + runtimeId + "' to system " + systemInfo.SystemId + " "
                + string.Format("(Name: {0}, BoeCuid: '{1}', BoeId: {2})", systemInfo.SystemName, systemInfo.BoeCuid, systemInfo.BoeId));

            systemInfo.RuntimeId = runtimeId;
        }

        /// <summary>Adds a connection to the connection manager.</summary>
        /// <param name="connection"></param>
        /// <param name="replaceExisting">
        /// Whether existing connection with same alias will be replaced with the new one.
        /// Use with caution for BW connections.
        /// The _connectionDic only handles unique BI query connections, e.g. alias must be unique for a CoConnection.
        /// This is because there is a maximum amount of BW connections allowed may be reached if there are multiple
        /// BW queries with the same system and connection id.
        /// SET THIS TO true ONLY IN CASE OF REPLAYING A REALY DEAD CONNECTION, OTHERWISE LOGGING ISSUES MIGHT OCCUR
        /// </param>
        public override void Add(CrConnection connection, bool replaceExisting = false)
        {
            // Always attaches the connection to its context. The three-argument overload also
            // records the system id and triggers the open-services clone.
            Add(connection, true, replaceExisting);
        }

        #endregion Overrides

        #region Extended

        /// <summary>
        /// Extends the base pooled check with alternative aliases, which are consulted only when
        /// the base check fails and single connection per destination is configured.
        /// </summary>
        public override bool IsPooled(string systemAlias)
        {
            bool isPooled = base.IsPooled(systemAlias);

            if (!isPooled && ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Value)
            {
                // The alias's cached alternatives map back to every cache key that shares one of
                // them, and any such key present in _connectionDic counts as pooled. An alias that
                // TryGetRuntimeIdByProperties never cached has no entry and stays unpooled.
                IEnumerable<string> aliases = GetAlternativeAliases(systemAlias);
                isPooled = aliases.Any(_connectionDic.ContainsKey);

                CoLogger.Write(
                    $@"IsPooled for ALTERNATIVE Alias returns {isPooled}",
                    CoLogger.Severity.Verbose,
                    AoPluginLogCategory.Connection);
            }

            return isPooled;
        }

        /// <summary>
        /// Returns true when the alias is pooled, when a key without its last segment equals the
        /// runtime id, or when a stored connection's SystemInfo equals this one.
        /// </summary>
        public override bool HasConnection(ISystemInfo systemInfo)
        {
            if (systemInfo == null || !_connectionDic.Any())
            {
                return false;
            }

            if (IsPooled(systemInfo.Alias))
            {
                return true;
            }

            string extRuntimeId = systemInfo.RuntimeId;

            // Strips the last underscore segment (the context) from each key and compares the rest
            // with the runtime id; for example, key BW_BW9_Bic gives BW_BW9. A key whose last
            // underscore is at index 0 or 1, or that has no underscore, gives an empty string. The
            // object-Equals check on SystemInfo runs only if no key matches.
            return
                _connectionDic.Keys.Any(
                    k =>
                        {
                            int separatorIndex = k.LastIndexOf('_');

                            string connId = separatorIndex > 1
                                                ? k.Substring(0, separatorIndex)
                                                : string.Empty;

                            return string.Equals(extRuntimeId, connId, StringComparison.OrdinalIgnoreCase);
                        }) || _connectionDic.Values.Any(c => Equals(systemInfo, c.SystemInfo));
        }

        /// <summary>
        /// Returns null when the dictionary is empty. Otherwise it falls back from the base
        /// exact-alias lookup to BOE connections that would build the same alias, then to
        /// alternative aliases.
        /// </summary>
        public override CrConnection GetConnection(string systemAlias)
        {
            if (_connectionDic.Count < 1)
            {
                return null;
            }

            CrConnection connection = base.GetConnection(systemAlias);

            if (connection != null)
            {
                return connection;
            }

            // Takes the last non-empty underscore-separated segment as the context; for example,
            // BOE_SYS_Bic gives Bic. It then looks for a BOE connection whose system info produces
            // this same alias for that context.
            string context = systemAlias.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries).Last();

            connection = _connectionDic.Values
                .OfType<CrBoeConnection>()
                .FirstOrDefault(c => systemAlias.Equals(c.SystemInfo?.GetAlias(context), StringComparison.OrdinalIgnoreCase));

            // Without single connection per destination, the BOE result is final, even when it is
            // null.
            if (connection != null || !ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Value)
            {
                return connection;
            }

            IEnumerable<string> aliases = GetAlternativeAliases(systemAlias);
            // Tries alternative aliases longest first. TryGetValue sets connection to null on a
            // miss, so after the loop it holds either the first hit or null.
            foreach (string key in aliases)
            {
                if (_connectionDic.TryGetValue(key, out connection) && connection != null)
                {
                    break;
                }
            }

            CoLogger.Write(
                $@"Getting connection for ALTERNATIVE Alias: {connection != null}",
                CoLogger.Severity.Verbose,
                AoPluginLogCategory.Connection);

            return connection;
        }

        /// <summary>
        /// Finds a connected connection whose alias is the system id followed by the default
        /// suffix; otherwise it defers to the base class. A blank id throws, and the id is trimmed
        /// before matching.
        /// </summary>
        public override CrConnection GetDefaultConnection(string systemId)
        {
            if (string.IsNullOrWhiteSpace(systemId))
            {
                throw new ArgumentException("systemId");
            }

            systemId = systemId.Trim();

            // The pattern is an optional two-to-four letter prefix with an underscore, then the
            // escaped system id, then the default suffix. It is unanchored and case-insensitive,
            // so system id BW9 matches a key starting BWR_BW9 followed by the suffix, and also a
            // key with extra text in front.
            string aliasKeyPattern = $@"(?:[A-Z]{{2,4}}_)?{Regex.Escape(systemId)}{DefaultConnectionSuffix}";

            string key = _connectionDic.Keys.FirstOrDefault(
                k => Regex.IsMatch(k, aliasKeyPattern, RegexOptions.Compiled | RegexOptions.IgnoreCase));

            // Only the first matching key is examined. If its connection is not connected, the
            // base implementation decides; no other matching key is tried.
            if (!string.IsNullOrEmpty(key) && _connectionDic.TryGetValue(key, out var cnn) && cnn.IsConnected)
            {
                CoLogger.Write(
                    "Found default connection with Alias '" + cnn.SystemInfo?.Alias + "'",
                    CoLogger.Severity.Verbose,
                    AoPluginLogCategory.Connection);

                return cnn;
            }

            return base.GetDefaultConnection(systemId);
        }

        /// <summary>
        /// Stores the connection only when the alias is new or replaceExisting is set; otherwise
        /// the existing entry is kept. The system id bookkeeping and the open-services clone run in
        /// both cases, so adding a duplicate alias can still start a clone attempt.
        /// </summary>
        protected void Add(CrConnection connection, bool addToContext, bool replaceExisting)
        {
            if (connection?.SystemInfo == null)
            {
                CoLogger.Write(
                    "Provided a connection with null SystemInfo to be added to connection manager",
                    CoLogger.Severity.Error);

                return;
            }

            string sysInfoAlias = connection.SystemInfo.Alias;

            if (replaceExisting || !_connectionDic.ContainsKey(sysInfoAlias))
            {
                if (replaceExisting && _connectionDic.TryGetValue(sysInfoAlias, out var oldConnection))
                {
                    CoLogger.Write(
                        $"Replacing existing connection (at {oldConnection?.ConnectedOn}) for alias '{sysInfoAlias}' " +
                        $"with new connection from '{connection.CurrentUser}' and established on '{connection.ConnectedOn}'",
                        CoLogger.Severity.Warning,
                        AoPluginLogCategory.Connection);
                }

                // Writes _connectionDic and _cloneDic together so that the private
                // GetDefaultConnection can reach the connection through its runtime id group. The
                // group is created on first use, with case-insensitive alias keys.
                _connectionDic[sysInfoAlias] = connection;

                _cloneDic.GetOrAdd(
                    connection.SystemInfo.RuntimeId,
                    k => new Dictionary<string, CrConnection>(StringComparer.OrdinalIgnoreCase))[sysInfoAlias] =
                        connection;

                if (addToContext)
                {
                    AddToContext(connection);
                }
            }

            var systemId = connection.SystemInfo.SystemId;

            // Records each system id once, compared case-insensitively; a null id is skipped.
            if (systemId != null &&
                !_addedSystemIds.Contains(systemId, StringComparer.OrdinalIgnoreCase))
            {
                _addedSystemIds.Add(systemId);
            }

            // A connection outside the open-services context gets a copy there, which replaces any
            // existing connection under the copy's alias. A connection already in that context is
            // not cloned.
            if (!CrConnectivityContext.IdForOpenServices.Equals(connection.SystemInfo.ContextId))
            {
                AddConnectionClone(connection, CrConnectivityContext.IdForOpenServices, replaceConnection: true);
            }
        }

        /// <summary>
        /// Attaches a connection to the connectivity context named by its ContextId. A missing id,
        /// an unknown context, or a connection already in the list only logs and returns;
        /// initBicsApp is passed through unchanged.
        /// </summary>
        protected void AddToContext(CrConnection connection, bool initBicsApp = true)
        {
            string contextId = connection?.SystemInfo?.ContextId;
            if (string.IsNullOrEmpty(contextId))
            {
                CoLogger.Write(
                    $"Received an empty context id to add to context!\r\n{new StackTrace()}",
                    CoLogger.Severity.Warning,
                    AoPluginLogCategory.Connection);

                return;
            }

            if (!_idToContext.TryGetValue(contextId, out CrConnectivityContext conContext))
            {
                CoLogger.Write(
                    "Failed to get existing context '" + contextId + "'",
                    CoLogger.Severity.Warning,
                    AoPluginLogCategory.Connection);

                return;
            }

            if (conContext.ConnectionList.Contains(connection))
            {
                CoLogger.Write(
                    "Connection '" + connection.SystemInfo?.Alias + "' is already in context '" + contextId + "'",
                    CoLogger.Severity.Verbose,
                    AoPluginLogCategory.Connection);

                return;
            }

            conContext.AddConnection(connection, initBicsApp);
        }

        /// <summary>
        /// Skips BOE connections and connections without system info. The system info copy must
        /// come from ICloneable; it gets the target context and a recomputed runtime id before a
        /// clone with a fresh ticket is requested. Any exception, including a failed cast or a
        /// logon error rethrown by the clone, is logged here and not propagated.
        /// </summary>
        private void AddConnectionClone(CrConnection connection, string targetContext, bool replaceConnection = false, bool isBasicConnection = true)
        {
            if (connection is CrBoeConnection || connection?.SystemInfo == null)
            {
                CoLogger.Write(
                    "No cloning for context '" + targetContext + "' for connection alias: '"
                    + connection?.SystemInfo?.Alias + "'",
                    CoLogger.Severity.Verbose,
                    AoPluginLogCategory.Connection);

                return;
            }

            try
            {
                var sysInfo = ((ICloneable)connection.SystemInfo).Clone() as ISystemInfo
                              ?? throw new InvalidOperationException("Couldn't make a clone of systemInfo");

                sysInfo.ContextId = targetContext;

                SetSystemRuntimeId(sysInfo);

                TryConnectionClone(sysInfo, getNewTicket: true, replaceExisting: replaceConnection, isBasicConnection: isBasicConnection);
            }
            catch (Exception ex)
            {
                CoLogger.Write(
                    $@"Error while making a clone of {connection.SystemInfo.Alias}: {ex}",
                    CoLogger.Severity.Error,
                    AoPluginLogCategory.Connection);
            }
        }

        /// <summary>
        /// Returns the cache keys whose alternative sets overlap, as IsIntersecting reports, with
        /// the wanted set. The wanted set is the known aliases if any were given, otherwise the
        /// cached set for alias; with neither, the result is empty. The result lists candidate
        /// aliases (keys), not the alternatives themselves, and the query is lazy, so the cache is
        /// read when enumerated.
        /// </summary>
        private static IEnumerable<string> GetAlternativeAliases(string alias, params string[] knownAliases)
        {
            HashSet<string> altAliases =
                knownAliases != null && knownAliases.Any()
                    ? knownAliases.ToHashSet(StringComparer.OrdinalIgnoreCase)
                    : AlternativeAliasCache.TryGetValue(alias, out var val) ? val : new HashSet<string>();

            if (!altAliases.Any())
            {
                return Array.Empty<string>();
            }

            // Longer keys come first, so a more specific alias, such as one carrying client or
            // CUID parts, is preferred over a shorter one.
            return AlternativeAliasCache
                .Where(kvp => kvp.Value.IsIntersecting(altAliases))
                .OrderByDescending(kvp => kvp.Key.Length)
                .Select(kvp => kvp.Key);
        }

        /// <summary>
        /// While a clone is already in progress on this instance, returns true without doing
        /// anything, so a nested call reached through Add reports success as a no-op. The finally
        /// block resets the flag even when the clone throws.
        /// </summary>
        protected override bool TryConnectionClone(
            ISystemInfo systemInfo,
            string ticket = null,
            bool getNewTicket = false,
            bool replaceExisting = false,
            bool isBasicConnection = false)
        {
            if (_isCloning)
            {
                return true;
            }

            _isCloning = true;

            try
            {
                return TryConnectionCloneInner(systemInfo, ticket, getNewTicket, replaceExisting, isBasicConnection);
            }
            finally
            {
                _isCloning = false;
            }
        }

        /// <summary>
        /// Finds a template connection for the system, then copies it. A BW template paired with a
        /// BW system info goes through the path that connects and pings; any other
        /// ICloneableConnection is copied through CloneConnection. Returns true only when one of
        /// these paths completes without an exception.
        /// </summary>
        private bool TryConnectionCloneInner(
            ISystemInfo systemInfo,
            string ticket = null,
            bool getNewTicket = false,
            bool replaceExisting = false,
            bool isBasicConnection = false)
        {
            CoLogger.Write(
                $@"Entering ConnectionManager.TryConnectionClone for {systemInfo?.Alias}. " +
                $@"Ticket: {ticket?.Mask(-1, -1, '*') ?? "<none>"}, ReplaceExisting: {replaceExisting}",
                CoLogger.Severity.Verbose);

            if (string.IsNullOrWhiteSpace(systemInfo?.Alias))
            {
                CoLogger.Write("Provided ISystemInfo.Alias is empty. So cannot clone the connection.", CoLogger.Severity.Warning);

                return false;
            }

            // GetConnection receives the runtime id as if it were an alias, so it hits only on an
            // equal key or an alternative-alias mapping. Otherwise the private
            // GetDefaultConnection searches by runtime id.
            CrConnection existingConnection = GetConnection(systemInfo.RuntimeId) ?? GetDefaultConnection(systemInfo);

            if (existingConnection == null)
            {
                CoLogger.Write(
                    "Could not find any existing template in connection manager to clone system "
                    + systemInfo.SystemId + " (" + systemInfo.SystemName + ").",
                    CoLogger.Severity.Information);

                return false;
            }

            CoLogger.Write(
                $"Found a matching template to clone. Alias: {existingConnection.SystemInfo.Alias}, " +
                $"RuntimeId: {existingConnection.SystemInfo.RuntimeId}, IsConnected: {existingConnection.IsConnected}",
                CoLogger.Severity.Information);

            CrConnection newConnection = null;

            try
            {
                switch (existingConnection)
                {
                    // Both the template's and the requested system info must be BW. A BW template
                    // with a non-BW request falls through to the cloneable case.
                    case CrBwConnection bwConnection when existingConnection.SystemInfo is IBwSystemInfo && systemInfo is IBwSystemInfo systemInfoBw:
                        newConnection = CloneAndConnectBwSystem(
                            systemInfoBw,
                            bwConnection,
                            ticket,
                            getNewTicket,
                            replaceExisting,
                            isBasicConnection);
                        return true;

                    case ICloneableConnection clonableConnection:
                        newConnection = CloneConnection(clonableConnection, systemInfo, replaceExisting);
                        return true;

                    default:
                        CoLogger.Write(
                            "Cloning is not supported: " + systemInfo.SystemId,
                            CoLogger.Severity.Warning);
                        break;
                }

                return false;
            }
            catch (CoException ex) when (ex is CoLogonException || ex is CoConnectionException)
            {
                // On logon or connection errors, any registered copy is removed. Without a message
                // UI the exception is rethrown to the caller; with one it is shown and the method
                // returns false.
                if (newConnection != null)
                {
                    RemoveConnection(newConnection.SystemInfo);
                }

                if (CrSession.Instance.MessageUi == null)
                {
                    throw;
                }

                CrSession.Instance.MessageUi?.ShowLogonError(ex);
            }
            catch (Exception ex)
            {
                // Other failures are added to the messenger as errors, and the method returns
                // false.
                if (newConnection != null)
                {
                    RemoveConnection(newConnection.SystemInfo);
                }

                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
            }
            finally
            {
                // systemInfo.Alias is not blank here, because a blank alias returns before the try
                // block.
                CoLogger.Write(
                    "Leaving ConnectionManager.TryConnectionClone for " + systemInfo.Alias,
                    CoLogger.Severity.Verbose);
            }

            return false;
        }

        /// <summary>
        /// Asks the template for a copy that carries the new system info; a result that is not a
        /// CrConnection is an error. The copy is registered through the public Add, so it is
        /// attached to its context and may start the open-services clone.
        /// </summary>
        private CrConnection CloneConnection(
            ICloneableConnection cloneableConnection,
            ISystemInfo systemInfo,
            bool replaceExisting = false)
        {
            if (cloneableConnection == null)
            {
                throw new ArgumentNullException("cloneableConnection");
            }

            CoLogger.Write(
                "Try to make a clone for " + systemInfo.RuntimeId + " from an existing cloneable connection.",
                CoLogger.Severity.Verbose);

            if (!(cloneableConnection.CloneAndReplaceSystemInfo(systemInfo) is CrConnection newConnection))
            {
                throw new InvalidOperationException(
                    $"Could not make a clone of Cloneable connection {cloneableConnection} with system {systemInfo.SystemId} ({systemInfo.RuntimeId})");
            }

            Add(newConnection, replaceExisting);

            return newConnection;
        }

        /// <summary>
        /// Chooses a ticket, creates the BW connection from the original, pings it in a session
        /// switched to the new alias, loads server properties, and only then registers it, so a
        /// failed ping or init leaves nothing in the manager. The new system info's reentrance
        /// ticket is cleared after registration.
        /// </summary>
        private CrConnection CloneAndConnectBwSystem(
            IBwSystemInfo systemInfo,
            CrBwConnection originalConnection,
            string ticket,
            bool getNewTicket = false,
            bool replaceExisting = false,
            bool isBasicConnection = false)
        {
            if (originalConnection == null)
            {
                throw new ArgumentNullException("originalConnection");
            }

            CoLogger.Write(
                "Try to create a new BW connection to " + systemInfo.RuntimeId + " by cloning existing connection " +
                originalConnection.BwSystemInfo.Alias,
                CoLogger.Severity.Verbose,
                AoPluginLogCategory.Connection);

            if (getNewTicket)
            {
                // A new ticket is created only when getNewTicket is set and both the passed ticket
                // and the original's reentrance ticket are blank or already used; otherwise the
                // passed ticket goes to the factory unchanged. If the default connection for the
                // original system is not a BW connection, the ticket becomes null.
                if (string.IsNullOrWhiteSpace(ticket) || BwTicketProvider.Empty.IsUsed(ticket))
                {
                    if (string.IsNullOrWhiteSpace(originalConnection.SystemInfo.ReentranceTicket)
                        || BwTicketProvider.Empty.IsUsed(originalConnection.SystemInfo.ReentranceTicket))
                    {
                        ticket = (GetDefaultConnection(originalConnection.SystemInfo) as CrBwConnection)
                                 ?.CreateReentranceTicket(true);
                    }
                }
            }

            CrBwConnection newConnection = ConnectionFactory.CreateBwConnection(
                systemInfo,
                originalConnection,
                ticket,
                isBasicConnection);

            // The session switch covers only the ping; disposing it ends the switch when the block
            // exits, also on exceptions.
            using (CrCofGlobals.BwConnectionManager.SessionProvider.SwitchSession(systemInfo.Alias))
            {
                newConnection.NcoClient.Ping();
            }

            newConnection.InitServerProperties(BwInitialCallTypes.Server, newConnection.CurrentUser);

            Add(newConnection, replaceExisting);

            newConnection.SystemInfo.ReentranceTicket = string.Empty;

            return newConnection;
        }

        /// <summary>
        /// Resolves a connection in stages: first the runtime id group in _cloneDic, then aliases
        /// matched by runtime id prefix, HTTP equality or the BW key pattern. Among the matches, a
        /// connected default-suffix alias wins, then the last connected match, and finally the last
        /// match even when it is disconnected.
        /// </summary>
        private CrConnection GetDefaultConnection(ISystemInfo systemInfo)
        {
            if (string.IsNullOrEmpty(systemInfo?.RuntimeId))
            {
                CoLogger.Write("Provided a null system info to get the connection.", CoLogger.Severity.Warning);

                return null;
            }

            // Uses the stored runtime id when it already names a group. Otherwise it computes an
            // id from the properties, which may differ from the stored one.
            string clonedId = !string.IsNullOrEmpty(systemInfo.RuntimeId) && _cloneDic.ContainsKey(systemInfo.RuntimeId)
                                  ? systemInfo.RuntimeId
                                  : GetSystemRuntimeId(systemInfo);

            if (_cloneDic.TryGetValue(clonedId, out var connDic) && connDic.Any())
            {
                // Within the group, prefers a connected entry under this exact alias (compared
                // case-sensitively), then a connected one in the context literally named Default,
                // then any connected one. A group with only disconnected entries falls through to
                // the searches below.
                CrConnection conn = connDic.FirstOrDefault(kvp => string.Equals(kvp.Key, systemInfo.Alias) && kvp.Value.IsConnected).Value
                                    ?? connDic.FirstOrDefault(kvp => kvp.Value.SystemInfo.ContextId == "Default" && kvp.Value.IsConnected).Value
                                    ?? connDic.FirstOrDefault(kvp => kvp.Value.IsConnected).Value;
                if (conn != null)
                {
                    return conn;
                }
            }

            if (!_connectionDic.Any())
            {
                TraceLog.Debug(
                    AoPluginLogCategory.Connection,
                    "There are no connections available in ConnectionManager to get the default connection for "
                    + systemInfo.SystemId + ". Runtime Id: " + systemInfo.RuntimeId);

                return null;
            }

            // Non-HTTP connections match when their key starts with the runtime id; for example,
            // id BW_BW9 matches BW_BW9_Bic. HTTP connections need an exact key match, ignoring
            // case.
            List<string> matchingAliases =
                _connectionDic.Where(kvp => IsRuntimeIdMatching(clonedId, kvp.Key, kvp.Value))
                              .Select(kvp => kvp.Key)
                              .ToList();

            if (systemInfo is IHttpSystemInfo httpSysInfo)
            {
                // HTTP system infos also match connected entries in the default or the same
                // context whose system info HttpSystemInfoComparer treats as equal, even when the
                // key differs.
                IEnumerable<string> entries =
                    _connectionDic
                        .Where(kvp => kvp.Value?.SystemInfo != null
                                      && kvp.Value.IsConnected
                                      && IsDefaultOrSameContext(kvp.Value.SystemInfo, httpSysInfo)
                                      && HttpSystemInfoComparer.IsEqual(httpSysInfo, kvp.Value.SystemInfo))
                        .Select(kvp => kvp.Key);

                matchingAliases.AddRange(entries);
            }

            if (systemInfo is IBwSystemInfo sysInfo && !string.IsNullOrWhiteSpace(sysInfo.SystemId))
            {
                // Adds keys that start with BW plus at most one word character (for example BWR_
                // or BWX_), then the system id, then the CUID when one is set. Duplicates from the
                // earlier steps are removed only in this branch.
                string pattern = string.IsNullOrWhiteSpace(sysInfo.BoeCuid)
                                     ? @"^BW\w?_" + Regex.Escape(sysInfo.SystemId) + "_"
                                     : @"^BW\w?_" + Regex.Escape(sysInfo.SystemId) + "_" + Regex.Escape(sysInfo.BoeCuid);

                matchingAliases.AddRange(_connectionDic.Keys.Where(k => Regex.IsMatch(k, pattern)));
                matchingAliases = matchingAliases.Distinct().ToList();
            }

            if (!matchingAliases.Any())
            {
                return null;
            }

            // IMPORTANT!!! Do not remove ContextId suffix to get matching alias

            string defaultAlias = matchingAliases.FirstOrDefault(a => a.EndsWith(DefaultConnectionSuffix));

            // A default-suffix alias is used only when its connection is connected; otherwise the
            // next step decides.
            if (!string.IsNullOrEmpty(defaultAlias) && _connectionDic.TryGetValue(defaultAlias, out var cnn) && cnn.IsConnected)
            {
                return cnn;
            }

            // Takes the last connected match in _connectionDic enumeration order. If none is
            // connected, returns the entry at the last matching alias even though it is
            // disconnected.
            var result =
                _connectionDic.LastOrDefault(kvp => matchingAliases.Contains(kvp.Key) && kvp.Value.IsConnected).Value
                ?? _connectionDic[matchingAliases.Last()];

            return result;
        }

        /// <summary>
        /// Returns true when the first info's context is the default one, that is, when its
        /// ContextId with a leading underscore equals DefaultConnectionSuffix. Otherwise both
        /// context ids must match ignoring case, and two null ids count as matching.
        /// </summary>
        private static bool IsDefaultOrSameContext(ISystemInfo first, ISystemInfo second)
        {
            if (string.Equals(
                $@"_{first?.ContextId}",
                DefaultConnectionSuffix,
                StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return string.Equals(first?.ContextId, second?.ContextId, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// With single connection per destination, BW RFC infos take the BW_ id from
        /// TryGetRuntimeIdByProperties. Otherwise the first matching case picks a type prefix, so
        /// order matters: a BW RFC info with a BoeCuid gets BWR_ even if launched from file, and
        /// with OSS active every BW RFC info reaching the switch gets OSS. A null info yields an
        /// empty string.
        /// </summary>
        private static string GetSystemRuntimeId(ISystemInfo systemInfo)
        {
            string runtimeId = string.Empty;

            if (ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Value &&
                TryGetRuntimeIdByProperties(systemInfo, out runtimeId))
            {
                CoLogger.Write(
                    "Got RUNTIME ID " + runtimeId + " using properties for " + systemInfo.SystemId,
                    CoLogger.Severity.Verbose,
                    AoPluginLogCategory.Connection);

                return runtimeId;
            }

            switch (systemInfo)
            {
                case null:
                    break;

                case IBwRfcSystemInfo bwRfcSystemInfo when OssHelper.IsOssActive:
                    runtimeId = "OSS";
                    break;

                case IBwRfcSystemInfo bwRfcSystemInfo
                    when !string.IsNullOrWhiteSpace(bwRfcSystemInfo.BoeCuid):
                    runtimeId = "BWR_" + BwSystemInfoHelper.GetUniqueBwSystemId(bwRfcSystemInfo, false);
                    break;

                case HttpToBwRfcSystemInfo httpToBwRfcSysInfo:
                    runtimeId = "BWX_" + BwSystemInfoHelper.GetUniqueBwSystemId(httpToBwRfcSysInfo);
                    break;

                case IBwWsSystemInfo bwWsSystemInfo:
                    runtimeId = "BWC_" + bwWsSystemInfo.SystemId;
                    break;

                // Appends a two-digit index when more than one local match exists; for example,
                // index 3 of 4 gives BWL_BW9-03, while a single match keeps BWL_BW9.
                case IBwRfcSystemInfo bwRfcSystemInfo when bwRfcSystemInfo.IsLaunchedFromFile:
                    runtimeId = "BWL_" + systemInfo.SystemId;

                    if (BwSystemInfoComparer.TryFindBwSysInfoLocally(
                            bwRfcSystemInfo,
                            out int fileIndex,
                            out int fileCount,
                            ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Value) &&
                        fileCount > 1)
                    {
                        runtimeId += $@"-{fileIndex:00}";
                    }

                    break;

                // Uses the same BWL_ format for infos that were not launched from file but are
                // found locally, unless they are OSS systems; a count below 2 adds no index.
                case var _ when systemInfo is IBwRfcSystemInfo bwRfcSystemInfo
                                && BwSystemInfoComparer.TryFindBwSysInfoLocally(
                                    bwRfcSystemInfo,
                                    out int index,
                                    out int count,
                                    ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Value)
                                && !bwRfcSystemInfo.IsOssSystem():
                    runtimeId = "BWL_" + systemInfo.SystemId + (count < 2 ? string.Empty : $@"-{index:00}");
                    break;

                // Remaining BW RFC infos use the bare system id for OSS systems and BWX_ plus the
                // system id otherwise.
                case var _ when systemInfo is IBwRfcSystemInfo bwRfcSystemInfo:
                    runtimeId = bwRfcSystemInfo.IsOssSystem()
                                    ? bwRfcSystemInfo.SystemId
                                    : "BWX_" + bwRfcSystemInfo.SystemId;
                    break;

                case var _ when systemInfo is IHttpSystemInfo:
                    // Falls back to the provider's system id when SystemId is blank.
                    string systemIdPart = string.IsNullOrWhiteSpace(systemInfo.SystemId)
                                              ? systemInfo.SystemIdOnSystemInfoProvider
                                              : systemInfo.SystemId;

                    runtimeId = "INA_" + systemIdPart;
                    break;

                case var _ when systemInfo is IFileCsvSystemInfo:
                    runtimeId = "FILE_" + systemInfo.SystemId;
                    break;

                case var _ when systemInfo is IDeprecatedHanaOdbcSystemInfo:
                    runtimeId = "HANA_" + systemInfo.SystemId;
                    break;

                // Matches only non-local BOE data sources; other CoSystemInfo instances continue
                // to the later cases.
                case CoSystemInfo coSysInfo when !coSysInfo.IsLocal && coSysInfo.IsBoeDataSource:
                    runtimeId = "BOE_DS_" + systemInfo.SystemId;
                    break;

                case var _ when systemInfo is CoBoeSystemInfo:
                    // Prefers the CUID over the system id.
                    string bid = string.IsNullOrWhiteSpace(systemInfo.BoeCuid)
                                     ? systemInfo.SystemId
                                     : systemInfo.BoeCuid;

                    runtimeId = "BOE_" + bid;
                    break;

                default:
                    CoLogger.Write(
                        "Found unknown system while getting runtime id: " + systemInfo.SystemId + " (" + systemInfo.SystemName + ")",
                        CoLogger.Severity.Warning);

                    // Unknown system info types get UNK_ plus the system id, along with a warning.
                    runtimeId = "UNK_" + systemInfo.SystemId;
                    break;
            }

            // Trimmed, so ids that differ only by surrounding whitespace compare equal.
            return runtimeId.Trim();
        }

        // BW_<systemId>_<contextId> | BW_<systemId>_<cuid>_<contextId> (cloned)

        private static bool TryGetRuntimeIdByProperties(ISystemInfo systemInfo, out string runtimeId)
        {
            // Builds BW_ plus the unique BW system id. Under single connection per destination, it
            // then looks for an existing cache key that shares the basic alias
            // BW_<systemId>_<contextId>; a hit reuses that key's runtime id, so infos sharing the
            // basic alias share one runtime id. Exceptions yield false, so the type-based switch
            // in GetSystemRuntimeId applies instead.
            runtimeId = string.Empty;

            if (!(systemInfo is IBwRfcSystemInfo sysInfo))
            {
                return false;
            }

            try
            {
                string id = sysInfo is HttpToBwRfcSystemInfo httpToBwRfcSysInfo ? BwSystemInfoHelper.GetUniqueBwSystemId(httpToBwRfcSysInfo) : BwSystemInfoHelper.GetUniqueBwSystemId(sysInfo, false);

                runtimeId = "BW_" + id;
                string ctxSuffix = "_" + systemInfo.ContextId;
                string candidateAlias = runtimeId + ctxSuffix;  // e.g. BW_BW9_810_001_Bic

                if (ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Value)
                {
                    // e.g. BW_BW9_Bic
                    string basicAlias = "BW_" + systemInfo.SystemId + "_" + systemInfo.ContextId;

                    var alias = GetAlternativeAliases(
                                    candidateAlias,
                                    basicAlias)
                                .FirstOrDefault();

                    // For example, with BW_BW9_810_001_Bic already cached under BW_BW9_Bic, a
                    // later lookup for BW_BW9_820_001_Bic finds that key and returns
                    // BW_BW9_810_001 as the runtime id.
                    if (!string.IsNullOrEmpty(alias))
                    {
                        runtimeId = alias.Substring(0, alias.Length - ctxSuffix.Length); // BW_BW9_810_001
                        return true;
                    }

                    // Recorded only on a miss, so the first candidate for a destination becomes
                    // the key that later candidates resolve to.
                    AlternativeAliasCache.GetOrAdd(candidateAlias, key => new HashSet<string>(StringComparer.OrdinalIgnoreCase))
                                         .Add(basicAlias);
                }

                // cuid = uid = same as systemId
                if (string.IsNullOrWhiteSpace(systemInfo.BoeCuid)
                    || !systemInfo.BoeCuid.Equals(id, StringComparison.OrdinalIgnoreCase))
                {
                    // Only when the CUID equals the unique id is a cloned alias, built from the id
                    // computed with true, also cached; the runtime id itself stays BW_<id> either
                    // way.
                    return true;
                }

                string uid = BwSystemInfoHelper.GetUniqueBwSystemId(sysInfo, true);

                // e.g. BW_BW9_ (UsersBw) abc123 _Bic => BW_BW9_810_001_abc123_Bic
                string clonedAlias = "BW_" + uid + "_" + systemInfo.ContextId;

                AlternativeAliasCache.GetOrAdd(candidateAlias, key => new HashSet<string>(StringComparer.OrdinalIgnoreCase))
                                     .Add(clonedAlias);

                return true;
            }
            catch (Exception ex)
            {
                CoLogger.Write(
                    "Exception while getting runtime id by properties: " + ex.Message,
                    CoLogger.Severity.Warning,
                    AoPluginLogCategory.Connection);

                return false;
            }
        }

        /// <summary>
        /// A null runtime id never matches. For HTTP connections the key must equal the id ignoring
        /// case; for all others it must start with the id ignoring case, as with BW_BW9 and
        /// BW_BW9_Bic.
        /// </summary>
        private static bool IsRuntimeIdMatching(string extRuntimeId, string connectionRuntimeId, CrConnection connection)
        {
            if (extRuntimeId == null)
            {
                return false;
            }

            if (connection is HttpConnection)
            {
                return string.Equals(extRuntimeId, connectionRuntimeId, StringComparison.OrdinalIgnoreCase);
            }

            return connectionRuntimeId?.StartsWith(extRuntimeId, StringComparison.OrdinalIgnoreCase) ?? false;
        }

        #endregion Extended
    }
}
