/*
 * Describes a BW InA system reached over HTTP, keyed by a logon URL that is normalized on every
 * assignment. Host name, port and scheme are not stored: each read parses the current URL again.
 * The destination constructor copies the destination's description, or its name when the
 * description is empty, and its root URI. The XML round trip covers only the description, logon
 * URL and schema, so the HTTP destination has to be rebuilt afterwards with SetDestination.
 */
using System;
using System.Security;
using System.Xml;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.ConnectionService.Http;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    [Serializable]
    [SecurityCritical]
    public class CoBwInaSystemInfo : CoHttpSystemInfo
    {
        /// <summary>
        /// Always holds FormatUrl output: an empty string for null or empty input, otherwise the
        /// trimmed URL.
        /// </summary>
        private string _logonUrl;

        /// <summary>
        /// Skipped by binary serialization and never written to XML, so it is null after either
        /// kind of deserialization until SetDestination assigns it.
        /// </summary>
        [NonSerialized]
        private IHttpDestination _cofNwHttpDestination;

        public IHttpDestination CofNwHttpDestination
        {
            get { return _cofNwHttpDestination; }
            private set { _cofNwHttpDestination = value; }
        }

        public string SchemaName { get; set; }

        public string LogonUrl
        {
            get { return _logonUrl; }
            set { _logonUrl = FormatUrl(value); }
        }

        public override string RelativeLogonUrl
        {
            get { return BwInaRelativeLogonUrl; }
        }

        public string BwInaRelativeLogonUrl { get; set; }

        public override string HostName
        {
            // HostName, Port and Scheme return "" when no URL is set; a non-empty URL that is not
            // absolute makes the Uri constructor throw UriFormatException.
            get { return ExtractHostName(); }
        }

        public override string Port
        {
            get { return ExtractPort(); }
        }

        public override string Scheme
        {
            get { return ExtractScheme(); }
        }

        public string Client { get; set; }

        /// <summary>
        /// Chains to the parameterless constructor so the system type is set first; a null
        /// destination throws NullReferenceException on the first member access.
        /// </summary>
        public CoBwInaSystemInfo(IHttpDestination cofNwHttpDestination) : this()
        {
            _cofNwHttpDestination = cofNwHttpDestination;
            SystemDescription = !string.IsNullOrEmpty(cofNwHttpDestination.Description) ?
                cofNwHttpDestination.Description : cofNwHttpDestination.Name;
            LogonUrl = cofNwHttpDestination.ServerRootUri;
        }

        public CoBwInaSystemInfo()
        {
            _systemType = SystemType.BW_INA_SYSTEM;
        }

        public override void Serialize(XmlWriter writer, bool serializeBaseMembers)
        {
            // Base members are written only on request, empty values are left out, and the system
            // type element is always written.
            writer.WriteStartElement(XmlSystemInfo);
            if (serializeBaseMembers)
            {
                SerializeBase(writer); 
            }

            CoUtils.WriteElementStringIfNotEmpty(writer, "SystemDescription", SystemDescription);
            CoUtils.WriteElementStringIfNotEmpty(writer, "LogonUrl", LogonUrl);
            CoUtils.WriteElementStringIfNotEmpty(writer, "Schema", SchemaName);
            writer.WriteElementString(XmlSystemType, SystemType.BW_INA_SYSTEM.ToString());
            writer.WriteEndElement();
        }

        public override bool Deserialize(XmlNode systemInfoNode, bool deserializeBaseMembers)
        {
            // Assigning through the property runs FormatUrl, so a stored trailing slash is dropped
            // on load.
            LogonUrl        = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "LogonUrl");
            SystemDescription = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SystemDescription");
            SchemaName      = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "Schema");

            // Base members are read only when requested; otherwise the result is always true.
            return !deserializeBaseMembers || DeserializeBaseMembers(systemInfoNode);
        }

        public override string GetServerUrl()
        {
            return LogonUrl;
        }

        public override string ToString()
        {
            return $"SystemId: {SystemId}, Name: {SystemName}, Description: {SystemDescription}, IdOnProvider: {SystemIdOnSystemInfoProvider}, " +
                   $"Host: {HostName}, LogonUrl: {LogonUrl}, AuthType: {AuthenticationType}";
        }

        private string ExtractHostName()
        {
            if (string.IsNullOrEmpty(_logonUrl))
            {
                return "";
            }
            var uri = new Uri(_logonUrl);
            return uri.Host;
        }

        private string ExtractPort()
        {
            if (string.IsNullOrEmpty(_logonUrl))
            {
                return "";
            }
            var uri = new Uri(_logonUrl);
            return "" + uri.Port;
        }

        private string ExtractScheme()
        {
            if (string.IsNullOrEmpty(_logonUrl))
            {
                return "";
            }
            var uri = new Uri(_logonUrl);
            return uri.Scheme;
        }

        private string FormatUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }

            url = url.Trim();
            //Remove trailing slash if present
            if (Uri.IsWellFormedUriString(url, UriKind.Absolute) && url.EndsWith("/"))
            {
                url = url.Remove(url.Length - 1);
            }
            return url;
        }

        public override object Clone()
        {
            CoBwInaSystemInfo clone = (CoBwInaSystemInfo)base.Clone();

            // A destination that does not implement ICloneable leaves the clone with a null
            // destination.
            clone.CofNwHttpDestination = (CofNwHttpDestination as ICloneable)?.Clone() as IHttpDestination;

            return clone;
        }

        /// <summary>
        /// Initializes a new IHttpDestination object and sets it into CofNwHttpDestination.
        /// </summary>
        /// <param name="name">The name of the destination. If not provided, then SystemId or SystemIdOnSystemInfoProvider is used.</param>
        public void SetDestination(string name = null)
        {
            // With no usable name, SystemId is used, then SystemIdOnSystemInfoProvider. An empty
            // _logonUrl makes new Uri throw.
            var nameTmp = string.IsNullOrWhiteSpace(name) ? SystemId ?? SystemIdOnSystemInfoProvider : name;
            var uri = new Uri(_logonUrl);
            // Any scheme other than https, compared case-insensitively, maps to Http.
            var isHttps = uri.Scheme.Equals(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase);
            CofNwHttpDestination = new HttpDestination(string.Empty)
            {
                Name = nameTmp,
                Description = !string.IsNullOrEmpty(SystemDescription) ? SystemDescription : SystemId,
                Scheme = isHttps ? DrameVel.Cof.Interfaces.Connection.Destination.HttpScheme.Https : DrameVel.Cof.Interfaces.Connection.Destination.HttpScheme.Http,
                Host = uri.Host,
                Port = uri.Port > 0 ? uri.Port : (isHttps ? 443 : 80)
            };
        }
    }
}
