/*
 * Wraps a provider-side document application for consumer-side result set data cells, forwarding
 * names, comments and document lookups to the provider after unwrapping each consumer cell into
 * its provider cell. Fetched documents are cached per cell in documentMap, and
 * dataCellsByDocumentId indexes which cells share a document id. addComment marks a cached entry
 * stale, removeDocument drops entries, and clearDocumentCache empties both maps together with the
 * provider cache. A tag handler and a context of key/value pairs are kept alongside, and changing
 * or removing context values raises DOCUMENTS_APPLICATION_CHANGED, which reaches the query view
 * registered as listener in the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.documents;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;
using biUtil = java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.documents
{

	/// <summary>
	/// Event source that raises DOCUMENTS_CHANGED after comments are added and
	/// DOCUMENTS_APPLICATION_CHANGED after context values change.
	/// </summary>
	public class DocumentApplication : EventSource, IDocumentApplicationInternal
	{

		/// <summary>
		/// Provider-side counterpart that lookups, comments and deletes are forwarded to; a tag
		/// handler is created in the constructor only if it also implements
		/// IProviderDocumentApplicationTagHandler.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderDocumentApplication providerDocumentApplication;

		/// <summary>
		/// Supplies the result set scanned by getRsDataCellsWithDocuments and the session anchor,
		/// and is registered as listener for application change events.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IQueryView queryView;

		/// <summary>
		/// Cache from consumer data cell to the resource list built from its provider document.
		/// getDocument serves an entry only while its list is not flagged as changed; addComment
		/// sets that flag so the next getDocument fetches again.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;Lcom/sap/ip/bi/bics/dataaccess/consumer/km/IBIResourceList;>;")]
		private biUtil.Map documentMap;

		/// <summary>
		/// Index from document id to the cells whose document has that id, filled by getDocument
		/// and consumed by removeDocument. It is not final: updateDataCellsWithDocuments can swap
		/// in a caller's map, which is then used directly.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/Integer;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;>;")]
		private biUtil.Map dataCellsByDocumentId;

		private IDocumentApplicationTagHandler documentApplicationTagHandler;

		private IDocumentApplicationContext documentApplicationContext;

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setupDocumentApplicationTagHandler()
		{
			// A tag handler exists only when the provider supports tags; otherwise
			// documentApplicationTagHandler stays null, and hasDocumentApplicationTag then
			// returns false.
			if (this.providerDocumentApplication is IProviderDocumentApplicationTagHandler)
			{
				// The handler is created before the tag is set, so a handler exists even when the
				// provider currently reports no tag.
				this.documentApplicationTagHandler = (IDocumentApplicationTagHandler)new DocumentApplicationTagHandler(this);
				IProviderDocumentApplicationTag providerDocumentApplicationTag = ((IProviderDocumentApplicationTagHandler)this.providerDocumentApplication).getProviderDocumentApplicationTag();
				if (providerDocumentApplicationTag != null)
				{
					IDocumentApplicationTagHandler documentApplicationTagHandler = this.documentApplicationTagHandler;
					// The provider tag is read a second time here; the null check above applies to
					// the first read, and the wrapper is built from this one.
					IProviderDocumentApplicationTag providerDocumentApplicationTag2 = ((IProviderDocumentApplicationTagHandler)this.providerDocumentApplication).getProviderDocumentApplicationTag();
					IDocumentApplicationTag documentApplicationTag = (IDocumentApplicationTag)new DocumentApplicationTag(providerDocumentApplicationTag2);
					documentApplicationTagHandler.setDocumentTag(documentApplicationTag);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IProviderRsDataCell getProviderObject(IRsDataCell a)
		{
			// Unwraps the consumer cell; the cast fails for a cell that does not implement
			// IObjectProviderAccess, which is why hasDocument tests for it first.
			return (IProviderRsDataCell)((IObjectProviderAccess)a).getProviderObject();
		}

		internal virtual IProviderDocumentApplication getProviderDocumentApplication()
		{
			return this.providerDocumentApplication;
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDocumentApplicationTag getDocumentApplicationTag(string tagName)
		{
			// The tag returned for tagName is passed to setProviderDocumentApplicationTagHandler,
			// and the new handler wraps that tag.
			IProviderDocumentApplicationTag providerDocumentAppliactionTag = ((IProviderDocumentApplicationTagHandler)this.providerDocumentApplication).getProviderDocumentAppliactionTag(tagName);
			this.setProviderDocumentApplicationTagHandler(providerDocumentAppliactionTag);
			// The result comes from the handler just built, so any earlier handler, including one
			// made in the constructor, is discarded.
			return this.documentApplicationTagHandler.getDocumentApplicationTag();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setProviderDocumentApplicationTagHandler(IProviderDocumentApplicationTag a)
		{
			// Builds a fresh handler with a new wrapper of the given provider tag, replacing
			// whatever handler was held.
			IDocumentApplicationTagHandler documentApplicationTagHandler = (IDocumentApplicationTagHandler)new DocumentApplicationTagHandler(this, new DocumentApplicationTag(a));
			this.documentApplicationTagHandler = documentApplicationTagHandler;
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			4, 104, 103, 103, 107, 107, 118, 102
		})]
		internal DocumentApplication(IProviderDocumentApplication a, IQueryView b)
		{
			// Fields are assigned before setupDocumentApplicationTagHandler runs, since the setup
			// reads providerDocumentApplication and the handler it may create receives this
			// object.
			providerDocumentApplication = a;
			queryView = b;
			documentMap = new biUtil.HashMap();
			dataCellsByDocumentId = new biUtil.HashMap();
			// Registering the query view here means each later DOCUMENTS_APPLICATION_CHANGED
			// raised by setContextValue or removeContextValue is delivered to it.
			this.registerEventListener(EventTypes.DOCUMENTS_APPLICATION_CHANGED, (IEventListener)queryView);
			setupDocumentApplicationTagHandler();
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return providerDocumentApplication.getName();
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternativeName()
		{
			return providerDocumentApplication.hasAlternativeName();
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			return providerDocumentApplication.getAlternativeName();
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return providerDocumentApplication.getText();
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			47, 113, 114, 140, 105, 107
		})]
		public virtual bool addComment(IRsDataCell dataCell, string comment)
		{
			IBIResourceList iBIResourceList;
			// When the cell's document is cached, its list is flagged as changed so getDocument
			// refetches it after the comment instead of returning the cached copy. A cell not yet
			// cached is left alone, and the comment still goes to the provider.
			if (this.documentMap.containsKey(dataCell))
			{
				iBIResourceList = (IBIResourceList)this.documentMap.get(dataCell);
				((BiResourceList)iBIResourceList).setChanged(true);
			}
			// The event is raised after the provider call whatever it returned, and the provider's
			// result is passed back unchanged.
			bool b = this.providerDocumentApplication.addComment(this.getProviderObject(dataCell), comment);
			this.raiseEvent(EventTypes.DOCUMENTS_CHANGED);
			return b;
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return ((Object)this.providerDocumentApplication.getName()).GetHashCode();
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(Object obj)
		{
			return base.equals(obj);
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			73, 107, 130, 127, 13, 146, 115, 102, 130, 103,
			110, 118, 119, 108, 136, 101, 102, 104, 147
		})]
		public virtual IBIResourceList getDocument(IRsDataCell dataCell)
		{
			// Cells that report no documents get null without contacting the provider or touching
			// either map.
			if (((IDocumentsEnabled)dataCell).hasDocuments())
			{
				// A cache hit needs an entry that is not flagged changed; a changed entry falls
				// through and is replaced by a fresh list.
				if (this.documentMap.containsKey(dataCell) && !((BiResourceList)((IBIResourceList)this.documentMap.get(dataCell))).isChanged())
				{
					return (IBIResourceList)this.documentMap.get(dataCell);
				}
				IProviderDocument document = this.providerDocumentApplication.getDocument(this.getProviderObject(dataCell));
				if (document == null)
				{
					// A null provider document returns before either map is written, so an
					// existing changed entry for this cell stays in documentMap.
					return null;
				}
				BiResourceList biResourceList = new BiResourceList(document);
				this.documentMap.put(dataCell, biResourceList);
				// Records this cell under the document's id without duplicates. Example: cells A
				// and B both resolving to document 7 give the entry 7 -> [A, B], and refetching A
				// after addComment keeps it [A, B].
				if (this.dataCellsByDocumentId.containsKey(document.getDocumentId()))
				{
					biUtil.List list = (biUtil.List)this.dataCellsByDocumentId.get(document.getDocumentId());
					if (!list.contains(dataCell))
					{
						list.add(dataCell);
					}
				}
				else
				{
					biUtil.ArrayList arrayList = new biUtil.ArrayList();
					arrayList.add(dataCell);
					this.dataCellsByDocumentId.put(document.getDocumentId(), arrayList);
				}
				return biResourceList;
			}
			return null;
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasDocument(IRsDataCell dataCell)
		{
			// Cells without provider access are reported as having no document rather than failing
			// in the unwrapping cast.
			if (!(dataCell is IObjectProviderAccess))
			{
				return false;
			}
			object providerObject = this.getProviderObject(dataCell);
			return this.providerDocumentApplication.hasDocument((IProviderRsDataCell)providerObject);
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool removeDocument(IRsDataCell dataCell)
		{
			if (((IDocumentsEnabled)dataCell).hasDocuments())
			{
				IProviderRsDataCellDocuments providerRsDataCellDocuments = (IProviderRsDataCellDocuments)this.getProviderObject(dataCell);
				// The provider cell is cast to the documents-aware interface to read its document
				// id, which keys the index.
				int documentId = providerRsDataCellDocuments.getDocumentId();
				java.lang.Integer k = java.lang.Integer.valueOf(documentId);
				// The id's entry is taken out of the index before the provider delete runs, so it
				// stays removed even if the delete fails. If the id is not indexed, only this cell
				// is passed on to the provider removal.
				biUtil.List list = (biUtil.List)this.dataCellsByDocumentId.remove(k);
				if (list == null)
				{
					list = new biUtil.ArrayList();
					list.add(dataCell);
				}
				// Only this cell's comment is deleted at the provider; on failure false is
				// returned and no documents are removed.
				bool b = this.providerDocumentApplication.deleteComment(this.getProviderObject(dataCell));
				if (b)
				{
					// After success, each cell indexed under the same id is unwrapped and handed
					// to the provider in one removeDocuments call. Example: with 7 -> [A, B],
					// removing A's document passes the provider cells of A and B.
					biUtil.ArrayList arrayList = new biUtil.ArrayList();
					biUtil.Iterator iterator = list.iterator();
					while (iterator.hasNext())
					{
						IRsDataCell iRsDataCell = (IRsDataCell)iterator.next();
						IProviderRsDataCell providerObject = this.getProviderObject(iRsDataCell);
						((biUtil.List)arrayList).add(providerObject);
					}
					this.providerDocumentApplication.removeDocuments((biUtil.List)arrayList);
					// Only the given cell's documentMap entry is dropped; entries of other cells
					// sharing the id stay cached.
					this.documentMap.remove(dataCell);
					return b;
				}
			}
			return false;
		}

		public virtual bool hasDocumentApplicationContext()
		{
			// The context is null until setDocumentApplicationContext or setContextValue supplies
			// one.
			return this.documentApplicationContext != null;
		}

		public virtual IDocumentApplicationContext getDocumentApplicationContext()
		{
			return this.documentApplicationContext;
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)189)]
		public virtual bool hasDocuments()
		{
			IProviderDocumentApplication providerDocumentApplication = this.getProviderDocumentApplication();
			// Asks the provider whether it holds any document at all, unlike
			// hasDocument(IRsDataCell), which asks about one cell.
			return providerDocumentApplication.hasDocument();
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 80, 102, 113, 103, 114, 119, 232, 61, 232,
			70
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
		public virtual biUtil.List getRsDataCellsWithDocuments()
		{
			biUtil.ArrayList arrayList = new biUtil.ArrayList();
			IRsResultSetManagerSimple iRsResultSetManagerSimple = this.queryView;
			IResultSet resultSet = iRsResultSetManagerSimple.getResultSet();
			// The cell count is read once before the loop, while the result set is fetched from
			// the query view again for each index.
			int count = resultSet.getAvailableDataCellCount();
			int index = 0;
			while (index < count)
			{
				IRsResultSetManagerSimple iRsResultSetManagerSimple2 = this.queryView;
				IResultSet resultSet2 = iRsResultSetManagerSimple2.getResultSet();
				IRsDataCell dataCell = resultSet2.getDataCell(index);
				// Keeps cells reporting documents in index order, skipping any cell already
				// collected; the contains check scans the list, so cost grows with the square of
				// the number of matches.
				if (((IDocumentsEnabled)dataCell).hasDocuments() && !((biUtil.List)arrayList).contains((object)dataCell))
				{
					((biUtil.List)arrayList).add((object)dataCell);
				}
				index++;
			}
			return arrayList;
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)207)]
		public override ISessionAnchor getSessionAnchor()
		{
			// The anchor comes from the query view's service description, so this object reports
			// the query view's session.
			global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription = this.queryView.getServiceDescription();
			return serviceDescription.getSessionAnchor();
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 98, 112, 147
		})]
		public virtual bool isWriteAuthorized()
		{
			// A provider without IProviderDocumentSupport counts as authorized; only providers
			// implementing it can deny writing.
			bool unsupported = !(this.providerDocumentApplication is IProviderDocumentSupport);
			return unsupported || ((IProviderDocumentSupport)this.providerDocumentApplication).isWriteAuthorized();
		}

		public virtual bool addDocument(IRsDataCell dataCell, java.io.InputStream document, IDocumentApplication.MimeType type)
		{
			// Returns false for every input, without reading the stream or contacting the
			// provider.
			return false;
		}

		public virtual void setDocumentApplicationContext(DocumentApplicationContext documentApplicationContext)
		{
			// Replaces the context without raising an event, unlike setContextValue and
			// removeContextValue.
			this.documentApplicationContext = documentApplicationContext;
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 121, 107, 139, 109, 104, 127, 1, 123, 113,
			146, 107
		})]
		public virtual void setContextValue(string contextTagKey, string value)
		{
			// A context is created on first use, so a value can be set before any context has been
			// assigned.
			if (documentApplicationContext == null)
			{
				documentApplicationContext = new DocumentApplicationContext();
			}
			documentApplicationContext.setContextValue(contextTagKey, value);
			// The value is looked up as a tag name for every key, and getDocumentApplicationTag
			// replaces the held tag handler as a side effect; that call casts the provider to
			// IProviderDocumentApplicationTagHandler.
			IDocumentApplicationTag documentApplicationTag = getDocumentApplicationTag(value);
			if (this.providerDocumentApplication is IProviderDocumentApplicationTagHandler)
			{
				// Only for the key applicationTag, compared ignoring case, is the looked-up tag
				// pushed to the provider, and the handler is then rebuilt from the tag the
				// provider reports afterwards.
				if (java.lang.String.instancehelper_equalsIgnoreCase(contextTagKey, "applicationTag"))
				{
					IProviderDocumentApplicationTagHandler providerDocumentApplicationTagHandler = (IProviderDocumentApplicationTagHandler)this.providerDocumentApplication;
					IProviderDocumentApplicationTag providerDocumentApplicationTag = ((DocumentApplicationTag)documentApplicationTag).getProviderDocumentApplicationTag();
					providerDocumentApplicationTagHandler.setProviderDocumentApplicationTag(providerDocumentApplicationTag);
					IProviderDocumentApplicationTagHandler providerDocumentApplicationTagHandler2 = (IProviderDocumentApplicationTagHandler)this.providerDocumentApplication;
					IProviderDocumentApplicationTag providerDocumentApplicationTag2 = providerDocumentApplicationTagHandler2.getProviderDocumentApplicationTag();
					IDocumentApplicationTagHandler documentApplicationTagHandler = (IDocumentApplicationTagHandler)new DocumentApplicationTagHandler(this, new DocumentApplicationTag(providerDocumentApplicationTag2));
					this.documentApplicationTagHandler = documentApplicationTagHandler;
				}
			}
			// The event is raised for every key, reaching the query view registered in the
			// constructor.
			this.raiseEvent(EventTypes.DOCUMENTS_APPLICATION_CHANGED);
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 136, 107, 129, 127, 1, 113, 135, 107
		})]
		public virtual void removeContextValue(string documentapplicationtag)
		{
			// With no context there is nothing to remove, and no event is raised.
			if (this.documentApplicationContext == null)
			{
				return;
			}
			if (this.providerDocumentApplication is IProviderDocumentApplicationTagHandler)
			{
				// Only the applicationTag key, ignoring case, clears the provider's tag; other
				// keys only lead to the event below.
				if (java.lang.String.instancehelper_equalsIgnoreCase(documentapplicationtag, "applicationTag"))
				{
					IProviderDocumentApplicationTagHandler providerDocumentApplicationTagHandler = (IProviderDocumentApplicationTagHandler)this.providerDocumentApplication;
					providerDocumentApplicationTagHandler.setProviderDocumentApplicationTag(null);
					// After this, documentApplicationTagHandler is null, so
					// hasDocumentApplicationTag returns false until a new handler is set.
					this.documentApplicationTagHandler = null;
				}
			}
			this.raiseEvent(EventTypes.DOCUMENTS_APPLICATION_CHANGED);
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 148, 127, 2, 151
		})]
		[Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
		public virtual biUtil.List getRsDataCellByIBiResourceId(int resourceId)
		{
			java.lang.Integer k = java.lang.Integer.valueOf(resourceId);
			biUtil.Map byDocumentId = dataCellsByDocumentId;
			// Guards against a null map, which updateDataCellsWithDocuments could install.
			if (byDocumentId != null)
			{
				if (dataCellsByDocumentId.containsKey(k))
				{
					// Returns the list held in the index itself, so changes the caller makes to it
					// alter the index.
					return (biUtil.List)dataCellsByDocumentId.get(k);
				}
			}
			// An unknown id or a missing map yields a new empty list rather than null.
			return new biUtil.ArrayList();
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 156, 103, 119, 8, 237, 69
		})]
		public virtual IDocumentApplication.MimeType getMimeType(string mimeTypeName)
		{
			// Compares each constant's name with the given name ignoring case and returns the
			// first match, or null when none matches.
			for (int index = 0; index < IDocumentApplication.MimeType.values().Length; index++)
			{
				if (java.lang.String.instancehelper_equalsIgnoreCase(IDocumentApplication.MimeType.values()[index].name(), mimeTypeName))
				{
					return IDocumentApplication.MimeType.values()[index];
				}
			}
			return null;
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 168, 107, 107, 107
		})]
		public virtual void clearDocumentCache()
		{
			// Clears both local maps and the provider's cache together, so the next getDocument
			// refetches from the provider and rebuilds the id index.
			this.documentMap.clear();
			this.dataCellsByDocumentId.clear();
			this.providerDocumentApplication.clearProviderDocumentsCache();
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 179, 112, 130
		})]
		public virtual bool isDocumentable(IRsDataCell dataCell)
		{
			// The provider is asked only when the underlying cell itself is documentable; both
			// checks must pass.
			bool notDocumentable = !dataCell.getDataCell().isDocumentable();
			return !notDocumentable && this.providerDocumentApplication.isDocumentable(this.getProviderObject(dataCell));
		}

		[Signature("(Ljava/util/Map<Ljava/lang/Integer;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;>;)V")]
		public virtual void updateDataCellsWithDocuments(biUtil.Map dataCells)
		{
			// Stores the given map itself, not a copy, so later getDocument and removeDocument
			// calls read and change the caller's map.
			this.dataCellsByDocumentId = dataCells;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setDocumentApplicationTagHandler(IDocumentApplicationTagHandler a)
		{
			// Replaces the handler directly, without raising an event.
			this.documentApplicationTagHandler = a;
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDocumentApplicationTagHandler getDocumentApplicationTagHandler()
		{
			return this.documentApplicationTagHandler;
		}

		/// <exception cref="Throwable" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)339)]
		public virtual bool hasDocumentApplicationTag()
		{
			IDocumentApplicationTagHandler documentApplicationTagHandler = this.documentApplicationTagHandler;
			// True only when a handler exists and it currently holds a tag.
			bool result = documentApplicationTagHandler != null && documentApplicationTagHandler.getDocumentApplicationTag() != null;
			return result;
		}
	}
}
