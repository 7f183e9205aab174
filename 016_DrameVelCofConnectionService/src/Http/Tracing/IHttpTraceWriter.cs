/*
 * Writes trace records of HTTP sessions, singly or as a batch, and must be disposed when done.
 */
using System;
using System.Collections.Generic;

namespace DrameVel.Cof.ConnectionService.Http.Tracing
{
    public interface IHttpTraceWriter : IDisposable
    {
        void Write(HttpSessionTraceInfo sessionInfo);
        void Write(IEnumerable<HttpSessionTraceInfo> sessions);
    }
}
