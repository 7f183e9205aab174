/*
 * Matches a BW system description against the local system entries held by the session's logon-ini
 * helper and returns either the matching entries or a clone of the chosen one. A lookup starts
 * from the SystemId, or, for HTTP-based infos, from server equivalence. When several candidates
 * share the SystemId, they are narrowed by name and UUID and optionally by further properties.
 * Each outcome is cached per SystemId/UUID/SystemName key in a process-wide dictionary. IsEqual
 * tries its equality rules in a fixed order, and the cloning path always passes its result, even
 * null, to the router string copier.
 */
namespace dramevel.ip.bi.pioneer.common.Connectivity.Comparison
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using DrameVel.Cof.Framework.Extensions;
    using DrameVel.Cof.FrameworkExt.Extensions;
    using DrameVel.Cof.Interfaces.Logging;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.main;

    public static class BwSystemInfoComparer
    {
        /// <summary>
        /// Cache keyed by GetCacheId, holding (index, candidate count, match). Failed lookups are
        /// stored too, and nothing in this class removes entries. The key does not include
        /// matchProperties, so whichever call fills an entry decides the answer for later calls
        /// made with the other flag.
        /// </summary>
        private static readonly IDictionary<string, Tuple<int, int, IBwRfcSystemInfo>> SysInfoLookupById = new ConcurrentDictionary<string, Tuple<int, int, IBwRfcSystemInfo>>();

        /// <summary>
        /// The setting is read once, on first use; later changes to it are not seen by the
        /// comparison rules.
        /// </summary>
        private static Lazy<bool> UseServerGroupInComparison { get; } = new Lazy<bool>(() => ConnectionConfiguration.Instance.UseServerGroupInSystemInfoComparison.Value);

        public static IBwRfcSystemInfo FindLocalMatchByUuid(this IBwRfcSystemInfo source)
        {
            // A null source gives a null UUID, which yields null below.
            return FindLocalMatchByUuid(source?.Uuid);
        }

        public static IBwRfcSystemInfo FindLocalMatchByUuid(string uuid)
        {
            if (string.IsNullOrWhiteSpace(uuid))
            {
                return null;
            }

            var localSystemInfos = CoSession.Instance.SapLogonIniHelper.SystemEntries;
            if (localSystemInfos == null)
            {
                return null;
            }

            // UUIDs are compared case-insensitively; if several entries share one, the first in
            // list order wins.
            return localSystemInfos.FirstOrDefault(s => uuid.Equals(s.Uuid, StringComparison.OrdinalIgnoreCase));
        }

        public static IEnumerable<IBwRfcSystemInfo> FindLocalMatches(this IBwRfcSystemInfo source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            var localSystemInfos = CoSession.Instance.SapLogonIniHelper.SystemEntries;
            // The Where filter is deferred, so IsEqual runs against each entry only when the
            // caller enumerates the result.
            var match = (localSystemInfos != null) ? localSystemInfos.Where(source.IsEqual) : null;
            return match ?? Array.Empty<IBwRfcSystemInfo>();
        }

        public static bool IsEqual(this IBwRfcSystemInfo first, IBwRfcSystemInfo second)
        {
            if (first == null || second == null)
            {
                return false;
            }

            // The strict rule needs message server, group, SNC partner and router all to agree.
            var equal = IsEqualByServersSncRouter(first, second);
            // When both sides are of local origin, only the strict rule counts, and a failed check
            // returns false here.
            if (equal || (first.IsLocalOrigin() && second.IsLocalOrigin()))
            {
                return equal;
            }

            // These SystemId-based rules take first and second in that order, and the first two
            // are not symmetric.
            equal |= IsEqualByIdGroupToMsgServer(first, second) || IsEqualByIdGroupAndMsgServer(first, second) || IsEqualByIdMsgOrGroupInRouterStr(first, second);
            if (equal)
            {
                return true;
            }

            var firstUnlaggedHttp = first as HttpToBwRfcSystemInfo;
            var secondUnlaggedHttp = second as HttpToBwRfcSystemInfo;
            // The last rule only applies when at least one side is HTTP-based. Example: an HTTP
            // side with HostName "h1" and a side with MessageServerName "h1" share a value and
            // match.
            if (firstUnlaggedHttp == null && secondUnlaggedHttp == null)
            {
                return false;
            }

            return (firstUnlaggedHttp != null && IsEqualByMessageOrGroupServer(firstUnlaggedHttp, second)) || (secondUnlaggedHttp != null && IsEqualByMessageOrGroupServer(secondUnlaggedHttp, first));
        }

        public static IEnumerable<IBwRfcSystemInfo> FindLocalBwSystemsBySystemId(this ISystemInfo systemInfo, bool ignoreSystemType = false)
        {
            if (string.IsNullOrWhiteSpace(systemInfo?.SystemId))
            {
                return Array.Empty<IBwRfcSystemInfo>();
            }

            // HTTP-based infos are matched by server equivalence instead of by SystemId, unless
            // ignoreSystemType is set.
            if (!ignoreSystemType && systemInfo is HttpToBwRfcSystemInfo httpSysInfo)
            {
                return httpSysInfo.FindLocalBwSystemsByServer();
            }

            var localSystemInfos = CoSession.Instance.SapLogonIniHelper.SystemEntries;
            // Unlike the other comparisons in this class, this SystemId test is ordinal and
            // case-sensitive.
            var match = localSystemInfos?.Where(s => string.Equals(s.SystemId, systemInfo.SystemId));
            return match ?? Array.Empty<IBwRfcSystemInfo>();
        }

        public static bool TryFindBwSysInfoLocally(this IBwRfcSystemInfo sourceSysInfo, out IBwRfcSystemInfo match, bool matchProperties = false)
        {
            // Both public overloads go through the cache and differ only in which out values they
            // expose.
            return sourceSysInfo.TryFindBwSysInfoLocallyCached(out _, out _, out match, matchProperties: matchProperties);
        }

        public static bool TryFindBwSysInfoLocally(this IBwRfcSystemInfo sourceSysInfo, out int systemIndex, out int matchingSystemCount, bool matchProperties = false)
        {
            return sourceSysInfo.TryFindBwSysInfoLocallyCached(out systemIndex, out matchingSystemCount, out _, matchProperties: matchProperties);
        }

        public static IBwRfcSystemInfo GetLocalBwSysInfoMatchClone(this IBwRfcSystemInfo source)
        {
            if (source == null)
            {
                return null;
            }

            CoLogger.Write($"Try to find a local match (for cloning) to '{source}'", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            IBwRfcSystemInfo clone = null;
            try
            {
                // The cached SystemId path runs first, without property matching.
                var match = (source.TryFindBwSysInfoLocally(out IBwRfcSystemInfo localMatch)) ? localMatch : null;
                if (match == null)
                {
                    CoLogger.Write("There is no matching system by its UUID or name to [" + source.SystemName + ", " + source.Uuid + "], so we look by other properties.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                    var localMatches = source.FindLocalMatches().ToList();
                    TraceLog.Debug(AoPluginLogCategory.Connection, $"Found {localMatches.Count} matching BW systems to {source.SystemId} by properties locally." + "\r\n\r\n" + localMatches.ToTabularString(CoBwRfcSystemInfo.ConnectionProperties), Array.Empty<object>());
                    // Choice by count: zero candidates gives null, one gives that entry, and
                    // several give the first with SNC, falling back to the first entry.
                    match = (localMatches.Count <= 1) ? localMatches.FirstOrDefault() : (localMatches.WithSnc(true).FirstOrDefault() ?? localMatches.First());
                }

                CoLogger.Write($"Selected local match to {source.SystemId} ({source.SystemName}): {match}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                clone = (match?.Clone() as IBwRfcSystemInfo);
                // With no local match, a nonzero copy option still produces a clone, taken from
                // the source itself.
                if (clone == null && RouterStringCopier.Instance.CopyOption.Value != 0)
                {
                    CoLogger.Write("There is no matching local system, but user wants to copy router string. So we make a clone of source SystemInfo itself.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                    clone = (source.Clone() as IBwRfcSystemInfo);
                }
            }
            finally
            {
                // Runs even when clone is null or an exception is propagating, so the copier must
                // accept a null clone and null entries.
                RouterStringCopier.Instance.Copy(clone, CoSession.Instance?.SapLogonIniHelper?.SystemEntries);
            }

            return clone;
        }

        private static IEnumerable<IBwRfcSystemInfo> FindLocalBwSystemsByServer(this HttpToBwRfcSystemInfo systemInfo)
        {
            Func<IBwRfcSystemInfo, bool> localSystemIsEquivalent = delegate(IBwRfcSystemInfo s)
            {
                // The local entry is passed as first and the HTTP info as second, which matters
                // for the order-dependent rules in IsEqual.
                return IsEqual(s, systemInfo);
            };
            var localSystemInfos = CoSession.Instance.SapLogonIniHelper.SystemEntries;
            return ((localSystemInfos != null) ? localSystemInfos.Where(localSystemIsEquivalent) : null) ?? Array.Empty<IBwRfcSystemInfo>();
        }

        private static bool TryFindBwSysInfoLocally(this IBwRfcSystemInfo sourceSysInfo, out int systemIndex, out int matchingSystemCount, out IBwRfcSystemInfo match, bool matchProperties = false)
        {
            // Defaults for the no-candidate path: index -1 and a null match.
            systemIndex = -1;
            match = null;
            // Uses the default ignoreSystemType of false, so HTTP sources take the
            // server-equivalence route here.
            var systemInfos = sourceSysInfo.FindLocalBwSystemsBySystemId().ToList();
            matchingSystemCount = systemInfos.Count;
            if (!systemInfos.Any())
            {
                TraceLog.Info(AoPluginLogCategory.Connection, "Could not find any matching system to " + sourceSysInfo?.SystemId + " locally.", Array.Empty<object>());
                return false;
            }

            TraceLog.Debug(AoPluginLogCategory.Connection, $"Found {systemInfos.Count} matching BW systems to '{sourceSysInfo?.GetCacheId()}' by SystemId locally." + "\r\n\r\n" + systemInfos.ToTabularString(CoBwRfcSystemInfo.ConnectionProperties) + "\r\n", Array.Empty<object>());
            match = systemInfos.First();
            // A single candidate is accepted without any name or UUID check.
            if (systemInfos.Count == 1)
            {
                systemIndex = 0;
                return true;
            }

            // The SNC/SSO reordering decides which candidate wins and which index is reported.
            systemInfos = systemInfos.OrderBySncSso().ToList();
            match = systemInfos.FilterByNameAndUuid(sourceSysInfo).FirstOrDefault();
            if (match == null && matchProperties)
            {
                string searchInfo = sourceSysInfo.GetUniqueBwSystemId(false);
                CoLogger.Write("Match BW systems with extended properties to '" + searchInfo + "'", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                match = systemInfos.FilterByProperties(sourceSysInfo).FirstOrDefault();
                // This last fallback, which takes the first candidate, applies only when forced
                // refresh is configured.
                if (match == null && UiCommonConfiguration.Instance.ForceRefreshConnectionInfo.Value)
                {
                    CoLogger.Write($"Match {systemInfos.Count} BW systems only by SystemId '{sourceSysInfo?.SystemId}' (just get the first one)", CoLogger.Severity.Information, AoPluginLogCategory.Connection);
                    match = systemInfos.FirstOrDefault();
                }
            }

            CoLogger.Write("Match to " + sourceSysInfo?.SystemId + " (SystemName: " + sourceSysInfo?.SystemName + ", UUID: " + sourceSysInfo?.Uuid + "): " + (match?.ToString() ?? "<none>"), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            // The index refers to the reordered list, and equals Count when there is no match.
            // Example: with 3 candidates and none matched, the result is index 3, count 3 and
            // false.
            systemIndex = ((match != null) ? systemInfos.IndexOf(match) : systemInfos.Count);
            return match != null;
        }

        private static string GetCacheId(this IBwRfcSystemInfo sysInfo)
        {
            // Null parts concatenate as empty text, so infos that differ only by null versus empty
            // fields share a key.
            return (sysInfo != null) ? (sysInfo.SystemId + "_" + sysInfo.Uuid + "_" + sysInfo.SystemName) : string.Empty;
        }

        private static bool TryFindBwSysInfoLocallyCached(this IBwRfcSystemInfo sourceSysInfo, out int systemIndex, out int matchingSystemCount, out IBwRfcSystemInfo match, bool matchProperties = false)
        {
            // The null case reports index 0, unlike the -1 the uncached path reports when nothing
            // is found, and it is not cached.
            if (sourceSysInfo == null)
            {
                systemIndex = 0;
                matchingSystemCount = 0;
                match = null;
                return false;
            }

            if (SysInfoLookupById.TryGetValue(sourceSysInfo.GetCacheId(), out Tuple<int, int, IBwRfcSystemInfo> lookup))
            {
                systemIndex = lookup.Item1;
                matchingSystemCount = lookup.Item2;
                match = lookup.Item3;
                // A cached failure returns false together with the stored index and count.
                return match != null;
            }

            bool result = sourceSysInfo.TryFindBwSysInfoLocally(out systemIndex, out matchingSystemCount, out match, matchProperties);
            // Stores the result whether or not a match was found.
            SysInfoLookupById[sourceSysInfo.GetCacheId()] = Tuple.Create(systemIndex, matchingSystemCount, match);
            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static bool IsEqualByServersSncRouter(this IBwRfcSystemInfo x, IBwRfcSystemInfo y)
        {
            return x.MessageServerName.IsEquivalent(y.MessageServerName) && x.ServerGroup.IsEquivalent(y.ServerGroup) && x.SncPartnerName.IsEquivalent(y.SncPartnerName) && x.SapRouter.IsEquivalent(y.SapRouter);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static bool IsEqualByIdGroupToMsgServer(this IBwRfcSystemInfo x, IBwRfcSystemInfo y)
        {
            // Compares x's server group with y's message server, so swapping the arguments can
            // change the result.
            return !string.IsNullOrWhiteSpace(x.ServerGroup) && x.ServerGroup.IsEquivalent(y.MessageServerName) && x.SystemId.IsEquivalent(y.SystemId);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static bool IsEqualByIdGroupAndMsgServer(this IBwRfcSystemInfo x, IBwRfcSystemInfo y)
        {
            // The server group is compared only when the setting is on; otherwise SystemId and
            // message server are enough.
            return x.SystemId.IsEquivalent(y.SystemId) && x.MessageServerName.IsEquivalent(y.MessageServerName) && (!UseServerGroupInComparison.Value || x.ServerGroup.IsEquivalent(y.ServerGroup));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static bool IsEqualByIdMsgOrGroupInRouterStr(this IBwRfcSystemInfo x, IBwRfcSystemInfo y)
        {
            // A blank group on x cannot contain anything, so the rule fails early.
            if (string.IsNullOrWhiteSpace(x.ServerGroup))
            {
                return false;
            }

            // Slashes around the name make it match only a whole path segment. Example:
            // x.ServerGroup "a/msg1/b" contains "/msg1/" for MessageServerName "msg1", but
            // "a/msg10/b" does not.
            var msgServer = "/" + y.MessageServerName + "/";
            var serverGroup = "/" + y.ServerGroup + "/";
            return x.SystemId.IsEquivalent(y.SystemId) && (x.ServerGroup.Contains(msgServer, StringComparison.OrdinalIgnoreCase) || (UseServerGroupInComparison.Value && x.ServerGroup.Contains(serverGroup, StringComparison.OrdinalIgnoreCase)));
        }

        private static bool IsEqualByMessageOrGroupServer(this HttpToBwRfcSystemInfo x, IBwRfcSystemInfo y)
        {
            // Up to three names are taken from x, including the INA host name when that info is
            // present, and blank values are dropped.
            IEnumerable<string> xList = new string[3] { x.MessageServerName, x.ServerGroup, x.BwInaSystemInfo?.HostName }.Where(delegate(string v)
            {
                return !string.IsNullOrWhiteSpace(v);
            });
            IEnumerable<string> yList = new string[2] { y.MessageServerName, y.ServerGroup }.Where(delegate(string v)
            {
                return !string.IsNullOrWhiteSpace(v);
            });
            // Any single shared name, compared case-insensitively, makes the systems equal.
            return xList.IsIntersecting(yList, StringComparer.OrdinalIgnoreCase);
        }
    }
}
