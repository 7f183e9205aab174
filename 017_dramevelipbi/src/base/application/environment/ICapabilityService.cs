/*
 * Declares a system service that reports whether a SystemCapability is supported and which version
 * of it is in place. SERVICE_TYPE registers the service under SYSTEM_CAPABILITIES with two types:
 * its description interface and the impl.CapabilityServiceDescription class. __Fields copies that
 * constant in its static constructor.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.@base.application.service;
namespace dramevel.ip.bi.@base.application.environment {
    
    
    [Implements(new string[] {
            "dramevel.ip.bi.base.application.service.ISystemService"})]
    public interface ICapabilityService : dramevel.ip.bi.@base.application.service.ISystemService {
        // The Signature attribute gives Java callers the generic type of this ServiceType, with
        // the description interface as the first type argument and the service as the second. The
        // create call passes the matching types.
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/applicat" +
            "ion/environment/ICapabilityServiceDescription;Lcom/sap/ip/bi/base/application/e" +
            "nvironment/ICapabilityService;>;")]
        public static readonly ServiceType SERVICE_TYPE = ServiceType.create("SYSTEM_CAPABILITIES", ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICapabilityService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICapabilityServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.CapabilityServiceDescription).TypeHandle));
        
        bool isSupported(SystemCapability sc);
        
        bool isSupported(SystemCapability sc, int i);
        
        int getVersion(SystemCapability sc);
        
        [HideFromJava()]
        public sealed class __Fields {
            public static readonly ServiceType SERVICE_TYPE;
            
            private __Fields() {
            }
            
            static __Fields() {
                // Copies the reference, so __Fields.SERVICE_TYPE and
                // ICapabilityService.SERVICE_TYPE are one object.
                SERVICE_TYPE = dramevel.ip.bi.@base.application.environment.ICapabilityService.SERVICE_TYPE;
            }
        }
    }
}
