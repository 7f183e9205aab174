/*
 * Disposable responder that answers HttpListener requests through Respond, exposes a Responding
 * event taking a Uri, and offers Wait and Stop with time limits.
 */
using System;
using System.Net;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces
{
    public interface IHttpResponder : IDisposable
    {
        event Func<Uri, bool> Responding;

        void Respond(HttpListenerContext context);
        bool Wait(TimeSpan waitTime);
        bool Stop(TimeSpan maxWaitTime);
    }
}
