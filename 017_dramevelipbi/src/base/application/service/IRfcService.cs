/*
 * Declares the RFC access service contract: a service type registered under the key "RFC_ACCESS",
 * and a getter and setter pair for the IRfcProxy that an implementation holds.
 */
using java;
using java.lang;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.@base.application.service
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.ISystemService" })]
    public interface IRfcService : global::dramevel.ip.bi.@base.application.service.ISystemService
    {
        // SERVICE_TYPE is built once, when the interface's statics initialize. It binds the key
        // "RFC_ACCESS" to three Class objects obtained from .NET type handles: this interface, its
        // description interface and the RfcServiceServiceDescription class.
        [global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/application/" + "service/IRfcServiceServiceDescription;Lcom/sap/ip/bi/base/application/servi" + "ce/IRfcService;>;")]
        public static readonly global::dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("RFC_ACCESS", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRfcService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRfcServiceServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(RfcServiceServiceDescription).TypeHandle));
        
        global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy getRfcProxy();
        
        // Counterpart to getRfcProxy. The two form the only way this contract gives callers to
        // read or supply the proxy.
        void setRfcProxy(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy irp);

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// Refers to the same ServiceType object as the interface constant, so that callers
            /// that cannot read interface statics can reach it through __Fields.
            /// </summary>
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = IRfcService.SERVICE_TYPE;
            
            /// <summary>
            /// This constructor has no functional meaning, it just avoids the creation of synthetic constructors.
            /// </summary>
            private __Fields()
            {
            }
        }
    }
}
