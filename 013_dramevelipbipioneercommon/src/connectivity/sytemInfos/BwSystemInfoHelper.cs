/*
 * Extension methods that validate, filter, order and identify system-info objects. IsValid checks
 * that enough connection fields are set. WithSnc, WithSso, FilterByProperties and
 * FilterByNameAndUuid narrow a sequence lazily with LINQ, and the OrderBy methods sort it by
 * security flags. GetUniqueBwSystemId builds a string key through JoinProperties, which joins the
 * trimmed, distinct, non-blank parts with underscores; FilterByProperties matches items on that
 * key. IsRemoteOrSsoBwSystem and IsUnderContext classify an ISystemInfo.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    public static class BwSystemInfoHelper
    {
        /// <summary>
        /// Simple validation of system informations are available enough to create a connection. 
        /// <para>
        /// This currently only verify that the message server name or router system number is provided. Furture extensions might expand this validation.
        /// </para>
        /// </summary>
        /// <param name="systemInfo">The systemInfo to validate.</param>
        /// <returns>true if enough information are available. false otherwise.</returns>
        public static bool IsValid(this IBwRfcSystemInfo systemInfo)
        {
            // A null systemInfo is invalid, and so is one where both MessageServerName and
            // ServerGroup are blank.
            var valid = systemInfo != null && (!string.IsNullOrWhiteSpace(systemInfo.MessageServerName) || !string.IsNullOrWhiteSpace(systemInfo.ServerGroup));
            // When only ServerGroup is set, SystemNumber must also parse as an int: ServerGroup
            // "G1" with SystemNumber "00" is valid, and with "x1" it is not. When
            // MessageServerName is set, SystemNumber is never checked.
            if (valid && !string.IsNullOrWhiteSpace(systemInfo.ServerGroup) && string.IsNullOrWhiteSpace(systemInfo.MessageServerName))
            {
                valid = !string.IsNullOrWhiteSpace(systemInfo.SystemNumber) && int.TryParse(systemInfo.SystemNumber, out _);
            }

            return valid;
        }

        public static IEnumerable<IBwRfcSystemInfo> WithSnc(this IEnumerable<IBwRfcSystemInfo> collection, bool status = true)
        {
            // The filter is lazy and matches IsSecure against status, so passing false selects
            // only the non-secure entries.
            return collection.Where(s => s.IsSecure == status);
        }

        public static IEnumerable<IBwRfcSystemInfo> WithSso(this IEnumerable<IBwRfcSystemInfo> collection, bool status = true)
        {
            return collection.Where(s => s.SsoEnabled == status);
        }

        public static IEnumerable<IBwRfcSystemInfo> FilterByProperties(this IEnumerable<IBwRfcSystemInfo> collection, IBwRfcSystemInfo sysInfo)
        {
            // The key is computed once, with ignoreBoeCuid left false, so a non-blank BoeCuid is
            // the key on either side. A null sysInfo throws ArgumentNullException here.
            var sourceUid = GetUniqueBwSystemId(sysInfo);
            return collection.Where(s => string.Equals(sourceUid, GetUniqueBwSystemId(s), StringComparison.OrdinalIgnoreCase));
        }

        public static IEnumerable<IBwRfcSystemInfo> FilterByNameAndUuid(this IEnumerable<IBwRfcSystemInfo> collection, IBwRfcSystemInfo sysInfo)
        {
            // Each criterion is used only when that field on sysInfo is non-blank, and an element
            // matches on either one. If both fields are blank the result is empty.
            var matchByUuid = !string.IsNullOrWhiteSpace(sysInfo.Uuid);
            var matchByName = !string.IsNullOrWhiteSpace(sysInfo.SystemName);
            return collection.Where(s => (matchByUuid && string.Equals(s.Uuid, sysInfo.Uuid, StringComparison.OrdinalIgnoreCase)) || (matchByName && string.Equals(s.SystemName, sysInfo.SystemName, StringComparison.OrdinalIgnoreCase))).Distinct();
        }

        public static IEnumerable<IBwRfcSystemInfo> OrderBySncSso(this IEnumerable<IBwRfcSystemInfo> collection)
        {
            // Descending order on a bool puts true first. Entries are sorted by secure, then
            // SSO-enabled, then higher SncQuality; the sort is stable, so ties keep their input
            // order.
            return collection.OrderByDescending(s => s.IsSecure).ThenByDescending(s => s.SsoEnabled).ThenByDescending(s => s.SncQuality);
        }

        public static IEnumerable<IBwRfcSystemInfo> OrderBySnc(this IEnumerable<IBwRfcSystemInfo> collection)
        {
            return collection.OrderByDescending(s => s.IsSecure).ThenByDescending(s => s.SncQuality);
        }

        /// <summary>
        /// Builds a unique string based on the given parameters of the HttpToBwRfcSystemInfo
        /// </summary>
        public static string GetUniqueBwSystemId(this HttpToBwRfcSystemInfo bwLive)
        {
            // Host and port always form the key, so "host1" and "8000" give "host1_8000".
            var uniqueProperties = new List<string> { bwLive.BwInaSystemInfo.HostName, bwLive.BwInaSystemInfo.Port };
            // When UseSingleConnectionPerDestination is off, SystemIdOnSystemInfoProvider is put
            // in front, giving e.g. "prov1_host1_8000". When it is on, system infos with the same
            // host and port share one key.
            if (!Configuration.ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Value)
            {
                uniqueProperties.Insert(0, bwLive.SystemIdOnSystemInfoProvider); // systemInfo connection needs to be unique
            }

            return JoinProperties(uniqueProperties);
        }

        /// <summary>
        /// Builds a unique string based on the given parameters of the IBwRfcSystemInfo
        /// </summary>
        public static string GetUniqueBwSystemId(this IBwRfcSystemInfo bwSystemInfo, bool ignoreBoeCuid = false)
        {
            if (bwSystemInfo == null)
            {
                throw new ArgumentNullException(nameof(bwSystemInfo));
            }

            // A non-blank BoeCuid is returned as-is, untrimmed, unless ignoreBoeCuid is set.
            if (!ignoreBoeCuid && !string.IsNullOrWhiteSpace(bwSystemInfo.BoeCuid))
            {
                return bwSystemInfo.BoeCuid;
            }

            // ServerGroup is used only when MessageServerName is blank. SystemId "ABC" with
            // ServerGroup "GRP" gives "ABC_GRP".
            var serverConnect = string.IsNullOrWhiteSpace(bwSystemInfo.MessageServerName) ? bwSystemInfo.ServerGroup : bwSystemInfo.MessageServerName;

            return JoinProperties(new[] { bwSystemInfo.SystemId, serverConnect });
        }

        private static string JoinProperties(IEnumerable<string> properties)
        {
            // Blank parts are dropped and the rest trimmed; duplicates are removed ignoring case,
            // keeping the first. So {" A ", "a", "B"} gives "A_B", and all-blank input gives an
            // empty string.
            return string.Join("_", properties.Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()).Distinct(StringComparer.OrdinalIgnoreCase));
        }

        public static bool IsRemoteOrSsoBwSystem(this ISystemInfo sysInfo)
        {
            // Only IBwSystemInfo instances qualify, and a null sysInfo also fails this type test.
            if (!(sysInfo is IBwSystemInfo))
            {
                return false;
            }
            return !sysInfo.IsLocal || sysInfo.SsoEnabled || sysInfo.IsProvidedBySystemInfoProvider;
        }
        public static bool IsUnderContext(this ISystemInfo systemInfo, string contextId, string defaultContextId)
        {
            if (systemInfo == null)
            {
                return false;
            }
            // A null systemInfo has already returned false before contextId is checked. An empty
            // contextId throws, but whitespace passes.
            if (string.IsNullOrEmpty(contextId))
            {
                throw new ArgumentException(nameof(contextId));
            }

            if (contextId.Equals(systemInfo.ContextId, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // An entry in the default context still counts when its Source's ContextId matches.
            // With contextId "C1", default "D", ContextId "D" and Source.ContextId "c1", the
            // result is true; a null Source gives false.
            if(defaultContextId?.Equals(systemInfo.ContextId, StringComparison.OrdinalIgnoreCase) == true)
            {
                return contextId.Equals(systemInfo.Source?.ContextId, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }
    }
}
