/*
 * Shared base for browser logon steps: holds the owning workflow and exposes it as the generic
 * owner. Each subclass implements Execute and returns an exception instead of throwing.
 */
using System;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using DrameVel.Cof.ConnectionService.Interfaces;
using DrameVel.Cof.ConnectionService.View.Dialogs;
using dramevel.ip.bi.pioneer.common.Logging;

namespace BiControls.Connections.BrowserBasedLogon.Workflow.Steps
{
    internal abstract class BrowserWorkflowStepBase : IWorkflowStep
    {
        protected readonly Interfaces.IBrowserLogonWorkflow BrowserWorkflow;

        protected BrowserWorkflowStepBase(Interfaces.IBrowserLogonWorkflow owner)
        {
            // Rejects a null owner here, so subclasses can use BrowserWorkflow without null
            // checks.
            BrowserWorkflow = owner ?? throw new ArgumentNullException(nameof(owner));
        }

        public abstract Exception Execute();

        public virtual void Dispose() { }

        public ILogonWorkflow Owner => BrowserWorkflow;
    }
}
