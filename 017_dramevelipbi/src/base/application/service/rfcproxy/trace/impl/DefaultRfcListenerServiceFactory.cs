/*
 * Factory that ServiceSingleton.Factory callers use to obtain the default server call listener
 * service. Each call to create returns a new DefaultRfcListenerService, typed as
 * IServerCallListenerService. The class is internal and sealed and has an internal constructor, so
 * only code in its assembly can create instances.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.trace.impl {
    using java;
    
    
    [IKVM.Attributes.ModifiersAttribute(((IKVM.Attributes.Modifiers)(32)))]
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lco" +
        "m/sap/ip/bi/base/application/service/validator/IServerCallListenerService;>;")]
    [IKVM.Attributes.ImplementsAttribute(new string[] {
                "dramevel.ip.bi.base.service.impl.ServiceSingleton$Factory"})]
    [IKVM.Attributes.SourceFileAttribute("DefaultRfcListenerService.java")]
    [IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.base.application.service.rfcproxy.trace.impl.DefaultRfcListenerSe" +
        "rvice", null, null)]
    [IKVM.Attributes.InnerClassAttribute(null, ((IKVM.Attributes.Modifiers)(0)))]
    internal sealed class DefaultRfcListenerServiceFactory : java.lang.Object, dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory {
        
        // Builds a fresh instance on every call and does no caching itself.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(16)]
        public dramevel.ip.bi.@base.application.service.validator.IServerCallListenerService create() {
            return new dramevel.ip.bi.@base.application.service.rfcproxy.trace.impl.DefaultRfcListenerService();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(13)]
        internal DefaultRfcListenerServiceFactory() : 
                base() {
        }
        
        // The explicit interface method returns object and delegates to the typed create, so both
        // call routes produce the same kind of instance.
        object dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory.create() {
            return this.create();
        }
    }
}
