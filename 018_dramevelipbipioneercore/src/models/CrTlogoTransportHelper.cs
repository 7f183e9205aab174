/*
 * Decides which data source aliases take part in a TLOGO transport, and resolves the target BW
 * system for a transport. GetDsToBeTransported matches each alias/query pair against the session's
 * RSAOOBJXREF rows, first by exact alias and then by alias prefix. It raises or logs warnings for
 * ambiguous and withheld matches, then returns the pairs to transport. GetTargetSystemInfo parses
 * a SystemId/client string, looks up local BW systems with that id, and returns one with its
 * client and context set. The static ApplyTransportToExternalSystems flag decides whether
 * successful matches that carry a system connection are returned or only logged.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    #region << Using >>
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using DrameVel.Cof.Framework.Extensions;
    using common.commands;
    using common.connectivity.interfaces;
    using common.connectivity.sytemInfos;
    using common.Connectivity.Comparison;
    using common.Configuration;
    using common.Logging;
    using common.messagehandling;
    using Connections.Rfc;
    using main;
    #endregion
    
    public static class CrTlogoTransportHelper
    {
        #region << Private members >>
        /// <summary>
        /// The pattern is unanchored and case-insensitive, so it is found anywhere in the input.
        /// For "SYSCLNT100", SysId is "SYS" and Client is "100". A client longer than three digits
        /// keeps only its first three.
        /// </summary>
        private static readonly Regex SysIdClientPattern = new Regex(@"(?<SysId>\w{3})CLNT(?<Client>\d{1,3})", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        #endregion

        #region <<Internal>>
        /// <summary>
        /// Read from the document configuration when the class is first initialised; after that
        /// only SetApplyTransportToExternalSystems changes it.
        /// </summary>
        internal static bool ApplyTransportToExternalSystems { get; private set; } = DocumentConfiguration.Instance.ApplyTransportToExternalSystems.Value;
        #endregion
        #region <<Public>>
        /// <summary>
        /// Returns distinct (alias, connection) pairs. With takeMissingEntries set, it also returns
        /// aliases whose lookup failed without any connection, with an empty connection.
        /// </summary>
        public static IEnumerable<(string ds, string syscon)> GetDsToBeTransported(IDictionary<string, string> dsQueryPairs, bool takeMissingEntries = false)
        {
            CoLogger.Write("TLOGO: Alias to be checked for transport:\r\n\r\n" + dsQueryPairs.OrderBy(kvp => kvp.Key).ToTabularString(), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            // Duplicate rows, as judged by the row type's equality, are removed before matching.
            // Otherwise two equal rows would count as two entries and turn a single match into an
            // ambiguous one.
            var backendTable = CrSession.Instance.TlogoXrefList.Distinct().ToList();
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                CoLogger.Write("TLOGO: Content of RSAOOBJXREF table:\r\n\r\n" + backendTable.OrderBy(e => e.SystemAlias).ToTabularString(), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

            // Each pair is matched once, and results are sorted by alias, so the log and the
            // warnings list aliases in alphabetical order.
            var matchingResults = dsQueryPairs.Select(kvp => new { kvp, match = backendTable.IsMatch(kvp.Key, kvp.Value) })
                .OrderBy(a => a.kvp.Key)
                .Select(a => new TransportResult(a.kvp.Key, a.match.syscon, a.match.success))
                .ToList();
            CoLogger.Write("TLOGO: Transport match results:\r\n\r\n" + matchingResults.ToTabularString(), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            
            // To display warnings in the end of transport operation
            var partialDsFullObjNameMatches = (from t in matchingResults 
                                                where !t.Success && !string.IsNullOrWhiteSpace(t.SysCon)
                                                select t.DsAlias).Distinct();

            // Example: alias "A", query "Q" and a single row A/Q with connection "S1" give Success
            // true and SysCon "S1". With the flag off, this entry lands here, is only logged as "A
            // / S1", and is then removed from the result. With the flag on, it is returned as
            // ("A", "S1").
            var fullDsFullObjNameMatches = ApplyTransportToExternalSystems
                                               ? new TransportResult[] {}
                                               : (from t in matchingResults 
                                                   where t.Success && !string.IsNullOrWhiteSpace(t.SysCon) 
                                                   select t).ToArray();

            var transportToBeApplied = fullDsFullObjNameMatches.Select(t => $"{t.DsAlias} / {t.SysCon}").Distinct();

            // Notification 103047 goes to the session messenger once per ambiguous alias, while
            // 103147 is only written to the log.
            ShowWarnings(partialDsFullObjNameMatches, 103047);
            ShowWarnings(transportToBeApplied, 103147, true);

            // Failed lookups with a blank SysCon are the aliases that found no usable row; they
            // are kept only when takeMissingEntries is set.
            IEnumerable<TransportResult> manuallyMaintainedEntryName = from r in matchingResults where takeMissingEntries && !r.Success && string.IsNullOrWhiteSpace(r.SysCon) select r;
            // Successful matches, minus those withheld above, plus the missing entries, are
            // projected to tuples with a null SysCon turned into an empty string. The query is
            // deferred and runs when the caller enumerates it.
            var transportResult = (from t in matchingResults where t.Success select t).Except(fullDsFullObjNameMatches).Union(manuallyMaintainedEntryName).Select(t => (ds: t.DsAlias, syscon: t.SysCon ?? string.Empty)).Distinct();
            return transportResult; 
        }
        
        /// <summary>
        /// Gets the <see cref="ISystemInfo"/> for the transport target with <paramref name="sysIdAndClient"/> as the start point of the search.
        /// </summary>
        /// <param name="sysIdAndClient">The search start value, which is expected to be in format &lt;SystemId&gt;CLNT&lt;Client&gt;, e.g. SYSCLNT100</param>
        /// <param name="context">The context identifier to which the generated system info is to be assigned to.</param>
        /// <returns>Returns the <see cref="ISystemInfo"/> partially filled with the provided <paramref name="sysIdAndClient"/> and <paramref name="context"/> values.</returns>
        public static ISystemInfo GetTargetSystemInfo(string sysIdAndClient, string context)
        {
            // Blank input, or input without the <SysId>CLNT<Client> pattern, yields null without
            // logging anything.
            if (string.IsNullOrWhiteSpace(sysIdAndClient))
                return null;

            var m = SysIdClientPattern.Match(sysIdAndClient.Trim());
            // Groups.Count covers the whole match plus the two named groups, so any successful
            // match of this pattern has three.
            if (!m.Success || m.Groups.Count < 3)
                return null;

            var sysId = m.Groups["SysId"]?.Value;
            var client = m.Groups["Client"]?.Value;
            if (string.IsNullOrWhiteSpace(sysId))
                return null;

            var sysInfo = new CoBwRfcSystemInfo { SystemId = sysId };
            // The local landscape is searched by SystemId only; the parsed client plays no part in
            // choosing the system.
            var localSystemsWithSysIdAndClient = BwSystemInfoComparer.FindLocalBwSystemsBySystemId(sysInfo, false).ToArray();

            // No local system with this id: an error is logged and notification 103148 is raised
            // with the original input string.
            if (localSystemsWithSysIdAndClient.Length < 1)
            {
                CoLogger.Write($"TLOGO: Please maintain BW System with SystemId '{sysId}' to use it as the transport target.", CoLogger.Severity.Error,
                               AoPluginLogCategory.Connection);
                ShowWarnings(new[] { sysIdAndClient }, 103148);
                return null;
            }

            // Exactly one system: the client and context are set on its Clone() result, not on the
            // entry returned by the search.
            if (localSystemsWithSysIdAndClient.Length == 1)
            {
                var target = localSystemsWithSysIdAndClient[0].Clone() as IBwRfcSystemInfo;

                target.SetClientAndContext(client, context);

                CoLogger.Write($"TLOGO: SystemInfo found for search by {sysIdAndClient}: {target}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

                return target;
            }

            // Several systems with the same id are resolved only when
            // UseSingleConnectionPerDestination is set. Otherwise a warning is logged,
            // notification 103149 is raised, and null is returned.
            if (localSystemsWithSysIdAndClient.Length > 1 && !ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Value)
            {
                CoLogger.Write($"TLOGO: Got ambiguous search results for SystemId '{sysId}' in local landscape, thus the target system to apply transport cannot be determined.\r\nSet the value of technical config setting {ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Name} to true (checked), if you intend to keep multiple '{sysId}' entries, yet would like to refresh against the most secure system of them as the automatically selected target.", 
                               CoLogger.Severity.Warning,
                               AoPluginLogCategory.Connection);
                ShowWarnings(new[] { sysIdAndClient }, 103149);
                return null;
            }
            else
            {
                // Reached only for two or more matches with the setting on, and the first system
                // after OrderBySncSso is taken. It is logged before the client and context are
                // set, so the log line shows the system as found.
                var target = localSystemsWithSysIdAndClient.OrderBySncSso().First().Clone() as IBwRfcSystemInfo;
                
                CoLogger.Write($"TLOGO: Auto selected SystemInfo for {sysId}: {target}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                target.SetClientAndContext(client, context);

                return target;
            }
        }

        /// <summary>
        /// Overrides the configured value for every later call in the process.
        /// </summary>
        internal static void SetApplyTransportToExternalSystems(bool value)
        {
            ApplyTransportToExternalSystems = value;
        }
        #endregion

        #region << Private Methods >>

        /// <summary>
        /// A null sysInfo is ignored; this also covers a Clone() result that is not an
        /// IBwRfcSystemInfo.
        /// </summary>
        private static void SetClientAndContext(this IBwRfcSystemInfo sysInfo, string client, string context)
        {
            if (sysInfo == null)
                return;

            // A blank context becomes "Default". The client is applied only when it parses as an
            // integer, such as "100"; otherwise the system keeps the client it already has.
            sysInfo.ContextId = string.IsNullOrWhiteSpace(context) ? "Default" : context; 
            if (!string.IsNullOrEmpty(client) && int.TryParse(client, out int _))
                sysInfo.Client = client;

            // Skipped when the session has no connection manager.
            CrSession.Instance.ConnectionManager?.SetSystemRuntimeId(sysInfo);
        }

        /// <summary>
        /// Handles one item per notification. With logOnly, the message text is written as a log
        /// warning instead of being sent to the messenger.
        /// </summary>
        private static void ShowWarnings(IEnumerable<string> dataSources, int notificationId, bool logOnly = false)
        {
            foreach (var ds in dataSources)
            {
                if (logOnly)
                {
                    CoLogger.Write(CoMessenger.GetMessageText(notificationId, CoeMessageType.Warning, ds), CoLogger.Severity.Warning);
                }
                else
                {
                    var message = MessageHelper.CreateWarning(notificationId, ds);
                    // always add manual transports to notification center until logging is not part of error log
                    CrSession.Instance.Messenger?.Add(message);
                }
            }
        }

        /// <summary>
        /// An exact alias match wins when it succeeds. Otherwise the prefix match's result is
        /// returned as is, even when it failed, so a failed exact match's SysCon is discarded.
        /// </summary>
        private static (bool success, string syscon) IsMatch(this IList<RsAoObjXref> table, string ds, string query)
        {
            var m = table.IsDsFullAndObjNameFullMatch(ds, query);
            if (m.success)
                return m;
            m = table.IsDsPartialObjNameFullMatch(ds, query);
            return m;
        }

        
        /// <summary>
        /// Any row whose SystemAlias is a prefix of ds counts, including the row an exact match
        /// would find. Several such rows therefore make the result ambiguous.
        /// </summary>
        private static (bool success, string syscon) IsDsPartialObjNameFullMatch(this IEnumerable<RsAoObjXref> table, string ds, string query)
        {
            // For example for DataSource <base>/dataMart and Query <base>/dataMart+queryMart the refernce could exist, that references all data sources starting with base and then filter by Queries implicitly - <base>/dataMart and <base>/analytics
            // if no csv with <base>/analytics+queryMart is provided.
            var partPathTableEntry = table.Where(r => ds.StartsWith(r.SystemAlias) && r.ObjName == query).ToArray();
            // Zero rows give (false, empty). Two or more give (false, ds), so the alias itself
            // marks the ambiguity and GetDsToBeTransported warns about it.
            if (partPathTableEntry.Length != 1)
                return (false, partPathTableEntry.Length > 1 ? ds : string.Empty);

            // With one row, the match succeeds unless that row's SystemAlias is blank. It returns
            // the row's SystemConnection, which may be null and later becomes an empty string.
            return (!string.IsNullOrWhiteSpace(partPathTableEntry[0].SystemAlias), partPathTableEntry[0].SystemConnection);
        }

        private static (bool success, string syscon) IsDsFullAndObjNameFullMatch(this IEnumerable<RsAoObjXref> table, string ds, string query)
        {
            // Both alias and query must equal the row's values exactly, using ordinal,
            // case-sensitive string equality.
            var fullPathTableEntry = table.Where(r => r.SystemAlias == ds && r.ObjName == query).ToArray();
            // Same result shape as the prefix match: no row gives (false, empty), and several rows
            // give (false, ds).
            if (fullPathTableEntry.Length != 1)
                return (false, fullPathTableEntry.Length > 1 ? ds : string.Empty);

            return (!string.IsNullOrWhiteSpace(fullPathTableEntry[0].SystemAlias), fullPathTableEntry[0].SystemConnection);
        }

        #endregion
    }
}
