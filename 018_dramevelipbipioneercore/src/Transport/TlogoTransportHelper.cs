/*
 * An extension method that retargets a document's local BW data providers, planning objects,
 * planning design-time system and planning model to transport targets. It does this only when the
 * document's platform system is a BW RFC system. It builds a key-to-id map, asks
 * CrTlogoTransportHelper which keys are to be transported and under which alias, then replaces
 * each matching system info. A matching entry receives either the alias's own target system or a
 * clone of the platform system bound to the plugin's connection context. The system info last
 * replaced decides, through its runtime id, whether the design-time system and the planning model
 * move as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Framework.Extensions;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.Transport
{
    static class TlogoTransportHelper
    {
        
        public static void TlogoApplyTransport(this CrModelApplication app, utils.WorkingModes platform)
        {
            // The skip applies only to a local document on a Local, Unknown or Sac platform; a
            // local document on any other platform continues.
            if ((platform == utils.WorkingModes.Local || platform == utils.WorkingModes.Unknown || platform == utils.WorkingModes.Sac) && 
                (app.WorkingMode == utils.WorkingModes.Local))
            {
                CoLogger.Write(string.Format("TLOGO: Applying of Tlogo transports skipped for local document. Platform: {0}", platform), CoLogger.Severity.Information, null);
                return;
            }
            if (app.PlatformSystem == null)
            {
                CoLogger.Write("TLOGO: Master System not set, so no transport workflow is applied.", CoLogger.Severity.Information, null);
                return;
            }
            if (app.PlatformSystem is CoBwRfcSystemInfo == false)
            {
                CoLogger.Write("TLOGO: Workbook not opened from TLOGO system. No transport workflow is applied.", CoLogger.Severity.Information, null);
                return;
            }
            CoLogger.Write("TLOGO: Master System: " + app.PlatformSystem.SystemName, CoLogger.Severity.Information, null);

            // Keys are the provider key strings and values the data source ids; for duplicate keys
            // the first wins. A null manager gives an empty map.
            Dictionary<string, string> dataProvidersById = app.DataProviderManager?.ToDictionaryAvoidDuplicateKeyUseFirst(
                                dp => dp.Key.StringValue,
                                dp => dp.DataSourceInfo.Id) ?? new Dictionary<string, string>();

            if (app.PlanningObjectManager != null)
            {
                // Planning objects overwrite entries with the same key, so for a key shared with a
                // data provider the planning object's id is kept.
                dataProvidersById.AddRange(
                    app.PlanningObjectManager,
                    p => p.Key.StringValue,
                    p => p.ObjectInfo.Id,
                    throwOnExistingKey: false, overwriteExistingValue: true);
            }

            // The pairs map each key to its alias in the transport; for duplicate keys the first
            // pair wins.
            var dataSourceAliasToBeChecked = CrTlogoTransportHelper.GetDsToBeTransported(dataProvidersById, DocumentConfiguration.Instance.UsePlatformAsDefaultTransportTarget.Value).ToDictionaryAvoidDuplicateKeyUseFirst(i => i.Item1, i => i.Item2);

            // A separate copy for the planning object loop, so keys removed in the provider loop
            // are still found when planning objects are checked.
            var dataSourceAliasToBeCheckedAndObjectAlias = dataSourceAliasToBeChecked.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            

            app.LogDataProvidersAndPlanningObjects();
            CoLogger.Write("TLOGO: List of alias to be transported (for planning also): " + string.Join(", ", dataSourceAliasToBeChecked), CoLogger.Severity.Information, null);

            // This holds the system info of the last entry that was replaced; null means nothing
            // was replaced and the design-time and planning-model steps are skipped.
            ISystemInfo currentSystem = null;
            // Each assignment below takes its own clone of this, so no two entries share one
            // instance.
            var newSystem = (ISystemInfo)((ICloneable)app.PlatformSystem).Clone();
            string connectionContextId = app.ConnectivityContext.ContextId ?? "Default"; //The transport is done only in the connection context of the plugin, so the system infos have the dynamic info only in the context id of the plugin
            newSystem.ContextId = connectionContextId;
            if (app.DataProviderManager != null)
            {
                foreach (models.ICrDataProvider dp in app.DataProviderManager)
                {
                    string sacAliasInTransport;
                    // Only entries whose key is in the map and whose system is local and of BW
                    // type are considered.
                    if (dataSourceAliasToBeChecked.TryGetValue(dp.Key.StringValue, out sacAliasInTransport) && dp.DataSourceInfo.SystemInfo.IsLocal && dp.DataSourceInfo.SystemInfo.SystemType == SystemType.BW_SYSTEM)
                    {
                        //Check first if alias is assigned to another BW system design time, so replace in that case only system info
                        var systemInfoForSacAlias = CrTlogoTransportHelper.GetTargetSystemInfo(sacAliasInTransport, connectionContextId);

                        // An empty alias takes a clone of the platform system, and a non-empty
                        // alias with a known target takes that target. A non-empty alias with no
                        // target leaves the entry unchanged and still in the map.
                        if (string.IsNullOrEmpty(sacAliasInTransport) == true || systemInfoForSacAlias != null)
                        {
                            currentSystem = dp.DataSourceInfo.SystemInfo;
                            dp.DataSourceInfo.SystemInfo = systemInfoForSacAlias ?? (ISystemInfo)((ICloneable) newSystem).Clone();

                            CoLogger.Write("TLOGO: Adapted system of data provider " + dp.Key.StringValue + " from " + (currentSystem?.SystemName ?? "unknown") + " to " + dp.DataSourceInfo.SystemInfo.SystemName, CoLogger.Severity.Information,
                                AoPluginLogCategory.Connection);

                            // Removing the key marks it as handled in the provider map only.
                            dataSourceAliasToBeChecked.Remove(dp.Key.StringValue);
                        }
                    }
                }
            }
            if (app.PlanningObjectManager != null)
            {
                foreach (var po in app.PlanningObjectManager)
                {
                    string sacAliasInTransport;
                    // Planning objects are matched against the second copy, with the same rules as
                    // data providers.
                    if (dataSourceAliasToBeCheckedAndObjectAlias.TryGetValue(po.Key.StringValue, out sacAliasInTransport) && po.ObjectInfo.SystemInfo.IsLocal && po.ObjectInfo.SystemInfo.SystemType == SystemType.BW_SYSTEM)
                    {
                        //Check first if alias is assigned to another BW system design time, so replace in that case only system info
                        var systemInfoForSacAlias = CrTlogoTransportHelper.GetTargetSystemInfo(sacAliasInTransport, connectionContextId);

                        if (string.IsNullOrEmpty(sacAliasInTransport) == true || systemInfoForSacAlias != null)
                        {
                            currentSystem = po.ObjectInfo.SystemInfo;
                            po.ObjectInfo.SystemInfo = systemInfoForSacAlias ?? (ISystemInfo)((ICloneable)newSystem).Clone();
                            CoLogger.Write("TLOGO: Adapted system of planning object " + po.Key.StringValue + " from " + (currentSystem?.SystemName ?? "unknown") + " to " + po.ObjectInfo.SystemInfo.SystemName, CoLogger.Severity.Information,
                                 AoPluginLogCategory.Connection);
                            dataSourceAliasToBeCheckedAndObjectAlias.Remove(po.Key.StringValue);
                        }
                    }
                }
            }

            // The design-time system moves only when its runtime id equals the last replaced
            // system's. If entries on several systems were replaced, only the last one is
            // compared.
            if (currentSystem != null && app.PlanningSystemDesignTime.SystemInfo != null && app.PlanningSystemDesignTime.SystemInfo.RuntimeId == currentSystem.RuntimeId)
            {
                app.SetPlanningSystemDesignTime((ISystemInfo)((ICloneable) newSystem).Clone());
                CoLogger.Write("TLOGO: Adapted planning system design time from " + (currentSystem?.SystemName ?? "unknown") + " to " + newSystem.SystemName, CoLogger.Severity.Information, null);
            }

            if (app.PlanningModel != null && currentSystem != null && app.PlanningModel.SystemInfo != null &&
                app.PlanningModel.SystemInfo.RuntimeId == currentSystem.RuntimeId)
            {
                // The planning model is reassigned only when it is itself local BW, but the log
                // line below is written whenever the runtime ids match.
                if (app.PlanningModel.SystemInfo.IsLocal && app.PlanningModel.SystemInfo.SystemType == SystemType.BW_SYSTEM)
                {
                    app.PlanningModel.SystemInfo = (ISystemInfo)((ICloneable)newSystem).Clone();
                }
                CoLogger.Write("TLOGO: Adapted system info of planning model from " + (currentSystem?.SystemName ?? "unknown") + " to " + newSystem.SystemName, CoLogger.Severity.Information, null);
            }
        }
    }

    
}
