/*
 * Manages one DSWS session for a BI platform system: logon, keep-alive and logoff. LoginEx runs
 * LoginInternal, which either returns the existing SessionWrap or builds a new one. Building one
 * can start with a certificate two-factor logon or a REST logon token, then creates or reuses the
 * Connection, fills an EnterpriseCredential and logs on by credential or by token. After each
 * LoginEx a repeating timer may be started that resets the server session timeout. Close logs off
 * and drops SessionWrap and the platform service; SessionWrap, _connection and the timer are state
 * shared by all of these calls.
 */
using BiDSWS_41;
using BusinessObjects.DSWS;
using BusinessObjects.DSWS.Session;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using DrameVel.Cof.ConnectionService.Boe;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.FrameworkExt.Extensions;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Timers;

namespace dramevel.ip.bi.pioneer.core.boe
{
    public abstract class CrBoeSessionServiceBase : CrBoeSessionServiceAbstract
    {
        #region Private variables
        /// <summary>
        /// Null means no logged-on session. Every failing logon path sets it back to null, and
        /// Close clears it.
        /// </summary>
        protected CrSessionWrap SessionWrap;
        /// <summary>
        /// Created by CreateTimerResetSessionTimeout after a login and stopped by Close.
        /// </summary>
        private Timer _timerResetSessionTimeout;
        /// <summary>
        /// Source of the two-factor settings; other settings below are read from fresh
        /// BoeConfiguration instances.
        /// </summary>
        private readonly BoeConfiguration _boeConfiguration = new BoeConfiguration();
        #endregion

        #region Constructor
        protected CrBoeSessionServiceBase(CoBoeSystemInfo systemInfo)
            : base(systemInfo)
        {
        }

        #endregion

        /// <summary>
        /// Logout the current user.
        /// </summary>
        public override void Close()
        {
            // With no session there is nothing to log off, and the platform service reference is
            // left untouched.
            if (SessionWrap == null)
                return;

            try
            {
                // Logout is called only when InternalCheckSession(false) reports true; the timer
                // is stopped either way unless an exception comes first.
                if (GetPlatformService().InternalCheckSession(false))
                    SessionWrap.Logout();

                _timerResetSessionTimeout?.Stop();
            }
            catch (Exception e)
            {
                CrBoeUtil.RaiseException(e);
            }
            finally
            {
                // Runs even when RaiseException throws, so a later LoginEx starts a new session;
                // _connection is not cleared, so that login reuses the same Connection.
                SessionWrap = null;
                _platFormService = null;
            }
        }

        /// <summary>
        /// Loggs in the SessionService through http.
        /// </summary>
        /// <returns>CrSessionWrap</returns>
        /// <param name="user">The username.</param>
        /// <param name="pw">The password.</param>
        /// <param name="useSso">Whether to use SSO or not.</param>
        /// <param name="logonToken">The logon token for authentication.</param>
        public override ICrSessionWrap LoginEx(string user, string pw, bool useSso, string logonToken)
        {
            try
            {
                // Creating the timer in finally means it is attempted after success, a null result
                // or an exception; CreateTimerResetSessionTimeout itself returns early whenever
                // SessionWrap or _connection is null.
                return LoginInternal(user, pw, useSso, logonToken);
            }
            finally
            {
               CreateTimerResetSessionTimeout();
            }
        }

        private ICrSessionWrap LoginInternal(string user, string pw, bool useSso, string logonToken)
        {
            // Password and token are masked before being written to the log.
            CoLogger.Write($"Try to login in Session Service with user {user}. Password: {pw.MaskPassword()}, Use SSO: {useSso}, Token: {logonToken.Mask()}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

            // Two-factor logon is tried only when no session exists; on success it sets
            // SessionWrap, so the branch below returns it at once and no credential logon happens.
            if (SessionWrap == null && _boeConfiguration.TwoFactorAuthenticationActivated())
                LoginViaTwoFactorAuthentication();
            if (SessionWrap != null)
            {
                CoLogger.Write("There is an existing session wrap for " + _systemInfo?.SystemId + " and the same will be used.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                // Only a warning: the null-conditional cast below then skips the session update,
                // and the existing wrap is still returned.
                if (_platFormService == null)
                    CoLogger.Write("Platform service in session service base for " + _systemInfo?.SystemId + " is null, so update of session object is not done.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);

                ((CrBoePlatformServiceBase)_platFormService)?.UpdateSessionObject(SessionWrap.GetBoeSession());
                return SessionWrap;
            }

            CoLogger.Write("Session wrap for user " + user + " on system " + _systemInfo.SystemId + " is empty.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

            // Retrieve CMS selection and authentication configuration
            string cmsName = _systemInfo.CMSNames?.Any() == true ? _systemInfo.CMSNames[0] : string.Empty;
            // With no authentication used before, enterprise authentication is the default; the
            // first configured CMS name, or empty, becomes the credential domain further down.
            string auth = !string.IsNullOrEmpty(_systemInfo.LastUsedAuthentication) ? _systemInfo.LastUsedAuthentication : CrAuthItem.ENTERPRISE_AUTHENTICATION_NAME;

            // Records whether this method fetched the token itself, so that only a REST retrieval
            // session it opened is ended after token logon.
            bool isLogonTokenRetrievalSessionStarted = false;
            if (DataSourceConfiguration.Instance.EnableBipAuthenticationWithRestApi.Value && string.IsNullOrWhiteSpace(logonToken))
            {
                // A null or blank result leaves logonToken empty, so the credential logon path
                // below is taken instead.
                logonToken = GetLogonTokenAsync(user, pw, auth);
                isLogonTokenRetrievalSessionStarted = !string.IsNullOrWhiteSpace(logonToken);
            }
            Connection connection;
            // The Connection is created only on the first login; later logins, including those
            // after Close, reuse it, so the timeout and SSO settings below are applied only at
            // creation.
            if (_connection == null)
            {
                // Create Connection object
                string serviceUrl = CrBoeService.GetServiceUrlFromBoeSystemInfo(_systemInfo);
                if (string.IsNullOrWhiteSpace(serviceUrl))
                {
                    CoLogger.Write($"Service URL not set for '{_systemInfo}'", CoLogger.Severity.Error);
                    // Returns before any session exists, so SessionWrap stays null and the caller
                    // gets null.
                    return null;
                }

                CoLogger.Write("Creating a new Boe Connection for url " + serviceUrl, CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                connection = new Connection(serviceUrl);
                BoeConfiguration configuration = new BoeConfiguration();
                // The configured timeout is written only when it differs from the connection
                // default; both cases are logged.
                if (configuration.BOEConnectionTimeout.Value != connection.TimeOut)
                {
                    connection.TimeOut = configuration.BOEConnectionTimeout.Value;
                    CoLogger.Write($"Setting DSWS connection timeout to {connection.TimeOut}");
                }
                else
                {
                    CoLogger.Write($"Using DSWS connection timeout of {connection.TimeOut}");
                }

                _connection = new CrConnectionWrap(connection);
                // For SSO, Kerberos is enabled with the process default credentials, and the user
                // name and password are not put on the credential below.
                connection.IsKerberosAuthenticationEnabled = useSso;
                if (useSso)
                    connection.Credentials = CredentialCache.DefaultCredentials;
            }
            else
            {
                connection = ((CrConnectionWrap)_connection).BoeConnection;
                CoLogger.Write("Using the existing connection for " + connection?.URL + " in LoginEx...", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            }

            CoLogger.Write($"Connection Auth Info -> IsKerberosAuthenticationEnabled: {connection?.IsKerberosAuthenticationEnabled}, "
                + $"Credentials: {connection?.Credentials?.GetType().Name ?? "<none>"}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            // Create a session object
            var session = new Session(connection);
            // SessionWrap is set before logon; each failure path below resets it to null.
            SessionWrap = new CrSessionWrap(session, _systemInfo);

            var cred = new EnterpriseCredential();

            try
            {
                if (!string.IsNullOrEmpty(cmsName))
                    cred.Domain = cmsName;
                cred.AuthType = auth;
                cred.clientType = "<session-client-type-id>";
            }
            catch (Exception)
            {
                // Try to catch the AmbiguousMatchExeption so that we can log some type info
                var credType = cred.GetType();
                // Logs which assembly and methods the credential type came from, to diagnose a
                // reflection mismatch, then rethrows the original exception unchanged.
                CoLogger.Write($"Variable cred is of type '{credType.FullName}' loaded from assembly '{credType.AssemblyQualifiedName}'. CodeBase: {credType.Assembly.EscapedCodeBase}", CoLogger.Severity.Error);
                CoLogger.Write("The type contains the following methods:\r\n" + string.Join("\r\n", credType.GetMethods().Select(m => m.Name)), CoLogger.Severity.Error);
                throw;
            }

            // Only non-SSO logons carry a user name and password.
            if (!useSso)
            {
                cred.Login = user;
                cred.Password = pw;
            }

            // Locale is always en_US; the time zone comes from CrBoeUtil.
            cred.Locale = "en_US";
            var timeZone = CrBoeUtil.GetTimeZone();
            cred.TimeZone = timeZone;

            CoLogger.Write($"Logon to '{_systemInfo.GetUrl()}' with parameters...\r\n\tUserName : {user}\r\n\tCMSNAME  : {cmsName}\r\n\tWSURL    : {_connection.Url}\r\n\t" +
                $"Auth     : {auth}\r\n\tUse SSO? : {useSso}\r\n\t" +
                $"Password : {pw.MaskPassword() ?? "<none>"}\r\n\tCred Type: {cred.GetType().Name}", CoLogger.Severity.Information);

            try
            {
                // An empty token selects credential logon; otherwise the token logon still uses
                // the same credential for its domain, authentication type and locale.
                if (string.IsNullOrEmpty(logonToken))
                {
                    CoLogger.Write("Call to Login(cred) method", CoLogger.Severity.Verbose);
                    var sessionInfo = SessionWrap.Login(cred);
                    CoLogger.Write("Successfully logged in user " + user + " in " + _systemInfo.SystemId + " using " + cred.AuthType + ".", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                    // If the user needs to change their password, send an event to let the plugin open a password change dialog and do the change via DSWS.IPasswordChange
                    if (sessionInfo.MustChangePassword)
                    {
                        var passwordChange = new BoePasswordChange();
                        var extraMsg = CoLanguageOptions.GetLocalizedText("msg.PwChangeRequiredBip", "You need to change your password. Please ensure that the passwords are entered correctly and is compliant with the BI platform password policy. If you press Change Password button with invalid passwords or if you close the dialog, your user will be disabled on the BI platform.");
                        var changePasswordResult = passwordChange.ChangePassword(cred.Login, _systemInfo.Hostname, extraMsg);
                        // When the password dialog is canceled, the session from the first Login
                        // is kept and the method goes on to return it.
                        if (!changePasswordResult.Canceled)
                        {
                            // The password is changed through the live session, and the same
                            // session then logs on again with the new password.
                            SessionWrap.ChangePassword(changePasswordResult.OldPassword, changePasswordResult.NewPassword);
                            // Provide new password to the credentials to relog in
                            cred.Password = changePasswordResult.NewPassword;
                            SessionWrap.Login(cred);
                            CoLogger.Write("Successfully logged into " + SessionWrap.ConnectionUrl + " after password change.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                        }
                    }

                }
                else
                {
                    CoLogger.Write("Call to LoginWithToken(cred) method with token " + logonToken.Mask(), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                    SessionWrap.LoginWithToken(logonToken, cred);
                    CoLogger.Write("Successfully logged in user " + user + " in " + _systemInfo.SystemId + " using a token (Auth Type: " + cred.AuthType + ").", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                    // The REST session is ended only when this method fetched the token; a failure
                    // here is only logged, and the token logon stays valid.
                    if (!string.IsNullOrWhiteSpace(logonToken) & isLogonTokenRetrievalSessionStarted)
                    {
                        if (EndLogonTokenRetrievalSession(logonToken, _systemInfo))
                        {
                            CoLogger.Write("Successfully ended the session created to BIP server " + _systemInfo.Hostname + " for logon token retrieval with authentication " + auth + ".", CoLogger.Severity.Information, AoPluginLogCategory.Connection);
                        }
                        else
                        {
                            CoLogger.Write("Failed to end the session created to BIP server " + _systemInfo.Hostname + " for logon token retrieval with authentication " + auth + ". To manually end the session goto CMC Home =>" +
                                " Sessions and end the session with client type Unknown. ", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                        }
                    }
                }
				// Update login token session variable in session wrapper.
				SessionWrap = new CrSessionWrap(session, _systemInfo, true);
                // The wrap was just rebuilt around the same session with the flag set to true; the
                // locale is applied to that new wrap.
                SetPreferredViewingLocale(SessionWrap);
            }
            catch (DSWSException ex) // Unable to logon, some problem occured. This also happens if the password is wrong.
            {
                // A user cancel clears SessionWrap and does not rethrow, so the caller gets back
                // null.
                if (ex.CauseException == "ThreadAbortException")
                {
                    SessionWrap = null;
                    CoLogger.Write("BOE login canceled by user. Error: " + ex.Message, CoLogger.Severity.Information);
                    CoLogger.Write(ex, CoLogger.Severity.Verbose);
                }
                else
                {
                    // Any other DSWS failure, such as a wrong password, posts a localized error to
                    // the messenger and is not rethrown, so the caller gets null.
                    var message = CoLanguageOptions.GetLocalizedText("msg.LogonToBoeFailed", "Logon to BIP server failed, reason:");
                    message = message + " " + ex.CauseMessage;
                    var config = new CoMessengerConfig(CoeMessageType.Error, message);
                    CoSession.Instance.Messenger.Add(config);
                    SessionWrap = null;
                    CoLogger.Write("Exception '" + ex.CauseMessage + "' when trying to logon to BOE server", ex, CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                }
            }
            catch (Exception ex)
            {
                // Non-DSWS exceptions clear the session and are rethrown; LoginEx still tries to
                // create the timer, which returns early because SessionWrap is null.
                SessionWrap = null;
                // Log Exception message
                CoLogger.Write($"Exception when trying to logon to BOE server: {ex}", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                throw;
            }

            // This is the rebuilt wrap on success, or null after a handled DSWS failure.
            return SessionWrap;
        }

        private string GetLogonTokenAsync(string username, string password, string strAuthentication)
        {
            string logonToken = null;
            // "secEnterprise" uses a REST logon with user name and password, but only when both
            // are non-blank; otherwise an invalid-password error is posted and null is returned.
            // "OpenID" runs the browser workflow, and any other name uses
            // GetLogonTokenOpenIDAuthentication.
            switch (strAuthentication)
            {
                case "secEnterprise":
                    if (!string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(password))
                    {
                        logonToken = GetLogonTokenSecEnterprise(username, password, _systemInfo);
                        break;
                    }
                    var message = LocalisationGlobals.CofTexts.GetLocalizedText("msg.InvalidPassword", "The password you entered is not correct. Please try again.");
                    CrSession.Instance?.Messenger?.Add(new CoMessengerConfig(CoeMessageType.Error, message));
                    break;
                case "OpenID":
                    logonToken = GetLogonTokenByBrowserLogonAsync(_systemInfo);
                    break;
                default:
                    logonToken = GetLogonTokenOpenIDAuthentication(_systemInfo);
                    break;
            }
            return logonToken;
        }

        private bool EndLogonTokenRetrievalSession(string logonToken, CoBoeSystemInfo systemInfo)
        {
            var authenticationService = new BipAuthenticationService();
            try
            {
                // Returns false when the token is blank or the service throws; the exception is
                // logged and not propagated.
                if (!string.IsNullOrWhiteSpace(logonToken))
                    return authenticationService.EndLogonTokenRetrievalSession(logonToken, systemInfo);
            }
            catch (Exception ex)
            {
                CoLogger.Write("Failed to end the logon token retrieval session created to BIP server : '" + systemInfo.Hostname + "' " + $"using rest api. Exception details are : {ex}", CoLogger.Severity.Error);
            }
            return false;
        }

        private string GetLogonTokenByBrowserLogonAsync(CoBoeSystemInfo systemInfo)
        {
            var logonWorkflow = new BipLogonWorkflow(systemInfo);
            // Runs the workflow and then inspects its Exception. The call happens before
            // LoginInternal's try block, so anything thrown here leaves LoginInternal directly
            // while SessionWrap is still null.
            logonWorkflow.Execute();
            if (logonWorkflow.Exception == null)
                return logonWorkflow.OpenIDLogonToken;

            // A user cancel posts a message and becomes LogonCancelledException. Other
            // CrLogonExceptions are rethrown, and any other failure is wrapped as
            // AUTHENTICATION_FAILED.
            if (logonWorkflow.Exception is CrLogonException logonException)
            {
                if (logonException.LogonError == LogonErrorType.CANCELED_BY_USER)
                {
                    CrSession.Instance?.Messenger?.Add(new CoMessengerConfig(CoeMessageType.Error, logonException));
                    throw new LogonCancelledException(systemInfo, logonException);
                }
                throw logonException;
            }
            throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED, "Could not get any valid logon token using the OpenID authentication.", logonWorkflow.Exception);
        }

        private string GetLogonTokenSecEnterprise(string username, string password, CoBoeSystemInfo boeSystemInfo)
        {
            var authenticationService = new BipAuthenticationService(username, password, boeSystemInfo);
            try
            {
                // A blank token or an exception while reading LogonToken gives null; the exception
                // is only logged.
                if (!string.IsNullOrWhiteSpace(authenticationService.LogonToken))
                    return authenticationService.LogonToken;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Failed to retrieve the logon token for user : using rest api from BIP server : '" + boeSystemInfo.Hostname + "' with rest logon url :'" + authenticationService.SecEnterpriseLogonUrl + "'" + $" Exception details are : {ex}", CoLogger.Severity.Error);
            }
            return null;
        }

        private string GetLogonTokenOpenIDAuthentication(CoBoeSystemInfo boeSystemInfo)
        {
            var authenticationService = new BipAuthenticationService(boeSystemInfo);
            try
            {
                // Same contract as the enterprise variant, but the service is built from the
                // system info alone, with no user name or password.
                if (!string.IsNullOrWhiteSpace(authenticationService.LogonToken))
                    return authenticationService.LogonToken;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Failed to retrieve the logon token for user : using rest api from BIP server : '" + boeSystemInfo.Hostname + "' with rest logon url :'" + authenticationService.SecEnterpriseLogonUrl + "'" + $" Exception details are : {ex}", CoLogger.Severity.Error);
            }
            return null;
        }

        /// <summary>
        /// Set the preferred viewing locale in the CMC This is used e.g in BW  variables to get date formats in a user specific format.
        /// If the value is not set in the CMC, the user office language will be set.
        /// </summary>
        private static void SetPreferredViewingLocale(CrSessionWrap sessionWrap)
        {
            var pvLocale = sessionWrap.SessionInfo.PvLocale;
            if (!string.IsNullOrWhiteSpace(pvLocale))
                return;
            // Get the locale and replace '-'  by '_'
            pvLocale = new CultureInfo(LocalisationGlobals.Locale.OfficeLanguage).Name;
            // Example: an office language of "en-US" gives the culture name "en-US", which is
            // stored as "en_US".
            sessionWrap.SessionInfo.PvLocale = pvLocale.Replace('-', '_');
        }

        /// <summary>
        /// Returns the default token of the DSWS session.
        /// </summary>
        /// <returns></returns>
        public string GetDefaultToken()
        {
			// Needs a logged-on session; with SessionWrap null this access fails.
			return SessionWrap.SessionInfo.DefaultToken;
        }

        private void LoginViaTwoFactorAuthentication()
        {
            // The configured certificate value is captured before selection so it can be written
            // back if trusted logon fails.
            var certificate = _boeConfiguration.TwoFactorAuthenticationCertificate.Value;
            X509Certificate x509 = CrBoeConnectionsHelper.GetCertificateForTwoFactorAuthentication();
            // Throwing here leaves SessionWrap null, and the exception leaves LoginEx.
            if (x509 == null)
                throw new Exception("Two Factor Authentication to BI Platform failed: no certificate selected");

            // Uses the configured two-factor URL rather than the system's service URL. The
            // connection later replaces _connection, so subsequent logins reuse it.
            Connection connection = new Connection(_boeConfiguration.TwoFactorAuthenticationUrl.Value) { X509Certificate = x509 };
            var session = new Session(connection);
            try
            {
                // Trusted logon authenticates with the client certificate set on the connection;
                // no user name or password is sent.
                session.TrustedLoginWithX509("AO");
            }
            catch
            {
                // Writes back the certificate value read at the start of the method before
                // rethrowing; SessionWrap and _connection stay unchanged.
                _boeConfiguration.TwoFactorAuthenticationCertificate.Value = certificate;
                throw;
            }
            // Set only after trusted logon succeeded.
            SessionWrap = new CrSessionWrap(session, _systemInfo, true);
            _connection = new CrConnectionWrap(connection);
        }

        /// <summary>
        /// Synchronized locks on the instance, so overlapping LoginEx calls cannot both build a
        /// timer.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void CreateTimerResetSessionTimeout()
        {
            // An already running timer is kept, so repeated logins do not stack timers.
            if (SessionWrap == null || _connection == null || _timerResetSessionTimeout?.Enabled == true)
                return;

            int interval = GetResetSessionTimeoutIntervalInMilliSeconds();
            // Zero means the refresh time is configured as 0 or no usable interval could be
            // derived from the session timeout.
            if (interval == 0)
            {
                CoLogger.Write("could not create timer to reset BIP session timeout, interval = 0");
                return;
            }

            // AutoReset makes it fire repeatedly; Elapsed runs on a thread-pool thread, not on the
            // caller's thread.
            _timerResetSessionTimeout = new Timer { Interval = interval, AutoReset = true };
            _timerResetSessionTimeout.Elapsed += TimerResetSessionTimeout_Elapsed;
            _timerResetSessionTimeout.Start();
            CoLogger.Write($"Created timer to reset BIP session timeout each {interval} milliseconds");
        }

        private int GetResetSessionTimeoutIntervalInMilliSeconds()
        {
            ICrSessionInfoWrap sessionInfo = SessionWrap?.SessionInfo;
            if (sessionInfo == null)
                return 0;

            // The configured value is in seconds, and any non-negative value wins. For example,
            // 300 gives 300000 ms, while 0 gives 0 and disables the timer.
            int interval = new BoeConfiguration().BOESessionRefreshTime.Value;
            CoLogger.Write($"Setting BOESessionRefreshTime: {interval} seconds");
            if (interval >= 0)
                return interval * 1000;

            CoLogger.Write($"Timeout value of DSWS session: {sessionInfo.TimeOut} seconds");
            // Refreshes one minute before the server timeout: a timeout of 1200 s gives 1140000
            // ms, and any timeout of 60 s or less gives 0.
            interval = sessionInfo.TimeOut - 60;

            return interval > 0 ? interval * 1000 : 0;
        }

        private void TimerResetSessionTimeout_Elapsed(object sender, ElapsedEventArgs e)
        {
            // SessionWrap is read fresh on each tick; once Close has cleared it, a tick that still
            // arrives does nothing.
            Session session = SessionWrap?.GetBoeSession();
            if (session == null)
                return;

            CoLogger.Write("Timer elapsed: Calling DSWS.Session.ResetSessionTimeout");
            session.ResetSessionTimeOut();
        }
    }
}
