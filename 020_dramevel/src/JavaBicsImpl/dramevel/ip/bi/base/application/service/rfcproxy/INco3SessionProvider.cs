/*
 * Declares how a caller switches to a session by id, getting a disposable handle back, and how it
 * destroys that session.
 */
using System;

namespace JavaBicsImpl.dramevel.ip.bi.@base.application.service.rfcproxy
{
    public interface INco3SessionProvider
    {
        IDisposable SwitchSession(string sessionId);

        void DestroySession(string sessionId);
    }
}
