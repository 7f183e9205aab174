/*
 * Keeps one provider document application manager service per system alias and creates it through
 * the session's service manager when needed. Lookups by query view reuse a cached service. Lookups
 * by system description always create a new one. Lookups by result cell require one to exist
 * already. Every service is stored in the same map by createService, and release walks that map to
 * hand each service back.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.documents
{
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IRsContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext;
	using IRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell;
	using IProviderDocumentApplicationManagerService = dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerService;
	using IProviderDocumentApplicationManagerServiceDescription = dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerServiceDescription;
	using BicsBaseRuntimeException = dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException;
	using IServiceDescription = dramevel.ip.bi.@base.application.service.IServiceDescription;
	using IServiceManagement = dramevel.ip.bi.@base.application.service.IServiceManagement;
	using IServiceResourceDescription = dramevel.ip.bi.@base.application.service.IServiceResourceDescription;
	using HashMap = java.util.HashMap;
	using Iterator = java.util.Iterator;
	using Map = java.util.Map;

	public class DocumentApplicationManager
	{
		private readonly Map systemProviderService;

		public DocumentApplicationManager()
		{
			systemProviderService = new HashMap();
		}

		internal virtual IProviderDocumentApplicationManagerService getProviderDocumentApplicationManagerService(IQueryView q)
		{
			// The alias from the query view's system description is the cache key. A miss creates
			// a service, which createService also caches.
			if (systemProviderService.containsKey(q.getSystemDescription().getSystemAlias()))
			{
				return (IProviderDocumentApplicationManagerService) systemProviderService.get(q.getSystemDescription().getSystemAlias());
			}
			else
			{
				IServiceResourceDescription systemServiceDescription = q.getSystemDescription();
				IProviderDocumentApplicationManagerService appManagerService = createService(systemServiceDescription.getSystemAlias(), q.getApplication().getServiceManager());
				return appManagerService;
			}
		}

		internal virtual IProviderDocumentApplicationManagerService getProviderDocumentApplicationManagerService(IServiceResourceDescription systemServiceDescription, IServiceManagement serviceManager)
		{
			// Skips the cache and always creates a service. The new service replaces any entry
			// already stored under the same alias.
			return createService(systemServiceDescription.getSystemAlias(), serviceManager);
		}

		internal virtual IProviderDocumentApplicationManagerService getProviderDocumentApplicationMAnagerService(IRsDataCell cell)
		{
			// The cell is cast to IRsContext to reach its query view. A cell whose system has no
			// cached service raises BicsBaseRuntimeException instead of creating one.
			if (!systemProviderService.containsKey(((IRsContext) cell).getQueryView().getSystemDescription().getSystemAlias()))
			{
				throw new BicsBaseRuntimeException("There is no existing service for system " + ((IRsContext) cell).getQueryView().getSystemDescription().getSystemAlias());
			}
			return getProviderDocumentApplicationManagerService(((IRsContext) cell).getQueryView());
		}

		private IProviderDocumentApplicationManagerService createService(string systemAlias, IServiceManagement serviceManager)
		{
			// The description comes from the provider service type and the service manager's
			// session anchor. It is tagged with the alias before the service is requested.
			IProviderDocumentApplicationManagerServiceDescription systemServiceDescriptionService = (IProviderDocumentApplicationManagerServiceDescription) IProviderDocumentApplicationManagerService.SERVICE_TYPE.createServiceDescription(serviceManager.getSessionAnchor());
			systemServiceDescriptionService.setSystemAlias(systemAlias);
			IProviderDocumentApplicationManagerService appManagerService = (IProviderDocumentApplicationManagerService) serviceManager.createService((IServiceDescription) systemServiceDescriptionService, serviceManager);
			// A null result is returned to the caller but never cached, so the next lookup for
			// that alias tries to create the service again.
			if (appManagerService != null)
			{
				systemProviderService.put(systemAlias, appManagerService);
			}
			return appManagerService;
		}

		public virtual void release()
		{
			// Each cached service is released with its own application.
			Iterator iter = systemProviderService.keySet().iterator();
			while (iter.hasNext())
			{
				string currentKey = (string) iter.next();
				IProviderDocumentApplicationManagerService service = (IProviderDocumentApplicationManagerService) systemProviderService.get(currentKey);
				service.releaseService(service.getApplication());
			}
		}
	}

}
