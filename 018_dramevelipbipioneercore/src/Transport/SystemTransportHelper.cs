namespace dramevel.ip.bi.pioneer.core.Transport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using DrameVel.Cof.Framework.Extensions;

    using dramevel.ip.bi.pioneer.core.Connections.SystemInfoProvider;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.Connectivity.Transport;
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.messagehandling;
    using dramevel.ip.bi.pioneer.common.utils;

    /// <summary>
    /// Helper methods of system transportation.
    /// </summary>
    internal static class SystemTransportHelper
    {
        /// <summary>
        /// Applies transportation according to a given mapping definition.
        /// </summary>
        /// <param name="app">Application whose cloud systems are to be adjusted</param>
        /// <param name="map">Optional, if not given, the map from the settings is used</param>
        /// <param name="platformSystem">Optional platform system replacing the targets if the map requires it</param>
        public static void ApplySystemTransport(
            this CrModelApplication app,
            SystemTransportMap map = null,
            ICloudSystemInfo platformSystem = null)
        {
            // for logging reasons we want all systems that support transportation (= that could also be written by contentlib)
            // even if they are not part of the transporation process
            // so we write all systems down from all providers
            IReadOnlyDictionary<ISystemInfoHolder, ISystemInfo> holderSysInfoDic;
            if (!app.IsTransportable(out holderSysInfoDic))
            {
                return;
            }

            // 1. Ensure HTTPS transportation via SystemTransportMap setting
            if (map == null)
            {
                // Without a configured map path the method quits, even when transport is enforced.
                if (string.IsNullOrWhiteSpace(ConnectionConfiguration.Instance.SystemTransportMap.Value))
                {
                    CoLogger.Write("TRANS: No transport map is set at setting SystemTransportMap, so we quit.", CoLogger.Severity.Information);
                    return;
                }

                map = SystemTransportMap.Instance;
            }

            // stop app initialization if transportation does not work and transportation is enforced and we have a mapping file path
            // we do an early return here so that the error is as early as possible
            if (ConnectionConfiguration.Instance.EnforceSystemTransport.Value && !string.IsNullOrWhiteSpace(ConnectionConfiguration.Instance.SystemTransportMap.Value) && map == null)
            {
                // InvalidateSystemInfo is a lazy iterator, so no host is changed here. The
                // invalidation runs only when ToTabularString below enumerates the sequence, and
                // removing that enumeration would leave the connections untouched.
                var invalidatedSources = holderSysInfoDic.Keys.InvalidateSystemInfo();
                var explanation = CoLanguageOptions.GetLocalizedText("msg.warn.ds.no.refresh", "Following Data Sources will not be refreshed (unless re-targeted using transport map)");
                var subMessage = MessageHelper.CreateError(
                    "Applying system transport is mandatory (Setting: EnforceSystemTransport) for cloud systems, " +
                    "but could not access mapping file '" + ConnectionConfiguration.Instance.SystemTransportMap.Value + "'.", 114227, new object[] { ConnectionConfiguration.Instance.SystemTransportMap.Value })
                    .WithSubMessage(explanation, "\r\n" + invalidatedSources.ToTabularString(), CoeMessageType.Warning);
                // The warning is dropped quietly when no session or messenger exists.
                CrSession.Instance?.Messenger?.Add(subMessage);
                return;
            }

            if (map == null)
            {
                CoLogger.Write("TRANS: No transport map accessible.", CoLogger.Severity.Information);
                return;
            }

            // 2. Change cloud system target URL
            var transportedSources = AdjustSystemInfo(holderSysInfoDic, map, platformSystem).ToList();
            CoLogger.Write(
                string.Format(
                    "TRANS: Transported {0} cloud system(s).{1}",
                    transportedSources.Count,
                    transportedSources.Count < 1 ? string.Empty : "\r\n\r\n" + transportedSources.ToTabularString()),
                CoLogger.Severity.Warning);
        }

        /// <summary>
        /// Determines whether the application is modified and there are valid cloud systems.
        /// </summary>
        /// <param name="app">CrModelApplication to be checked</param>
        /// <param name="holderSysInfoDic">
        /// Connection information for all <c>ICloudSystemInfo</c>.
        /// It is <c>null</c> if the application is not considered transportable.
        /// </param>
        private static bool IsTransportable(
            this CrModelApplication app,
            out IReadOnlyDictionary<ISystemInfoHolder, ISystemInfo> holderSysInfoDic)
        {
            // The out value stays null only when the application is null.
            holderSysInfoDic = null;
            if (app == null)
            {
                CoLogger.Write("TRANS: Got a null application to apply system transport.", CoLogger.Severity.Error);
                return false;
            }

            // Union removes duplicate holders. The planning holder may be null, and null holders
            // are dropped in the filter below.
            var holders = app.DataProviderManager
                .Select(p => p.DataSourceInfo)
                .Union(new ISystemInfoHolder[] { app.PlanningSystemDesignTime });

            // Only holders whose system info resolves to a valid cloud system are kept. Duplicate
            // keys would make ToDictionary throw, but Union already rules them out.
            holderSysInfoDic = holders
                .Where(holder => holder != null && holder.SystemInfo.TryGetCloudSystem())
                .Select(holder => new { Holder = holder, SysInfo = holder.SystemInfo })
                .ToDictionary(o => o.Holder, o => o.SysInfo);

            CoLogger.Write(string.Format("TRANS: Count of cloud systems to be transported: {0}", holderSysInfoDic.Count), CoLogger.Severity.Information);
            // Having no cloud systems means nothing is transportable, and the caller then returns
            // silently.
            return holderSysInfoDic?.Any() == true;
        }

        /// <summary>
        /// Determines whether the given <see cref="ISystemInfo"/> is valid cloud system.
        /// </summary>
        private static bool TryGetCloudSystem(this ISystemInfo systemInfo)
            => TryGetCloudSystem(systemInfo, out _, out _);

        /// <summary>
        /// Determines whether the given <see cref="ISystemInfo"/> is valid cloud system.
        /// </summary>
        private static bool TryGetCloudSystem(this ISystemInfo systemInfo, out ICloudSystemInfo cloudSystem)
            => TryGetCloudSystem(systemInfo, out cloudSystem, out _);

        /// <summary>
        /// Determines whether the given <see cref="ISystemInfo"/> is valid cloud system.
        /// </summary>
        private static bool TryGetCloudSystem(this ISystemInfo systemInfo, out ICloudSystemInfo cloudSystem, out bool isProvider)
        {
            isProvider = false;
            cloudSystem = null;

            if (systemInfo == null)
            {
                return false;
            }

            var systemInfoProvider = (systemInfo.SystemInfoProvider as ICloudSystemInfo);
            // When the provider object is not attached, it is looked up by its provider id.
            if (systemInfoProvider == null && !string.IsNullOrWhiteSpace(systemInfo.SystemInfoProviderId))
            {
                systemInfoProvider = SystemInfoFromSystemInfoProviderRefresher.FindProvider(systemInfo);
            }

            // A provider that is not a SAC or DWC system is ignored, and the system info itself
            // may still qualify.
            if (systemInfoProvider == null || !systemInfoProvider.IsValidCloudSystem())
            {
                systemInfoProvider = null;
            }

            var cloudConnSystemInfo = systemInfo as ICloudSystemInfo;
            if (cloudConnSystemInfo == null || !cloudConnSystemInfo.IsValidCloudSystem())
            {
                cloudConnSystemInfo = null;
            }

            if (systemInfoProvider != null && cloudConnSystemInfo != null)
            {
                // A system that is both served by a cloud provider and is itself a cloud system is
                // rejected outright rather than resolved, so callers such as IsTransportable can
                // fail with this exception.
                throw new InvalidOperationException("Cloud system on a cloud system (LIVE Cloud Connection) is not supported yet.");
            }
            else
            {
                isProvider = systemInfoProvider != null;
            }

            cloudSystem = systemInfoProvider ?? cloudConnSystemInfo;
            return cloudSystem != null;
        }

        /// <summary>
        /// Invalidates the system information of a given <see cref="ISystemInfo"/>, thus the connection becomes erroneous.
        /// </summary>
        /// <param name="dataSources">List of data sources to be invalidated</param>
        /// <returns>Iterated host names of the tampered systems</returns>
        private static IEnumerable<object> InvalidateSystemInfo(this IEnumerable<ISystemInfoHolder> dataSources)
        {
            // The sequence is read twice, once for the log table and once for the loop, so it is
            // materialized first to avoid running the source query twice.
            var holderList = dataSources as IList<ISystemInfoHolder> ?? dataSources.ToList();
            CoLogger.Write(
                "TRANS: Invalidate SystemInfo for the following data sources (due to transport settings):" +
                $"\r\n\r\n{holderList.Select(d => new { d.Name, d.SystemInfo.RuntimeId }).ToTabularString()}",
                CoLogger.Severity.Error);
            foreach (var holder in holderList)
            {
                if (!holder.SystemInfo.TryGetCloudSystem(out var cloudSystem))
                {
                    continue;
                }

                var cloudSystemUri = new UriBuilder(cloudSystem.LogonUrl);
                var original = cloudSystemUri.Host;

                // Other logon URIs result in new SystemInfo, opaque systems
                cloudSystemUri.Host = "not-allowed-" + original;
                // Prefixing the host, for example "tenant.example" becoming
                // "not-allowed-tenant.example", points the logon URL at a host that differs from
                // every configured one, so the connection fails instead of reaching the original
                // system.
                cloudSystem.LogonUrl = cloudSystemUri.Uri.AbsoluteUri;

                // create new runtimeId to avoid existing rpc connection to this system
                cloudSystem.CreateSystemId();

                // Only a provided system whose cloud system is a separate object needs its
                // provider id updated, because otherwise the id would still name the old host.
                if (!ReferenceEquals(cloudSystem, holder.SystemInfo)
                    && holder.SystemInfo.IsProvidedBySystemInfoProvider
                    && !string.IsNullOrWhiteSpace(holder.SystemInfo.SystemInfoProviderId))
                {
                    // also store the new host to the systemInfo which is provided
                    var providerTokens = holder.SystemInfo.SystemInfoProviderId.Split(new[] { '_' },
                        StringSplitOptions.RemoveEmptyEntries);
                    // The host is taken to be the last '_' token of the provider id. For example,
                    // "abc_tenant.example" becomes "abc_not-allowed-tenant.example". Empty tokens
                    // are dropped, so doubled underscores collapse into one in the rebuilt id.
                    providerTokens[providerTokens.Length - 1] = cloudSystemUri.Host;
                    holder.SystemInfo.SystemInfoProviderId = string.Join("_", providerTokens);
                }

                yield return new
                {
                    DataSource = holder.Name,
                    InvalidatedHost = original
                };
            }
        }

        /// <summary>
        /// Adjust cloud system information according to given target mapping.
        /// </summary>
        /// <param name="dsSysInfo">Original system information to be adjusted</param>
        /// <param name="map">The mapping definition to be applied</param>
        /// <param name="platform">Platform system replacing the targets if the map requires it</param>
        /// <returns>Sequence host names of transported systems</returns>
        private static IEnumerable<object> AdjustSystemInfo(
            this IReadOnlyDictionary<ISystemInfoHolder, ISystemInfo> dsSysInfo,
            SystemTransportMap map,
            ICloudSystemInfo platform)
        {
            var usePlatform = map.UsePlatformSystem && platform != null;
            string platformUrl = null;
            if (usePlatform)
            {
                // A port that cannot be parsed becomes -1, which UriBuilder treats as the default
                // port of the scheme.
                var port = int.TryParse(platform.Port, out var parsedPortInt) ? parsedPortInt : -1;
                platformUrl = new UriBuilder(platform.Scheme, platform.HostName, port).Uri.AbsoluteUri;
                CoLogger.Write("Using platform system is required as per mapping file, so all targets will be replaced with " + platformUrl, CoLogger.Severity.Information);
            }

            foreach (var ds in dsSysInfo)
            {
                // A system is skipped when it is not a valid cloud system, when the map gives no
                // target for it, or when its URL already equals the target, compared
                // case-insensitively. In that last case nothing is cloned or logged.
                if (!ds.Value.TryGetCloudSystem(out var cloudSystem, out var isProvider)
                    || !cloudSystem.TryGetTargetUrl(map, out var targetUrl)
                    || string.Equals(cloudSystem.LogonUrl, targetUrl, StringComparison.OrdinalIgnoreCase))
                {
                    // not eligible for transporation
                    continue;
                }

                var origUrl = cloudSystem.LogonUrl;
                if (usePlatform)
                {
                    // replace redirect host by platform host
                    targetUrl = MergeTargetToSource(targetUrl, platformUrl);
                }

                // The cloud system is cloned rather than edited, so the original stays intact and
                // is referenced through TransportationSource.
                var targetSystem = cloudSystem.Clone() as ICloudSystemInfo
                    ?? throw new InvalidOperationException("Could not make a clone of ICloudSystemInfo " + ds.Value.Alias);

                targetSystem.LogonUrl = targetUrl;
                var transportedText = CoLanguageOptions.GetLocalizedText("lbl.transported", "TRANSPORTED");
                targetSystem.SystemDescription = $"[{transportedText}] {targetSystem.HostName}";
                targetSystem.SystemName = targetSystem.SystemDescription;
                targetSystem.TransportationSource = isProvider ? ds.Value.SystemInfoProvider : ds.Value;
                // The id is regenerated after the URL change so that the new system does not share
                // the original's runtime identity. The provider id below depends on this new
                // value.
                targetSystem.CreateSystemId();

                ISystemInfo targetProvider = null;
                if (isProvider)
                {
                    // For provided systems the holder's own system info is cloned and repointed at
                    // the cloned cloud system, so the model-internal system moves with its
                    // provider.
                    targetProvider = ds.Value.Clone() as ISystemInfo
                        ?? throw new InvalidOperationException($"Failed to clone systemInfo {ds.Value}");

                    CoLogger.Write($"TRANS: {targetProvider.RuntimeId} ({targetProvider.SystemIdOnSystemInfoProvider}) is provided by {targetProvider.SystemInfoProviderId}, thus the provider will be replaced.", CoLogger.Severity.Information);
                    targetProvider.SystemInfoProvider = targetSystem;
                    targetProvider.SystemInfoProviderId = targetSystem.SystemId;
                    targetProvider.SystemName = $"{targetProvider.SystemIdOnSystemInfoProvider}@{targetSystem.HostName}";
                    targetProvider.TransportationSource = ds.Value;
                }

                var systemInfo = !isProvider ? targetSystem : targetProvider;
                // Model data sources get the new system through SetRuntimeSystem, and other
                // holders have it assigned directly.
                if (ds.Key is IDataSourceInfo modelDsInfo)
                {
                    modelDsInfo.SetRuntimeSystem(systemInfo);
                }
                else
                {
                    ds.Key.SystemInfo = systemInfo;
                }

                yield return new
                {
                    ds.Key.Name,
                    IsModelInternal = isProvider,
                    OrigUrl = origUrl,
                    TargetUrl = targetUrl
                };
            }
        }

        /// <summary>
        /// Gets the redirection target URL from the given <see cref="ICloudSystemInfo"/>.
        /// </summary>
        /// <param name="sysInfo">Contains URL as source</param>
        /// <param name="map">Mapping definition</param>
        /// <param name="targetUrl">Desired target URL, empty if unsuccessful or no action required</param>
        /// <returns><c>true</c> if retrieval was successful, <c>false</c> otherwise (no error!)</returns>
        private static bool TryGetTargetUrl(this ICloudSystemInfo sysInfo, SystemTransportMap map, out string targetUrl)
        {
            // The out value is empty, not null, whenever false is returned.
            targetUrl = string.Empty;
            var sourceUrl = sysInfo.LogonUrl;
            if (string.IsNullOrWhiteSpace(sourceUrl))
            {
                return false;
            }

            // A mapping that exists but yields a blank target counts as no mapping.
            if (!map.TryGetTarget(sourceUrl, out targetUrl) || string.IsNullOrWhiteSpace(targetUrl))
            {
                return false;
            }

            targetUrl = MergeTargetToSource(sourceUrl, targetUrl);
            return !string.IsNullOrWhiteSpace(targetUrl);
        }

        /// <summary>
        /// Replace all URI features (except relative paths and queries) of source by target.
        /// </summary>
        /// <param name="sourceUrl">Origin source with relative path and queries</param>
        /// <param name="targetUrl">Target to be used</param>
        /// <returns>Adjusted URL as string</returns>
        private static string MergeTargetToSource(string sourceUrl, string targetUrl)
        {
            var srcBuilder = new UriBuilder(sourceUrl);
            var destBuilder = new UriBuilder(targetUrl);

            // Scheme, host and port always come from the target, including a default port that
            // UriBuilder filled in.
            srcBuilder.Scheme = destBuilder.Scheme;
            srcBuilder.Host = destBuilder.Host;
            srcBuilder.Port = destBuilder.Port;

            if (!string.IsNullOrWhiteSpace(destBuilder.Path) && !destBuilder.Path.Equals("/"))
            {
                srcBuilder.Path = destBuilder.Path;
            }

            if (!string.IsNullOrWhiteSpace(destBuilder.Query))
            {
                srcBuilder.Query = destBuilder.Query.Substring(1);
            }

            return srcBuilder.Uri.AbsoluteUri;
        }

        /// <summary>
        /// Determines whether the given <see cref="ISystemInfo"/> is an <see cref="ISacSystemInfo"/>
        /// or <see cref="IDwcSystemInfo"/>.
        /// </summary>
        private static bool IsValidCloudSystem(this ISystemInfo sysInfo)
            => (sysInfo is dramevel.ip.bi.pioneer.common.connectivity.interfaces.ISacSystemInfo)
                || (sysInfo is dramevel.ip.bi.pioneer.common.connectivity.interfaces.IDwcSystemInfo);
    }
}
