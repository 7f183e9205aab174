/*
 * Provides the fixed, shared lists of locally known systems that can be offered as replacement
 * candidates. These are the SAP Logon entries, local HANA INA systems, SAC, DWC and S/4HANA Cloud
 * systems, and the systems behind the session's current connections. Each list is one static
 * instance, built with a loading function and a localized display name that the base class uses
 * when it fills its entries. None of them is remote, so the base class already treats them as
 * logged on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BiControls.OpenDialogs.Helpers;
using BiControls.SystemReplacement.Interfaces;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Framework.Extensions;

namespace BiControls.SystemReplacement.ViewModel
{
    internal sealed class LocalSystemInfoProvider : ReplacementSystemInfoProviderBase
    { 
        /// <summary>
        /// Private, so the static properties below are the only instances; isRemote stays false,
        /// which makes the base IsLoggedOn true even before Logon runs.
        /// </summary>
        private LocalSystemInfoProvider(Func<IEnumerable<ISystemInfo>> providerFunc, string name)
            : base(providerFunc, name) { }

        /// <summary>
        /// Expression-bodied, so it is localized on every read, including inside the static
        /// initializers below, and their order does not matter.
        /// </summary>
        private static string LocalStr => ConnectionsControlHelper.Localize("lbl.sys.replace.local", "Local");
        
        /// <summary>
        /// Only stores the flag and raises the change notification; the base getter already returns
        /// true for non-remote providers.
        /// </summary>
        public override void Logon()
        {
            // Not required for these local collections
            IsLoggedOn = true;
        }

        // Cache
        public static IReplacementSystemInfoProvider LocalBw { get; } = new LocalSystemInfoProvider(
            () => CoSapLogonIniHelper.Instance.SystemEntries,
            $"{LocalStr} ({ConnectionsControlHelper.Localize("lbl.sys.replace.sap.logon.lands", "SAP Logon Landscape")})");

        // Cache
        public static IReplacementSystemInfoProvider LocalHana { get; } = new LocalSystemInfoProvider(
            () => CrDataSourceHelper.Instance.GetLocalInaSystems(),
            $"{LocalStr} (HANA)");

        // Cache
        public static IReplacementSystemInfoProvider LocalSac { get; } = new LocalSystemInfoProvider(
            () => CrDataSourceHelper.Instance.GetCloudSystems<ISacSystemInfo>(),
            $"{LocalStr} ({ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.sac", "SAC")})");
        /// <summary>
        /// Same pattern as LocalSac; the interface type argument selects which cloud systems are
        /// listed.
        /// </summary>
        public static IReplacementSystemInfoProvider LocalDwc { get; } = new LocalSystemInfoProvider(
            () => CrDataSourceHelper.Instance.GetCloudSystems<IDwcSystemInfo>(),
            $"{LocalStr} ({ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.dwc", "DWC")})");
        /// <summary>
        /// S/4HANA Cloud systems are selected through the IBwWsSystemInfo type.
        /// </summary>
        public static IReplacementSystemInfoProvider LocalS4Hc { get; } = new LocalSystemInfoProvider(
            () => CrDataSourceHelper.Instance.GetCloudSystems<IBwWsSystemInfo>(),
            $"{LocalStr} ({ConnectionsControlHelper.Localize("lbl.sys.replace.sys.typ.s4hc", "S/4HANA Cloud")})");
        // Cache
        public static IReplacementSystemInfoProvider Existing { get; } = new LocalSystemInfoProvider(
            GetExistingConnections,
            $"{LocalStr} ({ConnectionsControlHelper.Localize("lbl.sys.replace.existing.con", "Existing Connections")})");

        /// <summary>
        /// Lists the system infos of the session's open connections, without BOE systems, and keeps
        /// one entry per SystemId.
        /// </summary>
        private static IEnumerable<ISystemInfo> GetExistingConnections()
        {
            try
            {
                // Distinct first drops equal infos shared by several connections, then
                // DistinctBySelector collapses different infos with the same SystemId.
                return CrSession.Instance.GetConnectionManager().Connections.Values
                                .Select(c => new {c, si = c.SystemInfo})
                                .Where(a => !(a.si is CoBoeSystemInfo))
                                .Select(a => a.si)
                                .Distinct()
                                .DistinctBySelector(s => s.SystemId);
            }
            catch (Exception)
            {
                // Any exception while reading the connections gives an empty list instead of
                // propagating to the dialog.
                return Array.Empty<ISystemInfo>();
            }
        }
    }
}
