using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using System;
using System.Xml;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using System.Linq;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    /// <summary>
    /// This class holds all connection information needed to calculate the connection 
    /// to a HTTP System.
    /// </summary>
    [Serializable]
    public class CoHttpSystemInfo : CoSystemInfo, IHttpSystemInfo
    {
        private const string InaLogonTarget = "/sap/bc/ina/service/v2/";

        #region Variables

        /// <summary>
        /// The http scheme
        /// </summary>
        protected string _scheme;

        /// <summary>
        /// Configured host name
        /// </summary>
        protected string _hostName;

        private string _sessionServiceUrl;
        private string _proxyServer;

        /// <summary>
        /// Port of server URL
        /// </summary>
        protected string _port;
        private string _proxyServerPort;
        private string _proxyServerUser;
        private string _proxyServerPassword;
        private bool _ignoreCertificateIssues;
        
        /// <summary>
        /// Supported INA authentication types
        /// </summary>
        protected SupportedInaAuthTypes _authenticationType;
        #endregion

        #region Properties

        /// <inheritdoc />
        public override string ContextId
        {
            // A blank or whitespace context on the base falls back to DefaultContext, so readers
            // never see an empty context.
            get { return string.IsNullOrWhiteSpace(base.ContextId) ? DefaultContext : base.ContextId; }
            set { base.ContextId = value; }
        }

        /// <inheritdoc />
        public virtual string HostName
        {
            get
            {
                return _hostName;
            }

            set
            {
                if (CreateFrom(value))
                {
                    return;
                }

                // A plain host name is trimmed, and null becomes an empty string, so HostName is
                // never null after this setter runs.
                _hostName = value != null ? value.Trim() : string.Empty;
            }
        }

        /// <inheritdoc />
        public virtual string Scheme
        {
            get { return _scheme; }
            set { _scheme = value; }
        }

        /// <inheritdoc />
        public virtual string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <inheritdoc />
        public string SessionServiceUrl
        {
            get { return _sessionServiceUrl; }
            set { _sessionServiceUrl = value; }
        }

        /// <inheritdoc />
        public string ProxyServer
        {
            get { return _proxyServer; }
            set { _proxyServer = value; }
        }

        /// <inheritdoc />
        public string ProxyServerPort
        {
            get { return _proxyServerPort; }
            set { _proxyServerPort = value; }
        }

        /// <inheritdoc />
        public string ProxyServerUser
        {
            get { return _proxyServerUser; }
            set { _proxyServerUser = value; }
        }

        /// <inheritdoc />
        public string ProxyServerPassword
        {
            get { return _proxyServerPassword; }
            set { _proxyServerPassword = value; }
        }

        /// <inheritdoc />
        public SupportedInaAuthTypes AuthenticationType
        {
            get { return _authenticationType; }
            set { _authenticationType = value; }
        }

        /// <inheritdoc />
        public bool IgnoreCertificateIssues
        {
            get { return _ignoreCertificateIssues; }
            set { _ignoreCertificateIssues = value; }
        }

        /// <inheritdoc />
        public virtual string RelativeLogonUrl
        {
            get { return InaLogonTarget; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an instance with default values
        /// </summary>
        public CoHttpSystemInfo()
        {
            _systemType = SystemType.HTTP;
        }

        /// <summary>
        /// Creates an instance from an absolute url
        /// </summary>
        /// <param name="url">Absolute url</param>
        public CoHttpSystemInfo(string url)
            : this()
        {
            if (!CreateFrom(url))
            {
                // The first argument of this ArgumentException constructor is the message, and the
                // second is the parameter name.
                throw new ArgumentException("url", "Invalid url: " + url);
            }
        }


        #endregion
        #region SaveLoad
        /// <summary>
        /// Serialize an instance to given XML writer
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void Serialize(XmlWriter writer) { Serialize(writer, true); }

        /// <summary>
        /// Serialize an instance to given XML writer
        /// </summary>
        /// <param name="writer">Writer</param>
        /// <param name="serializeBaseMembers">Should serialize base members</param>
        public virtual void Serialize(XmlWriter writer, bool serializeBaseMembers)
        {
            // write the start element of the system info object
            writer.WriteStartElement(XmlSystemInfo);

            // write common system info
            if (serializeBaseMembers)
            {
                SerializeBase(writer);
            }

            writer.WriteElementStringIfNotEmpty("SystemDescription", SystemDescription);

            // write custom system info
            writer.WriteElementStringIfNotEmpty("HostName", HostName);
            writer.WriteElementStringIfNotEmpty("Port", Port);
            writer.WriteElementStringIfNotEmpty("SessionServiceUrl", SessionServiceUrl);
            writer.WriteElementStringIfNotEmpty("Scheme", Scheme);
            writer.WriteElementStringIfNotEmpty("ProxyServer", ProxyServer);
            writer.WriteElementStringIfNotEmpty("ProxyServerPort", ProxyServerPort);
            writer.WriteElementStringIfNotEmpty("ProxyServerUser", ProxyServerUser);
            // The proxy password is written encrypted for the current user, under its own element,
            // so files that hold it in clear text under ProxyServerPassword still load.
            writer.WriteElementStringIfNotEmpty("EncryptedProxyServerPassword", new CryptoString(ProxyServerPassword).GetEncryptedValue());
            writer.WriteElementStringIfNotEmpty("Language", Language);
            // This is always written, even for None, because the enum never has an empty text
            // form. "G" writes the member name, which the reader parses back.
            writer.WriteElementString("AuthenticationType", AuthenticationType.ToString("G"));

            // write the end element of the system info object
            writer.WriteEndElement();
        }

        /// <summary>
        /// Deserialize an instance from given XML node
        /// </summary>
        /// <param name="systemInfoNode">Node</param>
        /// <returns>True if succeeded, false otherwise</returns>
        public override bool Deserialize(XmlNode systemInfoNode)
        {
            return Deserialize(systemInfoNode, true);
        }

        /// <summary>
        /// Deserialize an instance from given XML node
        /// </summary>
        /// <param name="systemInfoNode">The node</param>
        /// <param name="deserializeBaseMembers">Should deserialize base members</param>
        /// <returns>True if succeed, false otherwise</returns>
        public virtual bool Deserialize(XmlNode systemInfoNode, bool deserializeBaseMembers)
        {
            // read values of common system info
            SystemDescription = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("SystemDescription");

            // read values of HTTP system info
            HostName = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("HostName");
            // HostName is read before Port and Scheme. A URL-shaped host may set port and scheme
            // through CreateFrom, and the assignments below then overwrite them with the stored
            // elements, including empty or null values.
            Port = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("Port");
            SessionServiceUrl = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("SessionServiceUrl");
            Scheme = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("Scheme");
            ProxyServer = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("ProxyServer");
            ProxyServerPort = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("ProxyServerPort");
            ProxyServerUser = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("ProxyServerUser");
            var encryptedProxyServerPassword = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("EncryptedProxyServerPassword");
            ProxyServerPassword = string.IsNullOrEmpty(encryptedProxyServerPassword) ? systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("ProxyServerPassword") : new CryptoString(encryptedProxyServerPassword, false, true).Value;
            Language = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("Language");

            // (MIG760) add AuthenticationType parameter to HTTP system type
            var inaAuthType = systemInfoNode.XMLSelectSingleNodeAndReturnInnerText("AuthenticationType");
            // A missing element maps to Unknown, so files saved without AuthenticationType still
            // load.
            AuthenticationType = string.IsNullOrEmpty(inaAuthType) ? SupportedInaAuthTypes.Unknown : InaAuthenticationType.GetInaAuthenticationTypeFromString(inaAuthType);

            // When base members are skipped, this always reports success.
            return !deserializeBaseMembers || DeserializeBaseMembers(systemInfoNode);
        }
        #endregion
        #region Public
        /// <summary>
        /// Creates a system id from saved data 
        /// </summary>
        public virtual void CreateSystemId()
        {
            // The match is case-sensitive and ordinal, so any scheme other than exactly "https",
            // including null, produces an http identifier.
            var useHttps = Scheme?.Equals(Uri.UriSchemeHttps) ?? false;
            var systemId = string.Empty;
            if (!string.IsNullOrEmpty(HostName))
            {
                if (!string.IsNullOrEmpty(SystemDescription))
                {
                    systemId += SystemDescription + "_";
                }

                systemId += (useHttps ? Uri.UriSchemeHttps : Uri.UriSchemeHttp) + "://";
                systemId += HostName;
                if (!string.IsNullOrEmpty(Port))
                {
                    systemId += ":" + Port;
                }
            }

            SystemId = systemId;
        }

        /// <summary>
        /// Builds the system id for the given connection values
        /// </summary>
        /// <param name="systemDescription">System description</param>
        /// <param name="hostName">Host name</param>
        /// <param name="port">Port</param>
        /// <param name="useHttps">True to use https</param>
        /// <returns>The system id</returns>
        public static string GetSystemId(string systemDescription, string hostName, string port, bool useHttps)
        {
            // HostName goes through its setter, so a full URL passed as hostName is broken down,
            // and its port may be replaced by the port argument.
            var tmpSystem = new CoHttpSystemInfo { HostName = hostName, Port = port };
            tmpSystem.Scheme = useHttps ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;
            tmpSystem.SystemDescription = systemDescription;
            tmpSystem.CreateSystemId();

            return tmpSystem.SystemId;
        }

        /// <summary>
        /// Builds a server URL to access web application server from the host name.
        /// </summary>
        /// <returns>
        /// <para>Scheme, host and, if set, port; string.Empty if no host name is set.</para>
        /// </returns>
        public virtual string GetServerUrl()
        {
            if (string.IsNullOrEmpty(HostName))
            {
                return string.Empty;
            }

            // Only the part before the first '/' is used, so a path in a stored host name is
            // dropped. For example, "srv/sap" gives "srv".
            string host = HostName.Split('/').First();
            if (string.IsNullOrEmpty(Scheme))
            {
                // This getter has a side effect: an empty scheme is saved back as http.
                Scheme = Uri.UriSchemeHttp;
            }

            string serverUrl;
            if (!string.IsNullOrEmpty(Port))
            {
                serverUrl = string.Format("{0}://{1}:{2}", Scheme, host, Port);
            }
            else
            {
                serverUrl = string.Format("{0}://{1}", Scheme, host);
            }

            return serverUrl;
        }
        #endregion
        #region Object Methods

        /// <summary>
        /// Converts this instance to a descriptive string
        /// </summary>
        /// <returns>string Representation of the object</returns>
        public override string ToString()
        {
            // The proxy password is left out of this text on purpose, and so is the debug log
            // below.
            return "SystemId: " + SystemId
                + ", SystemName: " + SystemName
                + ", Scheme: " + Scheme
                + ", HostName: " + HostName
                + ", Port: " + Port
                + ", " + string.Format("SystemDescription: {0}, AuthType: {1}, ", SystemDescription, AuthenticationType)
                + "ProxyServer: " + ProxyServer
                + ", ProxyServerPort: " + ProxyServerPort
                + ", ProxyServerUser: " + ProxyServerUser;
        } //ToString()
        #endregion
        #region Logging

        /// <summary>
        /// Log settings object to debug category
        /// </summary>
        /// <param name="header">Header text to log</param>
        public override void Log(string header)
        {
            var builder = GetLogInfoBuilder(header);

            // The {0,-32} format left-aligns each label in a 32-character column so the values
            // line up in the log.
            builder.AppendLine("\r\n\t--- HTTP Specific Info ---\r\n");
            builder.AppendLineIf(string.Format("\t{0,-32}: {1}", "Scheme", Scheme), !string.IsNullOrEmpty(Scheme));
            builder.AppendLineIf(string.Format("\t{0,-32}: {1}", "Port", Port), !string.IsNullOrEmpty(Port));
            builder.AppendLineIf(string.Format("\t{0,-32}: {1}", "HostName", HostName), !string.IsNullOrEmpty(HostName));
            builder.AppendLineIf(string.Format("\t{0,-32}: {1}", "LogonUrl", RelativeLogonUrl), !string.IsNullOrEmpty(RelativeLogonUrl));
            builder.AppendLine(string.Format("\t{0,-32}: {1}", "AuthenticationType", AuthenticationType));
            builder.AppendLineIf(string.Format("\t{0,-32}: {1}", "Language", Language), !string.IsNullOrEmpty(Language));
            builder.AppendLineIf(string.Format("\t{0,-32}: {1}", "ProxyServer", ProxyServer), !string.IsNullOrEmpty(ProxyServer));
            builder.AppendLineIf(string.Format("\t{0,-32}: {1}", "ProxyServerPort", ProxyServerPort), !string.IsNullOrEmpty(ProxyServerPort));
            builder.AppendLineIf(string.Format("\t{0,-32}: {1}", "ProxyServerUser", ProxyServerUser), !string.IsNullOrEmpty(ProxyServerUser));
            LogSystemInfo(builder);
        }

        /// <summary>
        /// Log settings object to debug category
        /// </summary>
        protected virtual void LogSystemInfo(System.Text.StringBuilder builder)
        {
            DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(AoPluginLogCategory.Connection, builder.ToString());
        }
        #endregion

        #region Helper

        /// <summary>
        /// Creates an instance from given url
        /// </summary>
        /// <param name="url">url</param>
        /// <returns>True if sucessful, false otherwise</returns>
        protected virtual bool CreateFrom(string url)
        {
            Uri oUri;
            const UriKind kind = UriKind.Absolute;
            // Relative strings and URIs without a host, such as "file:" forms, are rejected so the
            // caller can treat the value as a plain host name.
            if (!Uri.TryCreate(url, kind, out oUri) || string.IsNullOrEmpty(oUri.Host))
            {
                return false;
            }
            
            _hostName = oUri.Host;

            // Schemes other than http and https still give a host but keep the current scheme.
            if (Uri.UriSchemeHttp.Equals(oUri.Scheme) || Uri.UriSchemeHttps.Equals(oUri.Scheme))
            {
                _scheme = oUri.Scheme;
            }

            // A default port, such as 80 for http, is not stored, so a later URL is rebuilt
            // without it.
            if (!oUri.IsDefaultPort && oUri.Port > 0)
            {
                _port = oUri.Port.ToString();
            }

            return true;
        }

        #endregion

    }
}
