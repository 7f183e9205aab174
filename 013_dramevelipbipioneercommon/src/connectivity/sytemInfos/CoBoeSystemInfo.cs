using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    /// <summary>
    /// This class holds all connection information needed to connect to a BOE system.
    /// </summary>
    [Serializable]
    public class CoBoeSystemInfo : CoSystemInfo, IEquatable<CoBoeSystemInfo>, IEqualityComparer<CoBoeSystemInfo>
    {
        /// <summary>
        /// This is the maximum length of the most-recent-first CMS history kept by AddCmsSystem.
        /// </summary>
        private const int CmsSystemHistoryMaxLength = 5;

        #region Variables

        private List<string> _cmsNames = new List<string>();
        private string _scheme;
        private string _hostName;
        private string _port;
        private string _sessionServiceUrl;
        private bool _active;
        private string _boeVersion;
        private string _lastUsedAuthentication;
        private CoBoeSsoInfo[] _ssoSystems;
        private bool _useSso;
        private bool _supportsSso;

        #endregion

        #region Properties

        /// <summary>
        /// Hostname
        /// </summary>
        public string Hostname
        {
            get { return _hostName; }
            set { _hostName = value; }
        }

        /// <summary>
        /// Http Scheme
        /// </summary>
        public string Scheme
        {
            get { return _scheme; }
            set { _scheme = value; }
        }

        /// <summary>
        /// Port
        /// </summary>
        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// Webservice Url
        /// </summary>
        public string SessionServiceUrl
        {
            get { return _sessionServiceUrl; }
            set { _sessionServiceUrl = value; }
        }

        /// <summary>
        /// Active
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        /// <summary>
        /// Get or sets if user has been authenticated via SSO
        /// </summary>
        public bool UseSso
        {
            get { return _useSso; }
            set { _useSso = value; }
        }

        /// <summary>
        /// Get or set if current system supports SSO.
        /// </summary>
        public bool SupportsSso
        {
            get { return _supportsSso; }
            set { _supportsSso = value; }
        }

        /// <summary>
        /// Gets or sets the list of configured Single Sign On (SSO) systems
        /// </summary>
        public CoBoeSsoInfo[] SsoSystems
        {
            get { return _ssoSystems; }
            set { _ssoSystems = value; }
        }

        /// <summary>
        /// Boe version
        /// </summary>
        public string BoeVersion
        {
            get { return _boeVersion; }
            set { _boeVersion = value; }
        }

        /// <summary>
        /// Last used authentication
        /// </summary>
        public string LastUsedAuthentication
        {
            get { return _lastUsedAuthentication; }
            set { _lastUsedAuthentication = value; }
        }

        /// <summary>
        /// Constant Property to access the cms names.
        /// </summary>
        public List<string> CMSNames
        {
            get { return _cmsNames; }
        }

        /// <summary>
        /// Indicates whether Sso or secEntreprise is used for logging on to backends.
        /// For the BOE connection, always set to true.
        /// </summary>
        public override bool SsoEnabled { get { return true; } }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an instance with default values.
        /// </summary>
        public CoBoeSystemInfo()
        {
            _systemType = SystemType.BOE_SERVER;
            // The context is set explicitly here, because this class does not apply the
            // DefaultContext fallback the HTTP type uses.
            ContextId = DefaultContext;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Inserts a cms in the configured cms names 
        /// </summary>
        /// <param name="strCmsSystem">
        ///     The String representation of the CMS system to be inserted in CMS names list
        /// </param>
        /// <returns>True if succeeded. False otherwise</returns>
        public bool AddCmsSystem(string strCmsSystem)
        {
            if (string.IsNullOrWhiteSpace(strCmsSystem))
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    // This is checked against Verbose but written as a Warning, so it only appears
                    // when verbose logging is on. StackFrame(1) names the caller.
                    CoLogger.Write(string.Format("Tried to insert an empty / null CMS system value from {0}", new StackFrame(1)), CoLogger.Severity.Warning);
                }

                return false;
            }

            //remove existing entry
            if (_cmsNames.Contains(strCmsSystem))
            {
                _cmsNames.Remove(strCmsSystem);
            }
           
            //add at beginning of the list
            _cmsNames.Insert(0, strCmsSystem);
            
            //remove anything after the allowed maximum
            if (_cmsNames.Count > CmsSystemHistoryMaxLength)
            {
                // This trims the oldest entries, so the list never exceeds 5 after an add.
                _cmsNames.RemoveRange(CmsSystemHistoryMaxLength, _cmsNames.Count - CmsSystemHistoryMaxLength);
            }

            return true;
        }
        /// <summary>
        /// Inserts a list of cms in the configured cms names 
        /// </summary>
        /// <param name="cmsNames">
        /// List containing the string representations of all CMS systems to be inserted in the CMS names list
        /// </param>
        public void AddCmsSystems(IList<string> cmsNames)
        {
            if (cmsNames == null || cmsNames.Count < 1)
            {
                return;
            }
            if (_cmsNames == null)
            {
                _cmsNames = new List<string>();
            }
            // When the list is empty, the input is copied as is, with no duplicate removal, no
            // blank check and no 5-entry limit.
            if (_cmsNames.Count == 0)
            {
                _cmsNames.AddRange(cmsNames);
            }
            else
            {
                // Entries are inserted in reverse so the input order is kept at the front. For
                // example, [X,Y] gives [X,Y,...old].
                for (int i = cmsNames.Count - 1; i >= 0; i--)
                {
                    AddCmsSystem(cmsNames[i]);
                }
            }

        }

        /// <summary>
        /// Deletes a cms from the configured cms names. 
        /// </summary>
        /// <param name="strCmsSystem">
        ///     The String representation of the CMS system that is to be deleted from CMS names list.
        /// </param>
        /// <returns>True if succeeded. False otherwise.</returns>
        public bool DeleteCmsSystem(string strCmsSystem) {
            return _cmsNames.Remove(strCmsSystem);
        }

        /// <summary>
        /// Gets the Dsws version based on the populated boe version and fallback to the standard dsws version if needed
        /// </summary>
        /// <returns>The Dsws version of the system definition</returns>
        public DswsVersion GetDswsVersion()
        {
            try
            {
                // An unparsable or unknown version is logged below and falls back to the standard
                // DSWS version, so this never throws to the caller.
                return BoeVersionHelper.GetDswsVersion(BoeVersionHelper.GetBoeVersion(_boeVersion));
            }
            catch (Exception ex)
            {
                 CoLogger.Write(string.Format("Exception while converting '{0}' to DSWS version of {1}: {2}", _boeVersion, _hostName, ex), CoLogger.Severity.Error);
            }

            return BoeVersionHelper.StandardDswsVersion;
        }

        /// <summary>
        /// Returns the system url
        /// </summary>
        /// <returns>The absolute url of the system</returns>
        public string GetUrl()
        {
            if(string.IsNullOrWhiteSpace(Hostname))
            {
                return string.Empty;
            }
            try
            {
                int port;
                if (!int.TryParse(Port, out port))
                {
                    // A missing or non-numeric port falls back to the scheme default, 443 for
                    // https and 80 otherwise.
                    port = Uri.UriSchemeHttps.Equals(Scheme, StringComparison.OrdinalIgnoreCase) ? 443 : 80;
                }
                // A null or invalid Scheme can make UriBuilder throw. The catch below then returns
                // the bare host name.
                var builder = new UriBuilder(Scheme, Hostname, port, SessionServiceUrl);
                return builder.Uri.AbsoluteUri;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Warning);
                return Hostname ?? string.Empty;
            }
        }
        #endregion

        #region Logging

        /// <summary>
        /// Log settings object to debug category
        /// </summary>
        /// <param name="header">Header text to log</param>
        public override void Log(string header)
        {
            var builder = GetLogInfoBuilder(header);

            builder.AppendLine("\r\n\t--- BOE Specific Info ---\r\n");
            builder.AppendLineIf(string.Format("\t{0,-14}: {1}", "Port", Port), !string.IsNullOrEmpty(Port));
            builder.AppendLine(string.Format("\t{0,-14}: {1}", "Url", GetUrl()));
            builder.AppendLine(string.Format("\t{0,-14}: {1}", "Active", Active));
            builder.AppendLine(string.Format("\t{0,-14}: {1}", "SsoEnabled", SsoEnabled));
            builder.AppendLine(string.Format("\t{0,-14}: {1}", "SupportsSso", SupportsSso));
            builder.AppendLine(string.Format("\t{0,-14}: {1}", "UseSso", UseSso));
            // The line is only added when there are entries, so the empty-list fallback only
            // guards the Join call.
            builder.AppendLineIf(string.Format("\t{0,-14}: {1}", "SsoSystems", string.Join(", ", SsoSystems?.ToList() ?? new List<CoBoeSsoInfo>())), SsoSystems != null && SsoSystems.Any());
            builder.AppendLineIf(string.Format("\t{0,-14}: {1}", "CMSNames", string.Join("; " , CMSNames ?? new List<string>())), CMSNames != null && CMSNames.Any());
            builder.AppendLineIf(string.Format("\t{0,-14}: {1}", "BoeVersion", BoeVersion), !string.IsNullOrEmpty(BoeVersion));
            builder.AppendLineIf(string.Format("\t{0,-14}: {1}", "LastAuth", LastUsedAuthentication), !string.IsNullOrEmpty(LastUsedAuthentication));

            TraceLog.Debug(AoPluginLogCategory.Connection, builder.ToString());
        }
        #endregion

        #region Object Methods

        /// <summary>
        /// Converts this instance to a descriptive string
        /// </summary>
        /// <returns>string Representation of the object</returns>
        public override string ToString()
        {
            return  $"{{Scheme: {Scheme}, HostName: {Hostname}, Port: {Port}, Active: {Active}, " + 
            $"UseSSO: {UseSso}, ServiceUrl: {SessionServiceUrl}, CMS: {(CMSNames != null && CMSNames.Any() ? string.Join("; ", CMSNames) : "<none>") }}}";
        }

        /// <inheritdoc />
        public bool Equals(CoBoeSystemInfo other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // This is the identity check for the connection. LastUsedAuthentication, SupportsSso,
            // BoeVersion, BoeId and Active are excluded here, and only the IEqualityComparer
            // overload compares them.
            return  string.Equals(_scheme, other._scheme, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(_hostName, other._hostName, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(_port, other._port, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(_sessionServiceUrl, other._sessionServiceUrl, StringComparison.OrdinalIgnoreCase)
                    && _systemType == other._systemType
                    && string.Equals(SystemId, other.SystemId, StringComparison.OrdinalIgnoreCase)
                    && _useSso == other._useSso;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return obj.GetType() == GetType() && Equals((CoBoeSystemInfo) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash uses the same fields and the same case-insensitive comparer as Equals, so
            // equal instances hash alike. Keep the two in step.
            unchecked
            {
                var hashCode = (_scheme != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(_scheme) : 0);
                hashCode = (hashCode*397) ^ (_hostName != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(_hostName) : 0);
                hashCode = (hashCode * 397) ^ (_port != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(_port) : 0);
                hashCode = (hashCode * 397) ^ (_sessionServiceUrl != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(_sessionServiceUrl) : 0);
                hashCode = (hashCode * 397) ^ _systemType.GetHashCode();
                hashCode = (hashCode * 397) ^ (SystemId != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(SystemId) : 0);
                hashCode = (hashCode * 397) ^ _useSso.GetHashCode();
                return hashCode;
            }
        }

        /// <inheritdoc />
        public bool Equals(CoBoeSystemInfo x, CoBoeSystemInfo y)
        {
            // Two nulls are equal, while a single null is never equal.
            if (x == null && y == null)
            {
                return true;
            }
            // This is stricter than Equals(other): it also compares saved-state fields. It still
            // hashes through GetHashCode, which covers a subset, so the hash stays consistent.
            return y != null 
                    && (x?.Equals(y) ?? false)
                    && string.Equals(x.LastUsedAuthentication, y.LastUsedAuthentication, StringComparison.OrdinalIgnoreCase)
                    && x.SupportsSso == y.SupportsSso
                    && string.Equals(x.BoeVersion, y.BoeVersion, StringComparison.OrdinalIgnoreCase)
                    && x.BoeId == y.BoeId
                    && x.Active == y.Active
                    && x.UseSso == y.UseSso;
        }

        /// <inheritdoc />
        public int GetHashCode(CoBoeSystemInfo obj)
        {
            // This throws on null, because the method is called on the instance without a check.
            return obj.GetHashCode();
        }

        #endregion
    }
}
