/*
 * Checks whether a BOE web-service system can be reached and is supported, and looks up its server
 * version. CheckBoeSystem builds a DSWS connection from the system info and retries once with
 * user-entered proxy credentials when the server answers 407. It then reads the server version,
 * compares it with the supported range and fetches the server details. Server information is read
 * through GetServerInfo and GetServerInfoDetails, which fill the _serverInfos and
 * _serverInfoDetails caches keyed by system info, so later calls for the same system reuse the
 * stored entry. Errors are passed to CrBoeUtil.RaiseException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.ConnectionService.Security;


using BusinessObjects.DSWS.Session;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.main;

using System.Runtime.InteropServices;
using System.Net;

namespace dramevel.ip.bi.pioneer.core.boe
{
    public abstract class CrBoeInternalServiceBase : CrBoeInternalService
    {
        /// <summary>
        /// 0x80131500, the HRESULT the runtime gives a plain System.Exception; only DSWS exceptions
        /// carrying it are escalated by the server-info lookups, while others are swallowed and
        /// yield null.
        /// </summary>
        private const int GenericExceptionHResult = -2146233088;

        /// <summary>
        /// Returns true once the server answered with a version that is not older than the minimum;
        /// a version above the maximum still returns true but puts a warning text in
        /// errorMessageToReturn. On every path, including thrown exceptions, urlValidateResult is
        /// rebuilt, and it is Valid only when the end of the try block was reached.
        /// </summary>
        public override bool CheckBoeSystem(CoBoeSystemInfo systemInfo, ref ICrUrlValidatedResult urlValidateResult,
            ref DswsVersion version, out string errorMessageToReturn)
        {
            CoLogger.Write($"Enter CheckBoeSystem for {systemInfo.SystemId}", CoLogger.Severity.Information, null);
            errorMessageToReturn = string.Empty;
            var serviceUrl = CrBoeService.GetServiceUrlFromBoeSystemInfo(systemInfo);
            // Takes the first CMS name, or an empty string when the list is null or empty; it is
            // used only in log lines.
            var cmsName = systemInfo.CMSNames?.Any() == true ? systemInfo.CMSNames[0] : string.Empty;
            ICrServerInfoDetailsWrap serverInfo = null;
            ConnectionValidationStatus validationStatus = ConnectionValidationStatus.Invalid;
            // Computed before any network access so that even the early missing-URL return can
            // report the scheme-based security status.
            ConnectionSecurityStatus connectionSecurityStatus = FigureOutConnectionSecurityStatus(systemInfo);

            if (string.IsNullOrEmpty(serviceUrl))
            {
                CoLogger.Write($"URL is not set for system {systemInfo.SystemId}", CoLogger.Severity.Error, null);
                var message = CoLanguageOptions.GetLocalizedText("msg.BoeLogonErrorUnknownService",
                    "Service unknown in BOE server");
                urlValidateResult = new CrUrlValidatedResult(connectionSecurityStatus, validationStatus, message, null);
                return false;
            }

            var returnValue = false;
            var errorMessage = string.Empty;

            try
            {
                var connection = new BusinessObjects.DSWS.Connection(serviceUrl);
                var boeConfig = new BoeConfiguration();
                // The configured timeout is copied onto the connection only when it differs, and
                // the log states which case applied.
                if (boeConfig.BOEConnectionTimeout.Value != connection.TimeOut)
                {
                    connection.TimeOut = boeConfig.BOEConnectionTimeout.Value;
                    CoLogger.Write($"Setting DSWS connection timeout to {connection.TimeOut}", CoLogger.Severity.Verbose);
                }
                else
                {
                    CoLogger.Write($"Using DSWS connection timeout of {connection.TimeOut}", CoLogger.Severity.Verbose);
                }

                var session = new BusinessObjects.DSWS.Session.Session(connection);
                try
                {
                    // When the system is already cached, no server request happens here, so the
                    // proxy-credential retry below can only trigger on the first check of a
                    // system.
                    if (!_serverInfos.ContainsKey(systemInfo))
                    {
                        var sessionWrap = new CrSessionWrap(session, systemInfo);
                        var infoWrap = sessionWrap.ServerInfo;
                        _serverInfos.TryAdd(systemInfo, infoWrap);
                    }
                }
                catch (BusinessObjects.DSWS.DSWSException exception)
                {
                    // A 407 in the cause message means the proxy demands authentication; any other
                    // DSWS failure is rethrown to the outer handler.
                    if ((exception.CauseException == "WebException" || exception.CauseException == "ProtocolException")
                        && (exception.CauseMessage.Contains("407")))
                    {
                        // A fresh connection is built so the retry starts without state from the
                        // failed attempt, and the timeout rule is applied again.
                        connection = new BusinessObjects.DSWS.Connection(serviceUrl);
                        if (boeConfig.BOEConnectionTimeout.Value != connection.TimeOut)
                        {
                            connection.TimeOut = boeConfig.BOEConnectionTimeout.Value;
                            CoLogger.Write($"Setting DSWS connection timeout to {connection.TimeOut}", CoLogger.Severity.Verbose);
                        }
                        else
                        {
                            CoLogger.Write($"Using DSWS connection timeout of {connection.TimeOut}", CoLogger.Severity.Verbose);
                        }
                        string proxyUserName = null;
                        string proxyPassword = null;
                        bool proxyAccessCancelled = false;
                        // Prompts the user for proxy credentials; cancelling rethrows the original
                        // 407 exception, which the outer DSWS catch turns into an error message.
                        CrSession.Instance.SystemInfoGetter.GetCredentials(CoLanguageOptions.GetLocalizedText("tit.GetProxyCredentials", "Enter proxy user and password"),
                            out proxyUserName, out proxyPassword, out proxyAccessCancelled);
                        if (proxyAccessCancelled)
                        {
                            throw;
                        }

                        ICredentials networkCredential = new NetworkCredential(proxyUserName, proxyPassword);
                        // The credentials are set on the process-wide default proxy object
                        // returned by WebRequest.DefaultWebProxy, so other requests that use that
                        // default proxy get them too.
                        connection.Proxy = WebRequest.DefaultWebProxy;
                        connection.Proxy.Credentials = networkCredential;

                        // Replaces session so that the version lookup below goes through the
                        // authenticated proxy.
                        session = new BusinessObjects.DSWS.Session.Session(connection);
                        var sessionWrap = new CrSessionWrap(session, systemInfo);
                    }
                    else
                    {
                        throw;
                    }
                }

                System.Version systemVersion = null;
                var myCrSessionWrap = new CrSessionWrap(session, systemInfo);
                // A null version means the server info could not be read (a DSWS error with a
                // non-generic HResult was swallowed), which is reported as a wrong version.
                var version2 = RetrieveVersionOfBoeServer(myCrSessionWrap);
                if (version2 == null)
                {
                    errorMessage = CoLanguageOptions.GetLocalizedText("msg.BoeLogonErrorWrongVersion", "Wrong BOE version");
                    CoLogger.Write("BOE Check: RetrieveVersionOfBoeServer returned null", CoLogger.Severity.Warning, null);
                    // Whatever RaiseException throws leaves the try block, so validationStatus
                    // stays Invalid and errorMessage keeps the localized text for the result built
                    // in finally.
                    CrBoeUtil.RaiseException(new Exception("BOE Check: invalid version string"));
                }
                else
                {
                    var minSupportedBoeVersion = new System.Version(CrBoeService.MinimalSupportedBoeVersion);
                    var maxSupportedBoeVersion = new System.Version(CrBoeService.MaximalSupportedBoeVersion);
                    systemVersion = new System.Version(version2);
                    // System.Version compares component by component, for example 4.2.3 is below
                    // 4.3 because 2 < 3 in the minor part, and 4.3 is below 4.3.0 because a
                    // missing build part counts as lower.
                    if (systemVersion.CompareTo(minSupportedBoeVersion) < 0)
                    {
                        errorMessage = CoLanguageOptions.GetLocalizedText("msg.BoeLogonErrorWrongVersion", "Wrong BOE version");
                        var message = $"BOE Check: BOE version {systemVersion} too old, minimal supported version is {minSupportedBoeVersion}";
                        CoLogger.Write(message, CoLogger.Severity.Warning, null);
                        CrBoeUtil.RaiseException(new Exception(message));
                    }
                    else if (systemVersion.CompareTo(maxSupportedBoeVersion) > 0)
                    {
                        CoLogger.Write(
                            $"BOE Check: BOE version {systemVersion} too new, maximal supported version is {maxSupportedBoeVersion}",
                            CoLogger.Severity.Warning, null);
                        errorMessage = "BOE version too new, please upgrade SAP BusinessObjects Advanced Analyzer, edition for Microsoft Office";
                        errorMessageToReturn = errorMessage;
                    }
                }

                serverInfo = GetServerInfoDetails(myCrSessionWrap);
                if (serverInfo != null)
                {
                    CoLogger.Write($"BOE Check: ServerInfoDetails: Version: {serverInfo.Version} Clustered: {serverInfo.Clustered}", CoLogger.Severity.Information, null);
                    CoLogger.Write($"Available Authentications ({serverInfo.AvailableAuthentications.Length}): " +
                                   string.Join(", ", serverInfo.AvailableAuthentications), CoLogger.Severity.Information, null);
                }
                else
                {
                    CoLogger.Write("GetServerInfoDetails returned null", CoLogger.Severity.Warning, null);
                }

                // systemVersion is still null here only if no exception was raised for a null
                // version, so the helper sees the parsed value on the normal path.
                version = BoeVersionHelper.GetDswsVersion(systemVersion);
                validationStatus = ConnectionValidationStatus.Valid;
                returnValue = true;
            }
            catch (BusinessObjects.DSWS.DSWSException ex)
            {
                // Prefers the exception message and falls back to the localized unknown-service
                // text; the cause message is appended directly, without a separator.
                errorMessage = !string.IsNullOrEmpty(ex.Message)
                    ? ex.Message
                    : CoLanguageOptions.GetLocalizedText(
                        "msg.BoeLogonErrorUnknownService", "Service unknown in BOE server");
                if (!string.IsNullOrEmpty(ex.CauseMessage))
                {
                    errorMessage += "CauseMessage: " + ex.CauseMessage;
                }

                CoLogger.Write(errorMessage, ex.InnerException, CoLogger.Severity.Error, AoPluginLogCategory.Connection, false);
                CoLogger.Write(string.Format("Logon with parameters -> CMSNAME: {0}, WSURL: {1}",
                    cmsName, serviceUrl), CoLogger.Severity.Verbose, null);
            }
            catch (Exception ex)
            {
                CoLogger.Write("Exception when trying to check to BOE server. ", ex, CoLogger.Severity.Error, null, false);
                CoLogger.Write($"Logon with parameters -> CMSNAME: {cmsName}, WSURL: {serviceUrl}", CoLogger.Severity.Information, null);
                // Non-DSWS failures are escalated rather than reported only through the result,
                // but the finally block still sets urlValidateResult first.
                CrBoeUtil.RaiseException(ex);
            }
            finally
            {
                urlValidateResult = new CrUrlValidatedResult(connectionSecurityStatus, validationStatus, errorMessage, serverInfo);
            }

            CoLogger.Write("Exit CheckBoeSystem", CoLogger.Severity.Information, null);
            return returnValue;
        }

        /// <summary>
        /// Only an https scheme, in any letter case, counts as Secure; http, any other scheme or a
        /// null scheme gives Insecure.
        /// </summary>
        private static ConnectionSecurityStatus FigureOutConnectionSecurityStatus(CoBoeSystemInfo systemInfo)
        {
            if (!Uri.UriSchemeHttps.Equals(systemInfo.Scheme, StringComparison.OrdinalIgnoreCase))
            {
                return ConnectionSecurityStatus.Insecure;
            }

            return ConnectionSecurityStatus.Secure;
        }

        /// <summary>
        /// Returns null when the service URL is not a valid web URL; otherwise connects, directly
        /// or through two-factor X509 login when that is configured, and parses the server version
        /// string.
        /// </summary>
        public override System.Version GetDllVersion(CoBoeSystemInfo systemInfo)
        {
            var url = CrBoeService.GetServiceUrlFromBoeSystemInfo(systemInfo);
            if (!UriExtensions.IsValidWebUrl(url))
            {
                CoLogger.Write($"Could not get a valid URL ('{url}') to determine the version form BOE System Info '{systemInfo}'.",
                    CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                return null;
            }

            BusinessObjects.DSWS.Session.Session loggedOnSession = null;
            try
            {
                CrSessionWrap sessionWrap;
                // With two-factor authentication the connection goes to the configured two-factor
                // URL instead of the system's own service URL, and it presents the client
                // certificate.
                if (BoeConfiguration.Instance.TwoFactorAuthenticationActivated())
                {
                    X509Certificate certificate = CrBoeConnectionsHelper.GetCertificateForTwoFactorAuthentication();
                    var session = new BusinessObjects.DSWS.Session.Session(new BusinessObjects.DSWS.Connection(BoeConfiguration
                        .Instance.TwoFactorAuthenticationUrl.Value)
                    {
                        X509Certificate = certificate
                    });
                    session.TrustedLoginWithX509(
                        "AO"); // "AO" is the name of the authentication module that must be used, this one is specific for two-factor authentication against BOE
                    // Kept so the finally block can log out; only the two-factor path logs in, so
                    // the plain session needs no logout.
                    loggedOnSession = session;
                    sessionWrap = new CrSessionWrap(session, systemInfo);
                }
                else
                {
                    sessionWrap = new CrSessionWrap(
                        new BusinessObjects.DSWS.Session.Session(new BusinessObjects.DSWS.Connection(url)), systemInfo);
                }

                // A null version string makes the System.Version constructor throw
                // ArgumentNullException, which is routed to RaiseException like any other failure.
                return new System.Version(RetrieveVersionOfBoeServer(sessionWrap));
            }
            catch (Exception e)
            {
                CrBoeUtil.RaiseException(e);
            }
            finally
            {
                if (loggedOnSession != null)
                {
                    try
                    {
                        // Logout failures are only logged as warnings so they cannot hide the
                        // version result or the original exception.
                        loggedOnSession.Logout();
                    }
                    catch (Exception logoutException)
                    {
                        CoLogger.Write("Could not log out of BOE session after version lookup", logoutException,
                            CoLogger.Severity.Warning, null, false);
                    }
                }
            }

            // Reached only when RaiseException returns instead of throwing.
            throw new Exception("Not supported version");
        }

        private string RetrieveVersionOfBoeServer(CrSessionWrap sessionWrap)
        {
            // Goes through the shared cache, so a cached entry from an earlier check is returned
            // without contacting the server.
            var serverInfo = GetServerInfo(sessionWrap);
            return serverInfo?.Version;
        }

        private ICrServerInfoWrap GetServerInfo(CrSessionWrap sessionWrap)
        {
            ICrServerInfoWrap serverInfo = null;
            try
            {
                var systemInfo = sessionWrap.SystemInfo;
                // Reading sessionWrap.ServerInfo is what contacts the server; TryAdd leaves an
                // existing entry in place if another caller stored one first, and the indexer
                // below always returns the stored value.
                if (!_serverInfos.ContainsKey(systemInfo))
                {
                    serverInfo = sessionWrap.ServerInfo;
                    _serverInfos.TryAdd(systemInfo, serverInfo);
                }

                serverInfo = _serverInfos[systemInfo];
            }
            catch (BusinessObjects.DSWS.DSWSException ex)
            {
                var hResult = Marshal.GetHRForException(ex);
                // DSWS exceptions with any other HResult are dropped here and the method returns
                // null, leaving the decision to the caller.
                if (hResult == GenericExceptionHResult)
                {
                    CoLogger.Write($"Exception when trying to retrieve version from BOE server, HResult = {hResult}", ex,
                        CoLogger.Severity.Error, null, false);
                    CrBoeUtil.RaiseException(ex);
                }
            }

            return serverInfo;
        }


        /// <summary>
        /// Works like GetServerInfo but against the details cache; CheckBoeSystem only logs a
        /// warning when it returns null and still treats the check as valid.
        /// </summary>
        private ICrServerInfoDetailsWrap GetServerInfoDetails(CrSessionWrap sessionWrap)
        {
            ICrServerInfoDetailsWrap serverInfo = null;
            try
            {
                var systemInfo = sessionWrap.SystemInfo;
                if (!_serverInfoDetails.ContainsKey(systemInfo))
                {
                    serverInfo = sessionWrap.ServerInfoDetails;
                    _serverInfoDetails.TryAdd(systemInfo, serverInfo);
                }

                serverInfo = _serverInfoDetails[systemInfo];
            }
            catch (BusinessObjects.DSWS.DSWSException ex)
            {
                var hResult = Marshal.GetHRForException(ex);
                if (hResult == GenericExceptionHResult)
                {
                    CoLogger.Write($"Exception when trying to retrieve version from BOE server, HResult = {hResult}", ex,
                        CoLogger.Severity.Error, null, false);
                    CrBoeUtil.RaiseException(ex);
                }
            }

            return serverInfo;
        }

        /// <summary>
        /// Protected and empty: instances come only from derived classes.
        /// </summary>
        protected CrBoeInternalServiceBase()
        {

        }
    }
}
