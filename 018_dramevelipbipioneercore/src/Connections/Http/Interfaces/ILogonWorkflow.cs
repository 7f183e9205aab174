/*
 * Logon that runs through Execute or ExecuteAsync, where the asynchronous task yields an
 * Exception. Progress reports strings, and Context holds the AuthorizationContext.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces
{
    public interface ILogonWorkflow
    {
        Exception Exception { get; }

        IProgress<string> Progress { get; }

        AuthorizationContext Context { get; }

        Task<Exception> ExecuteAsync(CancellationTokenSource tokenSource);

        void Execute();
    }
}
