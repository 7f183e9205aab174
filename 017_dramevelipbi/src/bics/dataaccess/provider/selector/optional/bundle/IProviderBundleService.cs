/*
 * Declares the provider bundle service, a system service that is also a preparation executor. It
 * reports through supportsPreparation whether it supports preparation. SERVICE_TYPE registers it
 * under BICS_PROVIDER_BUNDLE_SERVICE with its description interface and the
 * impl.ProviderBundleServiceServiceDescription class, and __Fields copies that value.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.preparation;
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle {
    /// <summary>
    /// The Implements attribute lists both parent interfaces by their Java names.
    /// </summary>
    [Implements(new string[] {
            "dramevel.ip.bi.base.application.service.ISystemService",
            "dramevel.ip.bi.base.application.preparation.IPreparationExecutor"})]
    public interface IProviderBundleService : dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.preparation.IPreparationExecutor {
        // The generic signature pairs IProviderBundleServiceServiceDescription with this
        // interface. The create call passes those same two types, plus the concrete description
        // class from the impl namespace.
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess" +
            "/provider/selector/optional/bundle/IProviderBundleServiceServiceDescription;Lcom" +
            "/sap/ip/bi/bics/dataaccess/provider/selector/optional/bundle/IProviderBundleSer" +
            "vice;>;")]
        public static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PROVIDER_BUNDLE_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderBundleService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderBundleServiceServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.ProviderBundleServiceServiceDescription).TypeHandle));
        
        // Returns only a bool. The preparation operations themselves come from the inherited
        // IPreparationExecutor.
        bool supportsPreparation();
        
        [HideFromJava()]
        public sealed class __Fields {
            public static readonly ServiceType SERVICE_TYPE;
            
            private __Fields() {
            }
            
            static __Fields() {
                // Reading the interface field runs its static initializer first, so both names
                // hold one ServiceType object.
                SERVICE_TYPE = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.IProviderBundleService.SERVICE_TYPE;
            }
        }
    }
}
