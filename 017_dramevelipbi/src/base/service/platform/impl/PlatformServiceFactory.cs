/*
 * Builds the platform service for the service singleton code, which calls create through its
 * Factory interface. Each call runs the static DefaultPlatformService.jdf step and then returns a
 * new DefaultPlatformService as the IPlatform.
 */
namespace dramevel.ip.bi.@base.service.platform.impl
{
    using global::System;

    [IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/platform/IPlatform;>;")]
    internal sealed class PlatformServiceFactory : global::java.lang.Object, global::dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory
    {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal PlatformServiceFactory()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::dramevel.ip.bi.@base.service.platform.IPlatform create()
        {
            // The static call comes first, so it has finished before the new instance is built.
            DefaultPlatformService.jdf();
            return new DefaultPlatformService();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        object global::dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory.create()
        {
            return create();
        }
    }
}
