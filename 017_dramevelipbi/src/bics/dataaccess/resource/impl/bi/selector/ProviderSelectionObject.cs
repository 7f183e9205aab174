/*
 * Wraps one remote data provider that is driven through RFC functions. isApplicable opens it with
 * BICS_PROV_OPEN and keeps the returned handle. initializeState loads metadata and state lazily
 * with BICS_PROV_GET_INITIAL_STATE, and synchronizeServerState pushes local changes back with
 * BICS_PROV_SET_STATE. destroy closes it with BICS_PROV_CLOSE. A consumer view DOM can be
 * translated into the open function's import tables, and prepareForEvent can queue any of these
 * calls as preparation steps so a bundle executor runs them early; the consuming method then takes
 * the executed result instead of calling again. Most accessors call initializeState first. The
 * isAbapInSync flag records whether local state differs from the server.
 */
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.preparation;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.documents;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.resource.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.restriction;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.bundle;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.km.@base;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using PreparationEventTypes = dramevel.ip.bi.@base.application.preparation.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	/// <summary>
	/// Implements the selector, query-view-support and event interfaces on top of
	/// RfcServiceWithVariables; the remote handle, the state tables and the sync flags below are
	/// shared by every method.
	/// </summary>
	public class ProviderSelectionObject : RfcServiceWithVariables, IProviderSelector, ISystemService, IServiceBase, IService, ISessionBoundObject, IObject, IProviderSelectorDarkMembers, ISystemServiceWithVariablesBase, ISystemServiceWithVariables, IServiceWithVariables, IVariableRequestorBase, IVariableRequestor, IEventSource, IEventSourceBase, IServiceWithVariablesBase, IProviderCapability, IEventListener, IDataAreaAwareness, IProviderDesignTimeInfoProvider, ISender, IProviderSelectorSelectionSpaceSupport, IProviderSelectorSelectionStateSupport, IProviderServerSynchronizationSupport, IProviderDefaultSelectorStateSupport, ILifeCycleInformation, IProviderBaseInfoProviderSupport, IProviderStateVariableSynchronization, IProviderSelectorSelectionStateModeSupport, IPreparationSupport, IProviderSelectorDrillOperationChangeSupport, IProviderDimensionSupport, IProviderDocumentSupport
	{
		/// <summary>
		/// Pending step from prepareForEvent. isApplicable, initializeState, synchronizeServerState
		/// and destroy each use it only when it has executed and its function name matches their
		/// own call; the first three then set it to null.
		/// </summary>
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc preparationStep;

		/// <summary>
		/// Matches the value 3 that is written literally into I_JAVA_VERSION wherever an open
		/// function is built.
		/// </summary>
		public const int JAVA_VERSION = 3;

		/// <summary>
		/// isApplicable posts an ABEND message when the E_ABAP_VERSION it receives is below this
		/// value; it does not throw.
		/// </summary>
		protected internal const int ABAP_VERSION_MINIMUM = 2;

		/// <summary>
		/// Suffix that extractSelectionMemberValue appends to key-presented literal values. The
		/// selection extractors then strip it and use its presence to set LOW_IS_EXIT_VARIABLE to
		/// "L".
		/// </summary>
		private const string LITERAL_MEMBER = "(LiteralMember)";

		/// <summary>
		/// False means local state has changed since the last SET_STATE. onEvent,
		/// dataChangedNotification, setDocumentApplication and resetAbapSync set it false; a
		/// finished initializeState or synchronizeServerState sets it true.
		/// </summary>
		protected internal bool isAbapInSync;

		/// <summary>
		/// Set to true at the start of initializeState, before the remote call, so re-entrant
		/// accessors return at once. It is reset on failure and by
		/// resetForInitializationAfterVariableSubmit.
		/// </summary>
		private bool stateInitialized;

		/// <summary>
		/// While true, onEvent still marks the object out of sync but neither reinitialises nor
		/// forwards STATE_CHANGED.
		/// </summary>
		private bool initializationInProcess;

		/// <summary>
		/// Pushed to every existing characteristic by setDarkMemberCreation.
		/// </summary>
		private bool darkMemberCreationMode;

		/// <summary>
		/// doPreProcessing sets this to true after every outgoing call. It clears the flag before
		/// syncing local structure members ahead of a SET_STATE call.
		/// </summary>
		private bool localMembersSynchronized;

		/// <summary>
		/// Mirrors E_BUFFER_FILL from the last SET_STATE call, but only when that export field
		/// exists.
		/// </summary>
		protected internal bool buffer;

		/// <summary>
		/// Filled by isApplicable from optional export fields and queried by supports; it is
		/// created in setupService.
		/// </summary>
		protected internal List capabilities;

		/// <summary>
		/// Created in setupService. Every raiseEvent and listener registration goes through it, so
		/// events need setupService to have run first.
		/// </summary>
		private IEventSourceHelperBase eventSourceHelper;

		/// <summary>
		/// Set by createOpenFunction: true when neither a query name nor an info provider is given.
		/// In that case extractViewDetailsForOpen does not read the view.
		/// </summary>
		private bool isPureMasterDataSelector;

		/// <summary>
		/// Query name, or "!" followed by the info provider name; getName returns it only until
		/// state is initialized.
		/// </summary>
		protected internal string name;

		/// <summary>
		/// Document-application structure taken either from the open function's I_QUERY_DOC_APPL_ID
		/// import or from the E_QUERY_DOC_APPL_ID export. isWriteAuthorized and
		/// hasDocumentApplicationApplied read it.
		/// </summary>
		protected internal IRfcStructure rfcDocumentApplication;

		/// <summary>
		/// Remote provider handle, taken from the HANDLE property or from E_DATA_PROVIDER_HANDLE.
		/// doPreProcessing stamps it into I_DATA_PROVIDER_HANDLE of outgoing calls. "0000" makes
		/// isApplicable report false, and destroy sets it to "".
		/// </summary>
		protected internal string handle;

		/// <summary>
		/// E_ABAP_VERSION from the open call. Thresholds of 7 and 1009 in this class switch
		/// behaviour on it.
		/// </summary>
		private int abapVersion;

		private string uniqueName;

		/// <summary>
		/// Provider text from E_DATA_PROVIDER_TEXT; it lets getText answer without initializing
		/// state.
		/// </summary>
		private string text;

		protected internal string appliedDocumentApplication;

		private bool isDocumentable;

		protected internal IDataArea dataArea;

		/// <summary>
		/// One entry per metadata characteristic row, built by initializeState. It is cleared and
		/// set to null when state is reset after variable submission.
		/// </summary>
		private IObjectListBase characteristics;

		/// <summary>
		/// Null means not built yet; initializeDimensions returns early once it is set.
		/// </summary>
		private Set dimensions;

		/// <summary>
		/// Metadata tables and structures exported by the initial-state call; they stay in place
		/// until destroy.
		/// </summary>
		protected internal IRfcTable metaDataCharacteristics;

		protected internal IRfcStructure metaQueryProperties;

		protected internal IRfcTable metaDataCells;

		/// <summary>
		/// Raw E_DEFAULT_VIEW_DEFINITION bytes; hasDefaultView treats null or zero length as having
		/// no default view.
		/// </summary>
		private byte[] defaultViewBytes;

		/// <summary>
		/// The state* tables and structures come from the initial-state export, and the same
		/// objects are later passed to createSetStateFunction. Whatever they hold at that time is
		/// what SET_STATE sends.
		/// </summary>
		protected internal IRfcTable stateCharacteristics;

		/// <summary>
		/// Cleared right after loading unless the capability service supports
		/// INITIAL_STATE_OPTIMIZATION at level 3, in which case the selection state starts empty.
		/// </summary>
		protected internal IRfcTable stateSelectionState;

		protected internal IRfcStructure stateColumnsAxis;

		protected internal IRfcTable stateColumnsAxisChars;

		protected internal IRfcTable stateConditions;

		protected internal IRfcStructure stateRowsAxis;

		protected internal IRfcTable stateRowsAxisChars;

		protected internal IRfcStructure stateFreeAxis;

		protected internal IRfcTable stateFreeAxisChars;

		protected internal IRfcStructure stateQueryProperties;

		/// <summary>
		/// Data cells for the next SET_STATE only: createSetStateFunction copies them into
		/// I_S_META_DATA_CELL and then sets this to null.
		/// </summary>
		protected internal IObjectListBase stateDataCells;

		/// <summary>
		/// Optional table; it stays null when the export has no E_T_META_LOCAL_FORMULA_CELLS field.
		/// </summary>
		protected internal IRfcTable metaDataFormulaCells;

		private IRfcTable metaDimensions;

		/// <summary>
		/// Fixed selection built from E_TSX_SELECTION_SPACE; getEffectiveSelection compares against
		/// it through isAll.
		/// </summary>
		protected internal ProviderSelection selectionSpace;

		/// <summary>
		/// Wrapped as unmodifiable by initializeState; getSpecificRRIReceivers appends it after
		/// context-specific receivers.
		/// </summary>
		private List rriReceivers;

		/// <summary>
		/// From E_HAS_SPECIFIC_RRI_RECEIVERS. When false, getSpecificRRIReceivers returns the
		/// general list without a remote call.
		/// </summary>
		private bool hasContextSpecificRRIReceivers;

		/// <summary>
		/// The structure whose id is 2000000908 goes here and any other structure goes to
		/// structure_2; getStructure(0) returns this one.
		/// </summary>
		protected internal ProviderStructure structure_1;

		protected internal ProviderStructure structure_2;

		protected internal IProviderDocumentApplicationManagerService providerDocumentApplicationManagerService;

		/// <summary>
		/// Taken from E_T_BW_OBJ on the first initialization only and reused after resets.
		/// </summary>
		private IRfcTable structureMemberCandidates;

		/// <summary>
		/// Makes the next SET_STATE send I_FORCE_CHANGE_STATE. Both initializeState and
		/// synchronizeServerState clear it.
		/// </summary>
		private bool drillOperationsChanged;

		/// <summary>
		/// Only assigned when the initial-state export has E_T_AGGRE_GROUPS.
		/// </summary>
		protected internal IRfcTable providerRfcAggregationModeGroups;

		/// <summary>
		/// Maps structure members to the drill-down-capable characteristics allowed for them. It
		/// stays null unless the DYNAMIC_RESTRICTION capability is supported.
		/// </summary>
		private Map providerRestrictionMapping;

		/// <summary>
		/// Created on first use from whichever table is passed then, and reused afterwards even
		/// when a different table is passed.
		/// </summary>
		private MemberAccessor memberAccessor;

		private MemberPresentationAccessor memberPresentationAccessor;

		private AddKeyfigureScenarioHandler providerAddedKeyfiguerScenarioHandler;

		/// <summary>
		/// Either a separate selection fetched with BICS_PROV_GET_EFFECTIVE_SELECT, in which case
		/// specificEffectiveSelection is true, or the selection state object itself.
		/// </summary>
		protected internal ProviderSelection effectiveSelection;

		protected internal bool specificEffectiveSelection;

		/// <summary>
		/// Created lazily by getSelectionState from stateSelectionState, and set to null on reset.
		/// </summary>
		protected internal ProviderSelection selectionState;

		protected internal IProviderDocumentApplication providerDocumentApplication;

		protected internal IProviderMetaObject infoProvider;

		private IDesignTimeInfo designTimeInfo;

		/// <summary>
		/// Created on first call to getGenericRRIReceiver.
		/// </summary>
		private ProviderRRIReceiver genericRRIReceiver;

		protected internal IProviderMetaObject baseInfoProvider;

		/// <summary>
		/// Set to "E_T_DYN_KF" in the constructor, the same table name that
		/// initializeProviderRestrictions reads.
		/// </summary>
		protected internal string dynamicRestrictionRfcTable { get; internal set; }

		public override IRfcProxy getRfcProxy()
		{
			return base.getRfcProxy();
		}

		/// <summary>
		/// Sent as I_DATA_PROVIDER_TYPE by createOpenFunction; it is virtual, so subclasses can
		/// open the provider under another type.
		/// </summary>
		protected internal virtual string getDataProviderType()
		{
			return "SELECTOR";
		}

		/// <summary>
		/// Fills three open-function import tables from a consumer view DOM. It clears the
		/// hierarchy and selection-state tables, but not the variable-values table, so rows
		/// appended before the call are kept. Each firstChild descent must be balanced by
		/// childrenCompleted, or the reader ends up at the wrong level.
		/// </summary>
		private void extractViewDetailsForOpen(IDomReader reader, IRfcTable characteristicHierarchies, IRfcTable selectionState, IRfcTable variableValues, bool extractVariables, IRfcFunction function)
		{
			// Pure master-data selectors have no query view to restore, so the view is left
			// unread.
			if (isPureMasterDataSelector)
			{
				return;
			}
			// Rewinds readers that support it, so parsing starts from the root even if the same
			// reader was walked before.
			if (reader.supportsRestart())
			{
				reader.restart();
			}
			characteristicHierarchies.clear();
			selectionState.clear();
			reader.firstChild();
			do
			{
				// Only CHARACTERISTICS, SELECTION_STATE, VARIABLES and
				// DOCUMENT_APPLICATION_ASSIGNED top-level nodes are read; other nodes are skipped.
				string nodeName = reader.getName();
				if (String.instancehelper_equals(nodeName, "CHARACTERISTICS"))
				{
					if (reader.hasChildren())
					{
						reader.firstChild();
						do
						{
							if (String.instancehelper_equals("CHARACTERISTIC", reader.getName()))
							{
								extractViewCharacteristicDetailsForOpen(reader, characteristicHierarchies);
							}
						}
						while (reader.next());
						reader.childrenCompleted();
					}
				}
				else if (String.instancehelper_equals(nodeName, "SELECTION_STATE"))
				{
					if (reader.hasChildren())
					{
						reader.firstChild();
						do
						{
							if (String.instancehelper_equals("SELECTION", reader.getName()) && reader.hasChildren())
							{
								reader.firstChild();
								do
								{
									if (String.instancehelper_equals("CHARACTERISTICS", reader.getName()) && reader.hasChildren())
									{
										// The selection extractor may remove the current
										// CHARACTERISTIC node and leave the reader on its next
										// sibling. In that case it returns true and next() must
										// not be called, or one element would be skipped.
										reader.firstChild();
										bool isLast;
										do
										{
											// Captured before the extractor runs, because the
											// extractor can remove the node and change what
											// hasMoreElements reports.
											isLast = !reader.hasMoreElements();
											bool advanced = false;
											if (String.instancehelper_equals("CHARACTERISTIC", reader.getName()))
											{
												advanced = extractViewCharacteristicSelectionsForOpen(reader, selectionState);
											}
											if (!isLast && !advanced)
											{
												reader.next();
											}
										}
										while (!isLast);
										reader.childrenCompleted();
									}
								}
								while (reader.next());
								reader.childrenCompleted();
							}
						}
						while (reader.next());
						reader.childrenCompleted();
					}
				}
				else if (String.instancehelper_equals(nodeName, "VARIABLES"))
				{
					// synchronizeStateVariables passes false, so variable values are read only
					// when opening the provider.
					if (extractVariables && reader.hasChildren())
					{
						reader.firstChild();
						bool advanced;
						do
						{
							advanced = false;
							if (String.instancehelper_equals("VARIABLE", reader.getName()))
							{
								string attributeString = reader.getAttributeString("name");
								VariableType variableType = Variable.Type.get(reader.getAttributeString("type"));
								// OBJECT variables give one row. With name "V1" and value "A" the
								// row is NAME=V1, SIGN=I, OPT=EQ, LOW=A; an empty value leaves
								// only NAME. INFO_OBJECT_MEMBER variables are parsed like
								// characteristic selections, and other types stay in the DOM
								// untouched.
								if (variableType == VariableType.OBJECT || variableType == Variable.Type.INFO_OBJECT_MEMBER)
								{
									if (variableType == VariableType.OBJECT)
									{
										variableValues.appendRow();
										variableValues.set("NAME", attributeString);
										string attributeString2 = reader.getAttributeString("value");
										if (attributeString2 != null && String.instancehelper_length(attributeString2) > 0)
										{
											variableValues.set("SIGN", "I");
											variableValues.set("OPT", "EQ");
											variableValues.set("LOW", attributeString2);
										}
										// Read before remove() because removing the node moves the
										// reader onto the next sibling when one exists.
										advanced = reader.hasMoreElements();
										reader.remove();
									}
									else
									{
										advanced = extractViewCharacteristicSelectionsForOpen(reader, variableValues);
									}
								}
							}
						}
						while (advanced || reader.next());
						reader.childrenCompleted();
					}
				}
				else if (String.instancehelper_equals(nodeName, "DOCUMENT_APPLICATION_ASSIGNED") && function != null && function.getImportingParameters().hasField("I_QUERY_DOC_APPL_ID"))
				{
					string applicationId = "";
					bool isUsed = false;
					string tag = "";
					if (reader.hasChildren())
					{
						reader.firstChild();
						applicationId = reader.getString();
						if (reader.next())
						{
							isUsed = reader.getBoolean();
						}
						if (reader.next())
						{
							tag = reader.getString();
						}
						reader.childrenCompleted();
					}
					rfcDocumentApplication = function.getImportingParameters().getStructure("I_QUERY_DOC_APPL_ID");
					rfcDocumentApplication.set("APPL_ID", applicationId);
					// An empty application id forces IS_USED to "N" whatever flag was read.
					if (String.instancehelper_equals(applicationId, ""))
					{
						rfcDocumentApplication.set("IS_USED", "N");
					}
					else
					{
						rfcDocumentApplication.set("IS_USED", isUsed);
					}
					rfcDocumentApplication.set("TAG", tag);
				}
			}
			while (reader.next());
			reader.childrenCompleted();
		}

		/// <summary>
		/// Sets the query service relation only on functions that have both I_CDS_VIEWNAME and
		/// I_INA1_SERVICE; a null function is ignored.
		/// </summary>
		private void setQueryServiceRelation(IRfcFunction function)
		{
			if (!checkServiceAvailable(function))
			{
				return;
			}
			setQueryServiceRelationWithServiceDescription(function);
		}

		/// <summary>
		/// Copies VARIABLE_HNV_FLAT_MODE into I_HNV_FLAT_MODE as a boolean when both the parameter
		/// and the property exist.
		/// </summary>
		private void setHierarchyNodeVariableFlatModeSetting(IRfcFunction function)
		{
			IRfcStructure importingParameters = function.getImportingParameters();
			if (importingParameters.hasField("I_HNV_FLAT_MODE") && getServiceDescription().getPropertiesExt().containsKey("VARIABLE_HNV_FLAT_MODE"))
			{
				importingParameters.set("I_HNV_FLAT_MODE", Boolean.parseBoolean((string)getServiceDescription().getPropertiesExt().get("VARIABLE_HNV_FLAT_MODE")));
			}
			else
			{
				// Otherwise the property is removed from both this service's and the application's
				// description.
				getServiceDescription().getPropertiesExt().remove("VARIABLE_HNV_FLAT_MODE");
				getApplication().getServiceDescription().getPropertiesExt().remove("VARIABLE_HNV_FLAT_MODE");
			}
		}

		/// <summary>
		/// Builds but does not execute BICS_PROV_OPEN from the selector description. It returns
		/// null when the proxy cannot create the function. isPureMasterDataSelector must be set
		/// before extractViewDetailsForOpen runs at the end of this method, because that method
		/// checks it.
		/// </summary>
		protected internal virtual IRfcFunction createOpenFunction(IProviderSelectorServiceDescriptionGeneric selectorDescription)
		{
			// QUERY wins; SELECTION_OBJECT is read only when QUERY is absent.
			string queryName = (string)selectorDescription.getPropertiesExt().get("QUERY");
			if (queryName == null)
			{
				queryName = (string)selectorDescription.getPropertiesExt().get("SELECTION_OBJECT");
			}
			string infoProvider = (string)selectorDescription.getPropertiesExt().get("INFO_PROVIDER");
			IRfcFunction rfcFunction = getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_OPEN");
			if (rfcFunction == null)
			{
				return null;
			}
			IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			importingParameters.set("I_JAVA_VERSION", 3);
			// Stays true only when both the query name and the info provider are null or empty.
			isPureMasterDataSelector = true;
			if (queryName != null && String.instancehelper_length(queryName) > 0)
			{
				importingParameters.set("I_DATA_PROVIDER_NAME", queryName);
				name = queryName;
				isPureMasterDataSelector = false;
			}
			if (infoProvider != null && String.instancehelper_length(infoProvider) > 0)
			{
				importingParameters.set("I_DATA_PROVIDER_INFO_PROVIDER", infoProvider);
				isPureMasterDataSelector = false;
				// With no query name and INFO_PROVIDER "IP1", name becomes "!IP1"; an existing
				// name is not overwritten.
				if (name == null)
				{
					name = "!" + infoProvider;
				}
			}
			importingParameters.set("I_DATA_PROVIDER_TYPE", getDataProviderType());
			if (selectorDescription.getPropertiesExt().containsKey("DATA_AREA"))
			{
				string dataArea = (string)selectorDescription.getPropertiesExt().get("DATA_AREA");
				if (dataArea != null && !String.instancehelper_equals(dataArea, ""))
				{
					importingParameters.set("I_DATA_AREA", dataArea);
				}
			}
			// The same value is sent by isApplicable and synchronizeStateVariables.
			importingParameters.set("I_STATE_VARIABLE_MODE", "U");
			bool extractVariables = true;
			IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
			// Cleared here so the optional RRI parameter row below is the first row; the view
			// extraction later appends to it without clearing.
			IRfcTable importTableParameter = rfcFunction.getImportTableParameter("I_T_VIEW_VARIABLE_VALUES");
			importTableParameter.clear();
			// One variable-value row from the RRI result: RRI_PARAMETER_NAME as NAME and
			// RRI_PARAMETER_VALUE as LOW, with no SIGN or OPT.
			if (selectorDescription.getRRIResult() != null)
			{
				Properties properties = selectorDescription.getRRIResult().getProperties();
				importTableParameter.appendRow();
				importTableParameter.set("NAME", properties.getProperty("RRI_PARAMETER_NAME"));
				importTableParameter.set("LOW", properties.getProperty("RRI_PARAMETER_VALUE"));
			}
			// Adds one I_T_OBN_CONTEXT row per selection identifier of each business-object
			// context. Contexts with a null or empty selection add nothing.
			if (selectorDescription.getOBNReceiverParameters() != null && importingParameters.hasField("I_T_OBN_CONTEXT"))
			{
				IRfcTable table = importingParameters.getTable("I_T_OBN_CONTEXT");
				if (selectorDescription.getOBNReceiverParameters().getBOContexts() != null)
				{
					Iterator contexts = selectorDescription.getOBNReceiverParameters().getBOContexts().iterator();
					while (contexts.hasNext())
					{
						IProviderBOReceiverContext providerBOReceiverContext = (IProviderBOReceiverContext)contexts.next();
						if (providerBOReceiverContext.getSelection() != null && providerBOReceiverContext.getSelection().size() > 0)
						{
							Iterator identifiers = providerBOReceiverContext.getSelection().iterator();
							// Each row repeats the context's descriptive fields and differs only
							// in BON_IDENTIFIER.
							while (identifiers.hasNext())
							{
								table.appendRow();
								table.lastRow();
								table.set("BO_NAME", providerBOReceiverContext.getName());
								table.set("BO_NAMESPACE", providerBOReceiverContext.getNamespace());
								table.set("BON_NAME", providerBOReceiverContext.getNodeName());
								table.set("BON_NAMESPACE", providerBOReceiverContext.getNodeNamespace());
								table.set("BON_CCTS_NAME", providerBOReceiverContext.getCCTSName());
								table.set("BON_CCTS_NAMESPACE", providerBOReceiverContext.getCCTSNamespace());
								table.set("OBN_SYSTEM_ALIAS", providerBOReceiverContext.getObjectBasedNavigationSystemAlias());
								table.set("BON_IDENTIFIER", (string)identifiers.next());
							}
						}
					}
				}
			}
			// Takes the tag from the application description; the same structure may be
			// overwritten by the view's DOCUMENT_APPLICATION_ASSIGNED node.
			if (getApplication().getServiceDescription().getPropertiesExt().containsKey(IDocumentApplicationManagerService.documentApplicationTagValue))
			{
				rfcDocumentApplication = rfcFunction.getImportingParameters().getStructure("I_QUERY_DOC_APPL_ID");
				rfcDocumentApplication.set("TAG", (string)getApplication().getServiceDescription().getPropertiesExt().get(IDocumentApplicationManagerService.documentApplicationTagValue));
			}
			// Runs after the RRI row and document tag are set, so view data is appended to and may
			// override them.
			if (selectorDescription.getConsumerViewReader() != null)
			{
				extractViewDetailsForOpen(selectorDescription.getConsumerViewReader(), rfcFunction.getImportTableParameter("I_T_VIEW_CHARACTERISTIC_HRY"), rfcFunction.getImportTableParameter("I_T_VIEW_SELECTION_STATE"), rfcFunction.getImportTableParameter("I_T_VIEW_VARIABLE_VALUES"), extractVariables, rfcFunction);
			}
			// Only the full selector description carries characteristic names; they are written to
			// I_T_MD_CHARACTERISTICS in list order.
			if (selectorDescription is IProviderSelectorServiceDescription)
			{
				List characteristicNames = ((IProviderSelectorServiceDescription)selectorDescription).getCharacteristicNames();
				if (characteristicNames != null && characteristicNames.size() > 0)
				{
					IRfcTable table2 = tablesParameters.getTable("I_T_MD_CHARACTERISTICS");
					table2.clear();
					// Rows are allocated first and then filled by moving the cursor with
					// beforeFirstRow and nextRow.
					table2.appendRows(characteristicNames.size());
					table2.beforeFirstRow();
					Iterator names = characteristicNames.iterator();
					while (names.hasNext())
					{
						object current = names.next();
						table2.nextRow();
						table2.set("NAME", (string)current);
					}
				}
			}
			// Sent only when the backend both declares LOCAL_FOMRULA_SYNC and has the parameter.
			if (getSystemDescription().getCapabilityService() != null && getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.LOCAL_FOMRULA_SYNC) && importingParameters.hasField("I_VAR_LOCAL_KF_STATIC_REFACTOR"))
			{
				importingParameters.set("I_VAR_LOCAL_KF_STATIC_REFACTOR", "1");
			}
			// The value stored under selector_service_relation_name is itself used as a key. For
			// example, if that entry holds "K" and "K" maps to "S1", then I_QUERY_SERVICE_NAME
			// becomes "S1".
			if (rfcFunction.getImportingParameters().hasField("I_QUERY_SERVICE_NAME") && getServiceDescription().getPropertiesExt().get("selector_service_relation_name") != null)
			{
				rfcFunction.getImportingParameters().set("I_QUERY_SERVICE_NAME", (string)getServiceDescription().getPropertiesExt().get(getServiceDescription().getPropertiesExt().get("selector_service_relation_name")));
			}
			return rfcFunction;
		}

		/// <summary>
		/// True only for a non-null function whose importing parameters contain both I_CDS_VIEWNAME
		/// and I_INA1_SERVICE.
		/// </summary>
		private bool checkServiceAvailable(IRfcFunction function)
		{
			if (function == null || !function.getImportingParameters().hasField("I_CDS_VIEWNAME"))
			{
				return false;
			}
			if (!function.getImportingParameters().hasField("I_INA1_SERVICE"))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the parameters only when both QUERY_CDS_VIEW_NAME and QUERY_SERVICE_NAME are
		/// non-empty.
		/// </summary>
		private void setQueryServiceRelationWithServiceDescription(IRfcFunction function)
		{
			string cdsViewName = (string)getServiceDescription().getPropertiesExt().get("QUERY_CDS_VIEW_NAME");
			string serviceName = (string)getServiceDescription().getPropertiesExt().get("QUERY_SERVICE_NAME");
			if (cdsViewName != null && String.instancehelper_length(cdsViewName) > 0 && serviceName != null && String.instancehelper_length(serviceName) > 0)
			{
				setQueryServiceRfcParamValues(function, cdsViewName, serviceName);
			}
		}

		/// <summary>
		/// Checks each field again so the method can be called on its own with any function.
		/// </summary>
		private void setQueryServiceRfcParamValues(IRfcFunction function, string cdsViewName, string serviceName)
		{
			if (function.getImportingParameters().hasField("I_CDS_VIEWNAME"))
			{
				function.getImportingParameters().set("I_CDS_VIEWNAME", cdsViewName);
			}
			if (function.getImportingParameters().hasField("I_INA1_SERVICE"))
			{
				function.getImportingParameters().set("I_INA1_SERVICE", serviceName);
			}
		}

		/// <summary>
		/// Appends one row per CHARACTERISTIC with its NAME and then looks only at the first
		/// HIERARCHY child, because every branch breaks out of the loop. An adhoc hierarchy leaves
		/// the row with NAME only and the node untouched.
		/// </summary>
		private void extractViewCharacteristicDetailsForOpen(IDomReader reader, IRfcTable characteristicHierarchies)
		{
			characteristicHierarchies.appendRow();
			characteristicHierarchies.lastRow();
			characteristicHierarchies.set("NAME", reader.getAttributeString("name"));
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					if (String.instancehelper_equals("HIERARCHY", reader.getName()))
					{
						if (reader.hasAttribute("adhoc") && reader.getAttributeBoolean("adhoc"))
						{
							break;
						}
						Date value = null;
						// An empty dueDate attribute gives a null HIERARCHY_DUE_DATE.
						string attributeString = reader.getAttributeString("dueDate");
						if (String.instancehelper_length(attributeString) > 0)
						{
							value = StateDomConverterServices.stringToDate(attributeString);
						}
						characteristicHierarchies.set("HIERARCHY_DUE_DATE", value);
						// A named hierarchy fills name and version and strips those attributes.
						// Only an ACTIVE child is consumed and removed; other children stay in the
						// DOM.
						string attributeString2 = reader.getAttributeString("name");
						if (attributeString2 != null && String.instancehelper_length(attributeString2) > 0)
						{
							string attributeString3 = reader.getAttributeString("version");
							characteristicHierarchies.set("HIERARCHY_NAME", attributeString2);
							characteristicHierarchies.set("HIERARCHY_VERSION", attributeString3);
							reader.removeAttribute("name");
							reader.removeAttribute("version");
							reader.removeAttribute("dueDate");
							if (!reader.hasChildren())
							{
								break;
							}
							// The hierarchy has no children here, so there is no ACTIVE flag and
							// no deeper level to close.
							reader.firstChild();
							do
							{
								if (String.instancehelper_equals("ACTIVE", reader.getName()))
								{
									characteristicHierarchies.set("HIERARCHY_ACTIVE", reader.getBoolean());
									reader.remove();
									break;
								}
							}
							while (reader.next());
							reader.childrenCompleted();
							break;
						}
						// A HIERARCHY element without a name is removed entirely after its due
						// date is recorded.
						reader.remove();
						break;
					}
				}
				while (reader.next());
				reader.childrenCompleted();
			}
		}

		/// <summary>
		/// Turns one CHARACTERISTIC's selection components into rows of NAME, SIGN, OPT, LOW and
		/// HIGH. It returns true only after removing the node while more siblings remain, meaning
		/// the reader already sits on the next sibling. It returns false when the caller must
		/// advance, including every case where the node stays in the DOM.
		/// </summary>
		private bool extractViewCharacteristicSelectionsForOpen(IDomReader reader, IRfcTable selectionState)
		{
			// Stays true until a component cannot be mapped; the component loop stops at the first
			// invalid one.
			bool valid = true;
			bool unresolvedLocalMember = false;
			bool simpleHierarchyNode = false;
			string attributeString = reader.getAttributeString("name");
			// Remembers the starting row count so rows appended by this call can be removed if the
			// call fails.
			int initialRowCount = selectionState.size();
			bool selectionsOpened = true;
			bool hasSelections = true;
			// The first child is expected to be SELECTIONS. Descending into it makes the same
			// iteration handle the first component.
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					// An empty SELECTIONS element sets hasSelections to false, and the branch
					// below then writes a row with empty SIGN, OPT and LOW.
					if (String.instancehelper_equals("SELECTIONS", reader.getName()))
					{
						if (reader.hasChildren())
						{
							reader.firstChild();
							selectionsOpened = true;
						}
						else
						{
							hasSelections = false;
							selectionsOpened = false;
						}
					}
					// The component type comes from the current element's type attribute; types
					// other than single member, interval and range make the selection invalid.
					if (hasSelections)
					{
						Selection.ComponentType componentType = Selection.ComponentType.get(reader.getAttributeString("type"));
						if (componentType == Selection.ComponentType.SINGLE_MEMBER)
						{
							string low = null;
							string nodeType = null;
							MemberType memberType = null;
							if (reader.hasChildren())
							{
								reader.firstChild();
								do
								{
									if (String.instancehelper_equals("MEMBER", reader.getName()))
									{
										memberType = MemberType.get(reader.getAttributeString("type"));
										// A node member without children leaves low null, which
										// makes this component invalid.
										if (memberType.isNode())
										{
											if (reader.hasChildren())
											{
												low = reader.getAttributeString("name");
												reader.firstChild();
												do
												{
													if (String.instancehelper_equals("NODE_TYPE", reader.getName()))
													{
														nodeType = reader.getString();
														// This node type marks the selection invalid, and
														// the method later returns false without the
														// fallback row.
														if (String.instancehelper_equals("1HIER_NODE_SIMPLE", nodeType))
														{
															simpleHierarchyNode = true;
														}
													}
												}
												while (reader.next() && nodeType == null);
												reader.childrenCompleted();
											}
										}
										else
										{
											low = extractSelectionMemberValue(reader, false);
											// A formula or restriction member without a resolvable
											// value is a local member unknown to the server, so
											// the whole characteristic is left for later.
											if (low == null && (memberType == MemberType.FORMULA || memberType == MemberType.RESTRICTION))
											{
												unresolvedLocalMember = true;
											}
										}
									}
								}
								while (reader.next());
								reader.childrenCompleted();
							}
							// No row is written for an unresolved value or a simple hierarchy
							// node.
							if (low == null || simpleHierarchyNode)
							{
								valid = false;
							}
							else
							{
								// For example, "ABC(LiteralMember)" gives LOW "ABC" and
								// LOW_IS_EXIT_VARIABLE "L"; exit-variable members get true
								// instead.
								bool isLiteral = String.instancehelper_endsWith(low, LITERAL_MEMBER);
								if (isLiteral)
								{
									low = String.instancehelper_substring(low, 0, String.instancehelper_indexOf(low, LITERAL_MEMBER));
								}
								selectionState.appendRow();
								selectionState.set("NAME", attributeString);
								selectionState.set("SIGN", "I");
								selectionState.set("OPT", "EQ");
								selectionState.set("LOW", low);
								if (nodeType != null)
								{
									selectionState.set("HIGH", nodeType);
								}
								if (memberType == MemberType.MEMBER_EXITS || memberType == MemberType.SINGLE_MEMBER_EXIT)
								{
									selectionState.set("LOW_IS_EXIT_VARIABLE", true);
								}
								else if (isLiteral)
								{
									selectionState.set("LOW_IS_EXIT_VARIABLE", "L");
								}
							}
						}
						else if (componentType == Selection.ComponentType.INTERVAL || componentType == Selection.ComponentType.RANGE)
						{
							string sign = "I";
							string option = "BT";
							string lowValue = null;
							string highValue = null;
							MemberType memberType2 = null;
							MemberType memberType3 = null;
							if (reader.hasChildren())
							{
								if (componentType == Selection.ComponentType.RANGE)
								{
									Selection.RangeOperator rangeOperator = Selection.RangeOperator.get(reader.getAttributeString("operator"));
									if (rangeOperator == Selection.RangeOperator.EQUAL)
									{
										option = "EQ";
									}
									else if (rangeOperator == Selection.RangeOperator.BETWEEN)
									{
										option = "BT";
									}
									else if (rangeOperator == Selection.RangeOperator.GREATER_EQUAL)
									{
										option = "GE";
									}
									else if (rangeOperator == Selection.RangeOperator.GREATER_THAN)
									{
										option = "GT";
									}
									else if (rangeOperator == Selection.RangeOperator.LESS_EQUAL)
									{
										option = "LE";
									}
									else if (rangeOperator == Selection.RangeOperator.LESS_THAN)
									{
										option = "LT";
									}
									else if (rangeOperator == Selection.RangeOperator.CONTAINS_PATTERN)
									{
										option = "CP";
									}
									else
									{
										valid = false;
									}
								}
								if (valid)
								{
									// Any option other than EQ prefers the member's uncompoundName
									// attribute when it is present.
									bool useUncompoundName = !String.instancehelper_equals(option, "EQ");
									reader.firstChild();
									do
									{
										string name = reader.getName();
										if (String.instancehelper_equals("SIGN", name))
										{
											// Only an EXCLUDING sign changes SIGN to E; any other
											// sign keeps I.
											if (Selection.RangeSign.get(reader.getString()) == Selection.RangeSign.EXCLUDING)
											{
												sign = "E";
											}
										}
										else if (String.instancehelper_equals("VALUE", name) || String.instancehelper_equals("LOW_VALUE", name))
										{
											bool memberFound = false;
											// Descends to the first MEMBER child when the value
											// element wraps one. The matching childrenCompleted
											// runs below only if a member was found, and otherwise
											// right after the search.
											if (!String.instancehelper_equals("MEMBER", reader.getName()) && reader.hasChildren())
											{
												reader.firstChild();
												do
												{
													if (String.instancehelper_equals("MEMBER", reader.getName()))
													{
														memberFound = true;
													}
												}
												while (!memberFound && reader.next());
												if (!memberFound)
												{
													reader.childrenCompleted();
												}
											}
											// Node members use their name as LOW and their
											// NODE_TYPE as HIGH, as in the single-member case.
											if (String.instancehelper_equals("MEMBER", reader.getName()))
											{
												memberType2 = MemberType.get(reader.getAttributeString("type"));
												if (memberType2.isNode())
												{
													if (reader.hasChildren())
													{
														lowValue = reader.getAttributeString("name");
														reader.firstChild();
														do
														{
															if (String.instancehelper_equals("NODE_TYPE", reader.getName()))
															{
																highValue = reader.getString();
															}
														}
														while (reader.next() && highValue == null);
														reader.childrenCompleted();
													}
												}
												else
												{
													memberType2 = MemberType.get(reader.getAttributeString("type"));
													lowValue = extractSelectionMemberValue(reader, useUncompoundName);
													if (lowValue != null && String.instancehelper_endsWith(lowValue, LITERAL_MEMBER))
													{
														lowValue = String.instancehelper_substring(lowValue, 0, String.instancehelper_indexOf(lowValue, LITERAL_MEMBER));
													}
													if (lowValue == null && (memberType2 == MemberType.FORMULA || memberType2 == MemberType.RESTRICTION))
													{
														unresolvedLocalMember = true;
													}
												}
											}
											else
											{
												memberType2 = MemberType.get(reader.getAttributeString("type"));
												lowValue = extractSelectionMemberValue(reader, useUncompoundName);
												if (lowValue != null && String.instancehelper_endsWith(lowValue, LITERAL_MEMBER))
												{
													lowValue = String.instancehelper_substring(lowValue, 0, String.instancehelper_indexOf(lowValue, LITERAL_MEMBER));
												}
												if (lowValue == null && memberType2 == MemberType.FORMULA)
												{
													unresolvedLocalMember = true;
												}
											}
											// Closes the descent opened for the wrapped MEMBER
											// above.
											if (memberFound)
											{
												reader.childrenCompleted();
											}
										}
										else if (String.instancehelper_equals("HIGH_VALUE", name))
										{
											memberType3 = MemberType.get(reader.getAttributeString("type"));
											highValue = extractSelectionMemberValue(reader, useUncompoundName);
											if (highValue != null && String.instancehelper_endsWith(highValue, LITERAL_MEMBER))
											{
												highValue = String.instancehelper_substring(highValue, 0, String.instancehelper_indexOf(highValue, LITERAL_MEMBER));
											}
										}
									}
									while (reader.next());
									reader.childrenCompleted();
									// A row needs LOW, and for BT also HIGH. For example, GT with
									// LOW 100 gives SIGN I, OPT GT, LOW 100, while BT with only a
									// low value is invalid.
									if (lowValue != null && (!String.instancehelper_equals("BT", option) || highValue != null))
									{
										selectionState.appendRow();
										selectionState.set("NAME", attributeString);
										selectionState.set("SIGN", sign);
										selectionState.set("OPT", option);
										selectionState.set("LOW", lowValue);
										if (highValue != null)
										{
											selectionState.set("HIGH", highValue);
										}
										if (memberType2 == MemberType.SINGLE_MEMBER_EXIT)
										{
											selectionState.set("LOW_IS_EXIT_VARIABLE", true);
										}
										if (memberType3 == MemberType.SINGLE_MEMBER_EXIT)
										{
											selectionState.set("HIGH_IS_EXIT_VARIABLE", true);
										}
									}
									else
									{
										valid = false;
									}
								}
							}
						}
						else
						{
							valid = false;
						}
					}
					else
					{
						// Empty-selection row: NAME only, with blank SIGN, OPT and LOW.
						selectionState.appendRow();
						selectionState.set("NAME", attributeString);
						selectionState.set("SIGN", "");
						selectionState.set("OPT", "");
						selectionState.set("LOW", "");
					}
					// Closes the SELECTIONS level exactly once, after its last component or as
					// soon as a component is invalid.
					if ((!reader.hasMoreElements() || !valid) && selectionsOpened)
					{
						reader.childrenCompleted();
						selectionsOpened = false;
					}
				}
				while (reader.next() && valid);
				reader.childrenCompleted();
			}
			// Unresolved local members and simple hierarchy nodes leave both the node and any rows
			// written so far, and the caller advances.
			if (!valid && (unresolvedLocalMember || simpleHierarchyNode))
			{
				return false;
			}
			if ((!valid && selectionState.size() > initialRowCount) || !hasSelections)
			{
				if (hasSelections)
				{
					selectionState.removeRows(initialRowCount, selectionState.size() - initialRowCount);
				}
				// When SELECTIONS was empty and getAbapVersion() is at least 7, a further row with
				// only NAME is appended before the node is removed.
				if (hasSelections || getAbapVersion() >= 7)
				{
					selectionState.appendRow();
					selectionState.set("NAME", attributeString);
					if (hasSelections)
					{
						selectionState.set("SIGN", "I");
						selectionState.set("OPT", "CS");
						return false;
					}
				}
			}
			// Read before remove() so the caller knows whether the reader has already moved to a
			// sibling.
			bool hasMoreElements = reader.hasMoreElements();
			reader.remove();
			return hasMoreElements;
		}

		/// <summary>
		/// Returns the selection value of the current element or of its first MEMBER child, or null
		/// when the member type gives no usable value. It leaves the reader at the level it started
		/// from.
		/// </summary>
		private string extractSelectionMemberValue(IDomReader reader, bool useUncompoundName)
		{
			bool memberFound = false;
			// Looks for a MEMBER among the children only when the current element is not itself a
			// MEMBER.
			if (!String.instancehelper_equals("MEMBER", reader.getName()) && reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					if (String.instancehelper_equals("MEMBER", reader.getName()))
					{
						memberFound = true;
					}
				}
				while (!memberFound && reader.next());
				if (!memberFound)
				{
					reader.childrenCompleted();
				}
			}
			string value = null;
			if (String.instancehelper_equals("MEMBER", reader.getName()))
			{
				MemberType memberType = MemberType.get(reader.getAttributeString("type"));
				// A plain member gives a value only when it has no attribute reference:
				// uncompoundName when requested and present, otherwise name.
				if (MemberType.MEMBER == memberType)
				{
					string attributeString = reader.getAttributeString("attribute");
					// A member with a non-empty attribute value yields null.
					if (String.instancehelper_length(attributeString) == 0)
					{
						if (useUncompoundName && reader.hasAttribute("uncompoundName"))
						{
							value = reader.getAttributeString("uncompoundName");
						}
						else
						{
							value = reader.getAttributeString("name");
						}
					}
				}
				else if (MemberType.MEMBER_EXITS == memberType || MemberType.SINGLE_MEMBER_EXIT == memberType)
				{
					value = reader.getAttributeString("name");
				}
				else if (MemberType.LITERAL_MEMBER == memberType && reader.hasChildren())
				{
					reader.firstChild();
					string literalValue = null;
					Presentation presentation = null;
					do
					{
						string name = reader.getName();
						if (String.instancehelper_equals("PRESENTATION", name))
						{
							presentation = Presentation.get(reader.getString());
						}
						else if (String.instancehelper_equals("VALUE", name))
						{
							literalValue = reader.getString();
						}
					}
					while (reader.next());
					reader.childrenCompleted();
					// Only key-presented literals produce a value, tagged with LITERAL_MEMBER so
					// callers can recognise and strip it.
					if (literalValue != null && presentation != null && presentation.isKeyPresentation())
					{
						value = literalValue + LITERAL_MEMBER;
					}
				}
			}
			// Leaves the MEMBER level entered at the top.
			if (memberFound)
			{
				reader.childrenCompleted();
			}
			return value;
		}

		public virtual int getAbapVersion()
		{
			return abapVersion;
		}

		/// <summary>
		/// Loads metadata and state once and builds characteristics, structures, dimensions,
		/// hierarchies, member caches and restrictions from it. The steps after the characteristic
		/// loop look characteristics and structure members up, so they must run after it. On
		/// failure both flags are reset so the next call retries.
		/// </summary>
		protected internal virtual void initializeState()
		{
			if (isStateInitialized())
			{
				return;
			}
			try
			{
				// Marking the state initialized before any work lets nested calls such as
				// getSelectionState or getCharacteristic return early instead of recursing.
				initializationInProcess = true;
				stateInitialized = true;
				// With variables, the variables are submitted if they are not yet, and invalid
				// values abort initialization with InvalidVariableValues.
				if (hasVariables() && !getVariableProcessorInternal().isSubmitted())
				{
					getVariableProcessor().submitVariables();
				}
				IVariableProcessor variableProcessor = getVariableProcessor();
				if (hasVariables() && !variableProcessor.checkValues(true))
				{
					throw new BicsResourceBwRuntimeException("InvalidVariableValues");
				}
				IRfcFunction rfcFunction;
				// Reuses a prepared GET_INITIAL_STATE result when its step has executed, then
				// drops the step so it is used only once.
				if (preparationStep != null && preparationStep.isExecuted() && String.instancehelper_equals(preparationStep.getPrepareFunction().getName(), "BICS_PROV_GET_INITIAL_STATE"))
				{
					rfcFunction = (IRfcFunction)preparationStep.getStepResult();
					preparationStep = null;
				}
				else
				{
					rfcFunction = createGetStateFunction();
					rfcFunction.execute();
				}
				IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
				IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
				metaQueryProperties = exportingParameters.getStructure("E_S_META_QUERY_PROPERTIES");
				defaultViewBytes = exportingParameters.getBytes("E_DEFAULT_VIEW_DEFINITION");
				metaDataCells = tablesParameters.getTable("E_T_META_DATA_CELLS");
				if (tablesParameters.hasField("E_T_META_LOCAL_FORMULA_CELLS"))
				{
					metaDataFormulaCells = tablesParameters.getTable("E_T_META_LOCAL_FORMULA_CELLS");
				}
				metaDataCharacteristics = exportingParameters.getTable("E_TH_META_CHARACTERISTICS");
				if (exportingParameters.hasField("E_T_META_DIMENSIONS"))
				{
					metaDimensions = exportingParameters.getTable("E_T_META_DIMENSIONS");
				}
				// Read before stateSelectionState, and before characteristics are created, because
				// createCharacteristic calls getSelectionState, which builds the selection state
				// from that table.
				selectionSpace = createSelection(Selection.SelectionType.SELECTION_SPACE, rfcFunction.getExportTableParameter("E_TSX_SELECTION_SPACE"), fix: true);
				stateSelectionState = exportingParameters.getTable("E_TSX_SELECTION_STATE");
				// Without a capability service the server-sent selection state is also discarded.
				ICapabilityService capabilityService = getSystemDescription().getCapabilityService();
				if (capabilityService != null)
				{
					if (!capabilityService.isSupported(BWProviderCapability.INITIAL_STATE_OPTIMIZATION, 3))
					{
						stateSelectionState.clear();
					}
				}
				else
				{
					stateSelectionState.clear();
				}
				stateCharacteristics = exportingParameters.getTable("E_TH_STATE_CHARACTERISTICS");
				stateFreeAxis = exportingParameters.getStructure("E_S_STATE_FREE");
				stateFreeAxisChars = tablesParameters.getTable("E_T_STATE_FREE_CHARS");
				stateRowsAxis = exportingParameters.getStructure("E_S_STATE_ROWS");
				stateRowsAxisChars = tablesParameters.getTable("E_T_STATE_ROWS_CHARS");
				stateColumnsAxis = exportingParameters.getStructure("E_S_STATE_COLUMNS");
				stateColumnsAxisChars = tablesParameters.getTable("E_T_STATE_COLUMNS_CHARS");
				stateConditions = exportingParameters.getTable("E_TX_STATE_CONDITIONS");
				stateQueryProperties = exportingParameters.getStructure("E_S_STATE_QUERY_PROPERTIES");
				// Wrapped as unmodifiable right away; getSpecificRRIReceivers copies from it and
				// never changes it.
				rriReceivers = new ProviderRRIReceiverList(tablesParameters.getTable("E_T_RRI_RECEIVERS"), this);
				rriReceivers = Collections.unmodifiableList(rriReceivers);
				if (exportingParameters.hasField("E_HAS_SPECIFIC_RRI_RECEIVERS"))
				{
					hasContextSpecificRRIReceivers = exportingParameters.getBoolean("E_HAS_SPECIFIC_RRI_RECEIVERS");
				}
				// Read modes are kept in table order. Catalog rows link a characteristic ID to a
				// 1-based INDEX into that list, so INDEX 2 selects the second mode.
				ArrayList arrayList = new ArrayList(3);
				IRfcTable iRfcTable = null;
				IRfcFieldAccessor iRfcFieldAccessor = null;
				IRfcFieldAccessor iRfcFieldAccessor2 = null;
				if (tablesParameters.hasField("E_T_SUPPORTED_READ_MODES"))
				{
					iRfcTable = tablesParameters.getTable("E_T_READ_MODE_INDEX_CATALOG");
					iRfcFieldAccessor = ((IRfcStructure)iRfcTable).createFieldAccessor("CHARACTERISTIC_ID");
					iRfcFieldAccessor2 = ((IRfcStructure)iRfcTable).createFieldAccessor("INDEX");
					IRfcTable table = tablesParameters.getTable("E_T_SUPPORTED_READ_MODES");
					table.beforeFirstRow();
					while (table.nextRow())
					{
						arrayList.add(new ProviderMemberAccessMode(table.getString("READ_MODE"), table.getString("TEXT")));
					}
				}
				// Sized to the number of metadata rows; entries are added in metadata row order.
				characteristics = ObjectList.createObjectList(getSessionAnchor(), metaDataCharacteristics.size());
				metaDataCharacteristics.firstRow();
				Iterator metaRows = metaDataCharacteristics.iterator();
				while (metaRows.hasNext())
				{
					metaRows.next();
					int id = metaDataCharacteristics.getInt("ID");
					// Finds the state row with the same ID as the current metadata row, so each
					// object gets the state row that matches it.
					stateCharacteristics.firstRow();
					Iterator stateRows = stateCharacteristics.iterator();
					while (stateRows.hasNext())
					{
						stateRows.next();
						if (stateCharacteristics.getInt("ID") == id)
						{
							break;
						}
						stateCharacteristics.nextRow();
					}
					ProviderInfoObject providerInfoObject;
					// Structure rows become ProviderStructure objects and all other rows become
					// characteristics.
					if (metaDataCharacteristics.getBoolean("IS_STRUCTURE"))
					{
						providerInfoObject = createStructure(metaDataCharacteristics.getTableRow(), stateCharacteristics.getTableRow());
						// The structure with this id is stored as structure_1; any later structure
						// overwrites structure_2.
						if (providerInfoObject.getId() == 2000000908)
						{
							structure_1 = (ProviderStructure)providerInfoObject;
						}
						else
						{
							structure_2 = (ProviderStructure)providerInfoObject;
						}
					}
					else
					{
						providerInfoObject = createCharacteristic(metaDataCharacteristics.getTableRow(), stateCharacteristics.getTableRow());
					}
					// Changes on each info object reach onEvent, which marks the provider out of
					// sync and forwards STATE_CHANGED.
					providerInfoObject.registerEventListener(EventTypes.STATE_CHANGED, this);
					((IModifiableList)characteristics).add(providerInfoObject);
					// Access modes are attached only to plain characteristics, and only when the
					// read-mode tables were exported.
					if (iRfcTable != null && providerInfoObject is ProviderCharacteristic)
					{
						IModifiableListBase modifiableListBase = ModifiableList.createModifiableList(getSessionAnchor(), 3);
						iRfcTable.beforeFirstRow();
						while (iRfcTable.nextRow())
						{
							if (iRfcTable.getInt(iRfcFieldAccessor) == id)
							{
								((IModifiableList)modifiableListBase).add(arrayList.get(iRfcTable.getInt(iRfcFieldAccessor2) - 1));
							}
						}
						// Locked so the attached mode list cannot be modified afterwards.
						modifiableListBase.setLocked(true);
						((ProviderCharacteristic)providerInfoObject).setMemberAccessModes(modifiableListBase);
					}
					metaDataCharacteristics.nextRow();
				}
				// These steps look up characteristics and structure members by id or name, so they
				// need the loop above to have finished.
				initializeDimensions();
				fillHierarchyCache(exportingParameters);
				fillMemberCache(exportingParameters);
				initializeProviderRestrictions(exportingParameters, true);
				setupAggregationModeGrous(exportingParameters);
				IProviderDocumentApplicationManagerServiceDescription iProviderDocumentApplicationManagerServiceDescription = (IProviderDocumentApplicationManagerServiceDescription)IProviderDocumentApplicationManagerService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
				providerDocumentApplicationManagerService = (IProviderDocumentApplicationManagerService)getServiceManager().getShareableService(iProviderDocumentApplicationManagerServiceDescription, getSessionAnchor());
				// Extension key figures go to structure_1 when it exists, otherwise to
				// structure_2.
				if (exportingParameters.hasField("E_T_BW_OBJ"))
				{
					if (structureMemberCandidates == null)
					{
						structureMemberCandidates = exportingParameters.getTable("E_T_BW_OBJ");
					}
					if (structure_1 != null)
					{
						structure_1.setMetaDataExtKeyfigures(structureMemberCandidates);
					}
					else if (structure_2 != null)
					{
						structure_2.setMetaDataExtKeyfigures(structureMemberCandidates);
					}
				}
				// A freshly loaded state matches the server, and pending drill changes are
				// dropped.
				isAbapInSync = true;
				drillOperationsChanged = false;
				initializationInProcess = false;
				// Raised only after initializationInProcess is false, so listeners calling back
				// into the object see a finished state.
				raiseEvent(EventTypes.STATE_CHANGED);
				raiseEvent(EventTypes.STATE_INITIALIZED);
			}
			catch (System.Exception ex)
			{
				// Exceptions that map to no Java Exception are rethrown unchanged; the others are
				// wrapped after the flags are reset.
				Exception exception = (Exception)Throwable.__map(ex, typeof(Exception), true);
				if (exception == null)
				{
					throw;
				}
				initializationInProcess = false;
				stateInitialized = false;
				exception.printStackTrace();
				throw new BIBaseRuntimeException("Provider Selection Object: Initialization Issue", exception);
			}
		}

		protected internal virtual bool isStateInitialized()
		{
			return stateInitialized;
		}

		/// <summary>
		/// Builds BICS_PROV_GET_INITIAL_STATE without executing it; prepareForEvent also uses it to
		/// queue the call.
		/// </summary>
		protected internal virtual IRfcFunction createGetStateFunction()
		{
			IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_INITIAL_STATE");
			// Backends reporting version 1009 or higher are asked for the optimised selection
			// space.
			if (getAbapVersion() >= 1009)
			{
				rfcFunction.getImportingParameters().set("I_RETRIEVE_SEL_SPACE_OPT", true);
			}
			return rfcFunction;
		}

		/// <summary>
		/// Factory hooks used by initializeState and getSelectionState; subclasses may return their
		/// own types.
		/// </summary>
		protected internal virtual ProviderSelection createSelection(Selection.SelectionType selectionType, IRfcTable state, bool fix)
		{
			return new ProviderSelection(selectionType, this, state, fix);
		}

		protected internal virtual ProviderInfoObject createStructure(IRfcStructure metaData, IRfcStructure state)
		{
			return new ProviderStructure(this, metaData, state, abapVersion);
		}

		/// <summary>
		/// Calls getSelectionState, which only works during initializeState because
		/// stateInitialized is already true and stateSelectionState is already loaded.
		/// </summary>
		protected internal virtual ProviderAttributeContainer createCharacteristic(IRfcStructure metaData, IRfcStructure state)
		{
			return new ProviderCharacteristic(this, (IEventSource)getSelectionState(), metaData, state, abapVersion);
		}

		/// <summary>
		/// Builds one dimension per metadata row and links each plain characteristic to the
		/// dimension with the same name. Dimensions with no characteristic are dropped. Without
		/// dimension metadata the set stays empty but non-null.
		/// </summary>
		private void initializeDimensions()
		{
			// Once built, the set is kept until a reset or destroy sets it to null.
			if (dimensions != null)
			{
				return;
			}
			dimensions = new HashSet();
			if (metaDimensions == null)
			{
				return;
			}
			metaDimensions.firstRow();
			// Safe during initialization because getCharacteristics returns early while
			// stateInitialized is true.
			List characteristicList = getCharacteristics();
			Iterator rows = metaDimensions.iterator();
			while (rows.hasNext())
			{
				rows.next();
				string dimensionName = metaDimensions.getString("NAME");
				string dimensionText = metaDimensions.getString("TEXT");
				dimensions.add(new ProviderMdDimension(dimensionName, dimensionText, getSessionAnchor()));
				metaDimensions.nextRow();
			}
			// Empty dimensions are collected first and removed afterwards, because removing from
			// the set while iterating it is not allowed.
			ArrayList emptyDimensions = new ArrayList();
			Iterator iterator = characteristicList.iterator();
			while (iterator.hasNext())
			{
				object current = iterator.next();
				if (current is ProviderCharacteristic)
				{
					ProviderCharacteristic characteristic = (ProviderCharacteristic)current;
					string characteristicDimensionName = characteristic.getDimensionName();
					Iterator dimensionIterator = dimensions.iterator();
					while (dimensionIterator.hasNext())
					{
						ProviderMdDimension dimension = (ProviderMdDimension)dimensionIterator.next();
						if (String.instancehelper_equals(dimension.getName(), characteristicDimensionName))
						{
							characteristic.setDimension(dimension);
							dimension.addCharacteristic(characteristic);
							break;
						}
					}
				}
			}
			iterator = dimensions.iterator();
			while (iterator.hasNext())
			{
				IProviderMdDimension dimension = (IProviderMdDimension)iterator.next();
				if (dimension.getMdCharacteristics().isEmpty())
				{
					emptyDimensions.add(dimension);
				}
			}
			iterator = emptyDimensions.iterator();
			while (iterator.hasNext())
			{
				dimensions.remove(iterator.next());
			}
		}

		/// <summary>
		/// Each E_TX_HIERARCHIES row adds a catalog hierarchy to the characteristic with that
		/// CHAR_ID and sets it with its META and STATE parts. Missing or empty tables add nothing.
		/// </summary>
		private void fillHierarchyCache(IRfcStructure exportingParameters)
		{
			if (!exportingParameters.hasField("E_TX_HIERARCHIES"))
			{
				return;
			}
			IRfcTable hierarchies = exportingParameters.getTable("E_TX_HIERARCHIES");
			if (hierarchies.isEmpty())
			{
				return;
			}
			hierarchies.firstRow();
			do
			{
				ProviderCharacteristic characteristic = (ProviderCharacteristic)getCharacteristic(hierarchies.getInt("CHAR_ID"));
				IProviderMdHierarchy hierarchy = characteristic.addMdHierarchy(hierarchies.getStructure("CATALOG_ENTRY"));
				characteristic.setHierarchy(hierarchy, hierarchies.getStructure("META"), hierarchies.getStructure("STATE"));
			}
			while (hierarchies.nextRow());
		}

		/// <summary>
		/// Adds every E_T_MEMBERS row to its characteristic. Rows are expected in CHAR_ID groups,
		/// and the characteristic is looked up only when the id changes: rows 5, 5, 7 give two
		/// lookups.
		/// </summary>
		private void fillMemberCache(IRfcStructure exportingParameters)
		{
			if (!exportingParameters.hasField("E_T_MEMBERS"))
			{
				return;
			}
			IRfcTable members = exportingParameters.getTable("E_T_MEMBERS");
			if (members.isEmpty())
			{
				return;
			}
			IRfcTable presentations = exportingParameters.getTable("E_T_MEMBER_PRESENTATION");
			members.firstRow();
			// Accessors are created from the first member table seen and reused for later tables,
			// such as the effective-selection export.
			if (memberAccessor == null)
			{
				memberAccessor = new MemberAccessor(members);
			}
			if (memberPresentationAccessor == null)
			{
				memberPresentationAccessor = new MemberPresentationAccessor(presentations);
			}
			int characteristicId = members.getInt("CHAR_ID");
			ProviderInfoObject characteristic = (ProviderInfoObject)getCharacteristic(characteristicId);
			do
			{
				if (members.getInt("CHAR_ID") != characteristicId)
				{
					characteristicId = members.getInt("CHAR_ID");
					characteristic = (ProviderInfoObject)getCharacteristic(characteristicId);
				}
				characteristic.addMember((ProviderHierarchy)null, memberAccessor, memberPresentationAccessor, (IRfcStructure)members, presentations, PresentationType.MEMBER_ACCESS);
			}
			while (members.nextRow());
		}

		/// <summary>
		/// The aggregation groups stay unchanged when the export lacks E_T_AGGRE_GROUPS.
		/// </summary>
		private void setupAggregationModeGrous(IRfcStructure exportingParameters)
		{
			if (exportingParameters.hasField("E_T_AGGRE_GROUPS"))
			{
				providerRfcAggregationModeGroups = exportingParameters.getTable("E_T_AGGRE_GROUPS");
			}
		}

		public override void raiseEvent(EventType eventType)
		{
			((IEventSourceHelper)eventSourceHelper).raiseEvent(eventType);
		}

		/// <summary>
		/// Collects one Integer per row of the given table, in row order.
		/// </summary>
		private List getAllowedCharacteristicsId(IRfcTable allowedCharacteristics)
		{
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < allowedCharacteristics.size(); i++)
			{
				allowedCharacteristics.setRow(i);
				arrayList.add(Integer.valueOf(allowedCharacteristics.getInt("")));
			}
			return arrayList;
		}

		/// <summary>
		/// Keeps only ids whose characteristic exists and supports DRILL_DOWN, and records the
		/// member only if at least one is kept.
		/// </summary>
		private void addProviderRestrictions(IProviderStructureMember containerMember, List allowedcharId)
		{
			ArrayList arrayList = new ArrayList();
			Iterator iterator = allowedcharId.iterator();
			while (iterator.hasNext())
			{
				Integer integer = (Integer)iterator.next();
				if (characteristics.getById(integer.intValue()) != null && ((IProviderQvCharacteristic)characteristics.getById(integer.intValue())).supports(ProviderQvCharacteristicCapability.DRILL_DOWN))
				{
					arrayList.add((IProviderQvCharacteristic)characteristics.getById(integer.intValue()));
				}
			}
			if (arrayList.size() > 0)
			{
				providerRestrictionMapping.put((IProviderQvStructureMember)containerMember, arrayList);
			}
		}

		/// <summary>
		/// Forces initialization, then looks the characteristic up by id; it returns null for
		/// unknown ids.
		/// </summary>
		public virtual IProviderCharacteristic getCharacteristic(int id)
		{
			initializeState();
			return (IProviderCharacteristic)characteristics.getById(id);
		}

		/// <summary>
		/// Built on first request from stateSelectionState as a changeable, non-fixed selection;
		/// its changes reach onEvent.
		/// </summary>
		public virtual IProviderSelection getSelectionState()
		{
			initializeState();
			// A reset sets this to null, so the next call rebuilds it from the reloaded state.
			if (selectionState == null)
			{
				selectionState = createSelection(Selection.SelectionType.SELECTION_STATE, stateSelectionState, fix: false);
				selectionState.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return selectionState;
		}

		public virtual IProviderSelection getSelectionSpace()
		{
			initializeState();
			return selectionSpace;
		}

		protected internal virtual bool inInitialization()
		{
			return initializationInProcess;
		}

		/// <summary>
		/// Drops everything initializeState built so the next call reloads from the server. Local
		/// formula and restriction members are synchronized first, so they are not lost with their
		/// structures. Added key figures in structure_2 are handed to the scenario handler.
		/// </summary>
		protected internal virtual void resetForInitializationAfterVariableSubmit()
		{
			if (characteristics != null)
			{
				((IModifiableList)characteristics).clear();
				characteristics = null;
			}
			if (dimensions != null)
			{
				dimensions.clear();
				dimensions = null;
			}
			// Restrictions are always synchronized; formulas only when a capability service exists
			// and lacks LOCAL_DYN_FOMRULA_SYNC.
			if (structure_1 != null)
			{
				Iterator iterator = structure_1.getMembers().iterator();
				while (iterator.hasNext())
				{
					object current = iterator.next();
					if (current is ProviderQvFormula)
					{
						if (getSystemDescription().getCapabilityService() != null && !getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.LOCAL_DYN_FOMRULA_SYNC))
						{
							((ProviderQvFormula)current).synchronizeServerState(true);
						}
					}
					else if (current is ProviderQvRestriction)
					{
						((ProviderQvRestriction)current).synchronizeServerState(true);
					}
				}
				structure_1 = null;
			}
			if (structure_2 != null)
			{
				Iterator iterator2 = structure_2.getMembers().iterator();
				while (iterator2.hasNext())
				{
					object current2 = iterator2.next();
					if (current2 is ProviderQvFormula)
					{
						if (getSystemDescription().getCapabilityService() != null && !getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.LOCAL_DYN_FOMRULA_SYNC))
						{
							((ProviderQvFormula)current2).synchronizeServerState(true);
						}
					}
					else if (current2 is ProviderQvRestriction)
					{
						((ProviderQvRestriction)current2).synchronizeServerState(true);
					}
				}
				if (structure_2.supportAddKeyfigure() && structure_2.addedMembers != null && structure_2.addedMembers.size() > 0)
				{
					providerAddedKeyfiguerScenarioHandler.captureAddedKeyfigureStructure1(structure_2.addedMembers);
				}
				structure_2 = null;
			}
			// The effective selection, selection space and selection state are all rebuilt lazily
			// after reinitialization.
			effectiveSelection = null;
			specificEffectiveSelection = false;
			selectionSpace = null;
			selectionState = null;
			stateInitialized = false;
		}

		/// <summary>
		/// Index 0 gives structure_1 and any other index gives structure_2; either may be null.
		/// </summary>
		public virtual ProviderStructure getStructure(int index)
		{
			initializeState();
			if (index == 0)
			{
				return structure_1;
			}
			return structure_2;
		}

		/// <summary>
		/// Builds BICS_PROV_SET_STATE from the current state tables. It also consumes
		/// stateDataCells, which is null afterwards even if the call is never executed.
		/// </summary>
		protected internal virtual IRfcFunction createSetStateFunction()
		{
			IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_SET_STATE");
			IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
			// Validation is always requested; the effective selection is requested only while a
			// separate one is kept.
			importingParameters.set("I_VALIDATE", true);
			if (specificEffectiveSelection)
			{
				importingParameters.set("I_RETURN_EFFECTIVE_SELECTION", true);
			}
			// One I_S_META_DATA_CELL row per pending cell, carrying its id and disaggregation mode
			// and key.
			if (stateDataCells != null && importingParameters.hasField("I_S_META_DATA_CELL"))
			{
				IRfcTable importTableParameter = rfcFunction.getImportTableParameter("I_S_META_DATA_CELL");
				importTableParameter.appendRows(stateDataCells.size());
				importTableParameter.firstRow();
				for (int i = 0; i < stateDataCells.size(); i++)
				{
					importTableParameter.setRow(i);
					importTableParameter.set("ID", ((ProviderQvDataCell)stateDataCells.get(i)).getId());
					importTableParameter.set("DISAGGR_MODE", ((ProviderQvDataCell)stateDataCells.get(i)).getDisaggregationMode());
					importTableParameter.set("DISAGGR_KID", ((ProviderQvDataCell)stateDataCells.get(i)).getDisaggregationKid());
				}
				importingParameters.set("I_S_META_DATA_CELL", importTableParameter);
			}
			string remoteSystemApplicationName = getApplication().getRemoteSystemApplicationName(getSystemDescription().getSystemAlias());
			if (remoteSystemApplicationName != null && importingParameters.hasField("I_APPLICATION_HANDLE"))
			{
				importingParameters.set("I_APPLICATION_HANDLE", remoteSystemApplicationName);
			}
			// Cleared as soon as the cells are copied, so they are sent with one SET_STATE only.
			stateDataCells = null;
			importingParameters.set("I_S_ROWS", stateRowsAxis);
			importingParameters.set("I_S_COLUMNS", stateColumnsAxis);
			importingParameters.set("I_S_FREE", stateFreeAxis);
			importingParameters.set("I_TX_CONDITIONS", stateConditions);
			importingParameters.set("I_TH_CHARACTERISTICS", stateCharacteristics);
			importingParameters.set("I_S_QUERY_PROPERTIES", stateQueryProperties);
			importingParameters.set("I_TSX_SELECTION_STATE", stateSelectionState);
			// Forces the backend to accept a state change after drill operations were reported.
			if (drillOperationsChanged && importingParameters.hasField("I_FORCE_CHANGE_STATE"))
			{
				importingParameters.set("I_FORCE_CHANGE_STATE", true);
			}
			tablesParameters.set("I_T_ROWS_CHARACTERISTICS", stateRowsAxisChars);
			tablesParameters.set("I_T_COLUMNS_CHARACTERISTICS", stateColumnsAxisChars);
			tablesParameters.set("I_T_FREE_CHARACTERISTICS", stateFreeAxisChars);
			// Only query-view subclasses with a document application send the assigned application
			// structure.
			if (this is IProviderQueryView && providerDocumentApplication != null)
			{
				ProviderDocumentApplication assignedApplication = (ProviderDocumentApplication)providerDocumentApplicationManagerService.getAssignedDocumentApplication((IProviderQueryView)(object)this);
				if (assignedApplication != null)
				{
					importingParameters.set("I_QUERY_DOC_APPL_ID", assignedApplication.getRfcDocumentApplication());
				}
			}
			return rfcFunction;
		}

		/// <summary>
		/// Pushes pending local restrictions and formulas of each existing structure to the server.
		/// getStructure may trigger initialization.
		/// </summary>
		public virtual void synchronizeLocalStructureMembers()
		{
			if (getStructure(0) != null && (((ProviderQvStructure)getStructure(0)).checkNotSynchedRestrictions() || ((ProviderQvStructure)getStructure(0)).checkNotSynchedFormulas()))
			{
				((ProviderQvStructure)getStructure(0)).synchronizeServerState();
			}
			if (getStructure(1) != null && (((ProviderQvStructure)getStructure(1)).checkNotSynchedRestrictions() || ((ProviderQvStructure)getStructure(1)).checkNotSynchedFormulas()))
			{
				((ProviderQvStructure)getStructure(1)).synchronizeServerState();
			}
		}

		/// <summary>
		/// Sends local state to the server when it is out of sync and returns E_CHANGED_STATE. When
		/// already in sync it returns false without any call.
		/// </summary>
		public virtual bool synchronizeServerState()
		{
			initializeState();
			if (isAbapInSync)
			{
				return false;
			}
			IRfcFunction rfcFunction;
			// Reuses a prepared SET_STATE result once, as initializeState does for the initial
			// state.
			if (preparationStep != null && preparationStep.isExecuted() && String.instancehelper_equals(preparationStep.getPrepareFunction().getName(), "BICS_PROV_SET_STATE"))
			{
				rfcFunction = (IRfcFunction)preparationStep.getStepResult();
				preparationStep = null;
			}
			else
			{
				rfcFunction = createSetStateFunction();
				rfcFunction.execute();
			}
			IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
			exportingParameters.getBoolean("E_JAVA_STATE_CHANGE_NECESSARY");
			// The buffer flag changes only when the export has E_BUFFER_FILL.
			if (exportingParameters.hasField("E_BUFFER_FILL"))
			{
				if (exportingParameters.getBoolean("E_BUFFER_FILL"))
				{
					buffer = true;
				}
				else
				{
					buffer = false;
				}
			}
			// Each plain characteristic then refreshes itself from the server state.
			Iterator iterator = characteristics.iterator();
			while (iterator.hasNext())
			{
				object current = iterator.next();
				if (current is ProviderCharacteristic)
				{
					ProviderCharacteristic providerCharacteristic = (ProviderCharacteristic)current;
					providerCharacteristic.synchronizeServerState();
				}
			}
			// Events are off and the selection is briefly made changeable while its root is
			// replaced with the new E_TSX_EFFECTIVE_SELECTION, then it is locked again.
			if (specificEffectiveSelection)
			{
				effectiveSelection.setRaiseEvents(false);
				effectiveSelection.setChangeable(true);
				effectiveSelection.setRootComponent(new ProviderCartesianProduct(Selection.SelectionType.EFFECTIVE_SELECTION, this, exportingParameters.getTable("E_TSX_EFFECTIVE_SELECTION"), true));
				effectiveSelection.setChangeable(false);
				effectiveSelection.setRaiseEvents(true);
			}
			// Ensures the selection state exists before it is notified of the synchronization.
			getSelectionState();
			selectionState.notifySelectionStateSynchronization();
			// The mapping is not cleared, so members already mapped keep their first entry.
			initializeProviderRestrictions(exportingParameters, clearProviderRestrictionMapping: false);
			isAbapInSync = true;
			drillOperationsChanged = false;
			// The in-sync flag is set only after every step above succeeded.
			return exportingParameters.getBoolean("E_CHANGED_STATE");
		}

		protected internal virtual IDesignTimeInfo createDesignTimeInfo()
		{
			return new ProviderDesignTimeInfo(this);
		}

		/// <summary>
		/// Created once and reused for all generic RRI requests.
		/// </summary>
		public virtual ProviderRRIReceiver getGenericRRIReceiver()
		{
			if (genericRRIReceiver == null)
			{
				genericRRIReceiver = new ProviderRRIReceiver(this);
			}
			return genericRRIReceiver;
		}

		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			return hasContextSpecificRRIReceivers;
		}

		public virtual List getRRIReceivers()
		{
			return rriReceivers;
		}

		/// <summary>
		/// Before initialization this returns the name chosen when opening; afterwards the
		/// QUERY_NAME from the metadata.
		/// </summary>
		public virtual string getName()
		{
			if (isStateInitialized())
			{
				return metaQueryProperties.getString("QUERY_NAME");
			}
			return name;
		}

		/// <summary>
		/// Stamps the application handle and, once known, the provider handle into functions built
		/// for preparation steps.
		/// </summary>
		protected internal virtual void doPreprocessingForPreparationFunction(IRfcFunction function)
		{
			IRfcStructure importingParameters = function.getImportingParameters();
			if (importingParameters != null && importingParameters.hasField("I_APPLICATION_HANDLE"))
			{
				string remoteSystemApplicationName = getApplication().getRemoteSystemApplicationName(getSystemDescription().getSystemAlias());
				if (remoteSystemApplicationName != null)
				{
					importingParameters.set("I_APPLICATION_HANDLE", remoteSystemApplicationName);
				}
			}
			if (importingParameters != null && importingParameters.hasField("I_DATA_PROVIDER_HANDLE") && handle != null)
			{
				importingParameters.set("I_DATA_PROVIDER_HANDLE", handle);
			}
		}

		/// <summary>
		/// Records for each dynamic key figure in E_T_DYN_KF which characteristics it may be
		/// restricted by. Runs only when DYNAMIC_RESTRICTION is supported.
		/// </summary>
		public virtual void initializeProviderRestrictions(IRfcStructure rfcTable, bool clearProviderRestrictionMapping)
		{
			if (getSystemDescription().getCapabilityService() == null || !getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.DYNAMIC_RESTRICTION))
			{
				return;
			}
			// initializeState starts a fresh map; synchronizeServerState passes false and merges
			// into the existing map.
			if (providerRestrictionMapping == null || clearProviderRestrictionMapping)
			{
				providerRestrictionMapping = new HashMap();
			}
			IRfcTable table = rfcTable.getTable("E_T_DYN_KF");
			if (table == null)
			{
				return;
			}
			for (int i = 0; i < table.size(); i++)
			{
				table.setRow(i);
				string @string = ((IRfcStructure)table.getTableRow()).getString("ELTUID");
				// Members are looked up by ELTUID in structure_1 first, then in structure_2; rows
				// matching neither are skipped.
				IProviderStructureMember providerStructureMember = (IProviderStructureMember)structure_1.getMember(@string);
				if (providerStructureMember == null && structure_2 != null)
				{
					providerStructureMember = (IProviderStructureMember)structure_2.getMember(@string);
				}
				if (providerStructureMember == null)
				{
					continue;
				}
				// Members already mapped under the same name, ignoring case, are skipped.
				bool alreadyMapped = false;
				Iterator iterator = providerRestrictionMapping.keySet().iterator();
				while (iterator.hasNext())
				{
					IProviderQvStructureMember providerQvStructureMember = (IProviderQvStructureMember)iterator.next();
					if (String.instancehelper_equalsIgnoreCase(providerQvStructureMember.getName(), providerStructureMember.getName()))
					{
						alreadyMapped = true;
						break;
					}
				}
				if (alreadyMapped)
				{
					continue;
				}
				// Rows with an empty ALLOWED_CHANM_ID table add nothing.
				List allowedCharacteristicsId = getAllowedCharacteristicsId(((IRfcStructure)table.getTableRow()).getTable("ALLOWED_CHANM_ID"));
				if (!allowedCharacteristicsId.isEmpty())
				{
					addProviderRestrictions(providerStructureMember, allowedCharacteristicsId);
				}
			}
		}

		/// <summary>
		/// Listener for state changes of child objects, variable events, preparation steps and the
		/// data area.
		/// </summary>
		public virtual void onEvent(IEvent @event)
		{
			// Every event except variable changes and hierarchy due-date changes marks local state
			// as differing from the server, even during initialization.
			if (!@event.getType().isDescendant(IVariableProcessor.VARIABLE_CHANGE) && @event.getType() != EventTypes.HIERARCHY_DUE_DATE_CHANGED)
			{
				isAbapInSync = false;
			}
			// During initializeState nothing else happens, so events from objects being built are
			// not forwarded.
			if (inInitialization())
			{
				return;
			}
			// After variables are submitted, all state is rebuilt with the new values and
			// listeners get VARIABLES_SUBMITTED.
			if (@event.getType() == IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION)
			{
				resetForInitializationAfterVariableSubmit();
				initializeState();
				raiseEvent(IVariableProcessor.VARIABLES_SUBMITTED);
			}
			else if (@event.getSourceObject() != this)
			{
				// Events from other objects are forwarded as STATE_CHANGED; events whose source is
				// this object are not forwarded again.
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		/// <summary>
		/// Built once from the metadata's info provider name and text, always typed INFOCUBE.
		/// </summary>
		public virtual IProviderMetaObject getInfoProvider()
		{
			initializeState();
			if (infoProvider == null)
			{
				infoProvider = new ProviderMetaObject(metaQueryProperties.getString("INFOPROVIDER_NAME"), metaQueryProperties.getString("INFOPROVIDER_TEXT"), MetaObjectType.INFOCUBE);
			}
			return infoProvider;
		}

		/// <summary>
		/// Returns the text from the open call without loading state when it is available;
		/// otherwise forces initialization.
		/// </summary>
		public virtual string getText()
		{
			if (!isStateInitialized() && text != null)
			{
				return text;
			}
			initializeState();
			return metaQueryProperties.getString("QUERY_TEXT");
		}

		/// <summary>
		/// Combines the creation day and time from the metadata into one Date.
		/// </summary>
		public virtual Date getCreatedOn()
		{
			initializeState();
			return RsbolConverter.getDate(metaQueryProperties.getCalendarDay("QUERY_CREATION_DATE"), metaQueryProperties.getTimeSpan("QUERY_CREATION_TIME"));
		}

		public virtual string getUpdatedBy()
		{
			initializeState();
			return metaQueryProperties.getString("QUERY_CHANGED_BY");
		}

		public virtual string getCreatedBy()
		{
			initializeState();
			return metaQueryProperties.getString("QUERY_CREATED_BY");
		}

		public virtual Date getUpdatedOn()
		{
			initializeState();
			return RsbolConverter.getDate(metaQueryProperties.getCalendarDay("QUERY_CHANGE_DATE"), metaQueryProperties.getTimeSpan("QUERY_CHANGE_TIME"));
		}

		public virtual Date getDueDate()
		{
			initializeState();
			return metaQueryProperties.getCalendarDay("DUEDATE");
		}

		public override void raiseEvent(IEvent @event)
		{
			((IEventSourceHelper)eventSourceHelper).raiseEvent(@event);
		}

		public override void raiseEvent(EventType eventType, object data)
		{
			((IEventSourceHelper)eventSourceHelper).raiseEvent(eventType, data);
		}

		public override void registerEventListener(EventType eventType, IEventListener listener)
		{
			eventSourceHelper.registerEventListener(eventType, listener);
		}

		public override void unregisterEventListener(EventType eventType, IEventListener listener)
		{
			eventSourceHelper.unregisterEventListener(eventType, listener);
		}

		public override EventRegistrationEnumeration getEventRegistrations()
		{
			return eventSourceHelper.getEventRegistrations();
		}

		/// <summary>
		/// Each selector keeps its own remote handle, so it is never shared.
		/// </summary>
		public override bool isShareable()
		{
			return false;
		}

		/// <summary>
		/// Runs before every RFC call of this service. Before SET_STATE, local structure members
		/// are synchronized once, and the flag is cleared first. Before GET_RESULT_SET, members and
		/// then server state are synchronized, so results reflect local changes.
		/// </summary>
		public override void doPreProcessing(IRfcFunction function)
		{
			base.doPreProcessing(function);
			if (String.instancehelper_equalsIgnoreCase("BICS_PROV_SET_STATE", function.getName()) && localMembersSynchronized)
			{
				localMembersSynchronized = false;
				synchronizeLocalStructureMembers();
			}
			if (String.instancehelper_equals(function.getName(), "BICS_PROV_GET_RESULT_SET"))
			{
				synchronizeLocalStructureMembers();
				synchronizeServerState();
			}
			IRfcStructure importingParameters = function.getImportingParameters();
			// Every call that takes a provider handle gets this object's handle once it is known.
			if (importingParameters.hasField("I_DATA_PROVIDER_HANDLE") && handle != null)
			{
				importingParameters.set("I_DATA_PROVIDER_HANDLE", handle);
			}
			// Set after every call, so the next SET_STATE synchronizes local members again.
			localMembersSynchronized = true;
		}

		/// <summary>
		/// Turns these backend exceptions into BicsProgrammErrorException: invalid handle, invalid
		/// characteristic, invalid input, and any starting with RFC_ERROR_SYSTEM_FAILURE. Other
		/// exceptions pass through.
		/// </summary>
		public override void doPostProcessing(IRfcFunction function)
		{
			base.doPostProcessing(function);
			string @exception = function.getException();
			if (@exception != null && String.instancehelper_length(@exception) > 0 && (String.instancehelper_equals("INVALID_DATA_PROVIDER_HANDLE", @exception) || String.instancehelper_equals("INVALID_CHARACTERISTIC", @exception) || String.instancehelper_equals("INVALID_INPUT", @exception) || String.instancehelper_startsWith(@exception, "RFC_ERROR_SYSTEM_FAILURE")))
			{
				throw new BicsProgrammErrorException("RFC call " + function.getName() + " returned an exception: " + @exception);
			}
		}

		/// <summary>
		/// Forces initialization, because the default view is part of the initial-state export.
		/// </summary>
		public virtual bool hasDefaultView()
		{
			initializeState();
			if (defaultViewBytes != null && defaultViewBytes.Length > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Wraps the stored bytes without copying or checking them.
		/// </summary>
		public virtual InputStream getDefaultView()
		{
			initializeState();
			ByteArrayInputStream byteArrayInputStream = new ByteArrayInputStream(defaultViewBytes);
			return byteArrayInputStream;
		}

		public virtual IDataArea getDataArea()
		{
			return dataArea;
		}

		public virtual string getUniqueName()
		{
			return uniqueName;
		}

		/// <summary>
		/// Called by the data area this object registers with in isApplicable; it marks the state
		/// out of sync and raises DATA_CHANGED.
		/// </summary>
		public virtual void dataChangedNotification()
		{
			isAbapInSync = false;
			raiseEvent(EventTypes.DATA_CHANGED);
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		public override bool hasVariableInitialState()
		{
			return false;
		}

		public override IDomReader getVariableInitialState()
		{
			return null;
		}

		/// <summary>
		/// The first caller's table decides the accessor; later tables are ignored.
		/// </summary>
		public virtual MemberAccessor getMemberAccessor(IRfcTable structure)
		{
			if (memberAccessor == null)
			{
				memberAccessor = new MemberAccessor(structure);
			}
			return memberAccessor;
		}

		public virtual MemberPresentationAccessor getMemberPresentationAccessor(IRfcStructure structure)
		{
			if (memberPresentationAccessor == null)
			{
				memberPresentationAccessor = new MemberPresentationAccessor(structure);
			}
			return memberPresentationAccessor;
		}

		public virtual IDesignTimeInfo getDesignTimeInfo()
		{
			if (designTimeInfo == null)
			{
				designTimeInfo = createDesignTimeInfo();
			}
			return designTimeInfo;
		}

		public virtual bool isRRISender()
		{
			return true;
		}

		/// <summary>
		/// Built only when the metadata has a non-empty BASE_INFOPROVIDER_NAME; otherwise this
		/// stays null and is checked again on each call.
		/// </summary>
		public virtual IProviderMetaObject getBaseInfoProvider()
		{
			initializeState();
			if (baseInfoProvider == null && metaQueryProperties.hasField("BASE_INFOPROVIDER_NAME"))
			{
				string @string = metaQueryProperties.getString("BASE_INFOPROVIDER_NAME");
				if (@string != null && String.instancehelper_length(@string) > 0)
				{
					baseInfoProvider = new ProviderMetaObject(@string, metaQueryProperties.getString("BASE_INFOPROVIDER_TEXT"), MetaObjectType.INFOCUBE);
				}
			}
			return baseInfoProvider;
		}

		public virtual bool isGenericRRISender()
		{
			return true;
		}

		/// <summary>
		/// Synchronizes first so the receiver works on the current server state.
		/// </summary>
		public virtual IResult processGenericRRI()
		{
			synchronizeServerState();
			return getGenericRRIReceiver().processRRI(this);
		}

		/// <summary>
		/// Returns context-specific receivers followed by the general ones. It falls back to the
		/// general list when the provider has no context-specific receivers or the backend returns
		/// none.
		/// </summary>
		public virtual List getSpecificRRIReceivers(IProviderRRISender sender)
		{
			if (!subComponentsHaveDifferentRRIReceivers())
			{
				return getRRIReceivers();
			}
			// The server must know the current state before it can evaluate receivers for a member
			// context.
			synchronizeServerState();
			IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_SPECIFIC_RRI_REC");
			IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
			IRfcTable rfcTable = tablesParameters.getTable("I_T_MEMBER_CONTEXT");
			List memberContext = sender.getMemberContext();
			if (memberContext != null)
			{
				Iterator iterator = memberContext.iterator();
				while (iterator.hasNext())
				{
					IProviderCharacteristicMember providerCharacteristicMember = (IProviderCharacteristicMember)iterator.next();
					// Artificial members are not sent; each other member adds its characteristic
					// id and member id.
					if (!providerCharacteristicMember.getType().isArtificial())
					{
						rfcTable.appendRow();
						rfcTable.set("CHARACTERISTIC_ID", ((ProviderInfoObject)providerCharacteristicMember.getInfoObject()).getId());
						rfcTable.set("MEMBER_ID", ((IBIProviderObject)providerCharacteristicMember).getId());
					}
				}
			}
			// The focus characteristic is sent only if the backend function has the parameter and
			// the sender has one.
			if (importingParameters.hasField("I_FOCUS_CHARACTERISTIC_ID"))
			{
				IProviderCharacteristic focusCharacteristic = sender.getFocusCharacteristic();
				if (focusCharacteristic != null)
				{
					importingParameters.set("I_FOCUS_CHARACTERISTIC_ID", ((ProviderInfoObject)focusCharacteristic).getId());
				}
			}
			rfcFunction.execute();
			IRfcTable rfcTable2 = tablesParameters.getTable("E_T_RRI_RECEIVERS");
			if (rfcTable2.size() == 0)
			{
				return getRRIReceivers();
			}
			// Specific receivers come first, then all general receivers; the result is
			// unmodifiable.
			ProviderRRIReceiverList receiverList = new ProviderRRIReceiverList(rfcTable2, this);
			((List)receiverList).addAll(rriReceivers);
			return Collections.unmodifiableList(receiverList);
		}

		/// <summary>
		/// Sends view selections and hierarchies through BICS_PROV_OPEN for an already open
		/// provider. Variable values and the document application are not extracted, because false
		/// and null are passed. Any non-null result from execute throws.
		/// </summary>
		public virtual void synchronizeStateVariables(IDomReader domReader)
		{
			IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_OPEN");
			IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			importingParameters.set("I_JAVA_VERSION", 3);
			importingParameters.set("I_STATE_VARIABLE_MODE", "U");
			extractViewDetailsForOpen(domReader, rfcFunction.getImportTableParameter("I_T_VIEW_CHARACTERISTIC_HRY"), rfcFunction.getImportTableParameter("I_T_VIEW_SELECTION_STATE"), rfcFunction.getImportTableParameter("I_T_VIEW_VARIABLE_VALUES"), false, null);
			if (getSystemDescription().getCapabilityService() != null && getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.LOCAL_FOMRULA_SYNC) && rfcFunction.getImportingParameters().hasField("I_VAR_LOCAL_KF_STATIC_REFACTOR"))
			{
				rfcFunction.getImportingParameters().set("I_VAR_LOCAL_KF_STATIC_REFACTOR", "1");
			}
			string error = rfcFunction.execute();
			if (error != null)
			{
				throw new BicsProgrammErrorException();
			}
		}

		public override string getDefaultVariableVariantContextName()
		{
			return getName();
		}

		public override VariantContextType getDefaultVariableVariantContextType()
		{
			return ISelector.VARIABLE_VARIANT_CONTEXT_TYPE;
		}

		public virtual ProviderSelectorSelectionStateMode getSelectionStateMode()
		{
			return ProviderSelectorSelectionStateMode.PARTIALLY_CONTAINED_NODES_EXCLUDED;
		}

		/// <summary>
		/// Preparation needs the internal proxy and the backend's BICS_PROV_MASS_OPEN function.
		/// </summary>
		public virtual bool supportsPreparation()
		{
			IRfcProxy rfcProxyInternal = getRfcProxyInternal();
			if (rfcProxyInternal == null)
			{
				return false;
			}
			return rfcProxyInternal.hasFunction("BICS_PROV_MASS_OPEN");
		}

		/// <summary>
		/// Queues the RFC call matching the preparation event and returns whether a step was added.
		/// Each queued step replaces preparationStep and reports execution back to this listener.
		/// </summary>
		public virtual bool prepareForEvent(PreparationEvent preparationEvent, IPreparationContext context)
		{
			bool prepared = false;
			// SERVICE_IS_APPLICABLE queues the open function, but only when the base class already
			// accepts the service.
			if (preparationEvent == PreparationEvent.SERVICE_IS_APPLICABLE)
			{
				IProviderSelectorServiceDescriptionGeneric providerSelectorServiceDescriptionGeneric = (IProviderSelectorServiceDescriptionGeneric)getServiceDescription();
				// The executor is chosen by this description's variable container, so selectors
				// sharing a container share one bundle.
				if (base.isApplicable())
				{
					IRfcFunction rfcFunction = createOpenFunction(providerSelectorServiceDescriptionGeneric);
					setQueryServiceRelation(rfcFunction);
					prepareCreationFunctionForVariableHandling(rfcFunction);
					doPreprocessingForPreparationFunction(rfcFunction);
					IVariableContainerBase variableContainer = providerSelectorServiceDescriptionGeneric.getVariableContainer();
					IProviderBundleService preparationExecutor = retrieveBundleServiceExecutorFromContext(context, variableContainer);
					preparationStep = new PreparationStepRfc(context, this, preparationEvent, preparationExecutor, rfcFunction);
					context.addPreparationStep(preparationStep);
					preparationStep.registerEventListener(PreparationEventTypes.PREPARATION_STEP_EXECUTED, this);
					prepared = true;
				}
			}
			else
			{
				IRfcFunction rfcFunction;
				IProviderBundleService preparationExecutor;
				// SERVICE_INITIALIZATION queues the initial-state call only for selectors without
				// variables; with variables it waits for the container notification below.
				if (preparationEvent == PreparationEvent.SERVICE_INITIALIZATION)
				{
					base.initialization();
					if (!hasVariables() && !isStateInitialized())
					{
						rfcFunction = createGetStateFunction();
						doPreprocessingForPreparationFunction(rfcFunction);
						preparationExecutor = retrieveBundleServiceExecutorFromContext(context, null);
						preparationStep = new PreparationStepRfc(context, this, preparationEvent, preparationExecutor, rfcFunction);
						context.addPreparationStep(preparationStep);
						preparationStep.registerEventListener(PreparationEventTypes.PREPARATION_STEP_EXECUTED, this);
						prepared = true;
					}
				}
				else if (preparationEvent == PreparationEvent.VARIABLE_CONTAINER_REQUESTOR_NOTIFICATION)
				{
					base.initialization();
					// The selector with variables loads its state here, once its variable
					// container has notified it.
					if (hasVariables() && !isStateInitialized())
					{
						rfcFunction = createGetStateFunction();
						doPreprocessingForPreparationFunction(rfcFunction);
						preparationExecutor = retrieveBundleServiceExecutorFromContext(context, null);
						preparationStep = new PreparationStepRfc(context, this, preparationEvent, preparationExecutor, rfcFunction);
						context.addPreparationStep(preparationStep);
						preparationStep.registerEventListener(PreparationEventTypes.PREPARATION_STEP_EXECUTED, this);
						prepared = true;
					}
				}
				else if (preparationEvent == PreparationEvent.SERVICE_RELEASE)
				{
					// SERVICE_RELEASE checks changed variable values, then queues the close. It
					// reports prepared even without a context, when nothing is queued.
					if (context != null)
					{
						if (hasVariables() && getVariableProcessor().hasChangedValues())
						{
							getVariableProcessor().checkValues(true);
						}
						rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_CLOSE");
						doPreprocessingForPreparationFunction(rfcFunction);
						preparationExecutor = retrieveBundleServiceExecutorFromContext(context, null);
						preparationStep = new PreparationStepRfc(context, this, preparationEvent, preparationExecutor, rfcFunction);
						context.addPreparationStep(preparationStep);
						preparationStep.registerEventListener(PreparationEventTypes.PREPARATION_STEP_EXECUTED, this);
					}
					prepared = true;
				}
			}
			return prepared;
		}

		/// <summary>
		/// Returns a bundle executor already in the context for the same system alias and the same
		/// variable container instance, or creates a new one. A null container matches only
		/// executors whose container is null.
		/// </summary>
		protected internal virtual IProviderBundleService retrieveBundleServiceExecutorFromContext(IPreparationContext context, IVariableContainerBase variableContainer)
		{
			object executor = null;
			IUnmodifiableList preparationExecutorsOfSteps = context.getPreparationExecutorsOfSteps();
			for (int i = 0; i < preparationExecutorsOfSteps.size(); i++)
			{
				IPreparationExecutor preparationExecutor = (IPreparationExecutor)preparationExecutorsOfSteps.get(i);
				if (preparationExecutor is ProviderBundleService)
				{
					ProviderBundleService providerBundleService = (ProviderBundleService)preparationExecutor;
					if (String.instancehelper_equals(providerBundleService.getSystemDescription().getSystemAlias(), getSystemDescription().getSystemAlias()) && variableContainer == ((IProviderBundleServiceServiceDescription)providerBundleService.getServiceDescription()).getVariableContainer())
					{
						executor = providerBundleService;
						break;
					}
				}
			}
			if (executor == null)
			{
				IProviderBundleServiceServiceDescription iProviderBundleServiceServiceDescription = (IProviderBundleServiceServiceDescription)IProviderBundleService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
				iProviderBundleServiceServiceDescription.setSystemAlias(getSystemDescription().getSystemAlias());
				iProviderBundleServiceServiceDescription.setVariableContainer(variableContainer);
				executor = ((IServiceDescription)iProviderBundleServiceServiceDescription).createService((IServiceManagement)getApplication(), (object)context);
			}
			return (IProviderBundleService)executor;
		}

		public virtual List getCharacteristics()
		{
			initializeState();
			return characteristics;
		}

		public virtual Set getMdDimensions()
		{
			initializeState();
			return dimensions;
		}

		/// <summary>
		/// Starts out of sync and uninitialized, with local members treated as synchronized.
		/// </summary>
		public ProviderSelectionObject()
		{
			dynamicRestrictionRfcTable = "E_T_DYN_KF";
			isAbapInSync = false;
			stateInitialized = false;
			initializationInProcess = false;
			preparationStep = null;
			darkMemberCreationMode = false;
			localMembersSynchronized = true;
			buffer = false;
		}

		/// <summary>
		/// The capability list and event helper are created after the base setup, because the
		/// helper needs the session anchor.
		/// </summary>
		public override void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, IApplicationBase application, IServiceResourceDescription systemDescription)
		{
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
			capabilities = new ArrayList();
			eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
		}

		/// <summary>
		/// On the first call, while no handle is known, this opens the provider remotely, reads
		/// version, handle, text and capabilities, and connects a data area. Later calls only
		/// return the base class result.
		/// </summary>
		public override bool isApplicable()
		{
			bool applicable = base.isApplicable();
			// Two paths follow. A HANDLE property attaches to an existing provider; otherwise a
			// new provider is opened, from a prepared result if there is one.
			if (applicable && handle == null)
			{
				IProviderSelectorServiceDescriptionGeneric providerSelectorServiceDescriptionGeneric = (IProviderSelectorServiceDescriptionGeneric)getServiceDescription();
				string handleProperty = (string)providerSelectorServiceDescriptionGeneric.getPropertiesExt().get("HANDLE");
				if (handleProperty != null && !String.instancehelper_equals(handleProperty, ""))
				{
					handle = handleProperty;
					// Returns false when the proxy cannot create the open function; the handle is
					// already stored at this point.
					IRfcFunction rfcFunction = getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_OPEN");
					if (rfcFunction == null)
					{
						return false;
					}
					IRfcStructure importingParameters = rfcFunction.getImportingParameters();
					importingParameters.set("I_JAVA_VERSION", 3);
					importingParameters.set("I_STATE_VARIABLE_MODE", "U");
					// Parent container initialization is requested only for the value "X".
					if (importingParameters.hasField("I_INITIALIZE_PARENT_CONTAINER"))
					{
						string initializeParent = (string)providerSelectorServiceDescriptionGeneric.getPropertiesExt().get("INITIALIZE_PARENT_CONTAINER");
						if (String.instancehelper_equals("X", initializeParent))
						{
							importingParameters.set("I_INITIALIZE_PARENT_CONTAINER", true);
						}
					}
					setQueryServiceRelation(rfcFunction);
					setHierarchyNodeVariableFlatModeSetting(rfcFunction);
					if (providerSelectorServiceDescriptionGeneric.getConsumerViewReader() != null)
					{
						extractViewDetailsForOpen(providerSelectorServiceDescriptionGeneric.getConsumerViewReader(), rfcFunction.getImportTableParameter("I_T_VIEW_CHARACTERISTIC_HRY"), rfcFunction.getImportTableParameter("I_T_VIEW_SELECTION_STATE"), rfcFunction.getImportTableParameter("I_T_VIEW_VARIABLE_VALUES"), true, rfcFunction);
					}
					// On this path version, unique name and capabilities are not read from the
					// exports.
					string error = executeCreationFunctionForVariableHandling(rfcFunction, false);
					if (error != null)
					{
						throw new BicsProgrammErrorException();
					}
				}
				else
				{
					IRfcFunction rfcFunction;
					string rfcException;
					// A prepared open result is used only once; variable handling runs on it only
					// when the backend reported no exception.
					if (preparationStep != null && preparationStep.isExecuted() && String.instancehelper_equals(preparationStep.getPrepareFunction().getName(), "BICS_PROV_OPEN"))
					{
						rfcFunction = (IRfcFunction)preparationStep.getStepResult();
						setHierarchyNodeVariableFlatModeSetting(rfcFunction);
						setQueryServiceRelation(rfcFunction);
						rfcException = preparationStep.getRfcException();
						if (rfcException == null)
						{
							// Adopts the bundle's variable container so variable handling uses the
							// container the open call ran with.
							if (preparationStep.getPreparationExecutor() is ProviderBundleService)
							{
								ProviderBundleService providerBundleService = (ProviderBundleService)preparationStep.getPreparationExecutor();
								providerSelectorServiceDescriptionGeneric.setVariableContainer(providerBundleService.getVariableContainer());
							}
							executeCreationFunctionForVariableHandling(rfcFunction, true);
						}
						// The step is dropped even when an exception is then thrown below.
						preparationStep = null;
					}
					else
					{
						rfcFunction = createOpenFunction(providerSelectorServiceDescriptionGeneric);
						setHierarchyNodeVariableFlatModeSetting(rfcFunction);
						setQueryServiceRelation(rfcFunction);
						rfcException = executeCreationFunctionForVariableHandling(rfcFunction, false);
					}
					if (rfcException != null)
					{
						throw new BicsProgrammErrorException(rfcException);
					}
					IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
					// A version below the minimum only posts a message; processing continues.
					abapVersion = exportingParameters.getInt("E_ABAP_VERSION");
					if (abapVersion < ABAP_VERSION_MINIMUM)
					{
						((IMessageProducer)getMessageManagerBase()).addMessage(Level.ABEND, ikvm.runtime.Util.getClassFromTypeHandle(typeof(BicsResourceBwRuntimeException).TypeHandle), "InvalidAbapVersion", new object[2]
						{
							new Integer(abapVersion),
							new Integer(ABAP_VERSION_MINIMUM)
						});
					}
					handle = exportingParameters.getString("E_DATA_PROVIDER_HANDLE");
					uniqueName = exportingParameters.getString("E_UNIQUE_NAME");
					// The handle "0000" means the provider could not be opened for use.
					if (String.instancehelper_equals("0000", handle))
					{
						applicable = false;
					}
					// Missing authority is recorded on the description so callers can tell why
					// creation failed.
					if (exportingParameters.hasField("E_NO_AUTHORITY") && exportingParameters.getBoolean("E_NO_AUTHORITY"))
					{
						getServiceDescription().setLastCreationAttemptResult(ServiceCreationResult.NO_AUTHORITY);
						applicable = false;
					}
					// Text sent with the open result lets getText work before initialization.
					if (exportingParameters.hasField("E_DATA_PROVIDER_TEXT"))
					{
						capabilities.add(ProviderSelectorCapability.TEXT_WITHOUT_INITIALIZING);
						text = exportingParameters.getString("E_DATA_PROVIDER_TEXT");
					}
					if (exportingParameters.hasField("E_QUERY_DOC_APPL_ID"))
					{
						rfcDocumentApplication = exportingParameters.getStructure("E_QUERY_DOC_APPL_ID");
						appliedDocumentApplication = rfcDocumentApplication.getString("APPL_ID");
					}
					if (exportingParameters.hasField("E_QUERY_IS_DOCUMENTABLE"))
					{
						isDocumentable = exportingParameters.getBoolean("E_QUERY_IS_DOCUMENTABLE");
					}
					if (exportingParameters.hasField("E_SUPPORT_FORMULA_MODE") && exportingParameters.getBoolean("E_SUPPORT_FORMULA_MODE"))
					{
						capabilities.add(ProviderSelectorCapability.SUPPORTS_FORMULA_MODE);
					}
				}
				// Only applicable selectors connect to a data area. Its data changes come back
				// through dataChangedNotification.
				if (applicable)
				{
					IDataAreaServiceDescription iDataAreaServiceDescription = (IDataAreaServiceDescription)IDataArea.SERVICE_TYPE.createServiceDescription((ISessionBoundObject)getApplication());
					iDataAreaServiceDescription.setSystemAlias(getSystemDescription().getSystemAlias());
					// Without a DATA_AREA property the data area named "DEFAULT" is used.
					string dataAreaName = (string)providerSelectorServiceDescriptionGeneric.getPropertiesExt().get("DATA_AREA");
					if (dataAreaName == null)
					{
						dataAreaName = "DEFAULT";
					}
					iDataAreaServiceDescription.setName(dataAreaName);
					dataArea = (IDataArea)((IServiceDescription)iDataAreaServiceDescription).createService((IServiceManagement)getApplication(), (object)this);
					dataArea.registerDataChangedListener(this);
				}
			}
			return applicable;
		}

		/// <summary>
		/// Selectors without variables load state immediately; those with variables load it after
		/// the variables are submitted.
		/// </summary>
		public override void initialization()
		{
			base.initialization();
			if (!hasVariables())
			{
				initializeState();
			}
		}

		/// <summary>
		/// Closes the remote provider, reusing a prepared close result if there is one; otherwise
		/// it checks changed variables and calls BICS_PROV_CLOSE directly. It then detaches
		/// listeners and drops all cached state.
		/// </summary>
		public override void destroy()
		{
			IRfcProxy rfcProxy = getRfcProxy();
			// Reading the step result retrieves the outcome of the close that was already
			// executed.
			if (preparationStep != null && preparationStep.isExecuted() && String.instancehelper_equals(preparationStep.getPrepareFunction().getName(), "BICS_PROV_CLOSE"))
			{
				preparationStep.getStepResult();
			}
			else
			{
				if (hasVariables() && getVariableProcessor().hasChangedValues())
				{
					getVariableProcessor().checkValues(true);
				}
				IRfcFunction rfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_PROV_CLOSE");
				setQueryServiceRelation(rfcFunction);
				rfcFunction.execute();
			}
			// Listeners are removed before the base destroy.
			rfcProxy.removeFunctionListener(this);
			dataArea.unregisterDataChangedListener(this);
			base.destroy();
			// The list is unlocked before clearing it.
			if (characteristics != null)
			{
				((IModifiableListBase)characteristics).setLocked(false);
				((IModifiableList)characteristics).clear();
			}
			if (dimensions != null)
			{
				dimensions.clear();
				dimensions = null;
			}
			// A blank handle keeps later calls from using the closed provider's handle.
			handle = "";
			metaDataCharacteristics = null;
			metaQueryProperties = null;
			metaDataCells = null;
			defaultViewBytes = null;
			stateCharacteristics = null;
			stateSelectionState = null;
			stateColumnsAxis = null;
			stateColumnsAxisChars = null;
			stateConditions = null;
			stateRowsAxis = null;
			stateRowsAxisChars = null;
			stateFreeAxis = null;
			stateFreeAxisChars = null;
			stateQueryProperties = null;
			stateDataCells = null;
		}

		/// <summary>
		/// Returns a new, empty selection object not tied to the provider's state.
		/// </summary>
		public virtual IProviderSelection createSelection()
		{
			return new ProviderSelection(Selection.SelectionType.SELECTION_OBJECT, this);
		}

		/// <summary>
		/// Built once. When the selection space is unrestricted it is the selection state itself;
		/// otherwise it is fetched from the server and kept current by later SET_STATE calls.
		/// </summary>
		public virtual IProviderSelection getEffectiveSelection()
		{
			initializeState();
			if (effectiveSelection == null)
			{
				IProviderSelection selectionSpace = getSelectionSpace();
				// Example: if the space is restricted, isAll is false and a separate effective
				// selection is fetched.
				if (!selectionSpace.isAll())
				{
					// From now on, each SET_STATE asks for and refreshes the effective selection.
					specificEffectiveSelection = true;
					IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_EFFECTIVE_SELECT");
					rfcFunction.execute();
					IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
					effectiveSelection = new ProviderSelection(Selection.SelectionType.EFFECTIVE_SELECTION, this, exportingParameters.getTable("E_TSX_EFFECTIVE_SELECTION"), true);
					fillMemberCache(exportingParameters);
					getSelectionState();
					// Changes to the selection state are passed to the effective selection as
					// events.
					selectionState.registerEventListener(EventTypes.STATE_CHANGED, effectiveSelection);
				}
				else
				{
					// Without space restrictions the effective selection and the selection state
					// are the same object.
					effectiveSelection = (ProviderSelection)getSelectionState();
				}
			}
			return effectiveSelection;
		}

		/// <summary>
		/// Answers from the capabilities recorded during isApplicable.
		/// </summary>
		public virtual bool supports(CapabilityBase capability)
		{
			return capabilities.contains(capability);
		}

		public virtual List getSupportedCapabilities()
		{
			return capabilities;
		}

		public virtual bool supportsEffectiveSelection()
		{
			return true;
		}

		/// <summary>
		/// Only sets the force flag; isAbapInSync is not changed, so the flag is sent at the next
		/// SET_STATE that actually happens.
		/// </summary>
		public virtual void notifyDrillOperationsChange()
		{
			drillOperationsChanged = true;
		}

		public virtual string getHandle()
		{
			return handle;
		}

		/// <summary>
		/// Stores the flag and applies it to each characteristic that already exists.
		/// </summary>
		public virtual void setDarkMemberCreation(bool enable)
		{
			darkMemberCreationMode = enable;
			if (characteristics != null)
			{
				Iterator iterator = characteristics.iterator();
				while (iterator.hasNext())
				{
					ProviderInfoObject providerInfoObject = (ProviderInfoObject)iterator.next();
					if (providerInfoObject != null)
					{
						providerInfoObject.setDarkMemberCreation(enable);
					}
				}
			}
		}

		public virtual bool isDarkMemberCreation()
		{
			return darkMemberCreationMode;
		}

		public virtual Map getProviderRestrictionMapping()
		{
			return providerRestrictionMapping;
		}

		/// <summary>
		/// Builds a structure-state helper over the metadata cell table on every call.
		/// </summary>
		public virtual bool checkForDataCell(IProviderQvCharacteristicMember providerMember)
		{
			ProviderQvStructureState providerQvStructureState = new ProviderQvStructureState(metaDataCells);
			return providerQvStructureState.isKnowntoMetaDataCells((IProviderQvStructureMember)(object)providerMember);
		}

		public virtual IRfcTable getMetaDataCellTable()
		{
			return metaDataCells;
		}

		public virtual IRfcTable getMetaDataFormulaCellTable()
		{
			return metaDataFormulaCells;
		}

		/// <summary>
		/// Marks the state out of sync so the next SET_STATE sends the assigned application.
		/// </summary>
		public virtual void setDocumentApplication(IProviderDocumentApplication providerDocumentApplication)
		{
			this.providerDocumentApplication = providerDocumentApplication;
			isAbapInSync = false;
		}

		public virtual bool isDocumentEnabled()
		{
			return isDocumentable;
		}

		/// <summary>
		/// Expects rfcDocumentApplication to have been set by the open call.
		/// </summary>
		public virtual bool isWriteAuthorized()
		{
			return rfcDocumentApplication.getBoolean("WRITE_AUTHORIZED");
		}

		/// <summary>
		/// False when no document-application structure exists.
		/// </summary>
		protected internal virtual bool hasDocumentApplicationApplied()
		{
			return rfcDocumentApplication != null && rfcDocumentApplication.getBoolean("IS_USED");
		}

		public virtual void resetAbapSync()
		{
			isAbapInSync = false;
		}

		public virtual IRfcStructure getRfcDocumentApplication()
		{
			return rfcDocumentApplication;
		}

		IApplication IService.getApplication()
		{
			return (IApplication)getApplication();
		}

		Collection IProviderDimensionSupport.getMdDimensions()
		{
			return getMdDimensions();
		}
	}
}
