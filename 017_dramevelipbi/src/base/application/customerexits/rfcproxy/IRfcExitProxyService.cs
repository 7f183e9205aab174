/*
 * Declares a session-bound service that hands out a customer exit through getExit. It registers
 * itself once as a ServiceType keyed by the string CUSTOMER_RFC_EXIT, together with the interface,
 * its description interface and the description implementation class.
 */
namespace dramevel.ip.bi.@base.application.customerexits.rfcproxy
{
    public interface IRfcExitProxyService : dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        /// <summary>
        /// getClassFromTypeHandle turns each .NET type into the java.lang.Class value that
        /// ServiceType.create receives.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("CUSTOMER_RFC_EXIT", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRfcExitProxyService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRfcExitProxyServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.RfcExitProxyServiceDescription).TypeHandle));
        dramevel.ip.bi.@base.application.customerexits.IExitBase getExit();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields() { }
            static __Fields()
            {
                // Copies the interface field rather than calling create again, so both names hold
                // the same ServiceType reference.
                SERVICE_TYPE = IRfcExitProxyService.SERVICE_TYPE;
            }
        }
    }
}
