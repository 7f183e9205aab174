/*
 * Gets logon tickets through the user's browser. Execute starts a local HttpServer served by an
 * S4HcResponder, then opens the browser at the system's reentrance URL with the local server's
 * address as redirect-url. It waits up to five minutes for the responder and copies its tickets
 * into the shared Context under numbered keys with a count. Failures are returned as the result
 * rather than thrown.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http.Server;
using DrameVel.Cof.FrameworkExt.Extensions;
using System;
using System.Diagnostics;
using System.Web;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.S4HanaCloud.WorkflowSteps
{
    internal class GetTicketsStep : WorkflowStepBase
    {
        private const string S4Scenario = "AOF1";
        private S4HcResponder _responder;
        private HttpServer _server;

        public GetTicketsStep(ILogonWorkflow owner) : base(owner)
        { }

        public override Exception Execute()
        {
            try
            {
                // The fields are set as well, so Dispose and GetTicketUrl can reach the server and
                // responder. GetTicketUrl is passed as a delegate, so the responder can build the
                // URL again later.
                using (var server = _server = new HttpServer())
                using (var responder = _responder = new S4HcResponder(Context.SystemUri.AbsoluteUri, GetTicketUrl,
                    2, // we expect two tickets
                    "/sap/public/bc/icf/logoff"))
                {
                    if (!_server.Start(responder))
                    {
                        throw new InvalidOperationException("Could not start embedded server.");
                    }

                    // Called after Start so that the server's Url is known; before that
                    // GetTicketUrl gives an empty string.
                    string loginUrl = GetTicketUrl();

                    // A configured browser gets the URL as its argument; otherwise the URL itself
                    // is started, leaving the choice of program to the system. The ?. below covers
                    // a null process.
                    var browserProcess = OAuthWorkflowHelper.CanUseConfiguredBrowser(out string browser)
                        ? Process.Start(browser, loginUrl)
                        : Process.Start(loginUrl);
                    // browser holds the configured path even when the file was missing and the
                    // system default was used instead.
                    CoLogger.Write($"Started external browser (Path: {browser}) with process id {browserProcess?.Id}. " +
                        $"Url: {loginUrl.MaskUrlQuery()}");

                    Owner.Progress?.Report("Waiting for browser logon...");
                    // Both the five-minute wait for the tickets and the five-second stop must
                    // succeed; if either fails, a TimeoutException is thrown and then returned by
                    // the catch below.
                    if (!responder.Wait(TimeSpan.FromMinutes(5)) || !responder.Stop(TimeSpan.FromSeconds(5)))
                    {
                        throw new TimeoutException("Waiting on external logon process timed-out");
                    }

                    int count = _responder.Tickets.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Keys start at 1, matching how S4HcLogonWorkflow.Tickets reads them.
                        Context[$"{S4HcLogonWorkflow.KeyTicketPrefix}{i + 1}"] = _responder.Tickets[i];
                    }

                    // The count is written after the tickets, and Tickets reads only that many
                    // keys.
                    Context[S4HcLogonWorkflow.KeyTicketCount] = count;

                    return null;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // nop, http server was killed as browser was closed prematurely
                return null;
            }
            catch (Exception e)
            {
                // Returned, not thrown, so the owning workflow decides how to report it.
                return e;
            }
        }

        /// <summary>
        /// The using blocks in Execute have already disposed both objects, so these calls dispose
        /// them again; an ObjectDisposedException from any of them is ignored.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                _server?.Dispose();
                _responder?.Dispose();
                base.Dispose();
            }
            catch (ObjectDisposedException)
            {
                // nop
            }
        }

        private string GetTicketUrl()
        {
            // Stays empty until the server has a URL.
            if (!string.IsNullOrWhiteSpace(_server?.Url?.AbsoluteUri))
            {
                var url = new Uri(Context.SystemUri,
                    $"/sap/bc/sec/reentrance?scenario={GetTicketsStep.S4Scenario}&redirect-url={HttpUtility.UrlEncode(_server.Url.AbsoluteUri)}")
                    .AbsoluteUri;

                return url;
            }
            return string.Empty;
        }
    }
}
