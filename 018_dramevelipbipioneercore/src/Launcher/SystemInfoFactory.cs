/*
 * Turns a launcher destination into a connectivity system info object. The public extension method
 * passes the destination to a type-pattern switch, which hands each supported destination type to
 * its own builder. Each builder copies the URL, system id and related fields into a new system
 * info object. The switch then marks the result as launched from a file. An unsupported
 * destination type is logged and produces null.
 */
using System;
using System.Globalization;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.Launcher
{
    /// <summary>helper class to create systemInfo for all supported destination types 
    /// of the launcher file </summary>
    public static partial class SystemInfoFactory
    {

        /// <summary>
        /// Creates a specific System Info object for a destination
        /// </summary>
        public static dramevel.ip.bi.pioneer.common.connectivity.interfaces.ISystemInfo CreateSystemInfo(
            this ILauncherDestinationType destination)
        {
            return CreateSystemInfoInternal(destination);
        }

        /// <summary>
        /// Creates specific System Info for the destination type
        /// </summary>
        private static 
            dramevel.ip.bi.pioneer.common.connectivity.interfaces.ISystemInfo CreateSystemInfoInternal(ILauncherDestinationType destination)
        {
            dramevel.ip.bi.pioneer.common.connectivity.interfaces.ISystemInfo systemInfo;
            // A null destination matches none of the type patterns and so reaches the default
            // branch.
            switch (destination)
            {
                case BWLauncherDestinationType bwDestination:
                    systemInfo = CreateBWSystemInfo(bwDestination);
                    break;
                case HanaLauncherDestinationType hanaDestination:
                    systemInfo = CreateHanaSystemInfo(hanaDestination);
                    break;
                case SACLauncherDestinationType sacDestination:
                    systemInfo = CreateSACSystemInfo(sacDestination);
                    break;
                case BIPLauncherDestinationType bipDestinationType:
                    systemInfo = CreateBIPSystemInfo(bipDestinationType);
                    break;
                case DWCLauncherDestinationType dwcDestinationType:
                    systemInfo = CreateDWCSystemInfo(dwcDestinationType);
                    break;
                case S4HLauncherDestinationType s4HDestinationType:
                    systemInfo = CreateS4HSystemInfo(s4HDestinationType);
                    break;

                default:
                    CoLogger.Write($"Destination type is not supported {destination.ToString()} .");
                    return null;
            }

            // This flag is set for every supported type after its builder returns. The BIP builder
            // also sets it itself, but only when the URL parses.
            systemInfo.IsLaunchedFromFile = true;
            return systemInfo;
        }

        /// <summary>
        /// Creates system info for BIP type destination.
        /// </summary>
        private static dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBoeSystemInfo CreateBIPSystemInfo(
            BIPLauncherDestinationType destination)
        {
            CoLogger.Write($"Create a BIP System Info for {destination.Url }.");

            var boeSystemInfo = new dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBoeSystemInfo();

            // SessionServiceUrl first receives the whole URL and is replaced by the path alone
            // only if the URL parses as absolute. For example, scheme https, host H, port 8443 and
            // path /p give Hostname and SystemId "H", Port "8443", Scheme "https" and
            // SessionServiceUrl "/p". When the port is omitted, Uri.Port returns the scheme's
            // default port, such as 443 for https.
            var endPoint = destination.Url;
            boeSystemInfo.SessionServiceUrl = endPoint;
            if (Uri.TryCreate(endPoint, UriKind.Absolute, out var endpointUri))
            {
                boeSystemInfo.Hostname = endpointUri.Host;
                boeSystemInfo.Port = endpointUri.Port.ToString(CultureInfo.InvariantCulture);
                boeSystemInfo.Scheme = endpointUri.Scheme;
                boeSystemInfo.SystemId = boeSystemInfo.Hostname;
                boeSystemInfo.SessionServiceUrl = endpointUri.AbsolutePath;
                boeSystemInfo.IsBoeDataSource = true;
                boeSystemInfo.IsLaunchedFromFile = true;
            }

            // The CUID and BoeId are copied only when an OLAP connection is present; otherwise
            // they keep their defaults.
            if (destination.OlapConnection != null)
            {
                boeSystemInfo.BoeCuid = destination.OlapConnection.CUID;
                boeSystemInfo.BoeId = destination.OlapConnection.BoeId;
            }

            return boeSystemInfo;
        }

        /// <summary>
        /// Creates systemInfo for SAC type destination.
        /// </summary>
        private static dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBocHttpSystemInfo CreateSACSystemInfo(
            SACLauncherDestinationType destination)
        {
            CoLogger.Write($"Create a SAC System Info for {destination.Url }.");

            dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBocHttpSystemInfo sacSystemInfo;
            // A non-empty live data connection id selects the live connection variant. Otherwise a
            // plain HTTP system info is created with the constructor flag set to true.
            if (!string.IsNullOrEmpty(destination.LiveDataConnectionID))
            {
                CoLogger.Write($"Create a SAC Live Connection System Info for {destination.LiveDataConnectionID }.");
                sacSystemInfo = new dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.SacLiveConnectionSystemInfo(destination.LiveDataConnectionID);
            }
            else
            {
                sacSystemInfo = new dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBocHttpSystemInfo(true);
            }

            // SystemDescription is first set to the system id and then overwritten with the URL,
            // so its final value is the URL. The same holds in the DWC builder.
            sacSystemInfo.SystemName = destination.SystemId;
            sacSystemInfo.SystemDescription = destination.SystemId;

            var logonUrl = destination.Url;
            sacSystemInfo.LogonUrl = logonUrl;
            sacSystemInfo.SystemDescription = logonUrl;
            
            return sacSystemInfo;
        }

        /// <summary>
        /// Creates systemInfo for DWC type destination.
        /// </summary>
        private static dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.DwcSystemInfo CreateDWCSystemInfo(
            DWCLauncherDestinationType destination)
        {
            CoLogger.Write($"Create a DWC System Info for {destination.Url }.");

            var dwcSystemInfo = new dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.DwcSystemInfo(true);

            dwcSystemInfo.SystemName = destination.SystemId;
            dwcSystemInfo.SystemDescription = destination.SystemId;

            var logonUrl = destination.Url;
            dwcSystemInfo.LogonUrl = logonUrl;
            dwcSystemInfo.SystemDescription = logonUrl;
            return dwcSystemInfo;
        }

        /// <summary>
        /// Creates systemInfo for S4H type destination.
        /// </summary>
        private static dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBwWsSystemInfo CreateS4HSystemInfo(S4HLauncherDestinationType destination)
        {
            CoLogger.Write($"Create a S4H System Info for {destination.LogonUrl }.");

            // Uses the destination's LogonUrl rather than Url. CreateSystemId must run before
            // SystemName is assigned, because SystemName copies the generated SystemId.
            var s4HSystemInfo = new dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBwWsSystemInfo(destination.LogonUrl, true);

            s4HSystemInfo.CreateSystemId();
            s4HSystemInfo.SystemName = s4HSystemInfo.SystemId;

            return s4HSystemInfo;
        }

        /// <summary>
        /// Creates System Info for Hana
        /// </summary>
        private static dramevel.ip.bi.pioneer.common.connectivity.interfaces.IHttpSystemInfo
            CreateHanaSystemInfo(HanaLauncherDestinationType destination)
        {
            CoLogger.Write($"Create a Hana System Info for {destination.Url }.");
            dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoHttpSystemInfo hanaSystemInfo 
                = new dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoHttpSystemInfo();

            hanaSystemInfo.Language = destination.Language;

            // Host, port and scheme are filled only when the URL parses as absolute. Otherwise
            // they stay unset, but the name and description are still copied and CreateSystemId
            // still runs after every field has been assigned.
            if (Uri.TryCreate(destination.Url, UriKind.Absolute, out var endpointUri))
            {
                hanaSystemInfo.HostName = endpointUri.Host;
                hanaSystemInfo.Port = endpointUri.Port.ToString(CultureInfo.InvariantCulture);
                hanaSystemInfo.Scheme = endpointUri.Scheme;
            }

            hanaSystemInfo.SystemName = destination.SystemId;
            hanaSystemInfo.SystemDescription = destination.SystemId;

            hanaSystemInfo.CreateSystemId();
            return hanaSystemInfo;
        }
    }
}
