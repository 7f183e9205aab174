/*
 * Declares the customer-exit service: a service that extends IService and returns one IExitBase
 * through getExit. The static SERVICE_TYPE ties the key CUSTOMER_EXIT to three types: this
 * interface, its description interface and the concrete ExitServiceDescription class. The nested
 * __Fields class copies that value in its static constructor.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.application.customerexits {
    
    
    [Implements(new string[] {
            "dramevel.ip.bi.base.application.service.IService"})]
    public interface IExitService : dramevel.ip.bi.@base.application.service.IService {
        // SERVICE_TYPE is built once, when the interface's static fields are initialized. The
        // three class objects are taken from .NET type handles through the IKVM runtime, so
        // ServiceType.create receives Java class objects.
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/applica" +
            "tion/customerexits/IExitServiceDescription;Lcom/sap/ip/bi/base/application/cus" +
            "tomerexits/IExitService;>;")]
        public static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("CUSTOMER_EXIT", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IExitService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IExitServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ExitServiceDescription).TypeHandle));
        
        IExitBase getExit();
        
        [HideFromJava()]
        public sealed class __Fields {
            public static readonly ServiceType SERVICE_TYPE;
            
            private __Fields() {
            }
            
            static __Fields() {
                // Reading the interface field first runs the interface's static initializer. Both
                // names then refer to the same ServiceType object.
                SERVICE_TYPE = dramevel.ip.bi.@base.application.customerexits.IExitService.SERVICE_TYPE;
            }
        }
    }
}
