/*
 * Static helpers and extension methods for the open dialogs' browsing models. They resolve a
 * context id and compare browsing models by system and key or by platform and object types. They
 * also find a connection for a system info by trying its aliases in a fixed order through the
 * session's connection manager. Both connection lookup and SetRuntimeId set the system's runtime
 * id first, and MarkAllBrowsingModelsDirty uses that id to find cached models of the same system
 * to clear and flag.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    public static class BrowsingModelHelper
    {
        /// <summary>
        /// Prefers the active application's context id; when that is null, empty or whitespace, it
        /// falls back to the session's open services connectivity context.
        /// </summary>
        public static string GetContextId()
        {
            return string.IsNullOrWhiteSpace(CnSession.Instance.ActiveApplication?.ConnectivityContext?.ContextId)
                ? CnSession.Instance.GetOpenServicesConnectivityContext().ContextId
                : CnSession.Instance.ActiveApplication?.ConnectivityContext?.ContextId;
        }

        /// <summary>
        /// Returns false whenever first or its SystemInfo is null; otherwise both system infos must
        /// be equal and both keys must match, ignoring case.
        /// </summary>
        public static bool IsEqualBySystem(this IBrowsingModel first, IBrowsingModel second)
        {
            return first?.SystemInfo != null && first.SystemInfo.Equals(second?.SystemInfo) && string.Equals(second?.Key, first.Key, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsEqualByObjectTypes(this IBrowsingModel first, IBrowsingModel second)
        {
            // Exactly one null argument gives false here. Two null arguments get past this check
            // but still end false, because a null IsPlanning result is not equal to false.
            if ((first == null && second != null) || (first != null && second == null))
            {
                return false;
            }

            var isResultASharedPackageBm = second?.BrowsingObjectTypes?.IsPlanning() == true;
            var isEqualSoFar = first?.Platform == second?.Platform && first?.BrowsingObjectTypes?.IsPlanning() == isResultASharedPackageBm;
            // Non-planning types match on platform and planning flag alone; planning types must
            // also list the same object types in the same order.
            if (isEqualSoFar && isResultASharedPackageBm)
            {
                isEqualSoFar = first.BrowsingObjectTypes.SequenceEqual(second.BrowsingObjectTypes);
            }

            return isEqualSoFar;
        }

        /// <summary>
        /// Returns a <see cref="CrConnection"/> based on the passed model using the serverAlias.
        /// </summary>
        /// <param name="systemInfo">Model which holds the alias of the connection this method will look for.</param>
        /// <param name="getDefaultConnection">Whether to get only the default connection or additionally also the special connection (for connections created by a local library, like BI Content Loader)</param>
        /// <returns>Returns the matching <see cref="CrConnection"/> or <c>null</c>.</returns>
        public static CrConnection GetConnection(this ISystemInfo systemInfo, bool getDefaultConnection = false)
        {
            if (systemInfo == null)
            {
                return null;
            }

            var connectionManager = CnSession.Instance?.GetConnectionManager();
            if (connectionManager == null)
            {
                return null;
            }

            // Aliases are tried in insertion order: the system alias, then the BW INA alias, then
            // the Default variants, so an exact alias wins over a default one. Distinct drops
            // repeats, and the first non-null connection is returned, or null if none matches.
            var aliases = new List<string>();
            connectionManager.SetSystemRuntimeId(systemInfo);
            aliases.Add(systemInfo.Alias);
            if (systemInfo is HttpToBwRfcSystemInfo httpToBwRfc && httpToBwRfc.BwInaSystemInfo != null)
            {
                aliases.Add(httpToBwRfc.BwInaSystemInfo.Alias);
            }

            if (getDefaultConnection)
            {
                aliases.Add(systemInfo.GetAlias("Default"));
                if (systemInfo is HttpToBwRfcSystemInfo httpToBwRfcForDefault && httpToBwRfcForDefault.BwInaSystemInfo != null)
                {
                    aliases.Add(httpToBwRfcForDefault.BwInaSystemInfo.GetAlias("Default"));
                }
            }

            var matchingconnection =
                aliases.Distinct().Select(connectionManager.GetConnection)
                    .FirstOrDefault(c => c != null);

            return matchingconnection;
        }

        public static void SetRuntimeId(this ISystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                return;
            }

            var connectionManager = CrSession.Instance?.ConnectionManager;
            if (connectionManager == null)
            {
                return;
            }

            connectionManager.SetSystemRuntimeId(systemInfo);
        }

        /// <summary>
        /// Throws InvalidOperationException instead of returning null when the provider has no
        /// platform service for the system.
        /// </summary>
        public static core.boe.CrBoePlatformServiceAbstract GetPlatformService(this common.connectivity.sytemInfos.CoBoeSystemInfo boeSystemInfo) =>
            BrowsingServiceProvider.GetBoePlatformService(boeSystemInfo) ?? throw new InvalidOperationException($"Could not get a valid platform service for system '{boeSystemInfo}'");

        public static string GetRootNodeId(this PlatformTypes platform)
        {
            // Any other platform, including None, gets an empty root node id.
            switch (platform)
            {
                case PlatformTypes.BW:
                    return "Connections";
                case PlatformTypes.BIP:
                    return "SAC_NODE";
                default:
                    return string.Empty;
            }
        }

        public static void MarkAllBrowsingModelsDirty(this ISystemInfo systemInfo, bool clearBm = true)
        {
            if (systemInfo == null)
            {
                return;
            }

            // Only models not yet dirty are picked, matched by equal system info or by the same
            // runtime id, so a repeated call does not clear them again.
            var relatedConnectionsBMs = BrowsingModelProvider
                .GetCache()
                .OfType<IBicsObjectsBrowsingModel>()
                .Where(b => !b.IsDirty && (Equals(systemInfo, b.SystemInfo) || string.Equals(systemInfo.RuntimeId, b.SystemInfo?.RuntimeId)))
                .Distinct();

            foreach (var bm in relatedConnectionsBMs)
            {
                // With clearBm false, the cached nodes stay in place and the model is only flagged
                // dirty.
                if (clearBm)
                {
                    bm.Clear();
                }

                bm.IsDirty = true;
            }
        }
    }
}
