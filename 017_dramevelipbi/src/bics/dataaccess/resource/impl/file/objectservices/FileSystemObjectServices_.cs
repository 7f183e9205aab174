/*
 * Finishes the file-based gateway: getApplication is exposed through the service interface, and
 * initialization creates the provider node factory service that the type and factory lookups rely
 * on.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    public partial class FileSystemObjectServices : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemService, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderGateway
    {
        /// <summary>
        /// Explicit interface implementation that forwards to the base class, marked hidden from
        /// the Java side.
        /// </summary>
        [HideFromJava]
        global::dramevel.ip.bi.@base.application.IApplication global::dramevel.ip.bi.@base.application.service.IService.getApplication()
        {
            return base.getApplication();
        }

        [LineNumberTableAttribute(new byte[] {
    159, 177, 124
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initialization()
        {
            // The factory service is created through the application, cast to service management,
            // with this gateway passed along; it must run before supported types or factory lists
            // are requested.
            this.providerNodeFactoryService = (global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactoryService)global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactoryService.SERVICE_TYPE.createService((global::dramevel.ip.bi.@base.application.service.IServiceManagement)this.getApplication(), this);
        }
    }
}
