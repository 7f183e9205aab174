/*
 * Cloud system info of type S4HC. On top of CloudSystemInfo it adds ApiUrl, SapRouter, IsSecure
 * and IgnoreCertificateIssues, whose XML element names are the constants. ApiUrl is stored only
 * when it differs from a default derived from the logon host; otherwise it is computed when read.
 * SystemId is the logon host whenever one is known. Serialisation, deserialisation, logging and
 * equality each extend the base with these fields.
 */
using System;
using System.Text;
using System.Xml;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    /// <summary>
    /// Class holding information about a bw system
    /// </summary>
    [Serializable]
    public class CoBwWsSystemInfo : CloudSystemInfo, IBwWsSystemInfo
    {
        private const string XmlIsSecure = "IsSecure";

        private const string XmlApiUrl = "ApiUrl";

        private const string XmlSapRouter = "SapRouter";

        private const string XmlIgnoreCertificateIssues = "IgnoreCertificateIssues";

        /// <summary>
        /// Defaults to secure until Deserialize overwrites it from XML.
        /// </summary>
        private bool _isSecure = true;
        private string _apiUrl;
        /// <summary>
        /// This field belongs to this class alone, because the class derives from CloudSystemInfo.
        /// </summary>
        private string _sapRouter;

        #region IBw members

        /// <summary>
        /// Indicates if the logon method is secure.
        /// Always false for BwRfcSystems
        /// e.g. with SNC (Secure Network Connection) for ABAP systems
        /// or https (secure sockets layer) for WS-systems
        /// </summary>
        public bool IsSecure
        {
            get { return _isSecure; }
            set { _isSecure = value; }
        }

        /// <summary>
        /// Contains all router IPs separated by spaces for all possible
        /// routers 
        /// e.g "sap01,sap02,sap03"
        /// e.g for networks "sapsys,1001"
        /// e.g for one or more router entries:"/H/hostname1/S/port1/H/hostname2 S/port2 H/hostname3 S/port3"
        /// </summary>
        public string SapRouter
        {
            get { return _sapRouter; }

            set { _sapRouter = value; }
        }

        /// <summary>
        /// S/4HANA cloud specific, BPS api url
        /// </summary>
        public string ApiUrl
        {
            get
            {
                // A stored override wins, and the getter never returns null.
                if (!string.IsNullOrWhiteSpace(_apiUrl))
                {
                    return _apiUrl;
                }
                return GetDefaultApiUrl();
            }
            set => SetApiUrl(value?.Trim());
        }

        #endregion

        /// <summary>
        /// With no URL, _logonUri is null and ApiUrl reads as empty.
        /// </summary>
        public CoBwWsSystemInfo() : this(null)
        {
        }

        /// <summary>
        /// The base constructor has already run this class's CreateSystemId before these
        /// assignments.
        /// </summary>
        public CoBwWsSystemInfo(string url, bool isLocal = true) : base (url, isLocal)
        {
            _systemType = SystemType.S4HC;
            IgnoreCertificateIssues = false;
            IsReadOnly = true;
        }

        public override bool Equals(CloudSystemInfo other)
        {
            // An object that is not a CoBwWsSystemInfo is never equal, even if its cloud fields
            // match.
            if (!(other is CoBwWsSystemInfo cloud))
            {
               return false;
            }

            return base.Equals(other) && string.Equals(ApiUrl, cloud.ApiUrl, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ (ApiUrl ?? string.Empty).GetHashCode();
        }

        public override bool Deserialize(XmlNode systemInfoNode, bool deserializeBaseMembers)
        {
            // If the base fails, these fields keep their current values.
            if (!base.Deserialize(systemInfoNode, deserializeBaseMembers))
            {
                return false;
            }
            
            var apiUrl = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, XmlApiUrl);
            // A blank or missing ApiUrl element leaves _apiUrl unchanged.
            if(!string.IsNullOrWhiteSpace(apiUrl))
            {
                _apiUrl = apiUrl;
            }
            _sapRouter = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, XmlSapRouter);
            _isSecure = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, XmlIsSecure).ToBool();
            var ignoreCertificateIssues = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, XmlIgnoreCertificateIssues);
            // A missing or blank element means false.
            IgnoreCertificateIssues = !string.IsNullOrWhiteSpace(ignoreCertificateIssues) && ignoreCertificateIssues.ToBool();
            return true;
        }

        public override void CreateSystemId()
        {
            if (!string.IsNullOrWhiteSpace(_logonUri?.Host))
            {
                SystemId = _logonUri.Host;
                return;
            }
            
            base.CreateSystemId();
        }

        protected override void LogSystemInfo(StringBuilder builder)
        {
            builder.AppendLine("\r\n\t--- S/4HANA Cloud Specific Info ---\r\n");
            builder.AppendLineIf($"\t{XmlApiUrl,-32}: {ApiUrl}", !string.IsNullOrEmpty(ApiUrl));
            builder.AppendLineIf($"\t{XmlSapRouter,-32}: {SapRouter}", !string.IsNullOrEmpty(SapRouter));
            builder.AppendLine($"\t{XmlIsSecure,-32}: {IsSecure}");
            builder.AppendLine($"\t{XmlIgnoreCertificateIssues,-32}: {IgnoreCertificateIssues}");
            base.LogSystemInfo(builder);
        }

        protected override void SerializeInner(XmlWriter writer, bool serializeBaseMembers)
        {
            base.SerializeInner(writer, serializeBaseMembers);
            // The raw field is written, so a default ApiUrl never appears in the XML.
            CoUtils.WriteElementStringIfNotEmpty(writer, XmlApiUrl, _apiUrl);
            CoUtils.WriteElementStringIfNotEmpty(writer, XmlSapRouter, _sapRouter);
            writer.WriteElementString(XmlIsSecure, _isSecure.ToString());
            writer.WriteElementString(XmlIgnoreCertificateIssues, IgnoreCertificateIssues.ToString());
        }

        private string GetDefaultApiUrl()
        {
            if (_logonUri == null)
            {
                return string.Empty;
            }
            // Host "my.s4.example" becomes "my-api.s4.example", and a host without a dot gets
            // "-api" at its end. Scheme and port are kept and the path is dropped.
            var firstPointIndex = _logonUri.Host.IndexOf('.');
            var host = firstPointIndex > 0
                ? _logonUri.Host.Substring(0, firstPointIndex) + "-api" + _logonUri.Host.Substring(firstPointIndex)
                : _logonUri.Host + "-api";
            return new UriBuilder(_logonUri.Scheme, host, _logonUri.Port).Uri.AbsoluteUri;
        }

        private void SetApiUrl(string apiUrl)
        {
            if (string.IsNullOrWhiteSpace(apiUrl))
            {
                _apiUrl = null;
                return;
            }

            // A value that is not an absolute URI throws ArgumentException.
            if(!Uri.TryCreate(apiUrl, UriKind.Absolute, out var uri))
            {
                throw new ArgumentException("Invalid api url: " + apiUrl);
            }

            // The Uri-normalised value is compared with the default, so an equal value is not
            // stored.
            if (string.Equals(GetDefaultApiUrl(), uri.AbsoluteUri, StringComparison.OrdinalIgnoreCase))
            {
                _apiUrl = null; // no need to save default value, will be calculated if null
                return;
            }
             
            _apiUrl = uri.AbsoluteUri;
        }
    }
}
