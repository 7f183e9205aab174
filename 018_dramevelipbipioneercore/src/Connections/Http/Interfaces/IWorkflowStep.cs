/*
 * One disposable step of a logon workflow. Execute hands back an Exception as its return value,
 * and Owner links the step to its ILogonWorkflow.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces {
    public interface IWorkflowStep : IDisposable {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "It is just a naming")]
        ILogonWorkflow Owner { get; }
        Exception Execute();
    }
}
