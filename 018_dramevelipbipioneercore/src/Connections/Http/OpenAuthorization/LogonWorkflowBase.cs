/*
 * Runs an ordered list of logon steps on a pool thread while the calling thread shows a modal
 * cancel dialog, then turns the outcome into a session flag or a logon exception.
 * ExecuteCancellableAsync starts ExecuteAsync with a five-minute cancellation token and then shows
 * the dialog. ExecuteAsync raises ExecutionCompleted when it ends, and the handler closes the
 * dialog and sets the shared AutoResetEvent. The caller waits on that event for what is left of
 * the five minutes, awaits the task and maps any exception. Derived classes must supply Steps
 * before ExecuteAsync runs, and may override IsLogonSuccessful and the dialog.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using DrameVel.Cof.Interfaces.Profiling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization
{
    public abstract class LogonWorkflowBase : ILogonWorkflow
    {
        /// <summary>
        /// Set by OnExecutionCompleted, which may run on another thread, so that later completion
        /// events skip closing the dialog a second time.
        /// </summary>
        private volatile bool _isCompleted;
        /// <summary>
        /// The pool thread running the steps, held only while ExecuteInternal runs so that Abort
        /// has a thread to target; null otherwise.
        /// </summary>
        private Thread _executingThread;
        private CancelDialog _cancelDialog;
        /// <summary>
        /// Snapshot of Steps for one ExecuteAsync run; it is disposed and nulled when the run ends,
        /// so Abort and ToString then see null.
        /// </summary>
        private List<IWorkflowStep> _currentSteps;
        private Exception _exception;
        /// <summary>
        /// Created anew by each ExecuteAsync run and set by OnExecutionCompleted or
        /// LogAndSetException; being an AutoResetEvent, one Set releases one waiter.
        /// </summary>
        protected AutoResetEvent _exeCompletedWaitHandle;

        public AuthorizationContext Context { get; } = new AuthorizationContext();

        public IProgress<string> Progress { get; protected set; } = new Progress<string>();

        /// <summary>
        /// Step collection to be executed by either log on worker thread or UI thread (e.g. browser).
        /// <para>
        /// Can also be a member variable, but should be set at the latest in constructor of derived workflow classes.
        /// </para>
        /// </summary>
        protected abstract IEnumerable<IWorkflowStep> Steps { get; }

        /// <summary>
        /// Executes the workflow.
        /// </summary>
        public abstract void Execute();

        /// <summary>
        /// Is raised once workflow has completed.
        /// </summary>
        public event EventHandler<bool> ExecutionCompleted;

        /// <summary>
        /// Exception of the last executed step, otherwise null.
        /// <para>
        /// Setting this value will be ignored if an exception is already set.
        /// </para>
        /// </summary>
        public Exception Exception
        {
            get => _exception;
            protected set
            {
                // The first non-null exception sticks, and later values, including null, are
                // ignored. For example, if a step fails with X and a later catch assigns Y,
                // Exception stays X.
                if (_exception != null || ReferenceEquals(_exception, value))
                {
                    return;
                }
                _exception = value;
            }
        }
       
        /// <summary>
        /// Determines wether a <see cref="OAuthCredentials"/> object could be retrieved successfully.
        /// <para>
        /// Always false after <see cref="ExecuteAsync(System.Threading.CancellationTokenSource)"/>, must be set after <see cref="Execute"/> method by a derived class.
        /// </para>
        /// </summary>
        public virtual bool HasValidSession { get; protected set; }

        /// <summary>
        /// Asynchronously executes an OAuth workflow. This is the task that will run on the main thread.
        /// </summary>
        /// <returns>once task completed, an <see cref="Exception"/> or null in case of success.</returns>
        public async Task<Exception> ExecuteAsync(CancellationTokenSource tokenSource)
        {
            // Created before the steps start, so the completion handler and the cancellation path
            // always find a handle for this run.
            _exeCompletedWaitHandle = new AutoResetEvent(false);
            var name = GetType().Name;
            Progress?.Report($"Starting workflow {name}");
            CoLogger.Write($"WORKFLOW {name} START.", CoLogger.Severity.Verbose);

            _currentSteps = Steps?.ToList();
            // A null or empty Steps throws before the try block, so no completion event is raised
            // and the token is not cancelled.
            if (_currentSteps?.Any() != true)
            {
                throw new InvalidOperationException("Steps has not been set");
            }

            try
            {
                // run workflow steps in a background task - otherwise all messages to UI thread will be deadlocked because it is still holding a lock
                Exception = await Task.Run(() =>
                {
                    // The thread is recorded so that Abort can stop a step that does not return on
                    // its own.
                    _executingThread = Thread.CurrentThread;
                    try
                    {
                        // Null entries are skipped. The result is the first step failure, or null
                        // when every step succeeds.
                        return ExecuteInternal(_currentSteps.Where(s => s != null), tokenSource.Token);
                    }
                    finally
                    {
                        _executingThread = null;
                    }
                }, tokenSource.Token);
                // The setter keeps the first value, so the exception tested here is the one
                // recorded by the steps.
                HasValidSession = Exception == null;
                CoLogger.Write($"{name} execution completed. Has valid session: {HasValidSession}", CoLogger.Severity.Verbose);
            }
            catch (Exception ex)
            {
                // This branch receives, for example, an OperationCanceledException when the token
                // was cancelled before the delegate started.
                Exception = ex;
                HasValidSession = false;
            }
            finally
            {
                // Steps are disposed on every outcome; the null check covers null entries in the
                // list.
                _currentSteps.ForEach(f => f?.Dispose());
                _currentSteps.Clear();
                _currentSteps = null;

                // still working - but either exception, user cancelled or cancel button pressed
                if (!HasValidSession && !tokenSource.IsCancellationRequested)
                {
                    // Cancels the same token source that ShowCancellationDialog hands to the
                    // dialog view model, so a failure is visible there too.
                    tokenSource.Cancel();
                }
                CoLogger.Write($"WORKFLOW {name} END. {(Exception == null ? string.Empty : $" Exception: {Exception}")}", CoLogger.Severity.Verbose);
                Progress?.Report($"Completed workflow {name}");
                // Raised after cleanup, carrying the session result; during ShowCancellationDialog
                // the subscribed handler closes the dialog.
                ExecutionCompleted?.Invoke(this, HasValidSession);
            }
            return Exception;
        }

        public override string ToString()
        {
            return $"{{{GetType().Name}, Steps: {_currentSteps?.Count}, " +
                $"Completed: {_isCompleted}, Error: {Exception?.Message ?? "<none>"}}}";
        }

        protected async Task ExecuteCancellableAsync()
        {
            var startTime = DateTime.Now;
            var timeout = TimeSpan.FromMinutes(5);
            // Context.SystemUri must already be set, because dereferencing a null here throws.
            CoLogger.Write($"Starting Cloud Logon workflow for '{Context.SystemUri.AbsoluteUri}'", CoLogger.Severity.Verbose);

            // use a timeout from the start, to make sure the workflow terminates
            var tokenSource = new CancellationTokenSource(timeout);
            // The async method runs synchronously up to its first await, so the steps are already
            // queued on the pool thread when the dialog opens.
            var backgroundTask = ExecuteAsync(tokenSource);

            // Any result other than true cancels the token and aborts the worker thread.
            if (!ShowCancellationDialog(tokenSource))
            {
                if (!tokenSource.IsCancellationRequested)
                {
                    tokenSource.Cancel();
                }
                Abort();
                CoLogger.Write("Show CancelDialog resulted in false (cancelled).", CoLogger.Severity.Information);
            }

            CoLogger.Write("Main Thread is waiting until workflow execution completed...", CoLogger.Severity.Verbose);
            // Waits only for what remains of the 5 minutes; for example, after 4 minutes in the
            // dialog it waits at most 1 minute. A negative remainder does not wait at all.
            var remaining = timeout - (DateTime.Now - startTime);
            _exeCompletedWaitHandle?.WaitOne(remaining > TimeSpan.Zero ? remaining : TimeSpan.Zero);

            // Step failures come back as a value, but a missing Steps list surfaces here as a
            // thrown InvalidOperationException.
            var bgException = await backgroundTask;
            Exception = bgException ?? backgroundTask.Exception;
            // A session counts as valid only with no exception and a positive derived check.
            HasValidSession = Exception == null && IsLogonSuccessful();

            if (Exception != null)
            {
                // Only raw cancellations return silently. A user cancel wrapped by
                // LogAndSetException is a CrLogonException and is rethrown below without a
                // message.
                if (Exception is System.Threading.ThreadAbortException
                    || Exception is OperationCanceledException)
                {
                    // eat up
                    return;
                }
                OAuthWorkflowHelper.LogIfWebException(Exception);
                // A CrLogonException is rethrown unchanged, and only AUTHENTICATION_FAILED also
                // posts an error message.
                if (Exception is CrLogonException clex)
                {
                    if (clex.LogonError == LogonErrorType.AUTHENTICATION_FAILED)
                    {
                        CrSession.Instance?.Messenger?.Add(
                            new CoMessengerConfig(CoeMessageType.Error, Exception), null);
                    }
                    throw Exception;
                }
                // Any other failure is posted as a warning and then wrapped as an authentication
                // failure.
                CrSession.Instance?.Messenger?.Add(new CoMessengerConfig(CoeMessageType.Warning, Exception), null);
                throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED, "External browser based logon was not successful.", Exception);
            }
            // Covers a run with no exception where IsLogonSuccessful returns false.
            if (!HasValidSession)
            {
                throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED, "External browser based logon was not successful.");
            }
        }

        /// <summary>
        /// The default accepts any exception-free run; derived workflows can add their own check.
        /// </summary>
        protected virtual bool IsLogonSuccessful()
        {
            return true;
        }

        /// <summary>
        /// Disposes the steps and aborts the worker thread, swallowing every exception. The steps
        /// are disposed again when ExecuteAsync ends.
        /// </summary>
        protected void Abort()
        {
            try
            {
                _currentSteps?.ForEach(s => s?.Dispose());
                if (_executingThread?.IsAlive ?? false)
                {
                    _executingThread?.Abort();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Blocks on the modal dialog until the user closes it or OnExecutionCompleted closes it,
        /// and returns true only when ShowDialog returned true.
        /// </summary>
        protected virtual bool ShowCancellationDialog(CancellationTokenSource tokenSource)
        {
            var isCancelled = false;
            try
            {
                // The owner handle is read before the overlay is hidden so the dialog keeps the
                // same owner; IntPtr.Zero is used when there is none.
                var ownerHandle = BusyOverlay.Instance?.OwnerHandle;
                BusyOverlay.Instance?.Hide();
                using (var cancelViewModel = new CancelDialogViewModel(
                        maxWaitTime: TimeSpan.FromMinutes(5),
                        tokenSource: tokenSource,
                        progress: Progress,
                        hostname: Context.SystemUri.Host))
                {
                    using (CrCofGlobals.ProfilingService?.Start(this, ProfilingTimeType.AtDialog, "Cloud Logon Cancel Dialog"))
                    using (_cancelDialog = new CancelDialog(ownerHandle ?? IntPtr.Zero, cancelViewModel))
                    {
                        // Subscribed just before showing, so a completion closes this dialog; the
                        // finally block always unsubscribes.
                        ExecutionCompleted += OnExecutionCompleted;
                        isCancelled = _cancelDialog.ShowDialog() == true;
                    }
                }
            }
            finally
            {
                ExecutionCompleted -= OnExecutionCompleted;
                // Shows the overlay again when the dialog returned true.
                if (isCancelled)
                {
                    // stuff happend behind our back, a modal web view can break us
                    BusyOverlay.Instance?.Show();
                }
            }
            return isCancelled;
        }

        protected virtual void OnExecutionCompleted(object sender, bool result)
        {
            try
            {
                CoLogger.Write($"Received execution completed event from {sender ?? "<none>"} with result {result}. " +
                    $"Cancel dialog result: {_cancelDialog?.GetDialogResult()}", CoLogger.Severity.Verbose);

                // Only the first completion closes the dialog, but the finally block still sets
                // the handle.
                if (_isCompleted)
                {
                    return;
                }
                // The session result from the event is passed on as the dialog's close value.
                _cancelDialog?.Close(result);
            }
            catch (ObjectDisposedException)
            {
                // Returning here still runs the finally block, so waiting threads are released
                // even if the dialog was already disposed.
                return;
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Exception while workflow ending: {ex}", CoLogger.Severity.Warning);
            }
            finally
            {
                _isCompleted = true;
                CoLogger.Write("Releasing thread(s) waiting for completion...", CoLogger.Severity.Verbose);
                // Releases the wait in ExecuteCancellableAsync before its five-minute limit runs
                // out.
                _exeCompletedWaitHandle.Set();
            }
        }

        /// <summary>
        /// Only when the session is invalid, shows the message UI and then clears its messages.
        /// </summary>
        protected void ShowErrorMessages()
        {
            if (HasValidSession)
            {
                return;
            }

            CrSession.Instance?.MessageUi?.Show();
            CrSession.Instance?.MessageUi?.ClearMessages();
        }

        /// <summary>
        /// Runs the steps one after another and stops at the first failure, whether the step
        /// returned it or threw it.
        /// </summary>
        private Exception ExecuteInternal(IEnumerable<IWorkflowStep> steps, CancellationToken token)
        {
            foreach (var step in steps)
            {
                var name = step.GetType().Name;
                CoLogger.Write($"STEP {name} START.", CoLogger.Severity.Verbose);

                Progress?.Report($"Starting {name}");
                try
                {
                    // The token is checked only between steps; a step that is already running is
                    // not interrupted here.
                    if (token.IsCancellationRequested)
                    {
                        token.ThrowIfCancellationRequested();
                    }

                    // A step reports failure by returning an exception. That value is returned
                    // without setting Exception, and ExecuteAsync records it afterwards.
                    var exception = step.Execute();
                    if (exception != null)
                    {
                        return exception;
                    }
                    CoLogger.Write($"STEP {name} END.", CoLogger.Severity.Verbose);
                }
                catch (ThreadAbortException tae)
                {
                    // Abort makes the thread throw ThreadAbortException, and it is recorded as a
                    // user cancellation.
                    LogAndSetException(tae);
                }
                catch (OperationCanceledException oce)
                {
                    LogAndSetException(oce);
                }
                catch (Exception ex)
                {
                    // A thrown exception is recorded here, and the check below then ends the loop.
                    Exception = ex;
                    CoLogger.Write($"Step {name} ran into exception: {ex.Message}", CoLogger.Severity.Warning);
                }

                Progress?.Report($"Completed {name}");
                if (Exception != null)
                {
                    return Exception;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void LogAndSetException(Exception ex)
        {
            // Aborts and cancellations both become CANCELED_BY_USER, with the original exception
            // kept as the inner exception. Setting the handle lets the waiting caller continue at
            // once.
            Exception = new CrLogonException(LogonErrorType.CANCELED_BY_USER, "Logon workflow was cancelled", ex);
            _exeCompletedWaitHandle?.Set();
            CoLogger.Write("Logon workflow has been aborted. Release any waiting threads...", CoLogger.Severity.Information);
        }

    }
}
