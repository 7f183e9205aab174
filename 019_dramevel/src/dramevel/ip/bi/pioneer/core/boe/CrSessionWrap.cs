namespace dramevel.ip.bi.pioneer.core.boe
{
    using System;
    using BusinessObjects.DSWS;
    using BusinessObjects.DSWS.Session;
    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
    using common.Logging;
    using main;

    /// <summary>
    /// Session Wrapper class.
    /// </summary>
    /// <seealso cref="dramevel.ip.bi.pioneer.core.boe.ICrSessionWrap" />
    public class CrSessionWrap : ICrSessionWrap
    {
        /// <summary>
        /// The session
        /// </summary>
        private readonly Session _session;

        /// <summary>
        /// The preferred viewing locale
        /// </summary>
        private string _preferredViewingLocale;

        /// <summary>
        /// The server info
        /// </summary>
        private ICrServerInfoWrap _serverInfo;

        /// <summary>
        /// The server info details
        /// </summary>
        private ICrServerInfoDetailsWrap _serverInfoDetails;

        /// <summary>
        /// Gets the session information.
        /// </summary>
        /// <value>
        /// The session information.
        /// </value>
        public ICrSessionInfoWrap SessionInfo { get; }

        /// <summary>
        /// The session of the platform's web services, for the services that run in it.
        /// </summary>
        internal Session Session => _session;

        /// <summary>
        /// Gets the server information.
        /// </summary>
        /// <value>
        /// The server information.
        /// </value>
        public ICrServerInfoWrap ServerInfo
        {
            // Fetched lazily on first access and cached; a null result is not cached, so the
            // server is asked again next time.
            get { return _serverInfo ?? (_serverInfo = GetServerInfo()); }
        }

        /// <summary>
        /// Gets the server information details.
        /// </summary>
        /// <value>
        /// The server information details.
        /// </value>
        public ICrServerInfoDetailsWrap ServerInfoDetails
        {
            // Same lazy caching as ServerInfo; a null result triggers a new server call on the
            // next read.
            get { return _serverInfoDetails ?? (_serverInfoDetails = GetServerInfoDetails()); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrSessionWrap"/> class.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="systemInfo">The system information.</param>
        /// <param name="retrieveSessionInfo">if set to <c>true</c> [retrieve session information].</param>
        public CrSessionWrap(Session session, CoBoeSystemInfo systemInfo, bool retrieveSessionInfo = false)
        {
            _session = session;
            SystemInfo = systemInfo;

            // Without this flag SessionInfo stays null for the object's lifetime, and
            // PreferredViewingLocale then fetches the session information on first read.
            if (retrieveSessionInfo)
            {
                // Makes a server call inside the constructor, so construction can fail with the
                // session's exception.
                SessionInfo = CreateSessionInfoWrap();
            }

            CoLogger.Write(string.Format("Created a new SessionWrap for system '{0}'", systemInfo), CoLogger.Severity.Information, AoPluginLogCategory.Connection);
        }

        /// <summary>
        /// Creates the session information wrap.
        /// </summary>
        /// <returns>
        /// session info wrap
        /// </returns>
        private ICrSessionInfoWrap CreateSessionInfoWrap()
        {
            return new CrSessionInfoWrap(GetSessionInfo());
        }

        /// <summary>
        /// Gets the system information.
        /// </summary>
        /// <value>
        /// The system information.
        /// </value>
        public CoBoeSystemInfo SystemInfo
        {
            get;
        }

        /// <summary>
        /// Gets the connection URL.
        /// </summary>
        /// <value>
        /// The connection URL.
        /// </value>
        public string ConnectionUrl
        {
            get
            {
                // Throws if the wrapper was built with a null session, unlike GetServerInfo which
                // returns null.
                return _session.Connection.URL;
            }
        }

        /// <summary>
        /// Gets the preferred viewing locale.
        /// </summary>
        /// <value>
        /// The preferred viewing locale.
        /// </value>
        public string PreferredViewingLocale
        {
            get
            {
                // Cached after the first read; later changes to SessionInfo.PvLocale are not seen
                // here. The empty string returned by PvLocale is cached too.
                return _preferredViewingLocale ?? (_preferredViewingLocale = (SessionInfo ?? CreateSessionInfoWrap()).PvLocale);
            }
        }

        /// <summary>
        /// Logouts
        /// </summary>
        public void Logout()
        {
            try
            {
                // Profiling is optional: if there is no application or profiling service the using
                // statement receives null and simply skips disposal.
                using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.WebService, " Logout()", "Session.Logout()",
                                                                            default(DateTime), true))
                {
                    _session.Logout();
                }
            }
            catch (Exception ex)
            {
                // Logged here, then rethrown unchanged so callers still see the original stack
                // trace.
                CoLogger.Write("Logout() resulted in exception!", ex, CoLogger.Severity.Error);
                throw;
            }
        }

        /// <summary>
        /// Gets the session info.
        /// </summary>
        /// <returns>Session info</returns>
        private SessionInfo GetSessionInfo()
        {
            SessionInfo result;

            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.WebService, " GetSessionInfo()",
                                                                        "Session.GetSessionInfo()", default(DateTime), true))
            {
                result = _session.GetSessionInfo();
            }

            return result;
        }

        /// <summary>
        /// Gets the server info.
        /// </summary>
        /// <returns>ServerInfo</returns>
        public ICrServerInfoWrap GetServerInfo()
        {
            // A null session yields null instead of an exception; the ServerInfo property then
            // retries on every access.
            if (_session == null)
            {
                return null;
            }

            ICrServerInfoWrap wrap;

            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.WebService, " GetServerInfo()",
                                                                        "Session.GetServerInfo()", default(DateTime), true))
            {
                // The server call runs inside the profiling scope so its time is recorded as
                // connection time.
                wrap = new CrServerInfoWrap(_session.GetServerInfo());
            }

            return wrap;
        }

        /// <summary>
        /// Gets the server info details.
        /// </summary>
        /// <returns>ServerInfoDetails</returns>
        public ICrServerInfoDetailsWrap GetServerInfoDetails()
        {
            // Same null-session rule as GetServerInfo.
            if (_session == null)
            {
                return null;
            }

            ICrServerInfoDetailsWrap wrap;

            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.WebService, " GetServerInfoDetails()",
                                                                        "Session.GetServerInfoDetails()", default(DateTime), true))
            {
                wrap = new CrServerInfoDetailsWrap(_session.GetServerInfoDetails());
            }

            return wrap;
        }

        /// <summary>
        /// Logins the specified cred.
        /// </summary>
        /// <param name="cred">The cred.</param>
        /// <returns>
        /// Login session
        /// </returns>
        public SessionInfo Login(Credential cred)
        {
            SessionInfo result;

            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.WebService, "Login(...)",
                                                                        "Session.Login(credential)", default(DateTime), true))
            {
                result = _session.Login(cred);
            }

            return result;
        }

        /// <summary>
        /// Changes the password.
        /// </summary>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        public void ChangePassword(string oldPassword, string newPassword)
        {
            // Does nothing when there is no session; no error is reported to the caller.
            _session?.ChangePassword(oldPassword, newPassword);
        }

        /// <summary>
        /// Logins the with token.
        /// </summary>
        /// <param name="logonToken">The logon token.</param>
        /// <param name="credentials">The credentials.</param>
        /// <returns>
        /// logon session
        /// </returns>
        public SessionInfo LoginWithToken(string logonToken, EnterpriseCredential credentials)
        {
            SessionInfo result;

            // Only client type, time zone and locale are carried over from the credential;
            // credentials must not be null.
            var loginOption = new LoginOption
                              {
                                  clientType = credentials.clientType,
                                  TimeZone = credentials.TimeZone,
                                  Locale = credentials.Locale
                              };

            // The token is masked as "****" so it never reaches the profiling text; only its
            // presence is shown.
            var method = string.Format("Session.LoginWithToken({0}, lLoginOption) with lLoginOption.Locale = {1}, lLoginOption.TimeZone = {2}, lLoginOption.clientType = {3})",
                                       logonToken == null ? "NULL" : "****", loginOption.Locale ?? "NULL", loginOption.TimeZone ?? "NULL", loginOption.clientType ?? "NULL");

            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.WebService, " LoginWithToken(...)",
                                                                        method, default(DateTime), true))
            {
                result = _session.LoginWithToken(logonToken, loginOption);
            }

            return result;
        }

        /// <summary>
        /// Gets the boe session.
        /// </summary>
        /// <returns>
        /// Session object
        /// </returns>
        internal Session GetBoeSession()
        {
            return _session;
        }

        /// <summary>
        /// Creates the log on token.
        /// </summary>
        /// <returns>
        /// logon authentication token
        /// </returns>
        public string CreateLogonToken()
        {
            // The two numbers are passed to the session's token creation as given.
            return _session.createLogonToken(2, 100);
        }
    }
}
