/*
 * Describes the provider bundle system service as a BaseSystemServiceDescription tied to a service
 * type. It also carries a variable container that callers store and read back through a plain
 * setter and getter. The public constructor fixes the type to IProviderBundleService.SERVICE_TYPE,
 * while the protected one lets subclasses pass their own.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.impl
{
    using java;
    using dramevel.ip.bi.@base.application.service;
    using dramevel.ip.bi.@base.application.service.@base;
    using dramevel.ip.bi.@base.application.variableprocessor;
    using dramevel.ip.bi.@base.service.session;
    using IKVM.Attributes;
    using System.Runtime.CompilerServices;

    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.IProviderBundleServiceServiceDescription" }), Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/bundle/IProviderBundleService;>;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/bundle/IProviderBundleServiceServiceDescription;")]
    public class ProviderBundleServiceServiceDescription : BaseSystemServiceDescription, IProviderBundleServiceServiceDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject
    {
        // Null until setVariableContainer is called; the reference is kept as given, with no
        // checks or copying.
        private IVariableContainerBase variableContainer;

        [LineNumberTable(new byte[] { 
            0x9f, 0xa6, 0x6b
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderBundleServiceServiceDescription() : base(IProviderBundleService.SERVICE_TYPE)
        {
        }

        // Lets a subclass reuse this description under a different service type.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0x9f, 0xb0, 0x67
         })]
        protected internal ProviderBundleServiceServiceDescription(ServiceType serviceType) : base(serviceType)
        {
        }

        public virtual IVariableContainerBase getVariableContainer()
        {
            return this.variableContainer;
        }

        // Replaces any earlier container; passing null clears it.
        public virtual void setVariableContainer(IVariableContainerBase variableContainer)
        {
            this.variableContainer = variableContainer;
        }
    }
}
