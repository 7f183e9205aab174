using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using BiControls.OpenDialogs.Helpers;
using BiControls.SystemReplacement.Rules;
using BiControls.SystemReplacement.ViewModel;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.models;

namespace BiControls.SystemReplacement
{
    /// <summary>
    /// Helper class to keep SRU methods which would move to other classes, interfaces, or libraries in AW.
    /// </summary>
    static class SystemReplacementHelper
    {
        /// <summary>
        /// Type-to-property maps are built once per type and shared by all callers. Entries are
        /// never removed.
        /// </summary>
        private static readonly IDictionary<Type, Dictionary<string, PropertyInfo>> TypePropertyLookup =
            new ConcurrentDictionary<Type, Dictionary<string, PropertyInfo>>();

        /// <summary>
        /// Built on the first call to GetLandscapeNames, so the localized labels stay in the UI
        /// language active at that moment.
        /// </summary>
        private static Dictionary<LandscapeTypes, string> _landscapes;

        /// <summary>
        /// Built on the first call to GetSystemTypeShortNames. The short names are fixed labels and
        /// are not localized.
        /// </summary>
        private static Dictionary<SystemType, string> _sysTypeShortNames;
        
        /// <summary>
        /// Returns a list of all available OLAP BIP connections.
        /// </summary>
        /// <returns>True if the session to BIP was established successfully.</returns>
        public static bool TryLogonBip(out List<ICrOlapConnectionInfoObjectWrap> olapConnections)
        {
            // olapConnections is always assigned, so callers get an empty list rather than null
            // whenever this returns false.
            CoLogger.Write("SYS_REP: Initialize BIP SystemInfo for system replacement.", CoLogger.Severity.Information, AoPluginLogCategory.Connection);
            olapConnections = new List<ICrOlapConnectionInfoObjectWrap>();

            try
            {
                IBoeHandler boeHandler = CnSession.Instance.BoeHandler;

                // If no BOE system is active, an empty CoBoeSystemInfo is passed to Connect
                // instead of null.
                CoBoeSystemInfo boeSystemInfo = boeHandler.GetActiveBoeSystem() ?? new CoBoeSystemInfo();

                var connectionInfo = new CoConnectionInfo(boeSystemInfo);
                // A failed connect returns false without throwing. Exceptions raised below are
                // handled by the catch.
                bool established = CnSession.Instance.ConnectionManager.Connect(connectionInfo);
                if (!established)
                {
                    CoLogger.Write("SYS_REP: Could not get the active BOE System " + boeSystemInfo.Hostname + " connected.", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                    return false;
                }

                // The active system is read again after connecting, so the session service belongs
                // to the connected system and not to the placeholder that may have been created
                // above.
                boeSystemInfo = boeHandler.GetActiveBoeSystem();

                var platformService = boeHandler.GetOrAddSessionService(boeSystemInfo).GetPlatformService();
                olapConnections = platformService.GetOlapConnections();
                CoLogger.Write($"SYS_REP: Retrieved {olapConnections.Count} OLAP connections from {boeSystemInfo.Hostname}.", CoLogger.Severity.Information, AoPluginLogCategory.Connection);
            }
            catch (Exception ex)
            {
                // Any failure during logon or retrieval is logged as fatal and turned into false.
                // Nothing is rethrown to the caller.
                CoLogger.Write($"BIP Logon exception: {ex}", CoLogger.Severity.Critical, null);
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Synchronized, so two threads asking for the same type don't both build and store a map.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static IReadOnlyDictionary<string, PropertyInfo> GetPropertyInfos(this Type type)
        {
            if (TypePropertyLookup.TryGetValue(type, out var existing))
            {
                return existing;
            }

            // Lookups ignore case, so "hanainfo" finds HanaInfo. ToDictionary throws if two public
            // instance properties have the same name apart from case.
            var props = type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .ToDictionary(p => p.Name, p => p, StringComparer.OrdinalIgnoreCase);

            TypePropertyLookup[type] = props;
            return props;
        }

        /// <summary>
        /// Tries to get the property value of an ISystemInfo based on a property info dictionary from an SO (see GetPropertyInfos).
        /// Optionally, a subproperty of propertyName can be provided to read from a child object. This will make use of reflection
        /// twice.
        /// </summary>
        /// <param name="instance">The ISystemInfo which to extract a property's value from.</param>
        /// <param name="propertyName">The name of the property to use for extraction, e.g., HanaInfo.</param>
        /// <param name="subPropertyName">The optionally related subproperty name, e.g., Servername.</param>
        /// <param name="propInfos">The pre-built property lookup returned from GetPropertyInfos based on the ISystemInfos SO model.</param>
        /// <param name="value">The resulting value retrieved from the given instance. Returns an empty string if the retrieval fails in any step.</param>
        /// <returns>True if the retrieved value is not null or an empty string.</returns>
        public static bool TryGetPropertyValue(this ISystemInfo instance, string propertyName, string subPropertyName, IReadOnlyDictionary<string, PropertyInfo> propInfos, out string value)
        {
            value = string.Empty;
            try
            {
                // An unknown propertyName returns false and leaves value empty.
                if (!propInfos.TryGetValue(propertyName, out var info))
                {
                    return false;
                }

                var rawValue = info.GetValue(instance);
                // A blank subPropertyName, or a null parent value, skips the second reflection
                // step.
                if (!string.IsNullOrWhiteSpace(subPropertyName) && rawValue != null)
                {
                    var subProperty = rawValue.GetType().GetProperty(subPropertyName, BindingFlags.Instance | BindingFlags.Public);
                    // If the child property doesn't exist, the parent's own value is kept and its
                    // ToString is used.
                    if (subProperty != null)
                    {
                        rawValue = subProperty.GetValue(rawValue);
                    }
                }

                // A null final value leaves value null. This method then returns false.
                value = rawValue != null ? rawValue.ToString() : null;
            }
            catch (Exception)
            {
                // Reflection errors, such as a getter that throws, return false. Value keeps
                // whatever it held when the error occurred.
                return false;
            }

            return !string.IsNullOrWhiteSpace(value);
        }

        public static IReadOnlyDictionary<SystemType, string> GetSystemTypeShortNames()
        {
            // No HanaO-style qualifier is added for the All type. SystemType.All has no short
            // name, so looking it up fails.
            return _sysTypeShortNames ?? (_sysTypeShortNames = new Dictionary<SystemType, string>
            {
                { SystemType.BOC, "SAC" },
                { SystemType.BOE_SERVER, "BIP" },
                { SystemType.BW_SYSTEM,  "BW" },
                { SystemType.DWC,  "DWC" },
                { SystemType.HANA_SYSTEM, "HANA" },
                { SystemType.HANA_ODBC, "HANA ODBC" },
                { SystemType.S4HC, "S/4HANA CLOUD" }
            });
        }

        public static IReadOnlyDictionary<LandscapeTypes, string> GetLandscapeNames()
        {
            // LandscapeTypes.Unknown is shown as "-" without localization.
            return _landscapes ?? (_landscapes = new Dictionary<LandscapeTypes, string>
            {
                {LandscapeTypes.LocalBw, ConnectionsControlHelper.Localize("lbl.sys.replace.bw.lands", "Business Warehouse [On-premise]")},
                {LandscapeTypes.LocalSac, ConnectionsControlHelper.Localize("lbl.sys.replace.sac.lands", "SAP Analytics Cloud")},
                {LandscapeTypes.LocalDwc, ConnectionsControlHelper.Localize("lbl.sys.replace.dwc.lands", "Data Warehouse Cloud")},
                {LandscapeTypes.LocalHana, ConnectionsControlHelper.Localize("lbl.sys.replace.hana.lands", "HANA Systems")},
                {LandscapeTypes.LocalS4Hc, ConnectionsControlHelper.Localize("lbl.sys.replace.s4hc.lands", "S/4HANA Cloud (BW)")},
                {LandscapeTypes.SacLive, ConnectionsControlHelper.Localize("lbl.sys.replace.sac.live.lands", "SAP Analytics Cloud – Live Connections")},
                {LandscapeTypes.Bip, ConnectionsControlHelper.Localize("lbl.sys.replace.bip.lands", "Business Intelligence Platform (BIP)")},
                {LandscapeTypes.Existing, ConnectionsControlHelper.Localize("lbl.sys.replace.existing.con", "Existing Connections")},
                {LandscapeTypes.Unknown, "-"}
            });
        }

        public static IReadOnlyDictionary<SystemType, string> GetSystemTypeNames()
        {
            // A new dictionary is created on each call, so these labels follow the current UI
            // language.
            return new Dictionary<SystemType, string>
            {
                { SystemType.Unknown, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.all", "All Types") },
                { SystemType.BW_SYSTEM, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.bw", "Business Warehouse") },
                { SystemType.HANA_SYSTEM, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.hana", "HANA System") },
                { SystemType.HANA_ODBC, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.hana.o", "HANA ODBC System") },
                { SystemType.BOC, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.sac", "SAP Analytics Cloud") },
                { SystemType.BOE_SERVER, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.bip", "BI Platform") },
                { SystemType.DWC, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.dwc", "Data Warehouse Cloud") },
                { SystemType.S4HC, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.s4hc", "S/4HANA Cloud") }
            };
        }

        public static IReadOnlyDictionary<SystemOwnerTypes, string> GetSystemOwnerTypeNames()
        {
            return new Dictionary<SystemOwnerTypes, string>
            {
                { SystemOwnerTypes.All, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.all", "All Types") },
                { SystemOwnerTypes.DataSource, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.own.typ.ds", "Data Sources") },
                { SystemOwnerTypes.Planning, ConnectionsControlHelper.Localize("lbl.sys.replace.sys.own.typ.plan", "Planning Artifacts") }
            };
        }

        public static bool IsAllowedSource(this ISystemInfo systemInfo)
        {
            // A null info is never allowed. GetPlatform throws for an info on both BIP and SAC.
            return systemInfo != null && systemInfo.IsMatchingReplacementByType(SystemReplacementRules.Instance.AllowedSources);
        }

        public static bool IsAllowedTarget(this ISystemInfo systemInfo)
        {
            return systemInfo != null && systemInfo.IsMatchingReplacementByType(SystemReplacementRules.Instance.AllowedTargets);
        }

        public static bool IsAllowedTarget(this SystemType targetType, PlatformTypes targetPlatform)
        {
            return SystemReplacementRules.Instance.IsAllowedTarget(targetType, targetPlatform);
        }

        public static bool IsAllowedReplacement(this ISystemInfo source, ISystemInfo target)
        {
            // A null on either side is never an allowed replacement.
            if (source == null || target == null)
                return false;
            
            // Both platforms are worked out first. The pair is then checked against the rules
            // together with the system types.
            var sourcePlatform = source.GetPlatform();
            var targetPlatform = target.GetPlatform();
            return IsAllowedReplacement(source.SystemType, sourcePlatform, target.SystemType, targetPlatform);
        }

        public static bool IsAllowedReplacement(this SystemType sourceType, PlatformTypes sourcePlatform, SystemType targetType, PlatformTypes targetPlatform)
        {
            return SystemReplacementRules.Instance.IsAllowedReplacement(sourceType, sourcePlatform, targetType, targetPlatform);
        }

        /// <summary>
        /// Convenience method to create landscape entries. Will mostly not create abstract providers
        /// but always use the active ones.
        /// </summary>
        public static LandscapeEntry GetLandscapeEntry(this LandscapeTypes landscapeType)
        {
            // Returns null for any landscape that the current rules give no target for, so callers
            // must skip null entries.
            switch (landscapeType)
            {
                case LandscapeTypes.LocalBw:
                    // Local landscapes only count targets with PlatformTypes.None. For example, a
                    // BW target on BIP doesn't enable LocalBw.
                    if (!HasTargetType(SystemType.BW_SYSTEM))
                        return null;
                    return new LandscapeEntry(LandscapeTypes.LocalBw, LocalSystemInfoProvider.LocalBw);
                case LandscapeTypes.LocalHana:
                    if (!HasTargetType(SystemType.HANA_SYSTEM))
                        return null;
                    return new LandscapeEntry(LandscapeTypes.LocalHana, LocalSystemInfoProvider.LocalHana);
                case LandscapeTypes.LocalSac:
                    if (!HasTargetType(SystemType.BOC))
                        return null;
                    return new LandscapeEntry(LandscapeTypes.LocalSac, LocalSystemInfoProvider.LocalSac);
                case LandscapeTypes.LocalDwc:
                    if (!HasTargetType(SystemType.DWC))
                        return null;
                    return new LandscapeEntry(LandscapeTypes.LocalDwc, LocalSystemInfoProvider.LocalDwc);
                case LandscapeTypes.LocalS4Hc:
                    if (!HasTargetType(SystemType.S4HC))
                        return null;
                    return new LandscapeEntry(LandscapeTypes.LocalS4Hc, LocalSystemInfoProvider.LocalS4Hc);
                case LandscapeTypes.Bip:
                    // BIP and SAC Live are enabled by any allowed target on that platform,
                    // whatever its system type.
                    if (!HasTargetPlatform(PlatformTypes.BIP))
                        return null;
                    return new LandscapeEntry(LandscapeTypes.Bip, BipSystemInfoProvider.Instance);
                case LandscapeTypes.SacLive:
                    if (!HasTargetPlatform(PlatformTypes.SAC))
                        return null;
                    // SAC Live entries are built from the cloud systems known at call time, not
                    // from a shared provider.
                    var infos = CrDataSourceHelper.Instance.GetCloudSystems<ISacSystemInfo>();
                    return LandscapeEntry.FromSacLive(infos);
                case LandscapeTypes.Existing:
                    if (!SystemReplacementRules.Instance.ShowExistingConnections)
                        return null;
                    return new LandscapeEntry(LandscapeTypes.Existing, LocalSystemInfoProvider.Existing);
                case LandscapeTypes.Unknown:
                    return LandscapeEntry.Unknown;
                default:
                    // An enum value that has no case here throws instead of returning null.
                    throw new InvalidOperationException($"Unknown landscape type {landscapeType}");
            }
        }

        /// <summary>
        /// Convenience method to be independent from upcoming changes regarding SU iteration,
        /// data provider keys, etc. For now this method returns *all* available system info holders
        /// from the given application. Because of inconsistencies in the CR models, some nulls
        /// might be returned and should be checked downstream.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        public static IEnumerable<KeyValuePair<int, ISystemInfoHolder>> GetSystemInfoHolders(this CrModelApplication app)
        {
            if (app == null)
                throw new ArgumentNullException(nameof(app));

            // The int key is the position within its own manager, so data source and planning
            // indexes can overlap. The caller must also know which list a key came from.
            var dataSourceHolders = app.DataProviderManager.Select((dp, i) => new KeyValuePair<int, ISystemInfoHolder>(i, dp.DataSourceInfo));
            var planningHolders = app.PlanningObjectManager.Select((p, i) => new KeyValuePair<int, ISystemInfoHolder>(i, p.ObjectInfo));
            // Union removes pairs that are equal in both index and holder. -1 marks the
            // application's design-time planning system.
            return dataSourceHolders
                .Union(planningHolders)
                .Union(new[] { new KeyValuePair<int, ISystemInfoHolder>(-1, app.PlanningSystemDesignTime) })
                .Where(kvp => kvp.Value?.SystemInfo != null);
        }

        /// <summary>
        /// Convenience method to compare the BOE info of two objects.
        /// </summary>
        public static bool IsEqual(this IBoeObject first, IBoeObject second, bool ignoreBoeId = true)
        {
            // Objects not on BIP are never equal, even to themselves, because there is no CUID and
            // ID to compare.
            if (!first.IsOnBip() || !second.IsOnBip())
            {
                return false;
            }

            // The CUID comparison is ordinal and case-sensitive. The BoeId is compared only when
            // ignoreBoeId is false.
            return string.Equals(first.BoeCuid, second.BoeCuid)
                   && (ignoreBoeId || first.BoeId == second.BoeId);
        }

        #region helper methods

        /// <summary>
        /// Convenience method to determine the platform that an ISystemInfo is on. Currently, this only
        /// differentiates between BIP and SAC. A systemInfo can either be on BIP, on SAC, or on both.
        /// </summary>
        /// <returns>The platform an ISystemInfo's providers are on, or <see cref="PlatformTypes.None"/></returns>
        /// <exception cref="InvalidOperationException">The info is on both SAC and BIP.</exception>
        internal static PlatformTypes GetPlatform(this ISystemInfo systemInfo)
        {
            if (systemInfo == null)
                return PlatformTypes.None;

            // Being on BIP needs both a CUID and a non-zero BoeId. Being on SAC needs a cloud
            // provider and a provider system ID.
            bool bip = systemInfo.IsOnBip();
            bool sac = systemInfo.IsOnSac();

            // An info on both platforms is treated as invalid, not as either platform.
            if (sac && bip)
                throw new InvalidOperationException($"The given system info is on both BIP and SAC: {systemInfo}");

            if (!bip)
            {
                // An info on neither platform yields None. This is also the platform the local
                // landscapes match.
                return !sac ? PlatformTypes.None : PlatformTypes.SAC;
            }
            
            return PlatformTypes.BIP;
        }

        /// <summary>
        /// Convenience method to determine whether the given object is on BIP. It ignores the type of the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static bool IsOnBip(this IBoeObject boeObject)
        {
            // Both a non-blank CUID and a non-zero ID are required. For example, a CUID with BoeId
            // 0 is not on BIP.
            return !string.IsNullOrWhiteSpace(boeObject.BoeCuid) && boeObject.BoeId != 0;
        }

        /// <summary>
        /// Convenience method to determine whether the given object has any of its BIP-related properties filled.
        /// Can be useful under certain circumstances to e.g., determine whether the object is a known object with corrupt
        /// properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static bool HasAnyBipPropertyFilled(this IBoeObject boeObject)
        {
            // True if either value is set. Together with IsOnBip being false, this marks objects
            // that are only partly filled.
            return !string.IsNullOrWhiteSpace(boeObject.BoeCuid) || boeObject.BoeId != 0;
        }

        /// <summary>
        /// Determines whether the ISystemInfo has a cloud (that can be either an SAC, BW Cloud, or S/4HC) landscape.
        /// </summary>
        /// <param name="sysInfo">The source or target ISystemInfo which to inspect.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static bool IsOnSac(this ISystemInfo sysInfo)
        {
            // A null sysInfo yields false.
            return !string.IsNullOrEmpty(sysInfo?.SystemIdOnSystemInfoProvider) && sysInfo.SystemInfoProvider is ICloudSystemInfo;
        }

        internal static bool IsSacLandscape(this LandscapeTypes type)
        {
            // Matches by enum name, so LocalSac and SacLive count, and renaming a member changes
            // the result.
            return type.ToString().ToLower().Contains("sac");
        }

        private static bool IsMatchingReplacementByType(this ISystemInfo systemInfo, IEnumerable<ReplaceableSystem> list)
        {
            var platform = systemInfo.GetPlatform();
            // Both type and platform must match the same rule entry.
            return list.Any(s => s.Type == systemInfo.SystemType && s.Platform == platform);
        }

        private static bool HasTargetPlatform(PlatformTypes platformType)
        {
            return SystemReplacementRules.Instance.AllowedTargets.Any(t => t.Platform == platformType);
        }

        private static bool HasTargetType(SystemType type)
        {
            // Only platform-independent targets count here. Platform-bound targets are checked by
            // HasTargetPlatform.
            return SystemReplacementRules.Instance.AllowedTargets.Any(t => t.Type == type && t.Platform == PlatformTypes.None);
        }

        #endregion
    }
}
