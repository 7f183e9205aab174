/*
 * Keeps the document applications of BW query views and moves their documents to and from the
 * backend through RFC function calls. Lists of available applications are fetched once per query
 * view and cached in queryMap; the application assigned to each view lives in
 * assignedDocumentApplication; both maps are keyed by the boxed hash code of the view. The service
 * registers itself as listener on each cached application's added and deleted lists, and any
 * change sets documentsChanged so that synchronizeDocumentApplication later writes pending
 * additions. readDocuments batches document ids per application into one call and routes the
 * returned content back to the matching data cells.
 */
using System;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.documents;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.resource.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.bics.exceptions;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents
{
	using System2 = global::java.lang.System2;
	using Integer = global::java.lang.Integer;
	using HashMap = global::java.util.HashMap;
	using ArrayList = global::java.util.ArrayList;
	using Iterator = global::java.util.Iterator;
	using List = global::java.util.List;
	using Map = global::java.util.Map;
	using IModifiableList = global::dramevel.ip.bi.@base.application.@base.IModifiableList;
	using ModifiableList = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
	using IServiceDescription = global::dramevel.ip.bi.@base.application.service.IServiceDescription;
	using IServiceManagement = global::dramevel.ip.bi.@base.application.service.IServiceManagement;
	using IServiceResourceDescription = global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription;
	using ISystemService = global::dramevel.ip.bi.@base.application.service.ISystemService;
	using RfcService = global::dramevel.ip.bi.@base.application.service.RfcService;
	using IEventListener = global::dramevel.ip.bi.@base.@event.IEventListener;
	using ISessionBoundObject = global::dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using EventTypes = global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

	public class ProviderDocumentApplicationService : RfcService, IProviderDocumentApplicationManagerService, IEventListener, ISystemService
	{

		/// <summary>
		/// Name of the import table that carries the query rows, set to "I_T_QUERIES" in the
		/// constructor.
		/// </summary>
		private string rfcImportQueries;

		/// <summary>
		/// Name of the export table holding the returned document applications, set to
		/// "E_T_QUERY_APPL_ID" in the constructor.
		/// </summary>
		private string rfcExportTableDocApps;

		/// <summary>
		/// Cache from view hash code to the list of document applications read for that view; an
		/// empty list is stored too, so a view with none is not queried again.
		/// </summary>
		private Map queryMap;

		/// <summary>
		/// Set by assignDocumentApplication and never reset in this class.
		/// </summary>
		private bool assigendMapChanged;

		/// <summary>
		/// System alias to manager service; only created in isApplicable when the capability is
		/// supported.
		/// </summary>
		private Map systemProviderServiceMap;

		/// <summary>
		/// View hash code to the one application assigned to that view.
		/// </summary>
		private Map assignedDocumentApplication;

		/// <summary>
		/// Raised by onEvent on any list change and recomputed after synchronization from the
		/// pending lists of all assigned applications.
		/// </summary>
		private bool documentsChanged;

		/// <summary>
		/// Runs the query RFC for a single view and fills queryMap with its applications, throwing
		/// BicsBaseRuntimeException if the call returns an error string.
		/// </summary>
		private void getExistingDocumentApplications(IProviderQueryView providerQueryView)
		{
			IRfcFunction rfcFunction = prepareDocumentApplicationRfc(providerQueryView);
			IRfcTable importTableParameter = rfcFunction.getImportTableParameter(rfcImportQueries);
			IRfcStructure iRfcStructure = importTableParameter.createNewStructureOfTableRowType();
			iRfcStructure.set("COMPID", providerQueryView.getName());
			// The view must be a ProviderSelectionObject for this cast to succeed; its handle
			// tells the backend which data provider to look at.
			rfcFunction.getImportingParameters().set("I_DATA_PROVIDER_HANDLE", ((ProviderSelectionObject)(object)providerQueryView).getHandle());
			importTableParameter.appendRow(iRfcStructure);
			string error = rfcFunction.execute();
			if (error != null)
			{
				System2.err.println("RFC error with " + error);
				throw new BicsBaseRuntimeException(error);
			}
			IRfcTable exportTableParameter = rfcFunction.getExportTableParameter(rfcExportTableDocApps);
			// Caching an empty list here means getDocumentApplications finds the key next time and
			// does no second call.
			if (exportTableParameter == null || ((List)exportTableParameter).isEmpty())
			{
				ProviderDocumentApplicationList value = new ProviderDocumentApplicationList();
				queryMap.put(Integer.valueOf(((Object)providerQueryView).GetHashCode()), value);
				return;
			}
			exportTableParameter.beforeFirstRow();
			IRfcTable importTableParameter2 = rfcFunction.getImportTableParameter(rfcImportQueries);
			importTableParameter2.firstRow();
			List list = (List)(queryMap.containsKey(Integer.valueOf(((Object)importTableParameter2).GetHashCode())) ? queryMap.get(Integer.valueOf(((Object)providerQueryView).GetHashCode())) : new ProviderDocumentApplicationList());
			while (exportTableParameter.hasNext())
			{
				exportTableParameter.nextRow();
				// Each export row becomes one application; the IS_USED flag of the row is passed
				// along, and this service is handed in as its manager.
				ProviderDocumentApplication value2 = new ProviderDocumentApplication((IRfcStructure)exportTableParameter.getTableRow(), (ProviderQueryView)(object)providerQueryView, getRfcProxy(), ((IRfcStructure)exportTableParameter).getBoolean("IS_USED"), this);
				// Registering on both lists is what lets onEvent set documentsChanged when
				// documents are added to or deleted from a cached application.
				value2.getAddedDocuments().registerEventListener(EventTypes.LIST_CHANGED, this);
				value2.getDeleteDocuments().registerEventListener(EventTypes.LIST_CHANGED, this);
				list.add(value2);
			}
			queryMap.put(Integer.valueOf(((Object)providerQueryView).GetHashCode()), list);
		}

		/// <summary>
		/// Overridable hook that supplies the function object for the application query;
		/// getExistingDocumentApplications fills its parameters.
		/// </summary>
		internal virtual IRfcFunction prepareDocumentApplicationRfc(IProviderQueryView providerQueryView)
		{
			IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_DOC_APPL_QUERIES");
			return rfcFunction;
		}

		/// <summary>
		/// Lazily creates the assignment map so the public assignment methods also work before
		/// initialization has run.
		/// </summary>
		private void checkAssignedDocumentApplicationMap()
		{
			if (assignedDocumentApplication == null)
			{
				assignedDocumentApplication = new HashMap();
			}
		}

		/// <summary>
		/// Returns the assigned application only if it reports isSynched; an unsynched or missing
		/// one gives null, which hasAssignedDocumentApplication and getAssignedDocumentApplication
		/// both pass on.
		/// </summary>
		private IProviderDocumentApplication checkAssignedDocumentApplication(IProviderQueryView providerQueryView)
		{
			checkAssignedDocumentApplicationMap();
			IProviderDocumentApplication providerDocumentApplication = (IProviderDocumentApplication)assignedDocumentApplication.get(Integer.valueOf(((Object)providerQueryView).GetHashCode()));
			if (providerDocumentApplication != null && ((ProviderDocumentApplication)(object)providerDocumentApplication).isSynched())
			{
				return (IProviderDocumentApplication)assignedDocumentApplication.get(Integer.valueOf(((Object)providerQueryView).GetHashCode()));
			}
			return null;
		}

		/// <summary>
		/// Puts a new application, marked as used, into the assignment map, replacing any entry for
		/// the same view hash; the map must already exist through initialization or an earlier
		/// check.
		/// </summary>
		public virtual void createDocumentApplication(IRfcStructure documentApplication, IProviderQueryView providerQueryView, IRfcProxy rfcProxy)
		{
			ProviderDocumentApplication value = new ProviderDocumentApplication(documentApplication, (ProviderQueryView)(object)providerQueryView, rfcProxy, true, this);
			assignedDocumentApplication.put(Integer.valueOf(((Object)providerQueryView).GetHashCode()), value);
		}

		/// <summary>
		/// Scans every assigned application and returns the first whose handle id matches ignoring
		/// case; an unknown handle ends in BicsResourceBwRuntimeException rather than null.
		/// </summary>
		private ProviderDocumentApplication getDocumentApplication(string handole)
		{
			Iterator iterator = assignedDocumentApplication.keySet().iterator();
			while (iterator.hasNext())
			{
				Integer key = (Integer)iterator.next();
				ProviderDocumentApplication providerDocumentApplication = (ProviderDocumentApplication)assignedDocumentApplication.get(key);
				if (global::java.lang.String.instancehelper_equalsIgnoreCase(handole, providerDocumentApplication.getHandleId()))
				{
					return providerDocumentApplication;
				}
			}
			throw new BicsResourceBwRuntimeException("DocumentApplicationErrorDataCellProcessingMessage", new object[]
			{
				"read documents",
				"Handle " + handole + " is not known in the service."
			});
		}

		/// <summary>
		/// Rewinds the table before scanning, so repeated calls on the same documents table each
		/// search from the top; returns the CONTENT table of the first row whose DOC_ID matches, or
		/// throws.
		/// </summary>
		private IRfcTable getDocumentsByDocId(int docId, IRfcTable documents)
		{
			documents.beforeFirstRow();
			while (documents.nextRow())
			{
				IRfcTableRow tableRow = documents.getTableRow();
				if (((IRfcStructure)tableRow).getInt("DOC_ID") == docId)
				{
					return ((IRfcStructure)tableRow).getTable("CONTENT");
				}
			}
			throw new BicsResourceBwRuntimeException("DocumentApplicationErrorDataCellProcessingMessage", new object[]
			{
				"read documents",
				"docid " + docId + " is not known in the service."
			});
		}

		/// <summary>
		/// Linear search for the first cell whose document id matches; every element must be an
		/// IProviderRsDataCellDocuments or the cast fails.
		/// </summary>
		private IProviderRsDataCell getProviderRsDataCell(int docId, List list)
		{
			for (int i = 0; i < list.size(); i++)
			{
				if (((IProviderRsDataCellDocuments)list.get(i)).getDocumentId() == docId)
				{
					return (IProviderRsDataCell)list.get(i);
				}
			}
			throw new BicsResourceBwRuntimeException("DocumentApplicationErrorDataCellProcessingMessage", new object[]
			{
				"read documents",
				"provider data cell not founf for docid " + docId + " is not known in the service."
			});
		}

		public ProviderDocumentApplicationService()
		{
			rfcImportQueries = "I_T_QUERIES";
			rfcExportTableDocApps = "E_T_QUERY_APPL_ID";
			queryMap = new HashMap();
			assigendMapChanged = false;
		}

		/// <summary>
		/// Only delegates to the base setup; the maps are created in the constructor, isApplicable
		/// and initialization.
		/// </summary>
		public override void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, global::dramevel.ip.bi.@base.application.IApplicationBase application, IServiceResourceDescription systemDescription)
		{
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
		}

		/// <summary>
		/// Capability check first: with no system description, no capability service or no support
		/// the service is not applicable and systemProviderServiceMap stays null.
		/// </summary>
		public override bool isApplicable()
		{
			if (getSystemDescription() != null && getSystemDescription().getCapabilityService() != null && getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.DOCUMENT_APPLICATION_SERVICE))
			{
				systemProviderServiceMap = new HashMap();
				return base.isApplicable();
			}
			return false;
		}

		public override void initialization()
		{
			base.initialization();
			// Replaces any assignment map created earlier by checkAssignedDocumentApplicationMap,
			// dropping its entries.
			assignedDocumentApplication = new HashMap();
		}

		public override void destroy()
		{
			base.destroy();
		}

		public override bool isShareable()
		{
			// Returning false keeps one instance per requester because the service holds per-view
			// state.
			return false;
		}

		/// <summary>
		/// Cache-aside read: on a miss the RFC fills queryMap, then the same key is read again, so
		/// the result is never null unless the RFC throws.
		/// </summary>
		public virtual List getDocumentApplications(IProviderQueryView providerQueryView)
		{
			if (queryMap.containsKey(Integer.valueOf(((Object)providerQueryView).GetHashCode())))
			{
				return (List)queryMap.get(Integer.valueOf(((Object)providerQueryView).GetHashCode()));
			}
			getExistingDocumentApplications(providerQueryView);
			return (List)queryMap.get(Integer.valueOf(((Object)providerQueryView).GetHashCode()));
		}

		/// <summary>
		/// Unlike isApplicable, this does not guard against a missing system description or
		/// capability service.
		/// </summary>
		public virtual bool supportsDocuments()
		{
			return getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.DOCUMENT_APPLICATION_SERVICE);
		}

		public virtual IModifiableList addDocumentApplication(string name)
		{
			return null;
		}

		/// <summary>
		/// Records the assignment both here and on the view itself, then always returns true.
		/// </summary>
		public virtual bool assignDocumentApplication(IProviderQueryView providerQueryView, IProviderDocumentApplication providerDocumentApplication)
		{
			checkAssignedDocumentApplicationMap();
			assignedDocumentApplication.put(Integer.valueOf(((Object)providerQueryView).GetHashCode()), providerDocumentApplication);
			((ProviderSelectionObject)(object)providerQueryView).setDocumentApplication(providerDocumentApplication);
			assigendMapChanged = true;
			return assigendMapChanged;
		}

		/// <summary>
		/// Returns true only if an entry for the view's hash was present and removed; the view's
		/// own setDocumentApplication value is left untouched.
		/// </summary>
		public virtual bool removeAssignedDocumentApplication(IProviderQueryView providerQueryView)
		{
			checkAssignedDocumentApplicationMap();
			if (assignedDocumentApplication.containsKey(Integer.valueOf(((Object)providerQueryView).GetHashCode())))
			{
				assignedDocumentApplication.remove(Integer.valueOf(((Object)providerQueryView).GetHashCode()));
				return true;
			}
			return false;
		}

		public virtual bool hasAssignedDocumentApplication(IProviderQueryView providerQueryView)
		{
			IProviderDocumentApplication providerDocumentApplication = checkAssignedDocumentApplication(providerQueryView);
			if (providerDocumentApplication != null)
			{
				return true;
			}
			return false;
		}

		public virtual bool isAssigendMapChanged()
		{
			return assigendMapChanged;
		}

		public virtual IProviderDocumentApplication getAssignedDocumentApplication(IProviderQueryView providerQueryView)
		{
			IProviderDocumentApplication result = checkAssignedDocumentApplication(providerQueryView);
			return result;
		}

		/// <summary>
		/// True as soon as any assigned application still has entries in its added or deleted list;
		/// null entries are skipped.
		/// </summary>
		private bool hasPendingDocuments()
		{
			Iterator iterator = assignedDocumentApplication.keySet().iterator();
			while (iterator.hasNext())
			{
				ProviderDocumentApplication providerDocumentApplication = (ProviderDocumentApplication)assignedDocumentApplication.get(iterator.next());
				if (providerDocumentApplication != null && (providerDocumentApplication.getAddedDocuments().size() > 0 || providerDocumentApplication.getDeleteDocuments().size() > 0))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Does nothing unless a list-change event arrived since the last run; the view must have
		/// an assigned application or the lookup yields null.
		/// </summary>
		public virtual void synchronizeDocumentApplication(IProviderQueryView providerQueryView)
		{
			if (documentsChanged)
			{
				ProviderDocumentApplication providerDocumentApplication = (ProviderDocumentApplication)assignedDocumentApplication.get(Integer.valueOf(((Object)providerQueryView).GetHashCode()));
				ModifiableList addedDocuments = providerDocumentApplication.getAddedDocuments();
				if (addedDocuments.size() > 0)
				{
					IRfcFunction rfcFunction = getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_ADD_MODIFY_COMMENTS");
					// Here the handle is the view's unique id, read through
					// IDataAreaPlanningStateSyncSupport, not the selection handle used when
					// reading applications.
					rfcFunction.getImportingParameters().set("I_DATA_PROVIDER_HANDLE", ((IDataAreaPlanningStateSyncSupport)(object)providerQueryView).getUniqueID());
					// Comments and catalog index are taken from the first added document only;
					// after a successful call the whole added list is cleared.
					rfcFunction.setImportTableParameter("I_TX_COMMENTS", ((ProviderDocument)addedDocuments.get(0)).getRfcComments());
					rfcFunction.getTablesParameters().set("I_T_INDEX_CATALOG", ((ProviderDocument)addedDocuments.get(0)).getRfcCatalogIndex());
					string error = rfcFunction.execute();
					// On error the method returns before clearing and before recomputing
					// documentsChanged, so the flag stays set and the additions stay pending for
					// the next call.
					if (error != null)
					{
						System2.err.println("Error on writing a document. " + error);
						return;
					}
					addedDocuments.clear();
				}
				ModifiableList deleteDocuments = providerDocumentApplication.getDeleteDocuments();
				if (deleteDocuments.size() > 0)
				{
					ProviderDocument providerDocument = (ProviderDocument)deleteDocuments.get(0);
					getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_DELETE_COMMENTS");
				}
				// Recomputed over all assigned applications, so pending work on another view keeps
				// the flag raised.
				documentsChanged = hasPendingDocuments();
			}
		}

		/// <summary>
		/// Any LIST_CHANGED event from a registered list marks documents as changed; other event
		/// types are ignored.
		/// </summary>
		public virtual void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			if (@event.getType().Equals(EventTypes.LIST_CHANGED))
			{
				documentsChanged = true;
			}
		}

		/// <summary>
		/// Returns null when the view has no document application. Otherwise it makes sure one
		/// manager service exists per system alias, then builds the assigned application from the
		/// view's RFC data.
		/// </summary>
		public virtual IProviderDocumentApplication setupProviderDocumentApplication(IProviderQueryView providerQueryView)
		{
			if (((ProviderQueryView)(object)providerQueryView).hasDocumentApplication())
			{
				// Needs isApplicable to have created systemProviderServiceMap; a second view on
				// the same alias reuses the stored service.
				if (!systemProviderServiceMap.containsKey(providerQueryView.getSystemDescription().getSystemAlias()))
				{
					IProviderDocumentApplicationManagerServiceDescription iProviderDocumentApplicationManagerServiceDescription = (IProviderDocumentApplicationManagerServiceDescription)IProviderDocumentApplicationManagerService.SERVICE_TYPE.createServiceDescription((ISessionBoundObject)getApplication());
					iProviderDocumentApplicationManagerServiceDescription.setSystemAlias(providerQueryView.getSystemDescription().getSystemAlias());
					IProviderDocumentApplicationManagerService value = (IProviderDocumentApplicationManagerService)getServiceManager().createService((IServiceDescription)iProviderDocumentApplicationManagerServiceDescription, getApplication());
					systemProviderServiceMap.put(iProviderDocumentApplicationManagerServiceDescription.getSystemAlias(), value);
				}
				createDocumentApplication(((ProviderSelectionObject)(object)providerQueryView).getRfcDocumentApplication(), providerQueryView, ((ProviderSelectionObject)(object)providerQueryView).getRfcProxy());
				return (IProviderDocumentApplication)assignedDocumentApplication.get(Integer.valueOf(((Object)providerQueryView).GetHashCode()));
			}
			return null;
		}

		/// <summary>
		/// Keys of listOfValues are document applications and values are lists of data cells. One
		/// request row is built per application, the content of all requested documents comes back
		/// in one call, and it is attached to the cells.
		/// </summary>
		public virtual bool readDocuments(Map listOfValues)
		{
			IRfcFunction rfcFunction = getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_DOCUMENTS_GET");
			IRfcTable table = rfcFunction.getImportingParameters().getTable("I_T_DOCUMENTS_GET");
			Iterator iterator = listOfValues.keySet().iterator();
			while (iterator.hasNext())
			{
				IProviderDocumentApplication providerDocumentApplication = (IProviderDocumentApplication)iterator.next();
				List list = (List)listOfValues.get(providerDocumentApplication);
				IRfcStructure iRfcStructure = table.createNewStructureOfTableRowType();
				iRfcStructure.set("DATA_PROVIDER_HANDLE", ((ProviderDocumentApplication)(object)providerDocumentApplication).getHandleId());
				IRfcTable table2 = iRfcStructure.getTable("DOC_IDS");
				// Tracks ids already added for this application so each id is requested once, e.g.
				// cells with ids 5, 5, 7 give DOC_IDS rows 5 and 7.
				ArrayList arrayList = new ArrayList();
				Iterator iterator2 = list.iterator();
				while (iterator2.hasNext())
				{
					IProviderRsDataCell providerRsDataCell = (IProviderRsDataCell)iterator2.next();
					if (!((List)arrayList).contains(Integer.valueOf(((IProviderRsDataCellDocuments)(object)providerRsDataCell).getDocumentId())))
					{
						IRfcStructure iRfcStructure2 = table2.createNewStructureOfTableRowType();
						iRfcStructure2.set("ID", ((IProviderRsDataCellDocuments)(object)providerRsDataCell).getDocumentId());
						table2.appendRow(iRfcStructure2);
						((List)arrayList).add(Integer.valueOf(((IProviderRsDataCellDocuments)(object)providerRsDataCell).getDocumentId()));
					}
				}
				table.appendRow(iRfcStructure);
			}
			string error = rfcFunction.execute();
			if (error != null)
			{
				// A failed call throws instead of returning false, so the method either returns
				// true or throws.
				throw new BicsResourceBwRuntimeException("DocumentApplicationErrorDataCellProcessingMessage", new object[]
				{
					"create",
					error
				});
			}
			// E_TS_CONTENT_BY_DOCID holds the content per document id; E_T_DOCUMENTS_PROVIDER
			// lists, per handle, which ids belong to which provider.
			IRfcTable table3 = rfcFunction.getExportingParameters().getTable("E_TS_CONTENT_BY_DOCID");
			IRfcTable table4 = rfcFunction.getExportingParameters().getTable("E_T_DOCUMENTS_PROVIDER");
			table4.beforeFirstRow();
			while (table4.nextRow())
			{
				IRfcTableRow tableRow = table4.getTableRow();
				string handole = ((IRfcStructure)tableRow).getString("DATA_PROVIDER_HANDLE");
				// The handle is resolved against the assignment map, so each returned provider
				// must have an assigned application or getDocumentApplication throws.
				ProviderDocumentApplication documentApplication = getDocumentApplication(handole);
				IRfcTable table5 = ((IRfcStructure)tableRow).getTable("DOC_IDS");
				table5.beforeFirstRow();
				while (table5.nextRow())
				{
					int documentId = ((IRfcStructure)table5).getInt("ID");
					// Content is found by document id, and the target cell is looked up in the
					// caller's list for the resolved application; either lookup throws when the id
					// is not found.
					documentApplication.addDocumentsFromRfc(getDocumentsByDocId(documentId, table3), getProviderRsDataCell(documentId, (List)listOfValues.get(documentApplication)));
				}
			}
			return true;
		}
	}
}
