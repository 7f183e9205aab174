using java.globals;
using SAP.Middleware.Connector;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3.connection
{
    /**
     * Stub class for SAPGUI's NcoPassportManager implemented for .NET
     */
    public abstract class NcoPassportManager
    {
        /// <summary>
        /// Does nothing, so calls made through this type have no effect.
        /// </summary>
        public void callFinished(int i, long l, long l1)
        {
        }
    }
}
