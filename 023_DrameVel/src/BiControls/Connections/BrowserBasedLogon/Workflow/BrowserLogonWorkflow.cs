/*
 * Runs a browser-based logon. The workflow's own steps run as a task while the browser dialog is
 * shown on the WPF dispatcher thread. The calling thread waits on a handle until the workflow
 * reports completion or the dialog fails to start. After that it awaits the task and records any
 * exception and whether a valid session exists. The cancellation source is shared by the dialog
 * and the task and cancels itself after 15 minutes.
 */
using System;
using System.Threading;
using BiControls.OpenDialogs.Helpers;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization;
using DrameVel.Cof.ConnectionService.Interfaces;
using DrameVel.Cof.ConnectionService.View.Dialogs;
using dramevel.ip.bi.pioneer.common.Logging;

namespace BiControls.Connections.BrowserBasedLogon.Workflow
{
    using Configuration = dramevel.ip.bi.pioneer.common.Configuration;

    public abstract class BrowserLogonWorkflow : LogonWorkflowBase, Interfaces.IBrowserLogonWorkflow
    {
        private readonly CancellationTokenSource _tokenSource = new CancellationTokenSource(TimeSpan.FromMinutes(15));
        private bool? _clientResult;
        public IWebClient WebClient { get; }

        protected BrowserLogonWorkflow(string hostname)
        {
            var nnHostname = hostname ?? throw new ArgumentNullException(nameof(hostname));
            WebClient = new BrowserLogonDialog(ConnectionsControlHelper.Localize(
                "tit.Logon.To", "Logon to " + nnHostname, nnHostname) ?? "", _tokenSource,
                null, Configuration.DataSourceConfiguration.Instance.PromptForCertificate.Value);
        }

        public override async void Execute()
        {
            try
            {
                // The task is started before the dialog is shown, so its steps can wait for the
                // web client that ShowUi provides.
                var task = ExecuteAsync(_tokenSource);
                try
                {
                    ExecutionCompleted += OnExecutionCompleted;
                    if (!StartClient()) //blocks access till client exits
                    {
                        // If the dialog fails or gives no positive result, the token is cancelled
                        // so the running steps stop, and then the workflow is aborted.
                        if (!_tokenSource.IsCancellationRequested)
                            _tokenSource.Cancel();
                        Abort();
                    }
                }
                catch (ThreadAbortException) { /*nop*/ }
                catch (OperationCanceledException) { /*nop*/ }
                catch (Exception ex)
                {
                    Exception = ex;
                }
                finally
                {
                    ExecutionCompleted -= OnExecutionCompleted;
                }
                // Uses the exception returned by the task, or the task's own Exception when that
                // result is null. A session is valid only when no exception was recorded and the
                // logon check succeeds.
                Exception = await task ?? task.Exception;
                HasValidSession = Exception == null && IsLogonSuccessful();
            }
            catch (Exception ex)
            {
                Exception = ex;
            }
        }

        private bool StartClient()
        {
            try
            {
                System.Windows.Application.Current.Dispatcher.Invoke(ShowUi);
                CoLogger.Write("Main Thread is waiting until workflow execution completed...");
                // The wait is capped at 5 minutes. Afterwards the result is whatever ShowUi or
                // OnExecutionCompleted stored, or false if neither stored one.
                _exeCompletedWaitHandle?.WaitOne(TimeSpan.FromMinutes(5));
                return _clientResult ?? false;
            }
            catch (ThreadAbortException) { /*nop*/ }
            catch (OperationCanceledException) { /*nop*/ }
            catch (Exception ex)
            {
                CoLogger.Write($"Error while displaying dialog: {ex}", CoLogger.Severity.Error);
                Exception = ex;
            }
            return false;
        }

        private void ShowUi()
        {
            bool res = false;
            try
            {
                res = WebClient.Start();
            }
            finally
            {
                // Keeps a result already set by OnExecutionCompleted. A failed start releases the
                // waiting thread at once, so it does not sit out the 5-minute wait.
                _clientResult ??= res;
                if (!res)
                    _exeCompletedWaitHandle?.Set();
            }
        }

        protected override void OnExecutionCompleted(object sender, bool result)
        {
            try
            {
                // Stores the workflow's result before stopping the client and always signals the
                // handle in finally, so StartClient wakes even if Stop throws.
                _clientResult = result;
                WebClient.Stop(result);
            }
            finally
            {
                _exeCompletedWaitHandle?.Set();
            }
        }
    }
}
