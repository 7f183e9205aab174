using System;
using System.Net;
using System.Threading.Tasks;
using java.util;
using dramevel.ip.bi.bics.poly.provider.conn;
using dramevel.ip.bi.@base.service.connection;
using DrameVel.Cof.ConnectionService;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    /// <summary>
    /// Base for cloud connections: keeps the CSRF, Java CSRF and OAuth2 access tokens, mirrors them
    /// into the stored SAC credential, and keeps the session alive by pinging it.
    /// </summary>
    public abstract class CloudConnection : HttpConnection, ICloudConnection
    {
        /// <summary>
        /// Serialises every write to SacCredential and to the credential store, since the token
        /// setters run those writes on pool threads.
        /// </summary>
        protected readonly object CredLock = new object();
        /// <summary>
        /// Volatile so that a credential added on one pool thread is seen by the CsrfToken setter
        /// running on another.
        /// </summary>
        protected volatile SacCredential SacCredential;

        /// <summary>
        /// SAC AccessToken information used to authenticate call through OAuth2 protocol
        /// </summary>
        private AccessTokenInfo _apiAccessTokenInfo;

        /// <summary>
        /// Created lazily, and only once, by CheckAndCreateConnection.
        /// </summary>
        private MokuConnectionResource _connectionResource;

        /// <summary>
        /// External browser is used. This can either be OpenIDConnect or OAuth.
        /// </summary>
        protected abstract bool UseExternalBrowser { get; }

        public abstract Properties LandscapeProperties { get; }
        public abstract ICloneableConnection CloneAndReplaceSystemInfo(ISystemInfo systemInfo);

        protected abstract CloudConnection Clone();

        protected CloudConnection(ICloudSystemInfo systemInfo, ISessionCookiesProvider sessionCookiesProvider = null)
            : base(systemInfo, sessionCookiesProvider)
        {
        }

        protected CloudConnection(ICloudSystemInfo systemInfo, HttpConnection friend, ISessionCookiesProvider sessionCookiesProvider = null)
            : base(systemInfo, friend, sessionCookiesProvider)
        {
        }

        /// <summary>
        /// Indicates if the connection utilizes the API. i.e. communicates with the backend using header 'X-CSRF-Token'.
        /// Set it to 'true' if the connection wants to use the value from 'X-CSRF-Token-Java'
        /// </summary>
        protected virtual bool IsApiConnection => false;

        /// <summary>
        /// Ping URL called by Session Ping timer to keep session alive
        /// </summary>
        protected virtual string SessionPingUrl { get; } = "/api/v1/internal/models?top=0";

        #region Properties

        public override object ConnectionObject
        {
            get
            {
                // Builds the resource on first access, so LandscapeProperties must already be
                // valid by then.
                CheckAndCreateConnection();
                return _connectionResource;
            }
        }

        /// <summary>
        /// XCsrfToken used to authenticate call through OAuth2 protocol
        /// </summary>
        public string XCsrfJavaToken { get; set; }

        /// <summary>
        /// Language from Data Access Workspace default settings
        /// </summary>
        public string DataAccessCulture { get; set; }

        /// <summary>
        /// Language from logon dialog
        /// </summary>
        public string LogonCulture { get; set; }

        /// <summary>
        /// SAC AccessTokenInfo used to authenticate call through OAuth2 protocol
        /// </summary>
        public AccessTokenInfo ApiAccessTokenInfo { get => _apiAccessTokenInfo; set
            {
                // The field is assigned before the logon-type check, so requests use the new token
                // even when it is never stored.
                _apiAccessTokenInfo = value;

                // Only OpenIDConnect logons keep their access token in the credential store; every
                // other logon type keeps the token in memory only.
                if (SystemInfo is ISacSystemInfo systemInfo && !systemInfo.LogonType.HasFlag(CloudLogonTypes.UserCredentials))
                {
                    CoLogger.Write($"Saving the new access token to Credential Store is not done due to the LogonType {systemInfo.LogonType} specified by the user.", CoLogger.Severity.Warning, null);
                    return;
                }

                // Runs in the background and is not awaited, so the setter returns before the
                // credential is stored; a failure is only logged.
                Task.Run(() =>
                {
                    lock (CredLock)
                    {
                        // The store key is the root URL, so all connections to one server share a
                        // single credential entry.
                        var key = SacCredentialManager.GetRootUrl(GetServerUrl());
                        SacCredential = SacCredentialManager.Add(_apiAccessTokenInfo, key, User, SessionCookies, SystemInfo.SystemType);

                        // A null result leaves SacCredential null, and later CsrfToken updates
                        // then skip saving.
                        if (SacCredential == null)
                        {
                            CoLogger.Write($"Could not add the SAC credential for URL '{key}' to credential store.", CoLogger.Severity.Error, null);
                        }
                    }

                });
            } }

        public override string CsrfToken
        {
            get => base.CsrfToken;
            set
            {
                // The in-memory token is updated at once; the stored copy follows asynchronously.
                base.CsrfToken = value;
                Task.Run(() =>
                {
                    lock (CredLock)
                    {
                        // Saves only when a credential exists and the token is not blank, so
                        // clearing the token never wipes the stored value.
                        if (SacCredential != null && !string.IsNullOrWhiteSpace(value))
                        {
                            SacCredential.XCsrfToken = value;
                            SacCredentialManager.Save();
                        }
                    }
                });
            }
        }

        #endregion

        #region IConnection methods

        public override async Task Connect(string user, string password, string ticket)
        {
            var url = GetServerUrl();

            // An empty URL ends the method without connecting and without throwing, so IsConnected
            // keeps its old value.
            if (string.IsNullOrEmpty(url))
            {
                CoLogger.Write("Could not get ServiceUrl from HttpSystemInfo", CoLogger.Severity.Warning, null);
                return;
            }

            //Verify authentication
            if(HttpSystemInfo.AuthenticationType != SupportedInaAuthTypes.Automatic)
            {
                throw new InvalidOperationException($"SAC Systems only support authentication type AUTOMATIC. Current type: {HttpSystemInfo.AuthenticationType}");
            }

            var uri = new Uri(url);
            // Every connect starts from an empty cookie jar, so cookies from an earlier session
            // are not reused.
            SessionCookies = new CookieContainer();

            HandleAutomaticLogon();

            // The browser logon must have set IsConnected; otherwise we fail here before asking
            // for a CSRF token.
            if (UseExternalBrowser && !IsConnected)
            {
                throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED,
                    "Authentication failed and not connected. Please check log file for more details.");
            }

            // The CSRF token has to be fetched before the connection is marked connected and
            // before the ping starts.
            await RequestCsrfTokenAsync(uri, null).ConfigureAwait(false);

            IsConnected = true;

            // Set after connecting, so GetConnectionLanguage then returns this value and skips its
            // culture fallbacks.
            Language = CloudConnectionDefaultLanguageProvider.GetDefaultLogonLanguage(this);

            var interval = SacConfiguration.Instance.SacHttpSessionPingInterval.Value; 
            SessionPing = new CrHanaHttpSessionPing(this, interval, SessionPingUrl, "AO_SAC_HTTP_SESSION_PING");
            SessionPing.Start();
        }

        public override void Close()
        {
            // Stops the session ping as part of closing; 4000 is passed as the wait limit.
            Close(CloseSessionPing, 4000);
        }

        public override string GetConnectionLanguage()
        {
            // Order is explicit Language, then DataAccessCulture, then LogonCulture, then "EN".
            if (!string.IsNullOrWhiteSpace(Language))
            {
                return Language;
            }

            var dataAccessLanguage = DataAccessCulture == null ? null : LanguageService.GetLanguage(DataAccessCulture);
            if (!string.IsNullOrWhiteSpace(dataAccessLanguage))
            {
                return dataAccessLanguage;
            }

            var logonLanguage = LogonCulture == null ? null : LanguageService.GetLanguage(LogonCulture);
            if (string.IsNullOrWhiteSpace(logonLanguage))
            {
                return "EN";
            }

            return logonLanguage;
        }

        private void CloseSessionPing()
        {
            // The using block disposes the ping even when Close throws, and it is also safe when
            // SessionPing is null.
            using (SessionPing)
            {
                SessionPing?.Close();
            }
        }

        #endregion

        /// <summary>
        /// Clone a connection object and set/replace a new created SystemInfo object given by the caller.
        /// 1. if one data member of the cloned object has a non-null value but its counterpart in given SystemInfo object is null, the data member will be taken from cloned Object.
        /// 2. if one data member of the cloned object has a non-null value and its counterpart in given SystemInfo object also has a non-null value, the data member in the cloned object is usually overwritten
        /// by the value of given SystemInfo object with some exceptions: e.g. Alias / ContextId will always be taken from given SystemInfo. 
        /// Please refer to the SystemInfoMerger implementation for the detail.
        /// </summary>
        /// <param name="systemInfo">the systemInfo holding the desired value for new connection</param>
        /// <returns></returns>
        protected ICloneableConnection CloneAndReplaceSystemInfo<T>(ISystemInfo systemInfo) where T : ICloudSystemInfo
        {
            T newSystemInfo;
            // The type check comes before Clone, so a wrong type never creates a connection.
            if (systemInfo is T newInfo)
            {
                newSystemInfo = newInfo;
            }
            else
                throw new ArgumentException($"Parameter {nameof(systemInfo)} must be of type {typeof(T).Name}");
            // The clone is built from the current SystemInfo and keeps it until the merged one is
            // assigned at the end.
            CloudConnection cloudConnection = Clone();

            //copy original cloud dev data provider infos if newSystemInfo does not contain it.
            if (systemInfo.SystemInfoProvider == null && SystemInfo.SystemInfoProvider != null)
            {
                ISystemInfo devDataSystemInfo = SystemInfoMerger.Clone(SystemInfo.SystemInfoProvider);
                // The provider copy takes the new ContextId so that it matches the target context
                // rather than the source one.
                devDataSystemInfo.ContextId = systemInfo.ContextId; // always use the contextId from 'system' as newSystemInfo already contains the Alias information from the RT Editor.
                systemInfo.SystemInfoProvider = devDataSystemInfo;
            }

            if (string.IsNullOrWhiteSpace(systemInfo.SystemInfoProviderId) && !string.IsNullOrWhiteSpace(SystemInfo.SystemInfoProviderId))
            {
                systemInfo.SystemInfoProviderId = SystemInfo.SystemInfoProviderId;
            }

            if (string.IsNullOrWhiteSpace(systemInfo.SystemIdOnSystemInfoProvider) && !string.IsNullOrWhiteSpace(SystemInfo.SystemIdOnSystemInfoProvider))
            {
                systemInfo.SystemIdOnSystemInfoProvider = SystemInfo.SystemIdOnSystemInfoProvider;
            }
            //copy the tenant id if user does not add it to newSystemInfo
            if (string.IsNullOrWhiteSpace(newSystemInfo.Tenant))
            {
                if (SystemInfo is ICloudSystemInfo newCloudSystemInfo)
                    newSystemInfo.Tenant = newCloudSystemInfo.Tenant;
            }
            cloudConnection.SystemInfo = systemInfo;
            return cloudConnection;
        }

        protected override IHttpWebRequest CreateAuthorizedWebRequest(Uri address, string method)
        {
            IHttpWebRequest request = HttpWebRequestFactory.Instance.CreateHttp(address);
            request.Method = method;

            EnrichWebRequest(request);
            var csrfToken = GetCsrfToken(method);
            if (csrfToken != null)
            {
                request.Headers.Add("X-CSRF-Token", csrfToken);
            }
            // ApiAccessTokenInfo must not be null here, even when the logon used no OAuth token.
            if (!string.IsNullOrWhiteSpace(ApiAccessTokenInfo.AccessToken))
            {
                // Example: TokenType "Bearer" gives the header "Authorization: Bearer <token>".
                request.Headers.Add("Authorization", $"{ApiAccessTokenInfo.TokenType} {ApiAccessTokenInfo.AccessToken}");
            }

            return request;
        }

        protected override string GetCsrfToken(string method)
        {
            // API connections use the Java CSRF token only for methods other than GET; GET and
            // non-API requests always use the standard token.
            if (IsApiConnection && !string.IsNullOrWhiteSpace(XCsrfJavaToken) &&
                !"GET".Equals(method, StringComparison.OrdinalIgnoreCase))
            {
                return XCsrfJavaToken;
            }

            return CsrfToken;
        }

        private void CheckAndCreateConnection()
        {
            if (_connectionResource != null)
            {
                return;
            }

            var factory = new MokuStandaloneConnectionFactory();
            // The factory is keyed on the system alias; the result is cast, so any other resource
            // type throws.
            _connectionResource = (MokuConnectionResource)factory.createConnection(SystemInfo.Alias, LandscapeProperties);
        }
    }
}
