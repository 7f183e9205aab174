/*
 * Adapts an IBwSessionProvider to INco3SessionProvider by forwarding session switching and
 * destruction to it unchanged. The wrapped provider is required at construction and is exposed to
 * callers. SwitchSession returns whatever disposable the wrapped provider hands back.
 */
using JavaBicsImpl.dramevel.ip.bi.@base.application.service.rfcproxy;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using System;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse
{
    public class CrNco3SessionProvider : INco3SessionProvider
    {
        public IBwSessionProvider BwSessionProvider { get; }

        public CrNco3SessionProvider(IBwSessionProvider bwSessionProvider)
        {
            BwSessionProvider = bwSessionProvider ?? throw new ArgumentNullException(nameof(bwSessionProvider));
        }

        public IDisposable SwitchSession(string sessionId)
        {
            return BwSessionProvider.SwitchSession(sessionId);
        }

        public void DestroySession(string sessionId)
        {
            BwSessionProvider.DestroySession(sessionId);
        }
    }
}
