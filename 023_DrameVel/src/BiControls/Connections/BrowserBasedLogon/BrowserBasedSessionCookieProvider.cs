/*
 * Runs the browser-based logon for an HTTP connection and copies the resulting session cookies
 * into the caller's CookieContainer. ReadSessionCookies first stops IE cookies from being
 * persisted (IsolateCookiesFromIe), then probes the server URL with a hard time limit
 * (IsUrlAccessible), then hands off to either an embedded-Edge workflow or a WinForms IE dialog.
 * CanUseEdgeBrowser makes that choice from the system type, a user setting and the installed
 * WebView2 runtime version. Static fields cache the runtime check, the one-time warning and the
 * isolation result for the whole process. Only CrLogonException reaches the caller; other failures
 * are logged and leave the container as it was.
 */
using System;
using System.Net;
using System.Net.Security;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.ConnectionService.Extensions;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using System.Linq;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using Microsoft.Web.WebView2.Core;
using System.Collections.Generic;
using BiControls.Connections.BrowserBasedLogon.Interfaces;
using BiControls.Connections.BrowserBasedLogon.Workflow;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using BiControls.Connections.BrowserBasedLogonDialog;
using BiControls.OpenDialogs.Helpers;

namespace BiControls.Connections.BrowserBasedLogon
{
	public class BrowserBasedSessionCookieProvider : ISessionCookiesProvider
	{
		/// <summary>
		/// Option code and value passed to InternetSetOption; the value is written as a 4-byte
		/// integer into unmanaged memory.
		/// </summary>
		private const int INTERNET_OPTION_SUPPRESS_BEHAVIOR = 81;
		private const int INTERNET_SUPPRESS_COOKIE_PERSIST = 3;

		/// <summary>
		/// Set once isolation has succeeded in an unforced call, so later unforced calls skip the
		/// native call.
		/// </summary>
		private static bool _isIsolated;

		/// <summary>
		/// Only the IE path sets this, and only when the dialog closed with OK.
		/// </summary>
		public bool HasValidSession { get; private set; }

		public void ReadSessionCookies(HttpConnection httpConnection, CookieContainer cookieContainer)
        {
            try
            {
                CoLogger.Write("Launching browser based login dialog", CoLogger.Severity.Information, null);
                string serverUrl = httpConnection.GetServerUrl();
                // Isolation is forced, with the root URL's cache entry deleted, only for SAC
                // systems whose logon type is RefreshToken; all other systems use the cached
                // unforced path.
                IsolateCookiesFromIe(httpConnection.SystemInfo is ISacSystemInfo sacSystemInfo && sacSystemInfo.LogonType == CloudLogonTypes.RefreshToken, SacCredentialManager.GetRootUrl(serverUrl));
                bool showDialog = false;
                // The async probe runs on the thread pool and is blocked on with Wait, which gives
                // a hard 8-second limit. On timeout the task keeps running in the background. If
                // the probe itself throws, Wait raises an AggregateException, which the general
                // catch below logs rather than rethrows.
                if (!Task.Run(delegate { showDialog = IsUrlAccessible(serverUrl, httpConnection).Result; }).Wait(TimeSpan.FromSeconds(8)))
                {
                    string logText = CoLanguageOptions.GetLocalizedText("msg.logonSac", "Response from the URL timed out: '{0}'", serverUrl);
                    throw new CrLogonException(LogonErrorType.NO_RESPONSE, logText);
                }

                if (!showDialog)
                {
                    string logText = CoLanguageOptions.GetLocalizedText("msg.sacUrlNotAccess", "Not accessible URL: '{0}'", serverUrl);
                    throw new CrLogonException(LogonErrorType.NOT_REACHED, logText);
                }

                // Edge is tried first; IE is the fallback whenever CanUseEdgeBrowser rejects it.
                if (CanUseEdgeBrowser(httpConnection))
                {
                    LogonInEdge(httpConnection, cookieContainer);
                }
                else
                {
                    LogonInInternetExplorer(httpConnection, cookieContainer);
                }
            }
            catch (CrLogonException)
            {
                throw; // Exceptions of that type are handled by calling method
            }
            catch (Exception ex)
            {
                // Exceptions of any other type are only logged
                CoLogger.Write("Exception occurred while handling BrowserBasedSessionCookieProvider.", ex, CoLogger.Severity.Warning, null);
            }
		}

        /// <summary>
        /// Checks are ordered: cloud systems always go to IE, then the user setting, then the
        /// runtime check. So a cloud system never triggers the runtime probe or its warning.
        /// </summary>
        private static bool CanUseEdgeBrowser(HttpConnection httpConnection)
        {
			if (httpConnection.SystemInfo is ICloudSystemInfo)
            {
                return false;
            }

			if (ConnectionConfiguration.Instance.UseInternetExplorerForLogon.Value)
			{
				CoLogger.Write("User has set UseInternetExplorerForLogon = true, so IE will be used.", CoLogger.Severity.Verbose, null);
				return false;
			}

            if (!HasEdgeRuntime())
            {
                // The static flag limits the missing-runtime warning to one message per process,
                // however many logons fail the check.
                if (!_showEdgeRuntimeWarning)
                {
                    _showEdgeRuntimeWarning = true;
                    string shortLogText = ConnectionsControlHelper.Localize("msg.no.edge.runtime", "Microsoft Edge browser runtime is not available.");
                    string longLogText = ConnectionsControlHelper.Localize("msg.no.edge.run.details", "Install Microsoft Edge WebView2 runtime to use Edge browser for logon.\r\n\r\nMore details: https://developer.microsoft.com/en-us/microsoft-edge/webview2/");
                    CrSession.Instance.Messenger.Add(MessageHelper.CreateWarning(shortLogText, longLogText));
                }
                return false;
            }
			return true;
        }

        static private bool? _hasEdgeRuntime;
        static private bool _showEdgeRuntimeWarning;

        static private readonly Version MinEdgeVersion = new Version("108.0.1462.37");

        /// <summary>
        /// Asks WebView2 for the installed runtime version and requires at least MinEdgeVersion.
        /// For example, "109.0.1518.61" passes and "107.0.1418.62" fails. Only a passing result or
        /// an exception is stored in _hasEdgeRuntime. An empty or too-old version returns false
        /// without storing, so the probe runs again on the next call.
        /// </summary>
        static private bool HasEdgeRuntime()
        {
            if (_hasEdgeRuntime != null)
            {
                return _hasEdgeRuntime.Value;
            }
            try
            {
                var version = CoreWebView2Environment.GetAvailableBrowserVersionString(null);
                if (string.IsNullOrWhiteSpace(version))
                {
                    return false;
                }

                Version edgeVersion;
                if (!Version.TryParse(version, out edgeVersion) || edgeVersion < MinEdgeVersion)
                {
                    CoLogger.Write($"Available Edge runtime version {edgeVersion} is not {MinEdgeVersion} or later", CoLogger.Severity.Verbose, null);
                    return false;
                }
                CoLogger.Write($"Detected Edge runtime version: {edgeVersion}", CoLogger.Severity.Verbose, null);

                _hasEdgeRuntime = true;
                return true;
            }
            catch (Exception ex)
            {
                _hasEdgeRuntime = false;
                CoLogger.Write($"Error while checking Edge browser runtime version: {ex}", CoLogger.Severity.Error, null);
                return false;
            }
        }

        private static void LogonInEdge(HttpConnection httpConnection, CookieContainer cookieContainer)
        {
            // This InvalidOperationException is not a CrLogonException, so ReadSessionCookies logs
            // it and returns without cookies.
            if (httpConnection.SystemInfo is ISacSystemInfo or IDwcSystemInfo)
            {
                throw new InvalidOperationException("Logon in embedded Edge is not supported for SAC or DWC");
            }

            IBrowserLogonWorkflow workflow;
            // BW connections get the launcher-download workflow; every other connection gets the
            // HANA workflow, which needs a relative logon URL.
            if (httpConnection is BwInaConnection bw)
                workflow = new BrowserLogonWorkflowBw(bw);
            else
                workflow = new BrowserLogonWorkflowHana(httpConnection);

            CoLogger.Write("Executing workflow " + workflow.GetType().Name + " for " + httpConnection.SystemInfo.Alias, CoLogger.Severity.Verbose, null);
            // Execute runs synchronously; afterwards the outcome is read from WebClient and
            // Exception.
            workflow.Execute();

            // Cancellation is checked before Exception, so a user cancel is reported as
            // CANCELED_BY_USER even when the workflow also recorded an exception.
            if (workflow.WebClient?.IsCancelled == true)
            {
                string logText = ConnectionsControlHelper.Localize("msg.SacLogonCancel", "The log-on activity was cancelled by the user and was aborted.");
                throw new CrLogonException(LogonErrorType.CANCELED_BY_USER, logText, workflow.Exception);
            }
            if (workflow.Exception != null)
            {
                throw new CrLogonException(LogonErrorType.UNKNOWN, "Logon failed", workflow.Exception);
            }

            cookieContainer.AddRange(workflow.WebClient?.GetCookies());
        }

		/// <summary>
		/// Picks one of three dialog types by connection class and shows it modally. The dialog
		/// fills cookieContainer itself, and this method maps the DialogResult to a session flag or
		/// an exception.
		/// </summary>
		private void LogonInInternetExplorer(HttpConnection httpConnection, CookieContainer cookieContainer)
        {
            CoLogger.Write("Using IE for browser based logon...", CoLogger.Severity.Verbose, null);

            bool isSacSystem = httpConnection is CloudConnection;

            CnBaseDialog logonDialog;
            DialogResult dialogResult;
            // Both creating and showing the dialog happen inside the DPI context block, so the
            // form is built and laid out under that context.
            using (new DefaultWinFormsDpiContextBlock(null))
            {
                if (httpConnection is BwInaConnection bw)
                    logonDialog = new BrowserBasedLogonDialogBwIna(bw, cookieContainer);
                else if (!isSacSystem)
                    logonDialog = new BrowserBasedLogonDialog.BrowserBasedLogonDialog(httpConnection, cookieContainer);
				else
					logonDialog = new BrowserBasedLogonDialogSac((CloudConnection)httpConnection, cookieContainer);

                // The Office window becomes the dialog's owner when a handle is known. A missing
                // session or application gives 0, and the dialog is then shown without an owner.
                var handle = new IntPtr(CrSession.Instance?.OfficeApplication?.Hwnd ?? 0);
                dialogResult = logonDialog.ShowDialog(handle == IntPtr.Zero ? null : new CrWin32Window(handle));
            }

			var logText = $"The SAC logon dialog was closed with the DialogResult {dialogResult} ";

			switch (dialogResult)
			{
				case DialogResult.OK:
                    // OK counts as a valid session only if at least one cookie was collected; a
                    // null container yields false.
                    HasValidSession = cookieContainer?.Count > 0;
					break;
				case DialogResult.Cancel:
					CoLogger.Write(logText, CoLogger.Severity.Information, null);

					var logTextUser = CoLanguageOptions.GetLocalizedText("msg.SacLogonCancel", "The log-on activity was cancelled by the user and was aborted.");
					throw new CrLogonException(LogonErrorType.CANCELED_BY_USER, logTextUser);
				case DialogResult.Abort:
				case DialogResult.Retry:
				case DialogResult.Ignore:
				case DialogResult.Yes:
				case DialogResult.No:
					CoLogger.Write(logText, CoLogger.Severity.Information, null);
					// Only the SAC dialog carries a stored logon exception to rethrow. For other
					// dialogs, and for results not listed here, the method returns normally.
					if (logonDialog is BrowserBasedLogonDialogSac { Exception: CrLogonException loginException })
						throw loginException;
					break;
			}
		}

        /// <summary>
        /// Replaces the process-wide ServicePointManager certificate callback for the duration of
        /// the probe and restores the previous one in finally. Other HttpWebRequests made in the
        /// meantime also go through this wrapper.
        /// </summary>
        static private async Task<bool> IsUrlAccessible(string url, HttpConnection httpConnection)
        {
            var existingCallback = ServicePointManager.ServerCertificateValidationCallback;
            try
            {
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                {
                    if (errors != SslPolicyErrors.None)
                    {
                        CoLogger.Write($"Found error '{errors}' while checking url '{url}' for cert: {certificate}", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                    }
                    // The result returned by this method determine if SSL connection is accepted.
                    // The decision is left to the previously registered callback, or to the
                    // platform's validation result when none is registered.
                    if (existingCallback != null)
                    {
                        return existingCallback(sender, certificate, chain, errors);
                    }
                    return errors == SslPolicyErrors.None;
                };

                return await IsUrlAccessibleInner(url, httpConnection);
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = existingCallback;
            }
        }

        /// <summary>
        /// Tries each candidate URL in order and stops at the first one that counts as accessible.
        /// Any status below 400 counts, and so do the listed codes. For example, 403 is accessible
        /// but 404 and 500 are not. A missing response is treated as 503, which is not accessible.
        /// </summary>
        static private async Task<bool> IsUrlAccessibleInner(string url, HttpConnection httpConnection)
        {
            var specialCodes = new[] { 401, 402, 403, 407, 409, 412, 423, 511 };
            bool isAccessible = false;
            var urls = new List<string> { url };
            if (httpConnection is HanaInaConnection)
            {
                urls.Add($"{url.TrimEnd('/')}/sap/bc/ina/service/v2/GetServerInfo");
            }
            if (httpConnection is BwInaConnection bw)
            {
                if (bw.SystemInfo is CoBwInaSystemInfo info)
                    urls.Add($"{url.TrimEnd('/')}{info.BwInaRelativeLogonUrl}");
            }

            foreach (var testUrl in urls)
            {
                try
                {
                    var httpWebRequest = HttpWebRequestFactory.Instance.CreateHttp(testUrl).WithCredentials().WithProxy();
                    // KeepAlive is off so the probe does not leave a pooled connection open.
                    httpWebRequest.KeepAlive = false;
                    using (var response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                    {
                        var statusCode = (int)(response?.StatusCode ?? HttpStatusCode.ServiceUnavailable);
                        isAccessible = statusCode < 400 || specialCodes.Contains(statusCode);
                        CoLogger.Write($"IsUrlAccessible for '{testUrl}' response code (Success: {isAccessible}): {response?.StatusCode.ToString() ?? "<none>"}", CoLogger.Severity.Information, null);
                    }
                }
                catch (WebException ex)
                {
                    // HttpWebRequest reports 4xx/5xx responses as WebException, so the status code
                    // has to be read from the exception's response and run through the same rule.
                    var webResponse = ex.GetHttpWebResponse();
                    CoLogger.Write($"IsUrlAccessible for '{testUrl}' response code (Failed): {webResponse?.StatusCode}", CoLogger.Severity.Information, null);
                    var statusCode = (int)(webResponse?.StatusCode ?? HttpStatusCode.ServiceUnavailable);
                    isAccessible = statusCode < 400 || specialCodes.Contains(statusCode);
                    if (!isAccessible)
                    {
                        CoLogger.Write("URL: " + url + " -> " + ex.Message, CoLogger.Severity.Warning, null);
                    }
                }
                catch (Exception exc)
                {
                    isAccessible = false;
                    CoLogger.Write($"Exception while trying to reach the URL '{testUrl}': {exc}", CoLogger.Severity.Warning, null);
                }
                if (isAccessible)
                {
                    break;
                }
            }
            return isAccessible;
        }

        /// <summary>
        /// Asks WinInet to suppress cookie persistence so the logon's cookies stay out of the
        /// persistent IE store. When forced, it first removes the server URL's cache entry.
        /// </summary>
        private static void IsolateCookiesFromIe(bool isForced = false, string serverUrl = null)
        {
            if (!isForced && _isIsolated)
            {
                return;
            }

            if (isForced && !string.IsNullOrWhiteSpace(serverUrl))
            {
                // DeleteUrlCacheEntryA takes an ANSI string, so the URL is marshalled to ANSI and
                // freed right after the call.
                IntPtr serverUrlPtr = Marshal.StringToCoTaskMemAnsi(serverUrl);
                DeleteUrlCacheEntry(serverUrlPtr);
                Marshal.FreeCoTaskMem(serverUrlPtr);
            }

            IntPtr optionPtr = IntPtr.Zero;
            try
            {
                int option = INTERNET_OPTION_SUPPRESS_BEHAVIOR;
                int optionSize = 4;
                optionPtr = Marshal.AllocCoTaskMem(optionSize);
                Marshal.WriteInt32(optionPtr, INTERNET_SUPPRESS_COOKIE_PERSIST);
                // A forced call never sets _isIsolated. As a result, the next unforced call
                // repeats the native call instead of skipping it.
                _isIsolated = InternetSetOption(0, option, optionPtr, optionSize) && !isForced;
                CoLogger.Write($"Result of isolating cookies from IE: {_isIsolated}", CoLogger.Severity.Verbose, null);
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Error while isolating browser control cookies: {ex}", CoLogger.Severity.Error, null);
            }
            finally
            {
                if (optionPtr != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(optionPtr);
                }
            }
        }

        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool InternetSetOption(int hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        [DllImport("wininet.dll", EntryPoint = "DeleteUrlCacheEntryA", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern bool DeleteUrlCacheEntry(IntPtr lpszUrlName);
    }
}
