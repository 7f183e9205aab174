/*
 * Links consumer query views to document applications kept by a provider-side document manager
 * service. isApplicable must return true before anything else is used, because it creates the
 * manager and the two maps that the other methods read. Both maps are keyed by the boxed hash code
 * of the query view, not by the view itself. documentApplicationMap caches the list of available
 * applications for each view, and assignedDocumentApplication holds the application currently
 * assigned to each view. readDocuments groups data cells by provider service, and onEvent clears
 * the cached documents of every assigned application.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.documents
{

	public class DocumentApplicationManagerService : dramevel.ip.bi.@base.application.service.@base.BaseService, dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationManagerService, dramevel.ip.bi.@base.@event.IEventListener
	{
		/// <summary>
		/// Created in isApplicable and used by almost every method to find the provider service for
		/// a query view. It is released in releaseService.
		/// </summary>
		private DocumentApplicationManager systemDocumentApplicationManager;

		/// <summary>
		/// View hash code maps to a DocumentApplicationList that wraps the provider's applications.
		/// It is filled lazily by getDocumentApplications.
		/// </summary>
		private java.util.Map documentApplicationMap;

		/// <summary>
		/// View hash code maps to the assigned consumer DocumentApplication. It is written by
		/// setupDocumentApplication and assignDocumentApplication, and it is read when cells are
		/// grouped in readDocuments.
		/// </summary>
		private java.util.Map assignedDocumentApplication;

		[LineNumberTable(new byte[] { 
	160, 64, 109, 102, 129, 119, 102, 104, 104, 120,
	140
})]
		public virtual void setupDocumentApplication(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
		{
			// If no provider service exists for the view, nothing is set up and nothing is stored.
			dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerService providerDocumentApplicationManagerService = systemDocumentApplicationManager.getProviderDocumentApplicationManagerService(queryView);
			if (providerDocumentApplicationManagerService == null)
			{
				return;
			}
			// The consumer view is cast to SelectionObject so that its provider-side query view
			// can be passed on. Views of any other type would fail this cast.
			dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication providerDocumentApplication = providerDocumentApplicationManagerService.setupProviderDocumentApplication((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView)((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.SelectionObject)queryView).getProviderObject());
			if (providerDocumentApplication != null)
			{
				DocumentApplication documentApplication = new DocumentApplication(providerDocumentApplication, queryView);
				// The context is set before the application is stored and before the listener is
				// registered, so the stored object already carries its tag context.
				setDocumentApplicationContext(documentApplication, providerDocumentApplication);
				assignedDocumentApplication.put((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode()), (object)documentApplication);
				// Registering for DOCUMENTS_CHANGED is what later routes such events to onEvent,
				// which clears the document caches.
				documentApplication.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.DOCUMENTS_CHANGED, this);
			}
		}

		[LineNumberTable(new byte[] { 31, 102 })]
		public override void destroy()
		{
			base.destroy();
		}

		[LineNumberTable(new byte[]
		{
			64, 98, 123, 102, 101, 156, 120, 46, 168, 120
		})]
		private void setupList(java.util.List providerList, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
		{
			DocumentApplicationList documentApplicationList;
			// If a list already exists for this view, new wrappers are appended to it. Otherwise a
			// fresh list is started.
			if (!documentApplicationMap.containsKey((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode())))
			{
				documentApplicationList = new DocumentApplicationList();
			}
			else
			{
				documentApplicationList = (DocumentApplicationList)documentApplicationMap.get((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode()));
			}
			java.util.Iterator iterator = providerList.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication providerDocumentApplication = (dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication)iterator.next();
				// Each provider application is wrapped in a new consumer DocumentApplication bound
				// to the same query view.
				documentApplicationList.add((object)new DocumentApplication(providerDocumentApplication, queryView));
			}
			// The list is put back even when it came from the map, so a freshly created list
			// becomes visible to getDocumentApplications.
			documentApplicationMap.put((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode()), (object)documentApplicationList);
		}

		[LineNumberTable(new byte[]
		{
			109, 107, 129, 108, 118, 117, 108, 114, 172
		})]
		private void setDocumentApplicationContextValues(dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplication documentApplication)
		{
			// Only an application that has a context, set by setDocumentApplicationContext, gets a
			// tag handler. Others are left as they are.
			if (!documentApplication.hasDocumentApplicationContext())
			{
				return;
			}
			dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication providerDocumentApplication = ((DocumentApplication)documentApplication).getProviderDocumentApplication();
			// A tag handler is built only when the provider application can supply a tag and that
			// tag has a non-null name.
			if (providerDocumentApplication is dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler && documentApplication.hasDocumentApplicationContext() && ((dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler)providerDocumentApplication).getProviderDocumentApplicationTag().getName() != null)
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTag providerDocumentApplicationTag = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler)providerDocumentApplication).getProviderDocumentApplicationTag();
				// The provider tag is wrapped in a consumer DocumentApplicationTag and tied to
				// this application through the new handler.
				DocumentApplicationTagHandler documentApplicationTagHandler = new DocumentApplicationTagHandler((DocumentApplication)documentApplication, new DocumentApplicationTag(providerDocumentApplicationTag));
				((DocumentApplication)documentApplication).setDocumentApplicationTagHandler(documentApplicationTagHandler);
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 126, 123, 102, 123, 135
		})]
		private void setDocumentApplicationContext(DocumentApplication documentApplication, dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication providerDocumentApplication)
		{
			// The context is created only for provider applications that expose a non-null tag.
			// Without it, setDocumentApplicationContextValues later attaches no tag handler.
			if (providerDocumentApplication is dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler && ((dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler)providerDocumentApplication).getProviderDocumentApplicationTag() != null)
			{
				DocumentApplicationContext documentApplicationContext = new DocumentApplicationContext();
				// The tag name is stored under the key "applicationTag".
				documentApplicationContext.setContextValue("applicationTag", ((dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationTagHandler)providerDocumentApplication).getProviderDocumentApplicationTag().getName());
				documentApplication.setDocumentApplicationContext(documentApplicationContext);
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 121, 124
		})]
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication getProviderDocumentApplication(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
		{
			// Looks up the assigned application for the view's hash code and returns its
			// provider-side counterpart. readDocuments depends on this to group cells.
			dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplication documentApplication = (dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplication)assignedDocumentApplication.get((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode()));
			return ((DocumentApplication)documentApplication).getProviderDocumentApplication();
		}

		[LineNumberTable(33)]
		public DocumentApplicationManagerService()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 190, 127, 0, 130, 107, 120, 113, 107, 107,
			130
		})]
		public override bool isApplicable()
		{
			// The service is not applicable unless the application's extended service properties
			// contain the key "bics0.documentEnabled". Only the key's presence matters, not its
			// value.
			if (getApplication().getServiceDescription().getPropertiesExt().get((object)"bics0.documentEnabled") == null)
			{
				return false;
			}
			systemDocumentApplicationManager = new DocumentApplicationManager();
			dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerService providerDocumentApplicationManagerService = systemDocumentApplicationManager.getProviderDocumentApplicationManagerService(getSystemDescription(), getServiceManager());
			// The maps are created only when a provider service exists and reports that it
			// supports documents. This is why the other methods depend on this call having
			// returned true.
			if (providerDocumentApplicationManagerService != null && providerDocumentApplicationManagerService.supportsDocuments())
			{
				documentApplicationMap = new java.util.HashMap();
				assignedDocumentApplication = new java.util.HashMap();
				return true;
			}
			return false;
		}

		public override void initialization()
		{
		}

		public override void postInitialization()
		{
		}

		public override dramevel.ip.bi.@base.application.message.IMessageManagerBase getMessageManagerBase()
		{
			return null;
		}

		[LineNumberTable(new byte[]
		{
			36, 108, 107, 103, 103, 134
		})]
		public override void releaseService(object owner)
		{
			// Only the owner can release the service. For any other caller the call does nothing.
			if (isOwner(owner))
			{
				systemDocumentApplicationManager.release();
				// The maps are set to null after the manager is released. Any later lookup on this
				// instance would then meet null maps.
				assignedDocumentApplication = null;
				documentApplicationMap = null;
				destroy();
			}
		}

		public override bool isShareable()
		{
			return true;
		}

		[LineNumberTable(new byte[]
		{
			51, 123, 156, 109, 102, 130, 119, 104
		})]
		public virtual java.util.List getDocumentApplications(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
		{
			// The cached list is returned if one exists, so the provider is queried at most once
			// per view hash code.
			if (documentApplicationMap.containsKey((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode())))
			{
				return (java.util.List)documentApplicationMap.get((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode()));
			}
			dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerService providerDocumentApplicationManagerService = systemDocumentApplicationManager.getProviderDocumentApplicationManagerService(queryView);
			if (providerDocumentApplicationManagerService == null)
			{
				// When no provider service is available the result is null, not an empty list, and
				// nothing is cached.
				return null;
			}
			java.util.List providerList = providerDocumentApplicationManagerService.getDocumentApplications((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView)((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.SelectionObject)queryView).getProviderObject());
			setupList(providerList, queryView);
			// Reads back the list that setupList has just stored for this view.
			return (java.util.List)documentApplicationMap.get((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode()));
		}

		[LineNumberTable(new byte[] { 78, 127, 24, 130 })]
		public virtual bool hasAssignedDocumentApplication(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
		{
			// This asks the provider service, not the local assignedDocumentApplication map. Its
			// answer can therefore differ from what getAssignedDocumentApplication returns.
			if (systemDocumentApplicationManager.getProviderDocumentApplicationManagerService(queryView) != null && systemDocumentApplicationManager.getProviderDocumentApplicationManagerService(queryView).hasAssignedDocumentApplication((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView)((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.SelectionObject)queryView).getProviderObject()))
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			86, 123, 220
		})]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplication getAssignedDocumentApplication(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
		{
			// A view with no local assignment yields null.
			if (assignedDocumentApplication.containsKey((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode())))
			{
				return (dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplication)assignedDocumentApplication.get((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode()));
			}
			return null;
		}

		[LineNumberTable(new byte[] { 96, 119 })]
		public virtual bool removeAssignedDocumentApplication(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
		{
			// The local entry is removed first, then the provider is told. The provider's result
			// is what the caller receives.
			assignedDocumentApplication.remove((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode()));
			return systemDocumentApplicationManager.getProviderDocumentApplicationManagerService(queryView).removeAssignedDocumentApplication((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView)((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.SelectionObject)queryView).getProviderObject());
		}

		[LineNumberTable(new byte[] { 102, 120, 112, 103 })]
		public virtual bool assignDocumentApplication(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView, dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplication documentApplication)
		{
			// The order is: store locally, raise DOCUMENTS_APPLICATION_CHANGED on the application,
			// attach the tag handler, then assign on the provider side. The argument must be an
			// EventSource and a DocumentApplication, because it is cast to both.
			assignedDocumentApplication.put((object)java.lang.Integer.valueOf(((java.lang.Object)queryView).GetHashCode()), (object)documentApplication);
			((dramevel.ip.bi.@base.@event.EventSource)documentApplication).raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.DOCUMENTS_APPLICATION_CHANGED);
			setDocumentApplicationContextValues(documentApplication);
			return systemDocumentApplicationManager.getProviderDocumentApplicationManagerService(queryView).assignDocumentApplication((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView)((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.SelectionObject)queryView).getProviderObject(), ((DocumentApplication)documentApplication).getProviderDocumentApplication());
		}

		[LineNumberTable(new byte[]
		{
			160, 79, 102, 102, 120, 107, 115, 115, 109, 103,
			106, 107, 101, 111, 110, 170, 114, 109, 103, 106, 107, 101,
			111, 234, 43, 235, 89, 108, 130, 126, 111, 103, 124, 55, 169, 234, 58, 232,
			72
		})]
		public virtual bool readDocuments(java.util.List dataCells)
		{
			// hashMap maps each provider service to the distinct provider applications it serves.
			// hashMap2 maps each provider application to its provider data cells. Cells that
			// report no documents are skipped.
			java.util.HashMap hashMap = new java.util.HashMap();
			java.util.HashMap hashMap2 = new java.util.HashMap();
			java.util.Iterator iterator = dataCells.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell rsDataCell = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell)iterator.next();
				if (((dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled)rsDataCell).hasDocuments())
				{
					// The provider application comes from the view's local assignment, while the
					// service is found from the cell's context view.
					dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication providerDocumentApplication = getProviderDocumentApplication(rsDataCell.getDataCell().getQueryView());
					dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerService providerDocumentApplicationManagerService = systemDocumentApplicationManager.getProviderDocumentApplicationManagerService(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext)rsDataCell).getQueryView());
					if (!hashMap.containsKey((object)providerDocumentApplicationManagerService))
					{
						java.util.ArrayList arrayList = new java.util.ArrayList();
						((java.util.List)arrayList).add((object)providerDocumentApplication);
						hashMap.put((object)providerDocumentApplicationManagerService, (object)arrayList);
					}
					else
					{
						java.util.List list = (java.util.List)hashMap.get((object)providerDocumentApplicationManagerService);
						// Applications are listed once per service, but every cell is added to its
						// application's list.
						if (!list.contains((object)providerDocumentApplication))
						{
							list.add((object)providerDocumentApplication);
						}
					}
					dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell providerRsDataCell = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell)((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)rsDataCell).getProviderObject();
					if (!hashMap2.containsKey((object)providerDocumentApplication))
					{
						java.util.ArrayList arrayList2 = new java.util.ArrayList();
						((java.util.List)arrayList2).add((object)providerRsDataCell);
						hashMap2.put((object)providerDocumentApplication, (object)arrayList2);
					}
					else
					{
						java.util.List list2 = (java.util.List)hashMap2.get((object)providerDocumentApplication);
						list2.add((object)providerRsDataCell);
					}
				}
			}
			// If no cell has documents, no provider call is made and the result is false.
			if (hashMap2.size() < 1)
			{
				return false;
			}
			// Example: cells a and b use application P1 and cell c uses P2, all under service S.
			// This gives hashMap {S:[P1,P2]} and hashMap2 {P1:[a,b], P2:[c]}, so S.readDocuments
			// receives {P1:[a,b], P2:[c]} in a single call.
			iterator = hashMap.keySet().iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerService key = (dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerService)iterator.next();
				java.util.List list3 = (java.util.List)hashMap.get((object)key);
				// A separate map is built for each service, so each service only sees its own
				// applications and their cells.
				java.util.HashMap hashMap3 = new java.util.HashMap();
				java.util.Iterator iterator2 = list3.iterator();
				while (iterator2.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication providerDocumentApplication2 = (dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplication)iterator2.next();
					hashMap3.put((object)providerDocumentApplication2, (object)(java.util.List)hashMap2.get((object)providerDocumentApplication2));
				}
				key.readDocuments(hashMap3);
			}
			return true;
		}

		[LineNumberTable(new byte[]
		{
			160, 135, 127, 3, 114, 11, 232, 69
		})]
		public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			// The event's type is not checked. Every assigned application has its document cache
			// cleared, not only the one that raised the event.
			java.util.Iterator iterator = assignedDocumentApplication.keySet().iterator();
			while (iterator.hasNext())
			{
				java.lang.Integer integer = (java.lang.Integer)iterator.next();
				dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplication documentApplication = (dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplication)assignedDocumentApplication.get((object)integer);
				((DocumentApplication)documentApplication).clearDocumentCache();
			}
		}
	}
}
