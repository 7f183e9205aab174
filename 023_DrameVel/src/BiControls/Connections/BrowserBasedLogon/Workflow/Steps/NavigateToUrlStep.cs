/*
 * Points the workflow's web client at a fixed URL and returns any failure as an exception. The
 * client may not exist yet, so the step polls for it before navigating.
 */
using System;
using System.Threading;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.ConnectionService.Interfaces;

namespace BiControls.Connections.BrowserBasedLogon.Workflow.Steps
{
    internal class NavigateToUrlStep : BrowserWorkflowStepBase
    {
        private readonly Uri _url;
        public NavigateToUrlStep(Interfaces.IBrowserLogonWorkflow owner, Uri url)
            : base(owner)
        {
            // The URL is required up front, so Execute never has to handle a missing target.
            _url = url ?? throw new ArgumentNullException(nameof(url));
        }

        public override Exception Execute()
        {
            Exception exception = null;
            try
            {
                if (!TryGetWebClient(out var client))
                    throw new InvalidOperationException("Could not get a valid web client");
                client.Navigate(_url);
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Error while navigating to {_url}: {ex}",
                    CoLogger.Severity.Error);
                exception = ex;
            }
            return exception;
        }

        private bool TryGetWebClient(out IWebClient webClient)
        {
            webClient = null;
            var maxCnt = 60;
            // Example: maxCnt starts at 60 and the pre-decrement makes 59 checks, each followed by
            // a 500 ms sleep on a miss. That is about 29.5 seconds before it returns false.
            while(--maxCnt>0)
            {
                webClient = BrowserWorkflow.WebClient;
                if (webClient != null)
                    break;
                Thread.Sleep(500);
            }
            return webClient != null;
        }
    }
}
