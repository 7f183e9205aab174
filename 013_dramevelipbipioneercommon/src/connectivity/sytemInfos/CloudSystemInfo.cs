/*
 * Base for cloud system infos that are identified by a logon URL. SetLogonUrl normalises the URL
 * through FormatUrl and parses it into _logonUri, which HostName, Port, LogonUrl and GetServerUrl
 * all read. Setting the URL, host or description recomputes SystemId through the virtual
 * CreateSystemId, which derived classes override. Equality compares LogonUrl ignoring case, plus
 * SystemDescription and Tenant. XML serialisation writes SystemDescription, LogonUrl and Tenant
 * inside an XmlSystemInfo element, and Deserialize reads them back.
 */
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    [Serializable]
    public abstract class CloudSystemInfo : CoHttpSystemInfo, ICloudSystemInfo, IEquatable<CloudSystemInfo>
    {
        /// <summary>
        /// Fixed at construction and returned by IsLocalOrigin.
        /// </summary>
        private readonly bool _isLocal;
        private string _clientAuthUrl;
        private string _restTokenUrl;

        /// <summary>
        /// Null when no URL was given. A URL that fails to parse as absolute leaves the previous
        /// value in place.
        /// </summary>
        protected Uri _logonUri;

        /// <summary>
        /// SetLogonUrl calls the virtual CreateSystemId, so a derived override runs before the
        /// derived constructor body. It also runs before _isLocal is assigned.
        /// </summary>
        protected CloudSystemInfo(string url, bool isLocal = true)
        {
            SetLogonUrl(url);
            _isLocal = isLocal;
        }

        /// <summary>
        /// The host name of the Logon Url.
        /// </summary>
        public override string HostName
        {
            get => _logonUri?.Host ?? string.Empty;
            set
            {
                // A blank host, or no logon URL, leaves everything unchanged.
                if (string.IsNullOrWhiteSpace(value) || _logonUri == null)
                {
                    return;
                }
                
                // UriBuilder keeps the scheme, port and path and replaces only the host.
                var url = new UriBuilder(_logonUri) { Host = value };
                _logonUri = url.Uri;
                CreateSystemId();
            }
        }

        /// <summary>
        /// The port number of the Logon Url.
        /// </summary>
        public override string Port
        {
            // Uri.Port gives the scheme's default port, e.g. 443 for https, when the URL names
            // none.
            get => _logonUri?.Port.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
            set
            {
                if (_logonUri == null)
                {
                    return;
                }
                
                // An unparseable value stays -1, which UriBuilder treats as the scheme's default
                // port.
                var intValue = -1;
                if (int.TryParse(value, out var portNumber))
                {
                    intValue = portNumber;
                }
                
                var url = new UriBuilder(_logonUri) { Port = intValue };
                _logonUri = url.Uri;
            }
        }

        public override string Scheme
        {
            // The getter always answers https. The setter only records in InitFromSecureUrl
            // whether the given scheme was https.
            get => Uri.UriSchemeHttps; //https:// in all cases
            set => InitFromSecureUrl = Uri.UriSchemeHttps.Equals(value, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The URL to unauthenticated resource
        /// </summary>
        public virtual string LogonUrl
        {
            get => _logonUri?.AbsoluteUri ?? string.Empty;
            set => SetLogonUrl(value);
        }
        public override string SystemDescription
        {
            get => base.SystemDescription;
            set
            {
                base.SystemDescription = value;
                CreateSystemId();
            }
        }

        /// <summary>
        /// The UAA URL used to get the JWT token
        /// </summary>
        public string ClientAuthUrl
        {
            get => _clientAuthUrl;
            // FormatUrl turns blank input into an empty string. Otherwise it trims the value,
            // passes it through ToHttps and strips trailing slashes.
            set => _clientAuthUrl = FormatUrl(value, out _);
        }

        /// <summary>
        /// The endpoint used to exchange the JWT token with SAML or JWT
        /// </summary>
        public string RestTokenUrl
        {
            get => _restTokenUrl;
            set => _restTokenUrl = FormatUrl(value, out _);
        }

        /// <summary>
        /// Specifies if this cloud system is a CF system
        /// </summary>
        public bool IsCloudFoundrySystem { get; set; }

        /// <summary>
        /// The tenant name
        /// </summary>
        public string Tenant { get; set; }

        /// <summary>
        /// The CloudLogonType 
        /// </summary>
        public CloudLogonTypes LogonType { get; set; }

        /// <summary>
        /// Returns true if logonUrl was initialized from https URL
        /// </summary>
        public bool InitFromSecureUrl { get; private set; }

        public override string GetServerUrl()
        {
            return LogonUrl;
        }

        public override void CreateSystemId()
        {
            // Description "Prod" with host "x.cloud" gives "Prod_x.cloud", while "Prod x.cloud"
            // stays as it is. A blank description falls back to SystemName, then HostName.
            SystemId = !string.IsNullOrWhiteSpace(SystemDescription)
                ? SystemDescription + (SystemDescription.Contains(HostName, StringComparison.OrdinalIgnoreCase) ? string.Empty : "_" + HostName)
                : SystemName ?? HostName; // fallback
        }

        public override bool IsLocalOrigin()
        {
            return _isLocal;
        }

        public override object Clone()
        {
            var cloned = base.Clone();

            // The clone gets its own Uri, built from AbsoluteUri.
            if (cloned is CloudSystemInfo systemInfoClone && _logonUri != null)
            {
                systemInfoClone._logonUri = new Uri(_logonUri.AbsoluteUri);
            }

            return cloned;
        }
        public override string ToString()
        {
            return $"{base.ToString()}, Tenant: {Tenant}, LogonType: {LogonType}, IsCloudFoundry: {IsCloudFoundrySystem}";
        }

        public virtual bool Equals(CloudSystemInfo other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The URL is compared ignoring case; description and tenant are compared ordinally and
            // case-sensitively.
            return string.Equals(LogonUrl, other.LogonUrl, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(SystemDescription, other.SystemDescription) &&
                   string.Equals(Tenant, other.Tenant);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CloudSystemInfo);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ (LogonUrl != null ? LogonUrl.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (SystemDescription != null ? SystemDescription.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Tenant != null ? Tenant.GetHashCode() : 0);
                return hashCode;
            }
        }

        public override void Serialize(XmlWriter writer, bool serializeBaseMembers)
        {
            // Derived classes add elements by overriding SerializeInner, so they all stay inside
            // this one element.
            writer.WriteStartElement(XmlSystemInfo);
            SerializeInner(writer, serializeBaseMembers);
            writer.WriteEndElement();
        }

        public override bool Deserialize(XmlNode systemInfoNode, bool deserializeBaseMembers)
        {
            // Each property setter recomputes SystemId, LogonUrl first and SystemDescription again
            // after it. Base members are read, and their result returned, only when
            // deserializeBaseMembers is true.
            LogonUrl = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, nameof(LogonUrl));
            SystemDescription = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, nameof(SystemDescription));
            Tenant = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, nameof(Tenant));
            return !deserializeBaseMembers || DeserializeBaseMembers(systemInfoNode);
        }

        protected override string GetDisplayName()
        {
            var displayName = base.GetDisplayName();
            // The host is appended in brackets unless the display name already contains it,
            // ignoring case: "Prod" with host "x" gives "Prod [x]".
            var showHost = !string.IsNullOrWhiteSpace(HostName) && (displayName is null || !displayName.Contains(HostName, StringComparison.OrdinalIgnoreCase));
            return displayName + (showHost ? " [" + HostName + "]" : string.Empty);
        }

        protected virtual void SerializeInner(XmlWriter writer, bool serializeBaseMembers)
        {
            // Base members are written first when requested. Without them, a system type element
            // is written after the cloud fields.
            if (serializeBaseMembers)
            {
                SerializeBase(writer);
            }

            CoUtils.WriteElementStringIfNotEmpty(writer, nameof(SystemDescription), SystemDescription);
            CoUtils.WriteElementStringIfNotEmpty(writer, nameof(LogonUrl), LogonUrl);
            CoUtils.WriteElementStringIfNotEmpty(writer, nameof(Tenant), Tenant);

            if (!serializeBaseMembers)
            {
                writer.WriteElementString(XmlSystemType, SystemType.ToString());
            }

        }

        protected override void LogSystemInfo(StringBuilder builder)
        {
            // After the section header, only non-empty URL and tenant values are logged, followed
            // by the base class's lines.
            builder.AppendLine("\r\n\t--- CLOUD Specific Info ---\r\n");
            builder.AppendLineIf($"\t{nameof(LogonUrl),-32}: {LogonUrl}", !string.IsNullOrEmpty(LogonUrl));
            builder.AppendLineIf($"\t{nameof(Tenant),-32}: {Tenant}", !string.IsNullOrEmpty(Tenant));
            builder.AppendLine($"\t{nameof(LogonType),-32}: {LogonType}");
            builder.AppendLine($"\t{nameof(IsCloudFoundrySystem),-32}: {IsCloudFoundrySystem}");
            builder.AppendLineIf($"\t{nameof(ClientAuthUrl),-32}: {ClientAuthUrl}", !string.IsNullOrEmpty(ClientAuthUrl));
            builder.AppendLineIf($"\t{nameof(RestTokenUrl),-32}: {RestTokenUrl}", !string.IsNullOrEmpty(RestTokenUrl));
            base.LogSystemInfo(builder);
        }

        private static string FormatUrl(string url, out bool isHttps)
        {
            // isHttps starts as true, so blank input counts as secure.
            isHttps = true;
            return string.IsNullOrWhiteSpace(url) ? string.Empty : url.Trim().ToHttps(out isHttps).TrimEnd('/');
        }

        private void SetLogonUrl(string url)
        {
            // This branch returns before the try block, so clearing the URL does not recompute
            // SystemId.
            if (string.IsNullOrWhiteSpace(url))
            {
                _logonUri = null;
                return;
            }

            try
            {
                // InitFromSecureUrl is updated even when the formatted URL then fails to parse.
                url = FormatUrl(url, out var valid);
                InitFromSecureUrl = valid;
                if (Uri.TryCreate(url, UriKind.Absolute, out var uri))
                {
                    _logonUri = uri;
                }
            }
            finally
            {
                // The finally block recomputes SystemId even when formatting or parsing throws.
                CreateSystemId();
            }
        }

    }
}
