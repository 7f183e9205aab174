/*
 * Declares no methods of its own. It joins IOsProviderGateway with ISystemService and adds
 * SERVICE_TYPE, which is registered as BICS_PORTAL_OBJECT_SERVICES with the interface, its
 * description interface and the description class.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.bics.objectservices.provider;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.objectservices.portal
{
    public interface IOsPortalGateway : IOsProviderGateway, ISystemService
    {
        /// <summary>
        /// The Signature attribute keeps the Java generic parameters: the description interface and
        /// the gateway interface.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/objectservices/portal/IOsPortalGatewayDescription;Lcom/sap/ip/bi/bics/objectservices/portal/IOsPortalGateway;>;")]
        public static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PORTAL_OBJECT_SERVICES", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IOsPortalGateway).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IOsPortalGatewayDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.OsPortalGatewayDescription).TypeHandle));

        [HideFromJava]
        sealed class __Fields
        {
            static __Fields()
            {
                // The interface initializer runs before this read, so the copy is the same
                // instance.
                SERVICE_TYPE = IOsPortalGateway.SERVICE_TYPE;
            }

            private __Fields()
            {
            }

            public static readonly ServiceType SERVICE_TYPE;
        }

    }
}
