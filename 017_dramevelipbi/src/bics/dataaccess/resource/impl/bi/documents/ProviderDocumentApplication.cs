/*
 * Manages comments (documents) on the result-set data cells of a provider query view, for one
 * document application described by an RFC structure. Adding a comment calls a server function
 * that returns a new document id, which is written back onto the data cell. Deleting calls another
 * server function, sets the cell's id to -1 and marks the result set out of sync. Documents read
 * from the server are cached in a map keyed by document id. The cache entry is reused unless it
 * has been marked changed. Tag methods read or write the TAG field of the shared application
 * structure.
 */
using System;
using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.documents;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents
{

	public class ProviderDocumentApplication : ProviderDocumentApplicationBase, IProviderDocumentApplication, IProviderDocumentApplicationTagHandler
	{

	  private bool synched = true;

	  private readonly IProviderDocumentApplicationManagerService providerDocumentApplicationManagerService;

	  /// <summary>
	  /// Holds each document whose create or modify call returned a new id; entries are only added,
	  /// never removed by the methods shown here.
	  /// </summary>
	  private ModifiableList addedDocuments;
	  private ModifiableList deleteDocuments;
	  /// <summary>
	  /// Cache of loaded documents, keyed by document id as java.lang.Integer.
	  /// </summary>
	  private Map documents;


	  /// <summary>
	  /// Null unless the structure's TAG is longer than one character at setup, or until one of the
	  /// tag setters replaces it.
	  /// </summary>
	  private ProviderDocumentApplicationTag providerDocumentApplicationTag;

	  public virtual IRfcStructure getRfcDocumentApplication()
	  {
		return rfcDocumentApplication;
	  }

	  public virtual ModifiableList getAddedDocuments()
	  {
		return addedDocuments;
	  }

	  public virtual ModifiableList getDeleteDocuments()
	  {
		return deleteDocuments;
	  }


	  public virtual bool isSynched()
	  {
		return synched;
	  }

	  public virtual string getHandleId()
	  {
		// Casts the query view to the planning-sync interface, so a view that does not implement
		// it throws an invalid cast here.
		return ((IDataAreaPlanningStateSyncSupport) providerQueryView).getUniqueID();
	  }


	  public virtual void addDocumentsFromRfc(IRfcTable documents, IProviderRsDataCell providerDataCell)
	  {
		// Replaces any cached document that already has the same document id as the cell.
		dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents.ProviderDocument doc = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents.ProviderDocument();
		doc.setup(documents);

		this.documents.put(java.lang.Integer.valueOf(((IProviderRsDataCellDocuments) providerDataCell).getDocumentId()), doc);
	  }

	  // A document application read from the server row.
	  public ProviderDocumentApplication(IRfcStructure rfcDocumentApplication, ProviderQueryView providerQueryView, IRfcProxy rfcProxy, bool isApplied, IProviderDocumentApplicationManagerService providerDocumentApplicationManagerService) : this(providerQueryView, rfcProxy, isApplied, providerDocumentApplicationManagerService)
	  {
		// Assigned after the chained constructor runs, because setup reads this structure to
		// decide on the tag.
		this.rfcDocumentApplication = rfcDocumentApplication;
		setup();
	  }

	  /// <summary>
	  /// Leaves the lists and the cache null; setup has to run afterwards before any document
	  /// method is used.
	  /// </summary>
	  private ProviderDocumentApplication(ProviderQueryView providerQueryView, IRfcProxy rfcProxy, bool isApplied, IProviderDocumentApplicationManagerService providerDocumentApplicationManagerService)
	  {
		this.providerQueryView = providerQueryView;
		this.rfcProxy = rfcProxy;
		synched = true;
		this.providerDocumentApplicationManagerService = providerDocumentApplicationManagerService;
	  }


	  private void setup()
	  {
		addedDocuments = new ModifiableList();
		deleteDocuments = new ModifiableList();
		documents = new HashMap();

		// The cast throws if the query view is not an event listener.
		registerEventListener(EventTypes.DOCUMENTS_CHANGED, (IEventListener) providerQueryView);

		// A TAG of length 0 or 1 (for example "" or "A") leaves the tag null.
		if (rfcDocumentApplication != null && rfcDocumentApplication.getString("TAG").Length > 1)
		{
		  providerDocumentApplicationTag = new ProviderDocumentApplicationTag(rfcDocumentApplication);
		}
	  }


	  private bool createProviderDocument(IProviderRsDataCell providerDataCell, string text)
	  {
		ProviderDocument document;
		// The lookup uses the cell's current id, so a cell with no cached document always gets a
		// fresh document.
		if (documents.containsKey(getDocumentId(providerDataCell)))
		{
		  document = ((ProviderDocument) documents.get(getDocumentId(providerDataCell)));
		  // Marking the cached document changed makes getDocument bypass the cache and reload it
		  // from the server.
		  document.setChanged(true);
		}
		else
		{
		  document = new ProviderDocument();
		}

		// With the graceful-failure variant, a non-null response string from execute signals an
		// error.
		IRfcFunction function = rfcProxy.createFunctionWithGracefulFailure("BICS_PROV_ADD_MODIFY_COMMENTS");
		document.fillRfcTables(function, ((ProviderQueryView) providerQueryView).getHandle(), providerDataCell, text);
		function.getImportingParameters().set("I_DATA_PROVIDER_HANDLE", ((ProviderSelectionObject) providerQueryView).getHandle());

		string response = function.execute();

		if (response != null)
		{
		  throw new BicsResourceBwRuntimeException("DocumentApplicationErrorDataCellProcessing", "create");
		}

		try
		{
		  IRfcTable documentDetails = function.getExportTableParameter("E_T_DOCIDS");

		  // An empty result returns false; the cell keeps its old id and the document is not
		  // recorded as added.
		  if (documentDetails.size() == 0)
		  {
			return false;
		  }

		  // Only the first row's ID_NEW is used. A non-numeric value throws during parsing and is
		  // rethrown as the message exception below.
		  documentDetails.firstRow();
		  ((IProviderRsDataCellDocuments) providerDataCell).setDocumentId(java.lang.Integer.parseInt(documentDetails.getString("ID_NEW")));
		}
		catch (Exception e)
		{
		  throw new BicsResourceBwRuntimeException("DocumentApplicationErrorDataCellProcessingMessage", "create", e.Message);
		}

		// Recorded only after the server returned an id and the cell was updated.
		addedDocuments.add(document);

		return true;
	  }

	  private java.lang.Integer getDocumentId(IProviderRsDataCell providerDataCell)
	  {
		// Boxed as java.lang.Integer so it matches the cache's key type.
		return java.lang.Integer.valueOf(((IProviderRsDataCellDocuments) providerDataCell).getDocumentId());
	  }

	  public virtual string getName()
	  {
		return rfcDocumentApplication.getString("APPL_ID");
	  }

	  public virtual bool hasAlternativeName()
	  {
		return false;
	  }

	  public virtual string getAlternativeName()
	  {
		return null;
	  }

	  public virtual string getText()
	  {
		string description = rfcDocumentApplication.getString("TXTSH");
		// The case-insensitive compare against "" matches only an empty short text, which then
		// falls back to the long text.
		if ("".Equals(description, StringComparison.OrdinalIgnoreCase))
		{
		  description = rfcDocumentApplication.getString("TXTLG");
		}
		return description;
	  }

	  public virtual bool addComment(IProviderRsDataCell dataCell, string text)
	  {
		try
		{
		  return createProviderDocument(dataCell, text);
		}
		catch (Exception e)
		{

		  // Every failure, including the resource exceptions thrown by createProviderDocument, is
		  // rewrapped with the original message.
		  throw new BicsResourceBwRuntimeException("DocumentApplicationErrorDataCellProcessingMessage", "create", e.Message);
		}
	  }

	  public virtual string getDocumentApplicationHandle()
	  {
		return ((ProviderSelectionObject) providerQueryView).getHandle();
	  }


	  public virtual string getQueryId()
	  {
		return providerQueryView.getInfoProvider().getName();
	  }


	  public virtual bool deleteComment(IProviderRsDataCell dataCell)
	  {

		if (!(dataCell is IProviderRsDataCellDocuments))
		{
		  throw new BicsResourceBwRuntimeException("DocumentApplicationErrorDataCellProcessing", "delete");
		}

		// The cache entry is dropped before the server call, so a failed delete still removes the
		// cached document.
		documents.remove(java.lang.Integer.valueOf(((IProviderRsDataCellDocuments) dataCell).getDocumentId()));


		IRfcFunction function = rfcProxy.createFunctionWithGracefulFailure("BICS_PROV_DELETE_COMMENTS");

		function.getImportingParameters().set("I_DATA_PROVIDER_HANDLE", ((ProviderQueryView) providerQueryView).getHandle());
		IRfcTable docIds = function.getImportTableParameter("I_TS_DOCID");

		IRfcStructure rfcStructure = docIds.createNewStructureOfTableRowType();

		// This cast requires the concrete ProviderRsDataCell; other implementations of the
		// documents interface fail here.
		rfcStructure.set("ID", ((ProviderRsDataCell) dataCell).getDocumentId().ToString());
		docIds.appendRow(rfcStructure);

		string response = function.execute();
		if (response != null)
		{
		  // On failure the cell keeps its document id.
		  throw new BicsResourceBwRuntimeException("DocumentApplicationErrorDataCellProcessingMessage", "delete", response);
		}

	  ((IProviderRsDataCellDocuments) dataCell).setDocumentId(-1);

		((ProviderQueryView) providerQueryView).resetResultSetInSync();

		// Reaching this point means the server delete succeeded, the cell id is -1, and the result
		// set is flagged to resynchronize.
		return true;

	  }

	  public virtual bool modifyComment(IProviderRsDataCell dataCell)
	  {
		return false;
	  }

	  public virtual List getDocuments(List providerDataCell)
	  {
		return null;
	  }

	  public virtual bool hasDocument()
	  {
		// Asks the data-cell collection of the view's current result set, not a single cell.
		return ((ProviderResultSet) providerQueryView.getResultSet()).getProviderDataCells().hasDocuments();
	  }

	  public virtual void setSynched()
	  {
		synched = true;
	  }


	  public virtual bool hasDocument(IProviderRsDataCell dataCell)
	  {
		// Returns false instead of throwing for cells that do not support documents.
		return dataCell is IProviderRsDataCellDocuments && ((IProviderRsDataCellDocuments) dataCell).hasDocument();
	  }

	  public virtual IProviderDocument getDocument(IProviderRsDataCell providerDataCell)
	  {

		// A cache hit requires both an entry for the cell's id and that the entry is not marked
		// changed.
		if (documents.containsKey(getDocumentId(providerDataCell)) && !((ProviderDocument) documents.get(getDocumentId(providerDataCell))).isChanged())
		{
		  return (IProviderDocument) documents.get(java.lang.Integer.valueOf(((IProviderRsDataCellDocuments) providerDataCell).getDocumentId()));
		}

		// Uses the variant without graceful failure, unlike the create and delete calls.
		IRfcFunction function = rfcProxy.createFunctionWithoutGracefulFailure("BICS_PROV_DOCUMENTS_GET");

		function.getImportingParameters().set("I_DATA_PROVIDER_HANDLE", ((ProviderSelectionObject) providerQueryView).getHandle());

		IRfcTable docIds = function.getImportingParameters().getTable("I_TS_DOC_ID");

		// Appends an empty row and then fills row 0, which assumes the import table starts out
		// empty.
		docIds.appendRow();
		IRfcStructure docId = ((IRfcStructure) docIds.get(0));

		docId.set("ID", ((IProviderRsDataCellDocuments) providerDataCell).getDocumentId().ToString());

		string response = function.execute();
		if (response != null)
		{
		  throw new BicsResourceBwRuntimeException("DocumentApplicationErrorDataCellProcessing", "read");
		}

		ProviderDocument document = null;
		IRfcTable documentTable = function.getExportingParameters().getTable("E_TS_DOCUMENT_CONTENT");
		// No content returns null and posts a NO_DOC_FOUND warning to the view's message manager.
		if (documentTable.size() > 0)
		{
		  document = new ProviderDocument();
		  document.setup(function.getExportingParameters().getTable("E_TS_DOCUMENT_CONTENT"));

		  // Keyed by the id reported by the loaded document, which overwrites any stale entry
		  // marked changed.
		  documents.put(document.getDocumentId(), document);
		}
		else
		{
			((IMessageProducer) providerQueryView.getMessageManagerBase()).createMessage(Level.WARNING, getClass(), "NO_DOC_FOUND");
		}
		return document;
	  }

	  public virtual void setProviderDocumentApplicationTag(IProviderDocumentApplicationTag tag)
	  {
		  // A null tag clears TAG to the empty string.
		  string strTag = "";
		  if (tag != null)
		  {
			strTag = tag.getName();
		  }
		  // Writes into the shared structure and then resets both sync flags so the view
		  // resynchronizes; the tag object is rebuilt even for an empty TAG, unlike in setup.
		  rfcDocumentApplication.set("TAG", strTag);
		  ((ProviderQueryView) providerQueryView).resetResultSetInSync();
		  ((ProviderSelectionObject) providerQueryView).resetAbapSync();
		  providerDocumentApplicationTag = new ProviderDocumentApplicationTag(rfcDocumentApplication);
	  }

	  public virtual IProviderDocumentApplicationTag getProviderDocumentApplicationTag()
	  {
		return providerDocumentApplicationTag;
	  }


	  public override ISessionAnchor getSessionAnchor()
	  {
		return providerQueryView.getSessionAnchor();
	  }


	  public virtual void clearProviderDocumentsCache()
	  {
		// After clearing, the next getDocument for any cell goes to the server.
		documents.clear();
	  }

	  public virtual bool isDocumentable(IProviderRsDataCell providerObject)
	  {
		// Only concrete ProviderRsDataCell instances qualify.
		return providerObject is ProviderRsDataCell;
	  }

	  public virtual void removeDocuments(List providerRsDataCells)
	  {
		Iterator iterator = providerRsDataCells.iterator();
		while (iterator.hasNext())
		{
		  IProviderRsDataCell providerRsDataCell = (IProviderRsDataCell) iterator.next();

		  // The cast throws for cells without document support. Only the local ids are reset to
		  // -1; no server call is made.
		  IProviderRsDataCellDocuments document = (IProviderRsDataCellDocuments) providerRsDataCell;
		  if (document.hasDocument())
		  {
			document.setDocumentId(-1);
		  }
		}
	  }



	  public virtual IProviderDocumentApplicationTag getProviderDocumentAppliactionTag(string tagName)
	  {
		IRfcFunction function = ((ProviderDocumentApplicationService) providerDocumentApplicationManagerService).prepareDocumentApplicationRfc(providerQueryView);

		IRfcTable docIds = function.getImportTableParameter("I_T_QUERY_APPL_ID");

		docIds.createNewStructureOfTableRowType();
		IRfcStructure docId = rfcDocumentApplication;
		// Sets TAG on this application's own structure, so the change persists there too, and
		// wraps that same structure as the current tag; nothing is executed on the server here.
		docId.set("TAG", tagName);

		providerDocumentApplicationTag = new ProviderDocumentApplicationTag(docId);

		return providerDocumentApplicationTag;
	  }

	  public virtual List getDocumentApplicationTags()
	  {
		IRfcFunction function = ((ProviderDocumentApplicationService) providerDocumentApplicationManagerService).prepareDocumentApplicationRfc(providerQueryView);
		// The "X" flag asks the server for all tags, with this application's structure as the only
		// query row.
		function.getImportingParameters().set("I_S_READ_ALL_TAGS", "X");
		IRfcTable docIds = function.getImportingParameters().getTable("I_T_QUERY_APPL_ID");

		docIds.createNewStructureOfTableRowType();
		IRfcStructure docId = rfcDocumentApplication;
		docIds.appendRow(docId);

		string response = function.execute();
		if (response != null)
		{
		  // A failure is reported with an empty message, so the server response text is not kept.
		  throw new BicsResourceBwRuntimeException("");
		}
		IRfcTable result = function.getExportTableParameter("E_T_QUERY_APPL_ID");

		List tempList = new ArrayList();
		// Walks every exported row and wraps each one returned by nextRow as a tag; an empty
		// export gives an empty list.
		result.beforeFirstRow();
		while (result.hasNext())
		{
		  if (result.nextRow())
		  {
			tempList.add(new ProviderDocumentApplicationTag(result.getTableRow()));
		  }
		}
		return tempList;
	  }

	}
}
