/*
 * Wraps a BOE session held by the shared CrSession BOE handler. Connect logs a masked attempt and
 * logs in through the session service for this system info. It keeps the result only when
 * CheckBoeSession accepts it, and IsConnected follows from that. Close shuts the same service and
 * clears the session. The capability flags query the existing platform service on every read and
 * fall back to false. The security check builds the service URL from the system info and hands it
 * to the validator.
 */
namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
	using common;
    using common.Logging;
    using common.connectivity.sytemInfos;
    using common.utils;
    using dramevel.ip.bi.pioneer.core.boe;
    using dramevel.ip.bi.pioneer.core.main;
    using DrameVel.Cof.ConnectionService.Security;
    using DrameVel.Cof.FrameworkExt.Extensions;

    /// <summary>
    /// This class represents a connection to a Boe system.
    /// </summary>
    public class CrBoeConnection : CrConnection
    {
        #region fields

        /// <summary>
        /// Holds the session from the last accepted login. It is null before Connect, after a
        /// rejected login and after Close, so CurrentUser then yields an empty string and
        /// ConnectionObject yields null.
        /// </summary>
        private ICrSessionWrap _boeSession;

        /// <summary>
        /// Validates whether the service URL of the system is secure.
        /// </summary>
        protected IHttpConnectionSecurityValidator HttpSecurityValidator = new HttpConnectionSecurityValidator();

        #endregion

        #region properties
        /// <summary>
        /// The constructor only accepts CoBoeSystemInfo, so this cast holds as long as SystemInfo
        /// is still the instance passed in.
        /// </summary>
        public CoBoeSystemInfo BoeSystemInfo => (CoBoeSystemInfo)this.SystemInfo;

        public override object ConnectionObject => _boeSession;

        public override string CurrentUser => _boeSession?.SessionInfo?.UserCuid ?? string.Empty;


        /// <summary>
        /// Each of these four flags is recomputed on every read through its Get method; nothing is
        /// cached here.
        /// </summary>
        public bool IsDocumentCachingEnabled => GetIsDocumentCachingEnabled();

        public bool AreVariantsSupported => GetAreVariantsSupported();

        public bool AreVariantsEnabled => GetAreVariantsEnabled();

        public bool AreGlobalVariantsEnabled => GetAreGlobalVariantsEnabled();

        /// <inheritdoc/>
        public override ConnectionSecurityStatus CheckIsSecure(bool useCache)
        {
            // The URL comes from the system info, not from the session, so the check can run
            // before Connect.
            var serviceUrl = CrBoeService.GetServiceUrlFromBoeSystemInfo(this.BoeSystemInfo);

            return HttpSecurityValidator.IsSecure(serviceUrl, useCache);
        }

        #endregion

        #region ctor

        public CrBoeConnection(CoBoeSystemInfo systemInfo)
            : base(systemInfo)
        {
        }

        #endregion

        /// <summary>
        /// Connects to Webi instance using user credentials.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="password"></param>
        public override void Connect(string user, string password)
        {
            // Passing no token leaves only the password or SSO to authenticate.
            this.Connect(user, password, logonToken: null);
        }

        /// <summary>
        /// Connects to Webi instance using user credentials.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="password"></param>
        public void Connect(string user, string password, string logonToken)
        {
            // The token is masked before logging, and the password is masked inline below, so
            // neither is written in clear.
            var logonTokenText = logonToken.Mask();
            CoLogger.Write(
                $"Trying to connect to {this.BoeSystemInfo.Hostname} with User: {user}, Password: {password.MaskPassword()}, " + 
                $"Token: {logonTokenText ?? "<none>"}, Supports SSO: {this.BoeSystemInfo.SupportsSso}, Use SSO: {this.BoeSystemInfo.UseSso}",
                CoLogger.Severity.Information,
                AoPluginLogCategory.Connection);

            // This only warns; the login is still attempted and its result alone decides
            // IsConnected.
            if (string.IsNullOrWhiteSpace(password) &&
                string.IsNullOrWhiteSpace(logonToken) &&
                !this.BoeSystemInfo.SupportsSso)
            {
                CoLogger.Write(
                    $"Try to login to BOE {this.BoeSystemInfo.Hostname} without credentials when SSO is not supported / enabled.",
                    CoLogger.Severity.Warning,
                    AoPluginLogCategory.Connection);
            }

            // The service is looked up or created per system info, so Connect and Close reach the
            // same service for this system.
            var session = CrSession.Instance.BoeHandler.GetOrAddSessionService(this.BoeSystemInfo)
                                   .LoginEx(user, password, this.BoeSystemInfo.SupportsSso, logonToken);

            // A rejected session is discarded without throwing, so callers must read IsConnected
            // to detect failure.
            this._boeSession = CheckBoeSession(session) ? session : null;
            this.IsConnected = this._boeSession != null;
        }

        /// <summary>
        /// Closes the connection to Webi instance.
        /// </summary>
        public override void Close()
        {
            this.Close(() =>
            {
                // Closes the shared session service for this system info, then drops the local
                // reference.
                CrSession.Instance.BoeHandler.GetOrAddSessionService(this.BoeSystemInfo).Close();
                this._boeSession = null;
            }, 4000);
        }

        public override string GetConnectionLanguage()
        {
            // BOE connections track no language, so this always returns an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Checks the provided <paramref name="boeSession"/> actually is an existing and valid session.
        /// </summary>
        /// <param name="boeSession">The session we got from the underlying BOE logon method call.</param>
        private static bool CheckBoeSession(ICrSessionWrap boeSession)
        {
            if (boeSession == null)
            {
                CoLogger.Write("BOE session is null", CoLogger.Severity.Error);
                return false;
            }

            var info = boeSession.SessionInfo;
            // A session whose info exists but has no default token is rejected; a session with
            // null SessionInfo still passes.
            if (info != null && info.DefaultToken == null)
            {
                CoLogger.Write("You need a newer version of BusinessObjects.DSWS.Session.dll in your GAC", CoLogger.Severity.Error);
                return false;
            }

            return true;
        }

        private bool GetIsDocumentCachingEnabled()
        {
            // Only an already existing platform service is asked, so each flag reads false until
            // one has been created.
            var platformService = CrSession.Instance.BoeHandler.GetExistingPlatformService(BoeSystemInfo);
            return platformService != null && platformService.IsDocumentCachingEnabled;
        }

        private bool GetAreVariantsSupported()
        {
            var platformService = CrSession.Instance.BoeHandler.GetExistingPlatformService(BoeSystemInfo);
            return platformService != null && platformService.AreVariantsSupported;
        }

        private bool GetAreVariantsEnabled()
        {
            var platformService = CrSession.Instance.BoeHandler.GetExistingPlatformService(BoeSystemInfo);
            return platformService != null && platformService.AreVariantsEnabled;
        }

        private bool GetAreGlobalVariantsEnabled()
        {
            var platformService = CrSession.Instance.BoeHandler.GetExistingPlatformService(BoeSystemInfo);
            return platformService != null && platformService.AreGlobalVariantsEnabled;
        }
    }
}
