/*
 * Runs a browser-based logon against the system described by an IBwWsSystemInfo and collects the
 * tickets it returns. Execute clears the shared Context, stores the logon URL as SystemUri, and
 * then runs the single GetTicketsStep through the base class's cancellable execution. That step
 * writes each ticket under a numbered key together with a count, and Tickets reads them back from
 * those keys. Cancellation is only logged, error messages are shown afterwards in every case, and
 * logon counts as successful when more than one ticket was stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.S4HanaCloud.WorkflowSteps;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.S4HanaCloud
{
    internal class S4HcLogonWorkflow : LogonWorkflowBase
    {
        /// <summary>
        /// nameof gives the key text "KeyTicketCount"; the step stores the number of tickets under
        /// it.
        /// </summary>
        internal const string KeyTicketCount = nameof(KeyTicketCount);
        internal const string KeyTicketPrefix = "KeyTicket_";

        private readonly IBwWsSystemInfo _sysInfo;

        protected override IEnumerable<IWorkflowStep> Steps => GetSteps();

        /// <summary>
        /// Lazy: each enumeration re-reads the count and yields keys KeyTicket_1 to
        /// KeyTicket_&lt;count&gt;. A missing count gives no tickets, and a missing or non-string
        /// entry yields null.
        /// </summary>
        public IEnumerable<string> Tickets
        {
            get
            {
                var count = Context.GetValue<int>(KeyTicketCount);
                for (int i = 0; i < count; i++)
                {
                    yield return Context.GetValue<string>($"{KeyTicketPrefix}{i + 1}");
                }
            }
        }

        public S4HcLogonWorkflow(IBwWsSystemInfo systemInfo)
        {
            // A null system info or a blank logon URL fails at construction, before Execute can
            // build a Uri from it.
            _sysInfo = systemInfo ?? throw new ArgumentNullException(nameof(systemInfo));
            if (string.IsNullOrWhiteSpace(_sysInfo.LogonUrl))
            {
                throw new InvalidOperationException($"Empty logon url in SystemInfo {_sysInfo}");
            }
        }

        /// <inheritdoc/>
        public override void Execute()
        {
            // Clearing first keeps tickets and counts from an earlier run out of this run's
            // result.
            Context.Clear();

            Context.SystemUri = new Uri(_sysInfo.LogonUrl);
            try
            {
                // An ended workflow is waited for, so GetTickets reads its result; after a
                // cancelled dialog the rest may still be queued on this thread's context.
                var execution = ExecuteCancellableAsync();
                if (execution.IsCompleted || System.Threading.SynchronizationContext.Current == null)
                {
                    // Otherwise Execute returns while the task goes on, and the catch blocks below
                    // do not see its exceptions.
                    execution.GetAwaiter().GetResult();
                }
            }
            catch (OperationCanceledException)
            {
                CoLogger.Write($"[OperationCanceledException] - Workflow {nameof(S4HcLogonWorkflow)} was cancelled by user.");
            }
            catch (System.Threading.ThreadAbortException)
            {
                CoLogger.Write($"[ThreadAbortException] - Workflow {nameof(S4HcLogonWorkflow)} was cancelled by user.");
            }
            catch (CrLogonException clx) when (clx.LogonError == LogonErrorType.CANCELED_BY_USER)
            {
                CoLogger.Write($"[CrLogonException] - Workflow {nameof(S4HcLogonWorkflow)} was cancelled by user.");
            }
            finally
            {
                // Runs after success, after a logged cancellation and before any other exception
                // propagates.
                ShowErrorMessages();
            }
        }

        /// <inheritdoc/>
        protected override bool IsLogonSuccessful()
        {
            // The step waits for two tickets, so a count of 2 succeeds while 1 or 0 fails.
            return Tickets.Count() > 1;
        }

        /// <summary>
        /// The only step, so this workflow's whole logon is the browser ticket exchange.
        /// </summary>
        private IEnumerable<IWorkflowStep> GetSteps()
        {
            yield return new GetTicketsStep(this);
        }
    }
}
