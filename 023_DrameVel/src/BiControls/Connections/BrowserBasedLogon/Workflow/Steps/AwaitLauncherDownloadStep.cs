/*
 * Waits in the embedded browser for the download started by the cloud logon launcher and cancels
 * that download. Execute subscribes to navigation events and blocks for up to 10 minutes. The
 * handler reacts only to download events carrying WebView2 download arguments and releases the
 * wait after its first such event. Timeouts and other errors are returned, not thrown.
 */
using System;
using System.Threading;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization;
using DrameVel.Cof.ConnectionService.Utils;
using Microsoft.Web.WebView2.Core;

namespace BiControls.Connections.BrowserBasedLogon.Workflow.Steps
{
    internal class AwaitLauncherDownloadStep : BrowserWorkflowStepBase
    {
        private readonly AutoResetEvent _downloadWaitHandle = new AutoResetEvent(false);
        public AwaitLauncherDownloadStep(Interfaces.IBrowserLogonWorkflow owner)
            : base(owner) { }

        public override Exception Execute()
        {
            Exception exception = null;
            if (BrowserWorkflow.WebClient == null)
                throw new InvalidOperationException("Web client is null");
            try
            {
                // wait until navigation was cancelled by cloud logon launcher
                BrowserWorkflow.WebClient.Navigating += WebClient_Navigating;
                if (!_downloadWaitHandle.WaitOne(TimeSpan.FromMinutes(10)))
                    throw new TimeoutException("Waiting for launcher download timed out");
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            finally
            {
                BrowserWorkflow.WebClient.Navigating -= WebClient_Navigating;
            }
            return exception;
        }

        /// <summary>
        /// Returns true only for a Downloading event whose arguments carry the WebView2 download
        /// data, which the handler needs to cancel the download.
        /// </summary>
        private static bool IsDownloadingEvent(NavigationEventArgs e,
            out NavigationEventArgs<CoreWebView2DownloadStartingEventArgs> args)
        {
            args = null;
            try
            {
                CoLogger.Write($"Got navigation event of type {e.NavigationEvent}");
                if (e.NavigationEvent != NavigationEvents.Downloading) return false;
                args = e as NavigationEventArgs<CoreWebView2DownloadStartingEventArgs>;
                return args != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void WebClient_Navigating(object sender, NavigationEventArgs e)
        {
            // Non-download events return before the try block, so the handler stays attached and
            // keeps waiting.
            if (!IsDownloadingEvent(e, out var args)) return;
            try
            {
                BrowserWorkflow.WebClient.Navigating -= WebClient_Navigating;

                // In WebView2, Cancel stops the download and Handled suppresses the default
                // download UI.
                args.SourceEventArgs.Handled = true;
                args.SourceEventArgs.Cancel = true;
                CoLogger.Write("Cancelled file download " +
                    args.SourceEventArgs.DownloadOperation?.Uri +
                    ". Type: " +
                    args.SourceEventArgs.DownloadOperation?.MimeType);
            }
            catch (NotImplementedException ex)
            {
                CoLogger.Write("Error while processing download cancellation: " + ex.Message);
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Error while processing download cancellation: {ex}", CoLogger.Severity.Warning);
            }
            finally
            {
                // Signals in finally, so the step completes after the first download event even if
                // cancelling failed.
                _downloadWaitHandle.Set();
            }
        }
    }
}
