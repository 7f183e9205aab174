/*
 * Waits until the user has logged on to HANA in the embedded browser. On each navigation event it
 * reads the browser cookies. When one of them looks like a session cookie, it checks the cookies
 * against the check URL in the background. The first successful check sets a handle that releases
 * Execute. Execute gives up after 10 minutes and returns the error rather than throwing.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Utils;

namespace BiControls.Connections.BrowserBasedLogon.Workflow.Steps
{
    internal class AwaitHanaAuthStep : BrowserWorkflowStepBase
    {
        private readonly Uri _authChkUrl;
        /// <summary>
        /// Names are matched as case-insensitive prefixes, so a cookie named "JSESSIONID_1" counts.
        /// </summary>
        private readonly string[] _logonCookies = new[] {"JSESSIONID", "JTENANTSESSIONID", "xsId", "xsSecureId"};
        private readonly AutoResetEvent _authWaitHandle = new AutoResetEvent(false);

        public AwaitHanaAuthStep(Interfaces.IBrowserLogonWorkflow owner, Uri authCheckUrl)
            : base(owner)
        {
            _authChkUrl = authCheckUrl ?? throw new ArgumentNullException(nameof(authCheckUrl));
        }

        public override Exception Execute()
        {
            Exception exception = null;
            // Throws instead of returning an error when no web client exists, unlike the failures
            // handled below.
            if (BrowserWorkflow.WebClient == null)
                throw new InvalidOperationException("Web client is null");
            try
            {
                // wait until the user has logged on
                BrowserWorkflow.WebClient.Navigating += WebClient_Navigating;
                if (!_authWaitHandle.WaitOne(TimeSpan.FromMinutes(10)))
                    throw new TimeoutException("Waiting for HANA authentication timed-out");
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            finally
            {
                // Detaches the handler on every exit path, including timeout, so later navigations
                // no longer trigger checks.
                BrowserWorkflow.WebClient.Navigating -= WebClient_Navigating;
            }
            return exception;
        }

        private void WebClient_Navigating(object sender, NavigationEventArgs e)
        {
            bool tgtFound = false;
            try
            {
                CoLogger.Write($"Got navigating event of type {e.NavigationEvent}");
                var cookies = BrowserWorkflow.WebClient.GetCookies();
                CoLogger.Write($"There are {cookies.Count} cookies from browser.");
                // Only cookies with a known name prefix trigger the server check, which saves a
                // network round trip on most navigations.
                if (!cookies.Select(c => c.Name).Any(IsValidCookie)) return;
                tgtFound = IsAuthenticated(cookies);
            }
            catch (CrLogonException)
            {
                //nop, method always returns false while not authenticated
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error while checking for HANA Auth: " + ex.Message, CoLogger.Severity.Warning);
            }
            if (!tgtFound) return;
            // The handler detaches itself before signalling, so navigations after a successful
            // check do not start more checks.
            BrowserWorkflow.WebClient.Navigating -= WebClient_Navigating;
            _authWaitHandle.Set();
        }

        private bool IsAuthenticated(System.Collections.Generic.IReadOnlyCollection<Cookie> cookies)
        {
            // Any failure of the check counts as not authenticated. Running it on the thread pool
            // lets the caller bound the wait.
            var chkTask = Task.Run<bool>(async () =>
            {
                try
                {
                    var cookieCnt = new CookieContainer();
                    cookieCnt.AddRange(cookies);
                    await HanaInaConnection.CheckAuthentication(_authChkUrl, cookieCnt)
                        .ConfigureAwait(false);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            });
            // Waits at most 5000 ms. A slow check counts as not authenticated, and the next
            // navigation event retries it.
            return chkTask.Wait(5000) && chkTask.Result;
        }

        private bool IsValidCookie(string name)
        {
            return _logonCookies.Any(c => name?.StartsWith(c, StringComparison.OrdinalIgnoreCase) ?? false);
        }
    }
}
