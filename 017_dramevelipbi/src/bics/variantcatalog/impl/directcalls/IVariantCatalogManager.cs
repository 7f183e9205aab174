/*
 * Declares a session-bound service. Variant catalog services register with it, unregister from it,
 * and notify it when their variant lists change.
 */
using java;

namespace dramevel.ip.bi.bics.variantcatalog.impl.directcalls
{
	using IKVM.Attributes;
	using dramevel.ip.bi.@base.application.service;
	using dramevel.ip.bi.@base.service.session;

	/// <summary>
	/// SERVICE_TYPE registers this interface as a service. It pairs the name
	/// VARIANT_CATALOG_MANAGER with this interface, its description interface, and the description
	/// class nested in VariantCatalogManager.
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.base.application.service.IService"})]
	public interface IVariantCatalogManager : dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{

		/// <summary>
		/// Service type of the variant catalog manager service. </summary>
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/variantcatalog/impl/directcalls/IVariantCatalogManagerServiceDescription;Lcom/sap/ip/bi/bics/variantcatalog/impl/directcalls/IVariantCatalogManager;>;")]
		static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("VARIANT_CATALOG_MANAGER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVariantCatalogManager).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVariantCatalogManagerServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(VariantCatalogManager.VariantCatalogManagerServiceDescription).TypeHandle));

		void registerVariantCatalogService(VariantCatalogService vcs);

		void unregisterVariantCatalogService(VariantCatalogService vcs);

		// The caller passes the catalog service whose variant list changed.
		void notifyVariantListChange(VariantCatalogService vcs);
	}
}
