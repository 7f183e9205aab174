using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security;
using System.Xml;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    /// <summary>
    /// Factory and extension helpers that map a SystemType or its name to a concrete ISystemInfo
    /// and classify system types.
    /// </summary>
    public static class SystemInfoCreator
    {
        /// <summary>
        /// Gets the system information by type.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <returns>ISystemInfo.</returns>
        public static ISystemInfo GetSystemInfoByType(this string systemType)
        {
            // Parsing happens before dispatch, so a null, blank or unknown name throws instead of
            // returning null.
            return GetSystemInfoByType(ParseSystemType(systemType));
        }
        
        /// <summary>
        /// Gets instance of SystemInfo, which depends on passed SystemType.
        /// </summary>
        /// <param name="systemType">System type, e.g. BOE, BW, HTTP.</param>
        /// <returns>Concrete instance of ISystemInfo.</returns>
        public static ISystemInfo GetSystemInfoByType(this SystemType systemType)
        {
            // Stays null for any SystemType without a case below, so callers must handle a null
            // result.
            ISystemInfo result = null;

            switch (systemType)
            {
                case SystemType.BOE_SERVER:
                    result = new CoBoeSystemInfo();
                    break;
                case SystemType.BW_SYSTEM:
                    result = new CoBwRfcSystemInfo();
                    break;
                case SystemType.BW_INA_SYSTEM:
                    result = new CoBwInaSystemInfo();
                    break;
                case SystemType.HANA_SYSTEM:
                    result = new CoHanaOdbcSystemInfo();
                    break;
                case SystemType.HTTP:
                    result = new CoHttpSystemInfo();
                    break;
                case SystemType.BOC:
                    result = new CoBocHttpSystemInfo();
                    break;
                case SystemType.DWC:
                    // DWC is the only type constructed with an explicit argument here.
                    result = new DwcSystemInfo(true);
                    break;
                case SystemType.S4HC:
                    // S4HC gets a web-service BW descriptor, yet IsBwSystem still counts it as BW
                    // alongside the RFC type.
                    result = new CoBwWsSystemInfo();
                    break;
                case SystemType.FILE_CSV:
                    result = new CoFileCsvSystemInfo();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Checks whether given SystemType is for a Business Warehouse system.
        /// </summary>
        /// <param name="systemType"></param>
        /// <returns> Can be TRUE, if system is for BW.</returns>
        public static bool IsBwSystem(this SystemType systemType)
        {
            // BW_INA_SYSTEM is not included, so InA-based BW connections are not treated as BW by
            // this check.
            return systemType == SystemType.BW_SYSTEM || systemType == SystemType.S4HC;
        }

        public static bool IsCloudSystem(this SystemType systemType)
        {
            // Only BOC and DWC count as cloud; HTTP and BW_INA_SYSTEM do not, even though they
            // also use HTTP.
            return systemType == SystemType.BOC || systemType == SystemType.DWC;
        }

        internal static SystemType ParseSystemType(this string systemType)
        {
            // Enum.Parse would throw ArgumentNullException on null; this check gives one
            // ArgumentException for null, empty and whitespace alike.
            if (string.IsNullOrWhiteSpace(systemType))
            {
                throw new ArgumentException("Invalid SystemType.");
            }

            // Case-insensitive, so "hana_system" and "HANA_SYSTEM" both parse; Enum.Parse also
            // accepts numeric strings and throws ArgumentException for unknown names.
            return (SystemType)Enum.Parse(typeof(SystemType), systemType, true);
        }

        /// <summary>
        /// Builds a non-local RFC descriptor keyed by the destination's Uuid, with the destination
        /// Name as RuntimeId.
        /// </summary>
        internal static IBwRfcSystemInfo CreateFrom(this IRfcDestination destination)
        {
            var systemInfo = new CoBwRfcSystemInfo(false, destination.Uuid)
            {
                RuntimeId = destination.Name,
                SystemDescription = destination.Description,
                SystemId = destination.SystemId,
                Origin = destination.Origin,
                Client = destination.Client,
                Language = destination.Language,
                MessageServerName = destination.MessageServerName,
                MessageServerService = destination.MessageServerService,
                SystemNumber = destination.SystemNumber,
                ServerGroup = destination.ServerGroup,
                SapRouter = destination.SapRouter,
                GatewayHost = destination.GatewayHost,
                GatewayServiceNo = destination.GatewayServiceNo,
                SncPartnerName = destination.SncPartnerName,
                SncQuality = destination.SncQuality,
                SncNoSso = destination.SncNoSso.ToBool()
            };

            // SNC settings are copied above unconditionally and only switched off afterwards, so
            // an insecure destination never keeps SNC enabled.
            if (!destination.IsSecure)
            {
                systemInfo.DisableSnc();
            }

            return systemInfo;
        }

    }

    /// <summary>
    /// Cloud tenant descriptor that also carries the remote systems reachable through its live data
    /// connections.
    /// </summary>
    [Serializable]
    [SecurityCritical]
    [DebuggerDisplay("{SystemDescription} [{LogonUrl}], LiveConnections={EnabledForLiveDataConnections}")]
    public class CoBocHttpSystemInfo : CloudSystemInfo, ISacSystemInfo, IEquatable<CoBocHttpSystemInfo>
    {
        /// <summary>
        /// Always empty, so the logon URL is used as is, with no path appended.
        /// </summary>
        public override string RelativeLogonUrl
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets or sets the remote system infos.
        /// </summary>
        /// <value>The remote system infos.</value>
        public List<ISystemInfo> RemoteSystems { get; set; }

        /// <summary>
        /// Gets or sets the EnabledForLiveDataConnections.
        /// </summary>
        /// <value>The EnabledForLiveDataConnections.</value>
        public bool EnabledForLiveDataConnections { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsLiveDataConnectionsContainer.
        /// </summary>
        /// <value>IsLiveDataConnectionsContainer.</value>
        public bool IsLiveDataConnectionsContainer { get; set; }

        /// <summary>
        /// Constructor of CoBocHttpSystemInfo.
        /// </summary>
        public CoBocHttpSystemInfo(bool isLocal = true) : this(null, isLocal)
        {
        }

        /// <summary>
        /// Constructor of CoBocHttpSystemInfo.
        /// </summary>
        public CoBocHttpSystemInfo(string url, bool isLocal = true) : base(url, isLocal)
        {
            // New instances default to automatic authentication, planning support and live
            // connections enabled; Deserialize and CopyFrom overwrite the two live flags.
            _authenticationType = SupportedInaAuthTypes.Automatic;
            _systemType = SystemType.BOC;
            RemoteSystems = new List<ISystemInfo>();
            _supportsPlanning = true;
            LogonType = CloudLogonTypes.Default;
            EnabledForLiveDataConnections = true;
        }

        /// <summary>
        /// Writes the SystemInfo Object to a XML structure.
        /// </summary>
        /// <param name="writer">Reference to the XMLWriter interface.</param>
        /// <param name="serializeBaseMembers">Determines whether to serialize base members or not.</param>
        protected override void SerializeInner(XmlWriter writer, bool serializeBaseMembers)
        {
            // The base elements are written first and the two live-connection flags are appended
            // after them inside the same element.
            base.SerializeInner(writer, serializeBaseMembers);

            writer.WriteElementString("EnabledForLiveDataConnections", EnabledForLiveDataConnections.ToString());
            writer.WriteElementString("IsLiveDataConnectionsContainer", IsLiveDataConnectionsContainer.ToString());
        }

        /// <summary>
        /// Loads the system info.
        /// </summary>
        /// <param name="systemInfoNode">The system information node.</param>
        /// <param name="deserializeBaseMembers">Should also base members be deserialized.</param>
        public override bool Deserialize(XmlNode systemInfoNode, bool deserializeBaseMembers)
        {
            // A missing element yields whatever ToBool returns for it, so older XML without these
            // flags does not keep the constructor default of true.
            var enabledForLiveConnectionsAsString                = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "EnabledForLiveDataConnections");
            EnabledForLiveDataConnections                        = enabledForLiveConnectionsAsString.ToBool();
            var isLiveDataConnectionsContainerAsString           = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "IsLiveDataConnectionsContainer");
            IsLiveDataConnectionsContainer                       = isLiveDataConnectionsContainerAsString.ToBool();

            // Base members are read after the flags, and its result alone decides the return
            // value.
            return base.Deserialize(systemInfoNode, deserializeBaseMembers);
        }

        /// <summary>
        /// Copy all member variables from other instance.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
        /// <param name="copyNullOrEmptyValue">A value indicating whether member variables, which are null or empty in the source
        /// system info, should be copied to a not null or not empty target member variable. If
        /// copyNullOrEmptyValue is set to NULL (which is the default value for this parameter), the overwrite
        /// parameter will be taken into account. If copyNullOrEmptyValue is set to TRUE, then null/empty values
        /// will be copied to the target. If FALSE, null/empty values will never be copied to the target. CopyNullOrEmptyValue,
        /// whenever is not null, will take precedence over the overwrite parameter.</param>
        public override void CopyFrom(ISystemInfo source, bool overwrite = false, bool? copyNullOrEmptyValue = null)
        {
            // The live flags are copied only from SAC sources and ignore overwrite and
            // copyNullOrEmptyValue; other sources leave them unchanged.
            if (source is ISacSystemInfo sacSource)
            {
                EnabledForLiveDataConnections = sacSource.EnabledForLiveDataConnections;
                IsLiveDataConnectionsContainer = sacSource.IsLiveDataConnectionsContainer;
            }

            base.CopyFrom(source, overwrite, copyNullOrEmptyValue);
        }

        /// <summary>
        /// Get info about system as a string.
        /// </summary>
        public override string ToString()
        {
            return $"SystemId: {SystemId}, Name: {SystemName}, Description: {SystemDescription}, Host: {HostName}, " +
                   $"LogonUrl: {LogonUrl}, Tenant: {Tenant}, LiveDataEnabled: {EnabledForLiveDataConnections}, IsLiveDataContainer: {IsLiveDataConnectionsContainer}";
        }

        public bool Equals(CoBocHttpSystemInfo other)
        {
            // Base equality is checked first; other must not be null here, because
            // other.EnabledForLiveDataConnections is read after it.
            return base.Equals(other) &&
                   EnabledForLiveDataConnections == other.EnabledForLiveDataConnections &&
                   IsLiveDataConnectionsContainer == other.IsLiveDataConnectionsContainer;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            // An exact type match is required, so a SacLiveConnectionSystemInfo never equals a
            // plain CoBocHttpSystemInfo.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return Equals((CoBocHttpSystemInfo) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // LogonUrl is lowercased, so URLs that differ only in case hash alike; 397 is an
                // odd prime multiplier that mixes the fields.
                var hashCode = LogonUrl?.ToLower().GetHashCode() ?? 0;

                hashCode = (hashCode * 397) ^ (SystemDescription != null ? SystemDescription.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Tenant != null ? Tenant.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ EnabledForLiveDataConnections.GetHashCode();
                hashCode = (hashCode * 397) ^ IsLiveDataConnectionsContainer.GetHashCode();

                return hashCode;
            }
        }
    }
}
