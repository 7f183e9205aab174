/*
 * Acts as a table-design module over a query view. The constructor keeps the caller's base view
 * and builds a TableDesignQueryView, an EngineManager that holds the operation collection, and
 * style, formula and address managers, each given this instance. Design state travels as XML:
 * serialize and getStateXml write the styles and then an OPERATION_LIST, and setStateXml and
 * addStateXml feed a reader to parseDomReader, which fills the operations and styles. setStateXml
 * parses into an unbound collection, rebinds the result to this manager, and compares it with the
 * previous list to choose which event to raise. getMatrix and getBaseMatrix both toggle a flag on
 * the shared tdQueryView before reading its matrix.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager
{
	/// <summary>
	/// Inherits from EventSource, which supplies the raiseEvent calls used for operation-change
	/// notifications. Each ITableDesignManager getter is implemented twice: by a typed public
	/// virtual getter, and by an explicit interface member at the end of the class that routes to
	/// it through a hash-named forwarder.
	/// </summary>
	public class TableDesignManager : global::dramevel.ip.bi.@base.@event.EventSource, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager, 
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.IModule, global::dramevel.ip.bi.@base.@event.IEventSource
	{
		/// <summary>
		/// Set once by the static constructor from the environment variable
		/// BICS_TABLEDESIGN_ENABLED. parseBoolean returns true only for the text "true" in any
		/// letter case, so an unset variable yields false.
		/// </summary>
		internal static global::System.Boolean debugModeEnabled;

		/// <summary>
		/// Assigned EventTypes.STATE_CHANGED in the static constructor and exposed through the
		/// STATE_CHANGED property.
		/// </summary>
		internal static global::dramevel.ip.bi.@base.@event.EventType stateChangedEventType;

		/// <summary>
		/// getXMLTag and the DomReaderWriterFactory calls in this class use their own
		/// "TABLE_DESIGN" literals, so changing this constant alone changes none of them.
		/// </summary>
		public const global::System.String XML_TAG = "TABLE_DESIGN";

		public const global::System.Boolean TURBO_MODE = false;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void initializeStatics()
		{
		}

		/// <summary>
		/// Returns the same TableDesignQueryView that getMatrix and getBaseMatrix switch between
		/// modes, so its table-design flag reflects whichever of those two ran last.
		/// </summary>
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.queryview.TableDesignQueryView getQueryView()
		{
			return tdQueryView;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(270)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine getEngine()
		{
			// Forwards to engineManager, as do getMatrixInformation, getOperations,
			// isMatrixInformationInitialized and wasQueryStateChanged.
			return engineManager.getEngine();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			90,
			108,
			108,
			102,
			130
		})]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.matrix.TableDesignMatrix getMatrix()
		{
			// The flag is switched on before the matrix is read, and it stays on after this call
			// returns.
			tdQueryView.setTableDesignEnabled(true);
			global::dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix matrix = tdQueryView.getMatrix();
			// A null matrix from the query view yields null instead of an empty wrapper.
			if (matrix == null)
			{
				return null;
			}
			// The wrapper is given tdQueryView as its matrix retriever, not the matrix read above;
			// that local serves only as the null check.
			return new global::dramevel.ip.bi.bicsmodules.tabledesign.api.matrix.TableDesignMatrix(this, (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.IMxGridMatrixRetriever)(object)tdQueryView);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(261)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation getMatrixInformation()
		{
			return engineManager.getMatrixInformation();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(120)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection getOperations()
		{
			return engineManager.getOperations();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			160,
			175,
			107,
			140
		})]
		public virtual void updateOperationState()
		{
			// The update is skipped when engineManager is null; otherwise it is asked to update
			// its operation state with the argument true.
			if (engineManager != null)
			{
				engineManager.updateOperationState(true);
			}
		}

		/// <summary>
		/// Returns the view stored by the constructor, with any TableDesignQueryView wrapper
		/// already stripped off.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getLegacyQueryView()
		{
			return legacyQueryView;
		}

		/// <summary>
		/// Stores the base view first and then builds the design view, the engine manager and the
		/// three sub-managers, each receiving this manager.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			21,
			104,
			107,
			113,
			101,
			135,
			108,
			119,
			108,
			108,
			108
		})]
		public TableDesignManager(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings pivotTableSettings)
		{
			// When the caller passes a design query view, one level of wrapping is removed and
			// that view's base view is stored instead.
			if (queryView is global::dramevel.ip.bi.bicsmodules.tabledesign.api.queryview.TableDesignQueryView)
			{
				legacyQueryView = ((global::dramevel.ip.bi.bicsmodules.tabledesign.api.queryview.TableDesignQueryView)queryView).getBaseQueryView();
			}
			else
			{
				legacyQueryView = queryView;
			}
			// Created after legacyQueryView is assigned and before engineManager.
			tdQueryView = new global::dramevel.ip.bi.bicsmodules.tabledesign.api.queryview.TableDesignQueryView(this);
			// The starting operation list is a TdOperationCollection bound to this manager,
			// wrapped in a TdNamedOperationCollection. This is the collection that getOperations,
			// serialize and addStateXml work on until setStateXml replaces it.
			engineManager = new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.EngineManager(this, new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection((global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection)new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdOperationCollection(this)));
			styleManager = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TableDesignCellStyleManager(this);
			formulaManager = new global::dramevel.ip.bi.bicsmodules.tabledesign.api.formula.TableDesignFormulaManager(this);
			addressManager = new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignAddressManager(this);
		}

		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignAddressManager getAddressManager()
		{
			return addressManager;
		}

		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.formula.TableDesignFormulaManager getFormulaManager()
		{
			return formulaManager;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			160,
			169,
			107,
			140
		})]
		public virtual void updateEngineState()
		{
			// Counterpart of updateOperationState: it is skipped when engineManager is null, and
			// otherwise calls updateState(true) instead.
			if (engineManager != null)
			{
				engineManager.updateState(true);
			}
		}

		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TableDesignCellStyleManager getStyleManager()
		{
			return styleManager;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(252)]
		public override global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			// The session anchor comes from the base view, not from the design query view.
			return legacyQueryView.getSessionAnchor();
		}

		/// <summary>
		/// Read-only view of debugModeEnabled, which is fixed when the class is initialized.
		/// </summary>
		public static global::System.Boolean DEBUG_MODE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return debugModeEnabled;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(279)]
		public virtual global::System.Boolean isMatrixInformationInitialized()
		{
			return engineManager.isMatrixInformationInitialized();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			160,
			74,
			108,
			117,
			103,
			124,
			103
		})]
		public virtual void setStateXml(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader)
		{
			// setStateXml(IDomReader) keeps the current collection so that
			// raiseEventWhenOperationsChanged can compare the new list against it after parsing.
			global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection previousOperations = engineManager.getOperations();
			// An empty named collection over TdOperationCollectionSilent is installed before
			// parsing. parseDomReader adds through getOperations(), so the parsed operations land
			// in this collection and every previous operation is dropped.
			engineManager.init(new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection((global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection)new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdOperationCollectionSilent()));
			parseDomReader(domReader);
			// After parsing, a new named collection is built from the parsed collection together
			// with this manager and replaces the unbound one.
			engineManager.init(new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection(engineManager.getOperations(), this));
			// Raises at most one event, chosen by comparing the previous list with the new one.
			raiseEventWhenOperationsChanged(previousOperations);
		}

		public static global::dramevel.ip.bi.@base.@event.EventType STATE_CHANGED
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return stateChangedEventType;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			126,
			108,
			107,
			127,
			3,
			107,
			103,
			230,
			61,
			232,
			69,
			102
		})]
		public virtual void serialize(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
		{
			// Styles are written first, followed by an OPERATION_LIST node. An empty operation
			// collection still produces an empty OPERATION_LIST.
			styleManager.serialize(domWriter);
			domWriter.addNode("OPERATION_LIST");
			// Operations are written in the collection's iteration order. Each is wrapped in its
			// own OPERATION node, which parseDomReader looks for when reading.
			for (global::java.util.Iterator i = engineManager.getOperations().iterator(); i.hasNext(); )
			{
				global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation operation = (global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)i.next();
				domWriter.addNode("OPERATION");
				operation.serialize(domWriter);
				// Every addNode is paired with a nodeCompleted, one per operation and one for the
				// list, so the writer ends at the same depth it started.
				domWriter.nodeCompleted();
			}
			domWriter.nodeCompleted();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			160,
			181,
			113,
			134,
			103,
			112,
			107,
			102,
			134,
			117,
			105,
			102,
			237,
			69,
			104,
			166,
			112,
			140,
			107,
			134
		})]
		private void parseDomReader(global::dramevel.ip.bi.@base.service.xml.IDomReader reader)
		{
			// A null reader, or a root with no children, changes nothing. The loop visits each
			// top-level child and checks it by name; children with other names are skipped.
			if (reader != null)
			{
				if (reader.hasChildren())
				{
					reader.firstChild();
					for (;;)
					{
						// The name is captured before descending, so the STYLE_LIST test below
						// still sees the list element's name after childrenCompleted returns the
						// reader to this level.
						global::System.String name = reader.getName();
						if (global::java.lang.String.instancehelper_equals(name, "OPERATION_LIST"))
						{
							if (reader.hasChildren())
							{
								// A fresh map for each OPERATION_LIST, shared by every deserialize
								// call within that list.
								global::java.util.HashMap hashMap = new global::java.util.HashMap();
								reader.firstChild();
								for (;;)
								{
									if (global::java.lang.String.instancehelper_equals(reader.getName(), "OPERATION"))
									{
										global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation tableDesignOperation = global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation.deserialize(reader, this, hashMap);
										// Entries that deserialize to null are dropped without
										// error.
										if (tableDesignOperation != null)
										{
											// Adds to whatever collection engineManager holds at
											// that moment: the unbound one during setStateXml, or
											// the live collection during addStateXml.
											getOperations().add(tableDesignOperation);
										}
									}
									// next() returning false ends the children of the list;
									// childrenCompleted then moves the reader back up to the
									// OPERATION_LIST node.
									if (!reader.next())
									{
										break;
									}
								}
								reader.childrenCompleted();
							}
						}
						// This is a separate if, not an else-if. Lists may appear in any order,
						// and both OPERATION_LIST and STYLE_LIST are handled in one pass.
						if (global::java.lang.String.instancehelper_equals(name, "STYLE_LIST"))
						{
							// The style manager reads the STYLE_LIST subtree itself.
							getStyleManager().deserialize(reader);
						}
						// Once the last top-level child has been visited, childrenCompleted
						// returns the reader to the root.
						if (!reader.next())
						{
							break;
						}
					}
					reader.childrenCompleted();
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperation<**>;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			160,
			82,
			140,
			118,
			107,
			163,
			102,
			113,
			107,
			163,
			103,
			103,
			101,
			109,
			109,
			127,
			2,
			243,
			60,
			232,
			72,
			107,
			97,
			108,
			118,
			101,
			139
		})]
		private void raiseEventWhenOperationsChanged(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection previousOperations)
		{
			// If the old list was empty, GRID_CHANGED fires only when the new list is non-empty.
			// If the two sizes differ, GRID_CHANGED fires. Otherwise the lists are compared
			// position by position. For example, with old [A,B] and new [A,C], where C differs
			// from B and B's subtype has event type E, only E is raised.
			global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection adOperations = engineManager.getOperations();
			if (!previousOperations.isEmpty())
			{
				// A size change means operations were added or removed, so no positional
				// comparison is attempted.
				if (previousOperations.size() != adOperations.size())
				{
					raiseEvent(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignEventTypes.GRID_CHANGED);
					return;
				}
				// Collects the distinct event types of the positions that differ, so several
				// changes of the same type still count as one.
				global::java.util.HashSet hashSet = new global::java.util.HashSet();
				global::java.util.Iterator trOperations = previousOperations.iterator();
				global::java.util.Iterator adIterator = adOperations.iterator();
				while (trOperations.hasNext())
				{
					// Both iterators advance together. The sizes are equal here, so adIterator
					// yields an element for each one that trOperations does.
					global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation tableDesignOperation = (global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)adIterator.next();
					global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation trOperation = (global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation)trOperations.next();
					// A position counts as changed if equals fails or if the active flags differ,
					// whether or not equals compares the active flag.
					if (!tableDesignOperation.equals(trOperation) || (trOperation.isActive() != tableDesignOperation.isActive()))
					{
						// The event type is taken from the previous operation's subtype, not from
						// the new operation's.
						hashSet.add(trOperation.getSubType().getEventType());
					}
				}
				// Same-size lists in which every position matches raise no event at all.
				if (hashSet.isEmpty())
				{
					return;
				}
				// If exactly one type is collected, that type is raised; two or more distinct
				// types fall back to GRID_CHANGED.
				if (hashSet.size() == 1)
				{
					raiseEvent((global::dramevel.ip.bi.@base.@event.EventType)hashSet.iterator().next());
					return;
				}
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignEventTypes.GRID_CHANGED);
				return;
			}
			else
			{
				if (!adOperations.isEmpty())
				{
					raiseEvent(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignEventTypes.GRID_CHANGED);
				}
				return;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(257)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignUtilities getUtilities()
		{
			// Every manager returns the same shared TableDesignUtilities.INSTANCE.
			return global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignUtilities.INSTANCE;
		}

		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			4,
			170,
			148
		})]
		static TableDesignManager()
		{
			// Runs once when the class is first used, before any instance exists, so
			// debugModeEnabled cannot change later without reloading the class.
			TableDesignManager.stateChangedEventType = global::dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED;
			TableDesignManager.debugModeEnabled = global::java.lang.Boolean.parseBoolean(global::java.lang.System2.getenv("BICS_TABLEDESIGN_ENABLED"));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			38,
			104
		})]
		public TableDesignManager(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
			: this(queryView, null)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			159,
			117,
			134,
			103,
			118,
			113,
			116,
			103,
			144,
			130,
			127,
			14,
			102,
			131
		})]
		public virtual global::System.Boolean saveView(global::System.String name, global::System.String description, global::System.Boolean allowOverwrite, global::System.Boolean saveVariables)
		{
			// Saving works on the base view, not on the design query view.
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView = legacyQueryView;
			// The service description is created from the view's application, and the system alias
			// is copied from the view's system description before the service is created.
			global::dramevel.ip.bi.bics.persistence.views.IViewPersistenceServiceDescription iViewPersistenceServiceDescription = (global::dramevel.ip.bi.bics.persistence.views.IViewPersistenceServiceDescription)global::dramevel.ip.bi.bics.persistence.views.IViewPersistenceService.SERVICE_TYPE.createServiceDescription((global::dramevel.ip.bi.@base.service.session.ISessionBoundObject)queryView.getApplication());
			iViewPersistenceServiceDescription.setSystemAlias(queryView.getSystemDescription().getSystemAlias());
			global::dramevel.ip.bi.bics.persistence.views.IViewPersistenceService iViewPersistenceService = (global::dramevel.ip.bi.bics.persistence.views.IViewPersistenceService)((global::dramevel.ip.bi.@base.application.service.IServiceDescription)iViewPersistenceServiceDescription).createService((global::dramevel.ip.bi.@base.application.service.IServiceManagement)queryView.getApplication(), this);
			// When no persistence service is available for this application, an
			// UnsupportedOperationException is thrown instead of false being returned.
			if (iViewPersistenceService == null)
			{
				throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.UnsupportedOperationException("SaveView is currently only supported on BW"));
			}
			try
			{
				// An IOException from the service becomes a false return; any other exception
				// propagates to the caller.
				return iViewPersistenceService.saveView(name, description, allowOverwrite, queryView, saveVariables);
			}
			catch (global::java.io.IOException)
			{
				return false;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			102,
			108
		})]
		public virtual global::dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix getBaseMatrix()
		{
			// Opposite of getMatrix: the flag is switched off and left off, so the shared
			// tdQueryView keeps returning the base matrix until getMatrix is called again.
			tdQueryView.setTableDesignEnabled(false);
			return tdQueryView.getMatrix();
		}

		public virtual global::System.String getXMLTag()
		{
			// Returns the same text as XML_TAG and as the root name used for the readers and
			// writers in this class.
			return "TABLE_DESIGN";
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			113,
			102,
			107,
			103,
			137,
			127,
			50,
			97
		})]
		public virtual global::System.String getStateXml()
		{
			// The XML is built in memory: a writer with root TABLE_DESIGN is filled by serialize
			// and then written out to the byte buffer.
			global::java.io.ByteArrayOutputStream byteArrayOutputStream = new global::java.io.ByteArrayOutputStream();
			global::dramevel.ip.bi.@base.service.xml.IDomWriter iDomWriter = global::dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomWriter("TABLE_DESIGN");
			serialize(iDomWriter);
			iDomWriter.writeXml(byteArrayOutputStream, 0L);
			try
			{
				// The bytes are decoded as UTF-8.
				return byteArrayOutputStream.ToString("UTF-8");
			}
			catch (global::System.Exception ex)
			{
				// Exceptions that correspond to java.lang.Exception are replaced by an
				// IllegalStateException; any other exception is rethrown unchanged.
				if (global::java.lang.Throwable.__map(ex, typeof(global::java.lang.Exception), true) == null)
				{
					throw;
				}
				throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.IllegalStateException("Invalid Table Design Serialization"));
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			160,
			116,
			113,
			108,
			117,
			103,
			101,
			110,
			135
		})]
		public virtual void setStateXml(global::System.String stateXml)
		{
			// A null or empty string clears the design. It installs an empty collection bound to
			// this manager and still raises GRID_CHANGED if operations existed before. The XML parser is never
			// invoked on empty input.
			if (stateXml == null || global::java.lang.String.instancehelper_isEmpty(stateXml))
			{
				global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection previousOperations = engineManager.getOperations();
				// There is no unbound parsing phase here because nothing is parsed; the empty
				// collection is bound to this manager straight away.
				engineManager.init(new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name.TdNamedOperationCollection((global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection)new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdOperationCollection(this)));
				raiseEventWhenOperationsChanged(previousOperations);
				return;
			}
			// The reader is built with root name TABLE_DESIGN, and the reader overload then
			// replaces every current operation.
			global::dramevel.ip.bi.@base.service.xml.IDomReader domReader = global::dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomReader(stateXml, true, true, "TABLE_DESIGN");
			setStateXml(domReader);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new global::System.Byte[]
		{
			160,
			128,
			113,
			161,
			110,
			103
		})]
		public virtual void addStateXml(global::System.String stateXml)
		{
			// Null or empty input is ignored. Otherwise parsed operations are appended to the live
			// collection without clearing it, styles are read as well, and no change event is
			// raised here.
			if (!(stateXml == null) && !global::java.lang.String.instancehelper_isEmpty(stateXml))
			{
				global::dramevel.ip.bi.@base.service.xml.IDomReader domReader = global::dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomReader(stateXml, true, true, "TABLE_DESIGN");
				parseDomReader(domReader);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(265)]
		public virtual global::System.Boolean wasQueryStateChanged()
		{
			// Forwards to engineManager, which reports whether the query state changed.
			return engineManager.wasQueryStateChanged();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(275)]
		public virtual global::System.Boolean isSerializationNeeded()
		{
			// Only operations decide this, so a design that has styles but no operations reports
			// that no serialization is needed.
			return !getOperations().isEmpty();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getOperations", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdNamedOperationCollection;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdNamedOperationCollection __ncda8e25c278d98b8665f5935()
		{
			// Returns the same object as getOperations, typed as ITdNamedOperationCollection. The
			// explicit ITableDesignManager.getOperations below routes through this method.
			return getOperations();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.NameSig("getUtilities", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignUtilities;")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignUtilities __n7f783f70101e701ff9eab87a()
		{
			// Same forwarding pattern as above, returning getUtilities as ITableDesignUtilities.
			return getUtilities();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getMatrix", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix;")]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix __n96157907d5e96bf2bf38f49e()
		{
			// Forwards to getMatrix, so a call through the interface also switches the
			// table-design flag on.
			return getMatrix();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getStyleManager", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignStyleManager;")]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignStyleManager __ne3bd535697ee3cc51c0613b9()
		{
			// Forwards to getStyleManager, typed as ITableDesignStyleManager.
			return getStyleManager();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getFormulaManager", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager __n9ba806950cf0bff7d540e181()
		{
			// Forwards to getFormulaManager, typed as ITableDesignFormulaManager.
			return getFormulaManager();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getAddressManager", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignAddressManager;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignAddressManager __n2f191438b5c5f25165809d35()
		{
			// Forwards to getAddressManager, typed as ITableDesignAddressManager.
			return getAddressManager();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView;")]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView __n40fb72fefdee8020586f395e()
		{
			// Forwards to getQueryView, typed as ITableDesignQueryView.
			return getQueryView();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager.getMatrix()
		{
			// The explicit interface members reach the virtual getters through the forwarders, so
			// a subclass that overrides a getter also changes what interface callers receive.
			return __n96157907d5e96bf2bf38f49e();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdNamedOperationCollection global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager.getOperations()
		{
			// Interface callers receive the current collection held by engineManager, which
			// setStateXml may have replaced since an earlier call.
			return __ncda8e25c278d98b8665f5935();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignStyleManager global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager.getStyleManager()
		{
			return __ne3bd535697ee3cc51c0613b9();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager.getFormulaManager()
		{
			return __n9ba806950cf0bff7d540e181();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager.getQueryView()
		{
			return __n40fb72fefdee8020586f395e();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignAddressManager global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager.getAddressManager()
		{
			return __n2f191438b5c5f25165809d35();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignUtilities global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager.getUtilities()
		{
			return __n7f783f70101e701ff9eab87a();
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView legacyQueryView;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.api.queryview.TableDesignQueryView tdQueryView;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.EngineManager engineManager;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TableDesignCellStyleManager styleManager;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.api.formula.TableDesignFormulaManager formulaManager;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignAddressManager addressManager;
	}
}
