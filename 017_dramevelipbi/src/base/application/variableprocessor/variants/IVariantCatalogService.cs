/*
 * Combines the system-service and variant-catalog contracts into one interface and registers it
 * under the service type key VARIANT_CATALOG. The service type is created once, when the interface
 * is initialized, from the interface, its description interface and the description implementation
 * class. The nested __Fields class exposes that same instance under a second name.
 */
namespace dramevel.ip.bi.@base.application.variableprocessor.variants
{
	
	
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using IServiceBase = dramevel.ip.bi.@base.application.service.IServiceBase;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;
	
	/// <summary>
	/// <para>This is the variant service of the BACKEND services framework.</para>
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.ISystemService", "dramevel.ip.bi.base.application.variableprocessor.variants.IVariantCatalog" })]
	public interface IVariantCatalogService : ISystemService, IVariantCatalog
	{
		
		// ServiceType.create gets the key, the interface class, the description interface and the
		// class that implements the description; the Signature attribute records the generic
		// parameters, description first and service second.
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariantCatalogServiceDescription;Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariantCatalogService;>;")]
		new static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("VARIANT_CATALOG", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVariantCatalogService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVariantCatalogServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.VariantCatalogServiceDescription).TypeHandle));
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            /// <summary>
            /// The private constructor means __Fields cannot be instantiated outside itself; it
            /// only holds the static field.
            /// </summary>
            private __Fields()
            {
            }
            /// <summary>
            /// Runs on first use of __Fields and copies the interface's SERVICE_TYPE, so both names
            /// refer to one object rather than two separately created types.
            /// </summary>
            static __Fields()
            {
                SERVICE_TYPE = IVariantCatalogService.SERVICE_TYPE;
            }
        }
	}
	
}
