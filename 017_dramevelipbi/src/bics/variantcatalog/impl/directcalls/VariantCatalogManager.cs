/*
 * Shared session service that keeps a list of registered variant catalog services and passes a
 * change of variant list from one of them on to its peers. Services register and unregister
 * themselves. Registration creates the list on first use and skips a service that is already
 * present by equals. notifyVariantListChange calls notifyVariantListChange on each other
 * registered service that has the caller's context name, context type and system alias. destroy
 * empties the list, and the nested description class identifies the service by its service type.
 */
using java;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.variantcatalog.impl.directcalls
{
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseService<Lcom/sap/ip/bi/bics/variantcatalog/impl/directcalls/VariantCatalogManager;>;Lcom/sap/ip/bi/bics/variantcatalog/impl/directcalls/IVariantCatalogManager;")]
	public class VariantCatalogManager : BaseService, IVariantCatalogManager, IService, ISessionBoundObject
	{
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/variantcatalog/impl/directcalls/VariantCatalogService;>;")]
		private List variantCatalogServices;

		public VariantCatalogManager()
		{
		}

		public override bool isApplicable()
		{
			return true;
		}

		public override void initialization()
		{
		}

		public override bool isShareable()
		{
			return true;
		}

		public override void destroy()
		{
			if (variantCatalogServices != null)
			{
				variantCatalogServices.clear();
			}
		}

		public virtual void registerVariantCatalogService(VariantCatalogService variantCatalogService)
		{
			if (variantCatalogServices == null)
			{
				// The list is created lazily, so it stays null until the first registration;
				// destroy and unregister check for that.
				variantCatalogServices = new ArrayList();
			}
			if (!variantCatalogServices.contains(variantCatalogService))
			{
				variantCatalogServices.add(variantCatalogService);
			}
		}

		public virtual void unregisterVariantCatalogService(VariantCatalogService variantCatalogService)
		{
			if (variantCatalogServices != null)
			{
				variantCatalogServices.remove(variantCatalogService);
			}
		}

		public virtual void notifyVariantListChange(VariantCatalogService variantCatalogService)
		{
			Iterator iterator = variantCatalogServices.iterator();
			while (iterator.hasNext())
			{
				VariantCatalogService variantCatalogService2 = (VariantCatalogService)iterator.next();
				// The sender is skipped by reference, so it is not notified of its own change. The
				// other three checks must all match: for example, the same context name and type
				// with a different system alias means no call.
				if (variantCatalogService2 != variantCatalogService && variantCatalogService2.getContextName().Equals(variantCatalogService.getContextName()) && variantCatalogService2.getContextType() == variantCatalogService.getContextType() && variantCatalogService2.getSystemDescription().getSystemAlias().Equals(variantCatalogService.getSystemDescription().getSystemAlias()))
				{
					variantCatalogService2.notifyVariantListChange();
				}
			}
		}

		IApplication IService.getApplication()
		{
			return getApplication();
		}

		[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/bics/variantcatalog/impl/directcalls/IVariantCatalogManager;>;Lcom/sap/ip/bi/bics/variantcatalog/impl/directcalls/IVariantCatalogManagerServiceDescription;")]
		public class VariantCatalogManagerServiceDescription : BaseServiceDescription, IVariantCatalogManagerServiceDescription, IServiceDescription, ISessionBoundObject
		{
			public VariantCatalogManagerServiceDescription()
				: base(IVariantCatalogManager.SERVICE_TYPE)
			{
			}

			[Signature("()Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/variantcatalog/impl/directcalls/IVariantCatalogManagerServiceDescription;Lcom/sap/ip/bi/bics/variantcatalog/impl/directcalls/IVariantCatalogManager;>;")]
			public override ServiceType getServiceType()
			{
				return base.getServiceType();
			}

			public override int hashCode()
			{
				return base.hashCodeOfBaseService();
			}

			public override bool equals(object obj)
			{
				if (base.equalsOfBaseService(obj))
				{
					// Base equality alone is not enough: obj must also be a description of this
					// nested type, otherwise the result is false.
					if (!(obj is VariantCatalogManager.VariantCatalogManagerServiceDescription))
					{
						return false;
					}
					return true;
				}
				return false;
			}
		}
	}
}
