/*
 * Service description for the INA HTTP logging service. The constructor passes
 * IINAHttpLoggingService.SERVICE_TYPE to BaseServiceDescription. equals requires both the base
 * service check and that the other object is an INAHttpLoggingServiceDescription, while hashCode
 * is left to the base.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.service.model
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.service.model.IINAHttpLoggingServiceDescription" })]
    [global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/" + "BaseServiceDescription<Lcom/sap/ip/bi/bics/service/model/IINAHtt" + "pLoggingService;>;Lcom/sap/ip/bi/bics/service/model/IINAHttpLoggingSer" + "viceDescription;")]
    public class INAHttpLoggingServiceDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseServiceDescription, global::dramevel.ip.bi.bics.service.model.IINAHttpLoggingServiceDescription
    {
        // Every instance carries the same service type.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public INAHttpLoggingServiceDescription()
            : base(global::dramevel.ip.bi.bics.service.model.IINAHttpLoggingService.SERVICE_TYPE)
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            // equalsOfBaseService runs first and the type test second, and both must pass. The
            // is-test also accepts subclasses of this class.
            if (this.equalsOfBaseService(obj) && (obj is INAHttpLoggingServiceDescription))
            {
                return true;
            }

            return false;
        }
        
        // Adds nothing to the base hash. The extra type test in equals only turns some base-equal
        // pairs unequal, so objects equal here still share whatever hash the base gives them.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            return base.hashCode();
        }
    }
}
