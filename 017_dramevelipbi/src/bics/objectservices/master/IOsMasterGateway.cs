/*
 * Declares a system service that returns the provider nodes of query views for a key string and an
 * OsNodeType. SERVICE_TYPE registers it as BICS_MASTER_OBJECT_SERVICES with its interface, its
 * description interface and the description class in the impl namespace.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.objectservices.master
{
    public interface IOsMasterGateway : ISystemService
    {
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/objectservices/master/IOsMasterGatewayDescription;Lcom/sap/ip/bi/bics/objectservices/master/IOsMasterGateway;>;")]
        public static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_MASTER_OBJECT_SERVICES", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IOsMasterGateway).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IOsMasterGatewayDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.OsMasterGatewayDescription).TypeHandle));

        /// <summary>
        /// The node type argument narrows which kind of provider node is asked for under the given
        /// key.
        /// </summary>
        IOsProviderNode[] getQueryViewsForKey(string s, OsNodeType ont);

        [HideFromJava]
        sealed class __Fields
        {
            static __Fields()
            {
                // Reading the interface field first runs its static initializer, so both fields
                // share one ServiceType.
                SERVICE_TYPE = IOsMasterGateway.SERVICE_TYPE;
            }

            private __Fields()
            {
            }

            public static readonly ServiceType SERVICE_TYPE;
        }
    }
}
