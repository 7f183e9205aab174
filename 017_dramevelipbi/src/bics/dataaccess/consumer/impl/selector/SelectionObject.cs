/*
 * Wraps a provider selector as a consumer-side selector service. isApplicable builds a provider
 * service description from the consumer description, which may mean loading a persisted view. It
 * then creates or adopts the provider and wires up a variable processor, document services and
 * customer exits. initializeState applies the default view, the consumer defaults and any pending
 * view XML once per cycle, guarded by the dpm flag; lazily built caches such as characteristics,
 * structures, selections, sorters and dimensions depend on that state. Through onEvent, a
 * before-submit event captures the current state as a DOM reader, and the provider's
 * VARIABLES_SUBMITTED clears the caches and reinitializes, which replays that captured state.
 * setupService must run before any event is raised or listener registered, because it creates the
 * event helper they all use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.customerexits;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.preparation;
using dramevel.ip.bi.@base.application.preparation.impl;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.stateeditor.api;
using dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.km.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.persistence.views;
using dramevel.ip.bi.km.@base;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using Boolean = java.lang.Boolean;
using InputStream = java.io.InputStream;
using Integer = java.lang.Integer;
using OutputStream = java.io.OutputStream;
using Selection = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection;
using String = java.lang.String;
using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection;
using Level = dramevel.ip.bi.@base.application.message.Level;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;

#pragma warning disable 109

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyLiteralPriorities", "dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorDarkMembers" })]
	public class SelectionObject : BaseSystemService, ISelectorBase, ISelector, IStateSerializer, IStateDomReader, IStateDomWriter, ISystemService, IServiceBase, IService, ISessionBoundObject, IMetaObject, IObject, ILifeCycleInformation, IDocumentsEnabled, IEventSource, IVariableRequestor, ICommandProcessor, ICommandProcessorIdentifier, ISender, ICustomParameterContainer, ISupportInfoWriter, IStructureContainer, ISystemServiceWithVariablesBase, ISystemServiceWithVariables, IServiceWithVariables, IVariableRequestorBase, IEventSourceBase, IServiceWithVariablesBase, IEventListener, IDestructible, IObjectProviderAccess, IPreparationSupport, ICustomParameterContainerBase, IHierarchyLiteralPriorities, ISelectorDarkMembers
	{
		// Shared empty list that getCustomerExitServices returns when no exit service was created,
		// so that method never hands back null.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/base/application/customerexits/IExitService;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static IModifiableListBase EMPTY_UNMODIFIABLE_LIST;
		// Cached provider service description, built by createProviderServiceDescription(string,
		// ...) and reused until isApplicable drops it because a preparation step reports it cannot
		// be prepared. postInitialization writes the pre-selection space into it, so it must exist
		// by then.
		[Signature("Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelectorServiceDescriptionGeneric<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelector;>;")]
		internal IProviderSelectorServiceDescriptionGeneric providerServiceDescription;
		// Set at the start of initializeState's one-time body and returned by isStateInitialized.
		// resetForInitializationAfterVariableSubmit clears it so the body runs again. The metadata
		// getters check it to answer from design-time info without forcing initialization.
		protected internal bool dpm;
		// True only while initializeState's body runs. onEvent ignores every event in that window,
		// and inInitialization exposes the flag to subclasses.
		private bool initializationInProcess;
		// Starts true. onEvent clears it for any event outside the variable event family, and
		// createProviderServiceDescription clears it when view XML arrived with the service
		// description. initializeState puts back whatever value it held on entry.
		private bool initialState;
		// Counter behind getNewLocalId; because it starts at 0 and is incremented before use, the
		// first id handed out is 1.
		private int localObjectIdCounter;
		// Per-object cache of document lists filled by getDocuments(IDocumentsEnabled). It is null
		// until first use, pruned or cleared whole by DOCUMENTS_CHANGED handling in onEvent, and
		// dropped on destroy when a document service existed.
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/km/IDocumentsEnabled;Lcom/sap/ip/bi/bics/dataaccess/consumer/km/IBIResourceList;>;")]
		private Map documentMap;
		// Dark-member setting kept locally so it can be set before the provider exists;
		// isApplicable pushes it to a newly created provider that supports dark members.
		private bool darkMemberCreationMode;
		// Holds the hierarchy literal priority order; the priority methods near the end of the
		// class forward to it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private HierarchyLiteralPriorities m_hierarchyLiteralPriorities;
		// Created in setupService; every raise, register, unregister and registration query in
		// this class goes through it.
		private IEventSourceHelperBase eventSourceHelper;
		// The wrapped provider. It is null until isApplicable creates or adopts it, and null again
		// after destroy. Most getters dereference it directly, so they assume isApplicable
		// succeeded.
		protected internal IProviderSelector providerSelector;
		// DOM reader of view state still waiting to be applied. createProviderServiceDescription
		// sets it, initializeState applies and clears it, and onEvent refills it from the current
		// state before variables are submitted so the state can be replayed after the reset.
		private IDomReader viewDefinition;
		// Variable processor this selector uses. It is an external variable container or a
		// processor service built in isApplicable, and null when the provider has no variables.
		private IVariableProcessor internalVariableProcessor;
		// Preparation step registered by prepareForEvent. isApplicable adopts the provider from it
		// when the step was executed, then drops the reference.
		private PreparationStepService preparationStepServiceForProvider;
		// Created in isApplicable only when the application enables documents and this object is
		// an IQueryView; hasDocuments relies on that to cast this to IQueryView.
		private IDocumentApplicationManagerService documentApplicationManagerService;
		// Built in isApplicable around the provider. The RRI methods delegate to it, so they need
		// isApplicable to have succeeded.
		private RRIWrapperHelper rriWrapper;
		// Pre-selection space parsed once by initPreSpaceSelection and handed to the provider
		// description in postInitialization.
		private ISelection preSpaceSelection;
		// Locked list of the customer exit services that were created successfully; it stays null
		// when none were.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/base/application/customerexits/IExitService;>;")]
		private IModifiableListBase exitServices;
		// Guards the one-time state-variable synchronization in onEvent. It is cleared after
		// initializeState applies a view and after any event outside the variable family.
		private bool viewStateVariablesSynchronized;
		// Structures in structure-index order, with a key-figure structure kept first by
		// addStructure. The array is filled as a side effect of building characteristics and is
		// read by getStructure, getStructures and countStructures.
		protected internal IStructureBase[] structures;
		// Locked list of all characteristics, structures included, built once by
		// getCharacteristicsExt. This object listens on each member for STATE_CHANGED.
		[Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/ICharacteristicListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
		private ICharacteristicListBase characteristics;
		// Subset of characteristics that support a selection state.
		// getSelectableCharacteristicsExt builds it, and addCharacteristic and
		// removeCharacteristic keep it in step.
		[Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/ICharacteristicListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
		private ICharacteristicListBase selectableCharacteristics;
		// Wrapper of the provider's selection space, created on first request by getSelectionSpace
		// and dropped by resetForInitializationAfterVariableSubmit.
		private ISelection selectionSpace;
		// Wrapper of the provider's selection state, created once by getSelectionState with this
		// object registered as its STATE_CHANGED listener.
		private ISelection selectionState;
		// Effective selection wrapper cached by getEffectiveSelection; only
		// resetForInitializationAfterVariableSubmit clears it.
		private ISelection effectiveSelection;
		// Locked list of metadata dimensions built by getMdDimensions; it is empty when the
		// provider offers none.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdDimension;>;")]
		private IModifiableListBase mdDimensions;
		// Document selection service, created at most once through getDocumentsSelectionService.
		// The next field records that the attempt was made, so a failed creation is not retried
		// until destroy resets both.
		protected internal IDocumentsSelectionService documentSelectionService;
		private bool documentServiceAccessed;
		// Outcome of the last validation run about whether the selection state ends up empty; read
		// by validationResultProducesEmptySelectionState.
		private bool validationResultSelectionStateEmpty;
		// Makes validateStateInternal run once per state. onEvent clears it, together with the
		// flag above, for every event except document changes.
		private bool stateValidated;
		// Sorters created lazily by getSelectionSpaceSorting and getSelectionStateSorting; the
		// reset after variable submission drops both.
		private ObjectSorter selectionSpaceSorter;
		private ObjectSorter selectionStateSorter;
		// Info provider cached by getInfoProvider once the state is initialized.
		private MdInfoProvider infoProvider;
		// Created on first use by getCommandFactory; processCommand relies on that call to make it
		// exist.
		private CommandManager commandManager;
		// Created lazily, with root name BICS_VIEW, by each state read or write method before use.
		private StateSerializerHelper serializerHelper;
		// Design-time info created once by getDesignTimeInfo when the provider supports it.
		private IDesignTimeInfo designTimeInfo;
		// Created by the first setCustomParameters; the getters answer with empty or null results
		// until then.
		private CustomParameterContainer customParamterContainer;
		// A property value that starts with this prefix, checked on the upper-cased value, is
		// replaced in resolveProperty by the environment variable or application property named by
		// the rest of the value.
		private const string MAGIC_EXIT_PREFIX = "__1729_MGX_";
		
		// Returns the documents of one object and caches each answer from an existing service in
		// documentMap. A cached entry is returned without asking the service again, even when the
		// cached value is null. With no document service the result is null and nothing is cached.
		// A BIKmBaseException is posted to the message manager as an error and also yields null
		// without caching, so the next call retries.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 165, 69, 107, 107, 101, 113, 242, 69, 135, 102, 105, 110, 191, 29, 98, 98, 
			127, 2 })]
		public virtual IBIResourceList getDocuments(IDocumentsEnabled documentEnabledObj)
		{
			// The first call only creates the map; the containsKey check is skipped because a new
			// map is empty.
			if (documentMap == null)
			{
				documentMap = new HashMap();
			}
			else if (documentMap.containsKey((object)documentEnabledObj))
			{
				return (IBIResourceList)documentMap.get((object)documentEnabledObj);
			}
			try
			{
				IDocumentsSelectionService documentsSelectionService = getDocumentsSelectionService();
				if (documentsSelectionService != null)
				{
					IBIResourceList documents = documentsSelectionService.getDocuments(documentEnabledObj, null);
					documentMap.put((object)documentEnabledObj, (object)documents);
					return documents;
				}
				return null;
			}
			catch (BIKmBaseException e)
			{
				((IMessageProducer)getMessageManagerBase()).addExceptionMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IObjectProviderAccess).TypeHandle), "DocumentServiceError", e);
				return null;
			}
		}
		
		// Builds the characteristic list on first call after running initializeState.
		// initializeState itself calls getCharacteristics after setting dpm, so the nested call
		// returns early from initializeState, builds the list, and the outer call finds it ready.
		// The dpm guard is what stops this from recursing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
		[LineNumberTable(new byte[]
		{
			163, 140, 134, 139, 108, 103, 114, 204, 101, 178, 237, 60, 232, 74, 140, 101, 
			140, 107, 135, 236, 58, 232, 73, 108, 172, 172
		})]
		public virtual IUnmodifiableList getCharacteristicsExt()
		{
			initializeState();
			if (characteristics == null)
			{
				// Provider structures pass through createCharacteristic, which also appends them
				// to the structures array, so structures is complete once this loop ends.
				List providerCharacteristics = providerSelector.getCharacteristics();
				Iterator it = providerCharacteristics.iterator();
				characteristics = CharacteristicList.createCharacteristicList(this, providerCharacteristics.size());
				((IModifiableListBase)characteristics).setRaiseEvents(false);
				// List events stay off while filling, so listeners never see a half-built list;
				// events are switched back on and the list locked only after every member exists.
				while (it.hasNext())
				{
					ICharacteristicBase characteristicBase = createCharacteristic((IProviderCharacteristic)it.next());
					((IModifiableList)characteristics).add((object)characteristicBase);
				}
				it = ((List)characteristics).iterator();
				while (it.hasNext())
				{
					ICharacteristicBase characteristicBase2 = (ICharacteristicBase)it.next();
					// Calling getSelectionState creates each selectable characteristic's selection
					// state up front; the return value itself is not needed.
					if (characteristicBase2.supportsSelectionState())
					{
						characteristicBase2.getSelectionState();
					}
					// This object hears STATE_CHANGED from every characteristic; onEvent re-raises
					// it and marks the state as needing validation again.
					characteristicBase2.registerEventListener(EventTypes.STATE_CHANGED, (IEventListener)this);
				}
				((IModifiableListBase)characteristics).setRaiseEvents(true);
				((IModifiableListBase)characteristics).setLocked(true);
				// Master-data exits are prepared against the final, locked list.
				prepareInfoObjectsForExits((IUnmodifiableList)characteristics);
			}
			return (IUnmodifiableList)characteristics;
		}
		
		public virtual bool isDarkMemberCreation()
		{
			return darkMemberCreationMode;
		}
		
		// Creates the document service on the first call only. documentServiceAccessed is set
		// before the creation attempt, so a null result is remembered and later calls return null
		// without retrying.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			167, 111, 118, 103, 118, 113, 135, 113, 110, 167, 152, 107, 209
		})]
		public virtual IDocumentsSelectionService getDocumentsSelectionService()
		{
			if (documentSelectionService == null && !documentServiceAccessed)
			{
				documentServiceAccessed = true;
				IDocumentsSelectionServiceDescription documentsSelectionServiceDescription = (IDocumentsSelectionServiceDescription)IDocumentsSelectionService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
				documentsSelectionServiceDescription.setSystemAlias(getSystemDescription().getSystemAlias());
				documentsSelectionServiceDescription.setSelector(this);
				// Only versions 1 and 2 are passed on; any other value of DOCUMENT_SERVICE_VERSION
				// leaves the description's own version setting.
				int integerValue = getProperties().getIntegerValue("DOCUMENT_SERVICE_VERSION");
				if (integerValue == 1 || integerValue == 2)
				{
					documentsSelectionServiceDescription.setServiceVersion(integerValue);
				}
				documentSelectionService = (IDocumentsSelectionService)((IServiceDescription)documentsSelectionServiceDescription).createService(getApplication(), (IService)this);
				if (documentSelectionService != null)
				{
					// DOCUMENTS_CHANGED from the service comes back through onEvent, which prunes
					// documentMap and re-raises the event when it concerns a data cell or a
					// document-enabled object.
					documentSelectionService.registerEventListener(EventTypes.DOCUMENTS_CHANGED, this);
				}
			}
			return documentSelectionService;
		}
		
		// Picks the provider description type from this service's type. SELECTOR2 gets a provider
		// selector description carrying the consumer's due date; every other type gets a query
		// view description.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 116, 130, 112, 118, 108, 108, 101, 150
		})]
		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelectorServiceDescriptionGeneric<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelector;>;")]
		protected internal virtual IProviderSelectorServiceDescriptionGeneric createProviderServiceDescription()
		{
			IProviderSelectorServiceDescriptionGeneric providerSelectorServiceDescriptionGeneric;
			if (getServiceType() == ISelector.SERVICE_TYPE_SELECTOR2)
			{
				providerSelectorServiceDescriptionGeneric = (IProviderSelectorServiceDescriptionGeneric)IProviderSelector.SERVICE_TYPE_SELECTOR.createServiceDescription(getSessionAnchor());
				Date dueDate = getSelectorServiceDescription().getDueDate();
				((IProviderSelectorServiceDescription)providerSelectorServiceDescriptionGeneric).setDueDate(dueDate);
			}
			else
			{
				providerSelectorServiceDescriptionGeneric = (IProviderSelectorServiceDescriptionGeneric)IProviderQueryView.SERVICE_TYPE_QUERY_VIEW.createServiceDescription(getSessionAnchor());
			}
			return providerSelectorServiceDescriptionGeneric;
		}
		
		// Normalizes one property in map, leaving a missing or empty value untouched. A prefixed
		// value is replaced by the environment variable, or failing that the application property,
		// named by the text after the prefix; if neither exists the map is not changed. Text after
		// the first '@' is split on ';' into key=value pairs copied into map, where a token
		// without '=' maps to null. The part before '@' is stored upper-cased under key. Example:
		// "sales@A = 1;B" puts A→"1", B→null and key→"SALES".
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;Ljava/lang/String;)V")]
		[LineNumberTable(new byte[]
		{
			161, 130, 141, 114, 140, 112, 113, 135, 102, 205, 102, 137, 135, 107, 110, 135, 
			101, 105, 139, 104, 113, 114, 108, 101, 235, 55, 233, 77, 168, 201, 179
		})]
		private void resolveProperty(Map map, string key)
		{
			string propertyValue = (string)map.get((object)key);
			if (propertyValue != null && String.instancehelper_length(propertyValue) > 0)
			{
				// Upper-casing with the English locale keeps the prefix test independent of the
				// default locale. The name that is looked up is taken from the upper-cased text,
				// so lookups always use the upper-case form.
				string upper = String.instancehelper_toUpperCase(propertyValue, Locale.ENGLISH);
				if (String.instancehelper_startsWith(upper, MAGIC_EXIT_PREFIX))
				{
					string value = String.instancehelper_substring(upper, String.instancehelper_length(MAGIC_EXIT_PREFIX));
					propertyValue = System2.getenv(value);
					if (propertyValue == null)
					{
						propertyValue = getProperties().getStringValue(value);
					}
				}
				// Without the prefix, propertyValue is still the original text, so the extra
				// parameters keep their case and only the part stored under key is upper-cased.
				if (propertyValue != null)
				{
					// Keys and values of key=value tokens are trimmed; a token without '=' is
					// stored as given, spaces included.
					int atIndex = String.instancehelper_indexOf(propertyValue, 64);
					if (atIndex != -1)
					{
						string s = String.instancehelper_substring(propertyValue, atIndex + 1);
						StringTokenizer stringTokenizer = new StringTokenizer(s, ";");
						HashMap hashMap = new HashMap();
						while (stringTokenizer.hasMoreTokens())
						{
							string token = stringTokenizer.nextToken();
							int equalsIndex = String.instancehelper_indexOf(token, 61);
							if (equalsIndex != -1)
							{
								string key2 = String.instancehelper_trim(String.instancehelper_substring(token, 0, equalsIndex));
								string value2 = String.instancehelper_trim(String.instancehelper_substring(token, equalsIndex + 1));
								((Map)hashMap).put((object)key2, (object)value2);
							}
							else
							{
								((Map)hashMap).put((object)token, (object)null);
							}
						}
						// putAll runs before the key itself is written, so a parameter that shares
						// the key's name is overwritten by the final put.
						map.putAll((Map)hashMap);
						propertyValue = String.instancehelper_substring(propertyValue, 0, atIndex);
					}
					map.put((object)key, (object)String.instancehelper_toUpperCase(propertyValue, Locale.ENGLISH));
				}
			}
		}
		
		// True only for INA connections whose application property requests reversed variable
		// order. Every setStateByXml variant and the non-view branch of
		// createProviderServiceDescription consult it before parsing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1644)]
		private bool shouldReverseVariablesInXML()
		{
			if (String.instancehelper_equals("INA", getSystemDescription().getConnectionContainer().getConnectionType()) && getApplication().getProperties().getBooleanValue("PROPERTY_REVERSE_VARIABLE_PROCESSING_ORDER_FOR_HANA_FROM_OLD_XML"))
			{
				return true;
			}
			return false;
		}
		
		// Reverses the order of variables in state XML whose document version is below 3.1. The
		// version is split at '.' into major and minor numbers. "3.0" and "2.5" are reversed,
		// while "3.1" and "4.0" are returned unchanged. A version that lacks a minor part such as
		// "3", is not numeric, or raises a NullPointerException also leaves the XML unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 9, 113, 130, 107, 200, 103, 108, 106, 106, 104, 127, 65, 112, 130, 97,
			98, 97, 98, 97, 162, 108
		})]
		private string reverseVariablesInXML(string xml)
		{
			// Null or empty XML is returned before any editor is created.
			if (xml == null || String.instancehelper_isEmpty(xml))
			{
				return xml;
			}
			IQueryViewStateEditorFactory factory = QueryViewStateEditorFactoryContainer.INSTANCE.getFactory();
			IQueryViewStateEditor queryViewStateEditor = factory.createQueryViewStateEditor(xml);
			string documentVersion;
			int major;
			int minor;
			try
			{
				documentVersion = queryViewStateEditor.getDocumentVersion();
				// split takes a regular expression, so the dot is escaped to split on a literal
				// dot.
				string[] array = String.instancehelper_split(documentVersion, "\\.");
				major = Integer.parseInt(array[0]);
				minor = Integer.parseInt(array[1]);
			}
			catch (NullPointerException)
			{
				return xml;
			}
			catch (ArrayIndexOutOfBoundsException)
			{
				return xml;
			}
			catch (NumberFormatException)
			{
				return xml;
			}
			if (major > 3)
			{
				return xml;
			}
			if (major == 3 && minor >= 1)
			{
				return xml;
			}
			// The editor reverses its variable state in place, and the returned XML is regenerated
			// from the edited state.
			queryViewStateEditor.getVariableState().reverse();
			return queryViewStateEditor.getStateXml();
		}
		
		// Casts the service description; createProviderServiceDescription() reads the due date
		// through it, so a SELECTOR2 service must have been set up with a selector description.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2417)]
		private ISelectorServiceDescription getSelectorServiceDescription()
		{
			return (ISelectorServiceDescription)getServiceDescription();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelector;>;")]
		[LineNumberTable(2413)]
		protected internal virtual ISelectorServiceDescriptionGeneric getInternalServiceDescription()
		{
			return (ISelectorServiceDescriptionGeneric)getServiceDescription();
		}
		
		// Builds the provider description once and caches it; later calls return the cache and
		// ignore both arguments. It returns null without caching when no description type applies,
		// no view persistence service can be created or the view is not found. Along the way it
		// sets viewDefinition to the state initializeState will apply and may clear initialState.
		// QUERY and VIEW are normalized by resolveProperty first, so a VIEW value may come from
		// the environment or carry extra parameters.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelector;>;)Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelectorServiceDescriptionGeneric<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelector;>;")]
		[LineNumberTable(new byte[]
		{
			160, 166, 139, 103, 102, 130, 167, 108, 236, 69,
			145, 146, 150, 135, 148, 103, 113, 180, 167, 162,
			103, 162, 108, 127, 25, 103, 191, 2, 103, 226,
			69, 109, 140, 139, 114, 108, 141, 115, 133, 199,
			127, 23, 107, 171, 122, 108, 133, 141, 171, 200,
			127, 12, 107, 171, 122, 108, 133, 141, 171, 204,
			146, 183, 112, 220, 146, 165, 172, 167, 136, 116,
			104, 103, 170, 105, 116, 105, 103, 170, 105, 116,
			105, 103, 202, 107, 146, 140, 139, 127, 12, 107,
			171, 122, 108, 133, 141, 203, 199, 204, 172, 107,
			241, 69, 136, 115, 111, 151, 183, 168, 167
		})]
		protected internal virtual IProviderSelectorServiceDescriptionGeneric createProviderServiceDescription(string systemAlias, ISelectorServiceDescriptionGeneric serviceDescription)
		{
			if (providerServiceDescription == null)
			{
                var providerServiceDescriptionLocal = this.createProviderServiceDescription();
				if (providerServiceDescriptionLocal == null)
				{
					return null;
				}
				Map map = serviceDescription.getPropertiesExt();
				this.resolveProperty(map, "QUERY");
				this.resolveProperty(map, "VIEW");
				// A non-empty VIEW switches to loading a persisted view. Otherwise the consumer's
				// own properties, name lists and view XML are handed over.
				string viewName = (string)map.get((object)"VIEW");
				if (viewName != null && String.instancehelper_length(viewName) > 0)
				{
                    var serviceDescriptionLocal = (IViewPersistenceServiceDescription)IViewPersistenceService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
                    serviceDescriptionLocal.setSystemAlias(systemAlias);
					var service = (IViewPersistenceService)serviceDescriptionLocal.createService(getApplication(), this);
					// If no persistence service exists for the given alias, the application's
					// master system alias is tried once more.
					if (service == null)
					{
						serviceDescriptionLocal.setSystemAlias(getApplication().getMasterSystemAlias());
						service = (IViewPersistenceService)serviceDescriptionLocal.createService(this.getApplication(), this);
					}
					if (service == null)
					{
						return null;
					}
					var byteArrayOutputStream = new ByteArrayOutputStream();
					IView view;
					try
					{
						// getView writes the view's XML into the byte stream and returns the
						// view's metadata; an IOException becomes a BicsBaseRuntimeException
						// naming the view.
						view = service.getView(viewName, byteArrayOutputStream);
						getApplication().releaseService(service, this);
					}
					catch (IOException ex)
					{
						throw new BicsBaseRuntimeException("GetViewIOException", new object[]
						{
							viewName
						}, ex);
					}
					if (view == null)
					{
						return null;
					}
					IStatisticEvent statisticEvent = startProfilingEvent("View Xml deserialization");
					// View XML already present on the service description wins over the persisted
					// one. Only when there is none is the persisted XML loaded and VIEW and
					// VIEW_TEXT recorded in the properties.
					this.viewDefinition = serviceDescription.getViewXmlDomReader();
					if (this.viewDefinition == null)
					{
						serviceDescription.setViewXml(new ByteArrayInputStream(byteArrayOutputStream.toByteArray()));
						this.viewDefinition = serviceDescription.getViewXmlDomReader();
						map.put("VIEW", viewName);
						map.put("VIEW_TEXT", view.getText());
					}
					else
					{
						// View XML supplied with the description counts as a change from the
						// initial state.
						this.initialState = false;
					}
					// When view variable values are to be ignored and the reader allows restart
					// and removal, the first top-level VARIABLES node is removed and the reader
					// rewound. Later parsing then finds no stored variable values.
					if (this.viewDefinition != null && serviceDescription.getIgnoreViewVariableValues() && this.viewDefinition.supportsRestart() && this.viewDefinition.supportsRemoval())
					{
						this.viewDefinition.restart();
						this.viewDefinition.firstChild();
						do
						{
							if (String.instancehelper_equals("VARIABLES", this.viewDefinition.getName()))
							{
								this.viewDefinition.remove();
								break;
							}
						}
						while (this.viewDefinition.next());
						this.viewDefinition.restart();
					}
					this.endStatisticEvent(statisticEvent);
					if (serviceDescription.getIgnoreViewVariableValues() && this.viewDefinition.supportsRestart() && this.viewDefinition.supportsRemoval())
					{
						this.viewDefinition.restart();
						this.viewDefinition.firstChild();
						do
						{
							if (String.instancehelper_equals("VARIABLES", this.viewDefinition.getName()))
							{
								this.viewDefinition.remove();
								break;
							}
						}
						while (this.viewDefinition.next());
						this.viewDefinition.restart();
					}
					// The persisted view's properties are merged into both maps, overriding
					// same-named entries, and the view's system alias replaces the one passed in.
					providerServiceDescriptionLocal.setConsumerViewReader(this.viewDefinition);
					map.putAll(view.getServiceDescription().getPropertiesExt());
					providerServiceDescriptionLocal.getPropertiesExt().putAll(view.getServiceDescription().getPropertiesExt());
					// DATA_AREA reaches the provider whether it came from the consumer's
					// properties or from the view's.
					if (map.containsKey("DATA_AREA"))
					{
						providerServiceDescriptionLocal.getPropertiesExt().put("DATA_AREA", map.get("DATA_AREA"));
					}
					providerServiceDescriptionLocal.setSystemAlias(view.getServiceDescription().getSystemAlias());
				}
				else
				{
					// Without a view, all consumer properties and the given alias go to the
					// provider. Characteristic and structure member name lists replace the
					// provider's lists only when the consumer's list is non-empty, so an empty
					// consumer list keeps the provider's defaults.
					providerServiceDescriptionLocal.getPropertiesExt().putAll(map);
					providerServiceDescriptionLocal.setSystemAlias(systemAlias);
					List characteristicNames = serviceDescription.getCharacteristicNames();
					if (characteristicNames != null && characteristicNames.size() > 0)
					{
						List characteristicNames2 = providerServiceDescriptionLocal.getCharacteristicNames();
						characteristicNames2.clear();
						characteristicNames2.addAll((Collection)characteristicNames);
					}
					// Structure member lists are copied for structure 0 and structure 1 only.
					List structureMemberNames = serviceDescription.getStructureMemberNames(0);
					if (structureMemberNames != null && structureMemberNames.size() > 0)
					{
						List structureMemberNames2 = providerServiceDescriptionLocal.getStructureMemberNames(0);
						structureMemberNames2.clear();
						structureMemberNames2.addAll((Collection)structureMemberNames);
					}
					List structureMemberNames3 = serviceDescription.getStructureMemberNames(1);
					if (structureMemberNames3 != null && structureMemberNames3.size() > 0)
					{
						List structureMemberNames4 = providerServiceDescriptionLocal.getStructureMemberNames(1);
						structureMemberNames4.clear();
						structureMemberNames4.addAll((Collection)structureMemberNames3);
					}
					// For INA connections with the reverse property set, the consumer's view XML
					// is rewritten before the DOM reader is taken from it.
					if (this.shouldReverseVariablesInXML())
					{
						serviceDescription.setViewXml(this.reverseVariablesInXML(serviceDescription.getViewXml()));
					}
					this.viewDefinition = serviceDescription.getViewXmlDomReader();
					if (this.viewDefinition != null)
					{
						if (serviceDescription.getIgnoreViewVariableValues() && this.viewDefinition.supportsRestart() && this.viewDefinition.supportsRemoval())
						{
							this.viewDefinition.restart();
							this.viewDefinition.firstChild();
							do
							{
								if (String.instancehelper_equals("VARIABLES", this.viewDefinition.getName()))
								{
									this.viewDefinition.remove();
									break;
								}
							}
							while (this.viewDefinition.next());
							this.viewDefinition.restart();
						}
						// Any view XML on the description marks the state as changed from initial,
						// whether or not variables were stripped.
						this.initialState = false;
					}
					providerServiceDescriptionLocal.setConsumerViewReader(this.viewDefinition);
				}
				providerServiceDescriptionLocal.setRRIResult(serviceDescription.getRRIResult());
				if (serviceDescription.getOBNReceiverParameters() != null)
				{
					providerServiceDescriptionLocal.setOBNReceiverParameters(new ProviderOBNReceiverParameters(serviceDescription.getOBNReceiverParameters()));
				}
				// With a consumer variable container, the external container for this alias
				// becomes internalVariableProcessor. Its provider variable processor is handed to
				// the provider description only while no provider exists yet.
				IVariableContainerBase variableContainer = ((IServiceWithVariablesDescription)serviceDescription).getVariableContainer();
				if (variableContainer != null && variableContainer is IVariableContainer)
				{
					IExternalVariableContainer externalVariableContainer = ((IVariableContainer)variableContainer).getExternalVariableContainer(systemAlias);
					if (this.providerSelector == null && externalVariableContainer is IExternalVariableContainerInt)
					{
						providerServiceDescriptionLocal.setVariableContainer((global::dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase)((IExternalVariableContainerInt)externalVariableContainer).getProviderVariableProcessor());
					}
					this.internalVariableProcessor = externalVariableContainer;
				}
				// Cached only after every step succeeded; the early null returns leave the cache
				// empty, so the next call tries again.
				this.providerServiceDescription = providerServiceDescriptionLocal;
			}
			return this.providerServiceDescription;
		}
		
		// Copies the CDS view name and query service name to the provider description only when
		// both are present; the alias parameter is not read.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 89, 127, 11, 127, 2, 127, 2, 129
		})]
		private void addQueryServiceRelation(IServiceDescription querySD, IServiceDescription providerSD, string systemAlias)
		{
			if (querySD.getPropertiesExt().containsKey("QUERY_CDS_VIEW_NAME") && querySD.getPropertiesExt().containsKey("QUERY_SERVICE_NAME"))
			{
				providerSD.getPropertiesExt().put("QUERY_CDS_VIEW_NAME", querySD.getPropertiesExt().get("QUERY_CDS_VIEW_NAME"));
				providerSD.getPropertiesExt().put("QUERY_SERVICE_NAME", querySD.getPropertiesExt().get("QUERY_SERVICE_NAME"));
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(265)]
		public virtual VariantContextType getDefaultVariableVariantContextType()
		{
			return ISelector.VARIABLE_VARIANT_CONTEXT_TYPE;
		}
		
		// Variable variants are keyed by the provider's name, so this needs an existing provider.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(270)]
		public virtual string getDefaultVariableVariantContextName()
		{
			return providerSelector.getName();
		}
		
		// Creates one exit service per configured description and skips those whose creation
		// returns null. The list is created on the first success and locked after the loop. With
		// no successes it stays null, and getCustomerExitServices then returns the shared empty
		// list.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 111, 135, 113, 204, 125, 99, 149, 103, 107,
			177, 238, 55, 232, 77, 107, 172, 135
		})]
		private void setupCustomerExitServices()
		{
			ISelectorServiceDescriptionGeneric internalServiceDescription = getInternalServiceDescription();
			// The profiling event is opened only when there is at least one exit description.
			if (internalServiceDescription.getCustomerExitServiceDescriptions().size() > 0)
			{
				IStatisticEvent statisticEvent = startProfilingEvent("Setup customer exit services");
				Iterator it = internalServiceDescription.getCustomerExitServiceDescriptions().iterator();
				while (it.hasNext())
				{
					IExitServiceDescription exitServiceDescription = (IExitServiceDescription)it.next();
					IExitService exitService = (IExitService)exitServiceDescription.createService(getApplication(), this);
					if (exitService != null)
					{
						if (exitServices == null)
						{
							exitServices = ModifiableList.createModifiableList(getSessionAnchor());
						}
						((IModifiableList)exitServices).add((object)exitService);
					}
				}
				if (exitServices != null)
				{
					((IModifiableListBase)exitServices).setLocked(true);
				}
				endStatisticEvent(statisticEvent);
			}
		}
		
		// Parses the pre-selection space XML into preSpaceSelection, once. It needs a provider
		// with selection state support; otherwise nothing happens and the field stays null. The
		// selection starts with one component list per characteristic, giving the parser a slot
		// for each, and the reader is moved to its first child before parsing. If parsing reports
		// failure, a fresh selection from createSelection() is stored instead.
		[ LineNumberTable(new byte[] { 169, 178, 103, 113, 118, 112, 108, 141, 104, 124, 56, 201, 113, 135, 108, 103, 103, 133, 236, 70 }) ]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelector;>;)V")]
		private void initPreSpaceSelection(ISelectorServiceDescriptionGeneric selectorServiceDescription)
		{
			string preSelectionSpaceXml = selectorServiceDescription.getPreSelectionSpaceXml();
			if (preSelectionSpaceXml != null && this.preSpaceSelection == null)
			{
				var stateDomParser = (IStateDomParser)IStateDomParser.FACTORY.instantiateObject(getSessionAnchor());
				if (this.providerSelector is IProviderSelectorSelectionStateSupport)
				{
					var optionalSupport = (IProviderSelectorSelectionStateSupport)this.providerSelector;
					ISelection selection = this.createSelection(optionalSupport.createSelection());
					// getCharacteristicsExt runs initializeState, so the provider must already
					// exist when this is reached.
					IUnmodifiableList characteristicsExt = this.getCharacteristicsExt();
					Iterator it = characteristicsExt.iterator();
					while (it.hasNext())
					{
						ICharacteristic characteristic = (ICharacteristic)it.next();
						selection.getCartesianProduct().getComponents().add((object)characteristic.createSelectionComponentList());
					}
					IDomReader domReader = DomReaderWriterFactory.createDomReader(getSessionAnchor(), preSelectionSpaceXml, true, true, (string)null);
					domReader.firstChild();
					if (stateDomParser.parseSelection(selection, domReader, false))
					{
						this.preSpaceSelection = selection;
						return;
					}
					this.preSpaceSelection = this.createSelection();
				}
			}
		}
		
		// Creates the provider and its companions on the first successful call; once
		// providerSelector is set the method just reports true. It returns false when no provider
		// description can be built or no provider can be created. In the latter case the creation
		// result is copied into this service's description.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 180, 107, 199, 123, 167, 130, 107, 172, 137,
			179, 140, 102, 194, 171, 123, 118, 101, 184, 155,
			119, 109, 109, 109, 109, 115, 109, 114, 119, 217,
			107, 113, 226, 70, 127, 11, 124, 114, 158, 107,
			246, 69, 112, 214, 131, 107, 136, 147, 117, 114,
			238, 69, 167, 159, 6, 103, 144, 146, 108, 119,
			105, 109, 109, 109, 136, 222, 103, 146, 127, 31,
			156, 101, 119, 105, 109, 109, 109, 104, 127, 31,
			156, 249, 69, 107, 113, 113, 145, 112, 118, 101,
			241, 69, 112, 109, 205, 182, 167, 198
		})]
		public override bool isApplicable()
		{
			if (this.providerSelector == null)
			{
				ISelectorServiceDescriptionGeneric internalServiceDescription = this.getInternalServiceDescription();
				// A preparation step that cannot be prepared makes the cached provider description
				// stale, so it is dropped and rebuilt just below.
				if (this.preparationStepServiceForProvider != null && !this.preparationStepServiceForProvider.isPreparable())
				{
					this.providerServiceDescription = null;
				}
				string systemAlias = null;
				if (this.getSystemDescription() != null)
				{
					systemAlias = this.getSystemDescription().getSystemAlias();
				}
				IProviderSelectorServiceDescriptionGeneric providerSelectorServiceDescriptionGeneric = this.createProviderServiceDescription(systemAlias, internalServiceDescription);
				this.addQueryServiceRelation(internalServiceDescription, this.providerServiceDescription, ((ISystemServiceDescription)internalServiceDescription).getSystemAlias());
				IStatisticEvent statisticEvent = this.startStatisticEvent(IStatisticEventTypes.SETUP_INITIAL_STATE);
				if (providerSelectorServiceDescriptionGeneric == null)
				{
					return false;
				}
				if (this.providerSelector == null)
				{
					// A provider already created by an executed preparation step is adopted rather
					// than created a second time.
					if (this.preparationStepServiceForProvider != null && this.preparationStepServiceForProvider.isExecuted())
					{
						this.providerSelector = (IProviderSelector)this.preparationStepServiceForProvider.getService();
					}
					else
					{
						this.providerSelector = (IProviderSelector)providerSelectorServiceDescriptionGeneric.createService(this.getApplication(), this);
					}
					// For SELECTOR2, a failed provider creation is retried as a query view. The
					// retry uses the same alias, receiver parameters, view reader, RRI result,
					// subtype, variable container and properties.
					if (this.providerSelector == null && this.getServiceType() == ISelector.SERVICE_TYPE_SELECTOR2)
					{
						var providerQueryViewServiceDescription = (IProviderQueryViewServiceDescription)IProviderQueryView.SERVICE_TYPE_QUERY_VIEW.createServiceDescription(this.getSessionAnchor());
						providerQueryViewServiceDescription.setSystemAlias(providerSelectorServiceDescriptionGeneric.getSystemAlias());
						providerQueryViewServiceDescription.setOBNReceiverParameters(providerSelectorServiceDescriptionGeneric.getOBNReceiverParameters());
						providerQueryViewServiceDescription.setConsumerViewReader(providerSelectorServiceDescriptionGeneric.getConsumerViewReader());
						providerQueryViewServiceDescription.setRRIResult(providerSelectorServiceDescriptionGeneric.getRRIResult());
						((IServiceDescription)providerQueryViewServiceDescription).setSubType(providerSelectorServiceDescriptionGeneric.getSubType(), providerSelectorServiceDescriptionGeneric.getSubTypeName());
						providerQueryViewServiceDescription.setVariableContainer(providerSelectorServiceDescriptionGeneric.getVariableContainer());
						providerQueryViewServiceDescription.getPropertiesExt().putAll(providerSelectorServiceDescriptionGeneric.getPropertiesExt());
						// The retried query view is told not to set data cell state; this entry
						// overrides any same-named property copied above.
						providerQueryViewServiceDescription.getPropertiesExt().put("SET_DATACELL_STATE", "false");
						this.providerSelector = (IProviderSelector)((IServiceDescription)providerQueryViewServiceDescription).createService(this.getApplication(), this);
					}
				}
				if (this.providerSelector == null)
				{
					this.getServiceDescription().setLastCreationAttemptResult(providerSelectorServiceDescriptionGeneric.getLastCreationAttemptResult());
					return false;
				}
				// The document application manager is set up only when the application property
				// bics0.documentEnabled exists and this object is a query view.
				if (this.getApplication().getServiceDescription().getPropertiesExt().get("bics0.documentEnabled") != null && this is IQueryView)
				{
					IDocumentApplicationManagerServiceDescription documentApplicationManagerServiceDescription = (IDocumentApplicationManagerServiceDescription)IDocumentApplicationManagerService.SERVICE_TYPE.createServiceDescription(this.getApplication().getSessionAnchor());
					documentApplicationManagerServiceDescription.setSystemAlias(this.getSystemDescription().getSystemAlias());
					this.documentApplicationManagerService = (IDocumentApplicationManagerService)documentApplicationManagerServiceDescription.createService(this.getServiceManager(), this.getApplication());
					if (this.documentApplicationManagerService != null)
					{
						((DocumentApplicationManagerService)this.documentApplicationManagerService).setupDocumentApplication((IQueryView)this);
					}
				}
				// Applies a dark-member setting made before the provider existed.
				if (this.providerSelector is IProviderSelectorDarkMembers)
				{
					((IProviderSelectorDarkMembers)this.providerSelector).setDarkMemberCreation(this.darkMemberCreationMode);
				}
				// When a preparation executor exists and the consumer has a variable container,
				// the executor's external container for this alias is reused as the variable
				// processor.
				PreparationServiceExecutor preparationServiceExecutor = null;
				if (this.preparationStepServiceForProvider != null)
				{
					IVariableContainerBase variableContainer = ((IServiceWithVariablesDescription)internalServiceDescription).getVariableContainer();
					if (variableContainer != null && variableContainer is IVariableContainer && this.preparationStepServiceForProvider.getPreparationExecutor() is PreparationServiceExecutor)
					{
						preparationServiceExecutor = (PreparationServiceExecutor)this.preparationStepServiceForProvider.getPreparationExecutor();
						this.internalVariableProcessor = preparationServiceExecutor.getExternalVariableContainer(systemAlias);
					}
				}
				// The preparation step has served its purpose; clearing it sends any later rebuild
				// through the normal creation path.
				this.preparationStepServiceForProvider = null;
				// A provider without variables leaves no variable processor, even one set earlier.
				// Otherwise a missing processor is built over the provider's own. An external
				// container is built when the provider's processor is one, and it is added to the
				// preparation executor if there is one; a variable processor service is built
				// otherwise. Both get the consumer's variable container, this selector's variant
				// context and this object as requestor.
				if (!(this.providerSelector is IVariableRequestor) || !((IVariableRequestor)this.providerSelector).hasVariables())
				{
					this.internalVariableProcessor = null;
				}
				else if (this.internalVariableProcessor == null)
				{
					IVariableProcessor variableProcessor = ((IVariableRequestor)this.providerSelector).getVariableProcessor();
					if (variableProcessor is IExternalVariableContainer)
					{
						IExternalVariableContainerServiceDescription externalVariableContainerServiceDescription = (IExternalVariableContainerServiceDescription)IExternalVariableContainer.SERVICE_TYPE_EXTERNAL_VAR_CONTAINER.createServiceDescription(this.getSessionAnchor());
						externalVariableContainerServiceDescription.setProviderVariableProcessor((IExternalVariableContainer)variableProcessor);
						externalVariableContainerServiceDescription.setVariableContainer(((IServiceWithVariablesDescription)internalServiceDescription).getVariableContainer());
						((IVariableContainerServiceDescriptionGeneric)externalVariableContainerServiceDescription).setVariantContextType(this.getDefaultVariableVariantContextType());
						((IVariableContainerServiceDescriptionGeneric)externalVariableContainerServiceDescription).setVariantContextName(this.getDefaultVariableVariantContextName());
						externalVariableContainerServiceDescription.setVariableRequestor(this);
						this.internalVariableProcessor = (IVariableProcessor)((IServiceDescription)externalVariableContainerServiceDescription).createService(this.getApplication(), this.getApplication());
						if (preparationServiceExecutor != null)
						{
							preparationServiceExecutor.addExternalVariableContainer((IExternalVariableContainer)this.internalVariableProcessor);
						}
						// VARIABLE_HNV_FLAT_MODE is forwarded only when the consumer sets it to
						// true, compared case-insensitively.
						if (((IServiceDescription)internalServiceDescription).getPropertiesExt().containsKey("VARIABLE_HNV_FLAT_MODE") && String.instancehelper_equalsIgnoreCase((string)((IServiceDescription)internalServiceDescription).getPropertiesExt().get("VARIABLE_HNV_FLAT_MODE"), Boolean.TRUE.ToString()))
						{
							externalVariableContainerServiceDescription.getPropertiesExt().put("VARIABLE_HNV_FLAT_MODE", Boolean.TRUE.ToString());
						}
					}
					else
					{
						IVariableProcessorServiceDescription variableProcessorServiceDescription = (IVariableProcessorServiceDescription)IVariableProcessor.SERVICE_TYPE_VARIABLE_PROCESSOR.createServiceDescription(this.getSessionAnchor());
						variableProcessorServiceDescription.setProviderVariableProcessor(variableProcessor);
						variableProcessorServiceDescription.setVariableContainer(((IServiceWithVariablesDescription)internalServiceDescription).getVariableContainer());
						variableProcessorServiceDescription.setVariantContextType(this.getDefaultVariableVariantContextType());
						variableProcessorServiceDescription.setVariantContextName(this.getDefaultVariableVariantContextName());
						variableProcessorServiceDescription.setVariableRequestor(this);
						if (((IServiceDescription)internalServiceDescription).getPropertiesExt().containsKey("VARIABLE_HNV_FLAT_MODE") && String.instancehelper_equalsIgnoreCase((string)((IServiceDescription)internalServiceDescription).getPropertiesExt().get("VARIABLE_HNV_FLAT_MODE"), Boolean.TRUE.ToString()))
						{
							variableProcessorServiceDescription.getPropertiesExt().put("VARIABLE_HNV_FLAT_MODE", Boolean.TRUE.ToString());
						}
						this.internalVariableProcessor = (IVariableProcessor)((IServiceDescription)variableProcessorServiceDescription).createService(this.getApplication(), this);
					}
				}
				// This object listens to the processor for state-variable sync, before-submit and
				// cancel events. VARIABLES_SUBMITTED is taken from the provider when it is an
				// event source and from the processor otherwise; destroy unregisters along the
				// same split.
				if (this.internalVariableProcessor != null)
				{
					this.internalVariableProcessor.registerEventListener(IVariableRequestorBase.VARIABLES_SYNCHRONIZE_STATE_VARIABLES, (IEventListener)this);
					this.internalVariableProcessor.registerEventListener(IVariableProcessor.BEFORE_VARIABLES_SUBMITTED, (IEventListener)this);
					this.internalVariableProcessor.registerEventListener(IVariableProcessor.VARIABLES_CANCEL, (IEventListener)this);
					if (this.providerSelector is IEventSource)
					{
						((IEventSource)this.providerSelector).registerEventListener(IVariableProcessor.VARIABLES_SUBMITTED, (IEventListener)this);
					}
					else
					{
						this.internalVariableProcessor.registerEventListener(IVariableProcessor.VARIABLES_SUBMITTED, (IEventListener)this);
					}
				}
				// DATA_CHANGED from a data-area-aware provider is re-raised by onEvent under its
				// own type.
				if (this.providerSelector is IDataAreaAwareness)
				{
					IDataAreaAwareness dataAreaAwareness = (IDataAreaAwareness)this.providerSelector;
					dataAreaAwareness.registerEventListener(EventTypes.DATA_CHANGED, this);
				}
				// The RRI wrapper is bound to this provider instance.
				this.rriWrapper = new RRIWrapperHelper(this.providerSelector);
				this.endStatisticEvent(statisticEvent);
				// Exit services are set up last, once the provider exists.
				this.setupCustomerExitServices();
			}
			return this.providerSelector != null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			167, 34, 112, 179
		})]
		public virtual bool hasVariables()
		{
			// False for a provider that cannot request variables. Several methods use this to
			// decide whether state may be initialized yet.
			return this.providerSelector is IVariableRequestor && ((IVariableRequestor)this.providerSelector).hasVariables();
		}
		
		// Applies the initial state once per cycle. Pending variables are submitted first, on
		// every call, even when the state is already initialized.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 159, 123, 172, 107, 193, 167, 167, 172, 167,
			112, 140, 107, 237, 69, 107, 198, 139, 155, 107,
			171, 122, 108, 133, 205, 107, 140, 103, 199, 167,
			103, 167, 231, 70, 166, 167, 103, 107
		})]
		public virtual void initializeState()
		{
		    if (this.hasVariables() && !this.getVariableProcessorInternal().isSubmitted())
		    {
		        this.getVariableProcessor().submitVariables();
		    }
		    // dpm and initializationInProcess are set before any work. Nested calls from
		    // getCharacteristics or the state parser therefore return here, and onEvent ignores
		    // events raised meanwhile; a single STATE_CHANGED is raised at the end.
		    if (this.dpm)
		    {
		        return;
		    }
		    this.dpm = true;
		    this.initializationInProcess = true;
		    IStatisticEvent statisticEvent = this.startStatisticEvent(IStatisticEventTypes.SETUP_INITIAL_STATE);
		    bool flag = this.initialState;
		    // Order matters: the provider's default view is applied first as default state, then
		    // consumer defaults when no view is pending, then the pending view XML, so later steps
		    // override earlier ones.
		    if (providerSelector is IProviderDefaultSelectorStateSupport)
		    {
		        var providerDefaultSelectorStateSupport = (IProviderDefaultSelectorStateSupport)this.providerSelector;
		        if (providerDefaultSelectorStateSupport.hasDefaultView())
		        {
		            this.setDefaultStateByXml(providerDefaultSelectorStateSupport.getDefaultView(), true);
		        }
		    }
		    if (this.viewDefinition == null)
		    {
		        this.setConsumerDefaults();
		    }
		    if (this.viewDefinition != null)
		    {
		        // With input variables present, the view's VARIABLES node is removed so the view's
		        // variable values are not applied.
		        if (this.hasVariables() && this.getVariableProcessorInternal().hasInputVariables())
		        {
		            this.viewDefinition.restart();
		            this.viewDefinition.firstChild();
		            do
		            {
		                if (String.instancehelper_equals("VARIABLES", this.viewDefinition.getName()))
		                {
		                    this.viewDefinition.remove();
		                    break;
		                }
		            }
		            while (this.viewDefinition.next());
		        }
		        // The reader is rewound before parsing because the scan above may have moved it.
		        this.viewDefinition.restart();
		        this.setStateByXml((IDomReader)this.viewDefinition);
		        // The view is applied once. Clearing it also makes hasVariableInitialState false,
		        // and the sync flag is reset so the next sync request reads the state again.
		        this.viewDefinition = null;
		        this.viewStateVariablesSynchronized = false;
		    }
		    ((ISelector)this).getCharacteristics();
		    this.getSelectionStateSorting();
		    this.getSelectionSpaceSorting();
		    // Loading the state may have changed initialState; the entry value is put back so
		    // initialization itself does not count as a change.
		    this.initialState = flag;
		    // Formulas are refreshed after the state and structures are in place.
		    this.refreshFormulasIfNecessary();
		    this.endStatisticEvent(statisticEvent);
		    this.initializationInProcess = false;
		    this.raiseEvent(EventTypes.STATE_CHANGED);
		}
		
		public virtual IVariableProcessor getVariableProcessorInternal()
		{
			return this.internalVariableProcessor;
		}
		
		// Parses the stream with root BICS_VIEW and applies it through readStateFromDom, passing
		// readOnly as its defaultState argument.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			157, 187, 163, 140, 116, 105, 103
		})]
		private void setDefaultStateByXml(InputStream inputStream, bool readOnly)
		{
			bool isReadOnly = readOnly;
			IStatisticEvent statisticEvent = this.startProfilingEvent("SelectionObject: Default State Deserialization");
			IDomReader reader = DomReaderWriterFactory.createDomReader(this.getSessionAnchor(), inputStream, true, true, "BICS_VIEW");
			this.readStateFromDom(reader, isReadOnly);
			this.endStatisticEvent(statisticEvent);
		}
		
		// Hook for subclasses; initializeState calls it only when no view definition is pending.
		// Empty here.
		protected internal virtual void setConsumerDefaults()
		{
		}
		
		// Parses with mode 0, honouring the variable-reversal setting of the two-argument
		// overload.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 152, 105
		})]
		public virtual void setStateByXml(IDomReader reader)
		{
			this.setStateByXml(reader, 0L);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
		[LineNumberTable(1017)]
		public virtual IUnmodifiableList getCharacteristics()
		{
			return this.getCharacteristicsExt();
		}
		
		// One sorter is created over the selectable characteristics and installed on both the
		// selection state's component list and the selectable list, so sorting through it reorders
		// both. This object listens to the sorter's STATE_CHANGED.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 208, 107, 119, 127, 1, 118, 177
		})]
		public virtual IObjectSorting getSelectionStateSorting()
		{
			if (this.selectionStateSorter == null)
			{
				this.selectionStateSorter = new ObjectSorter(this.getSessionAnchor(), this.getSelectableCharacteristics());
				((IModifiableListBase)((ISelector)this).getSelectionState().getCartesianProduct().getComponents()).setObjectSorter(this.selectionStateSorter);
				((IModifiableListBase)this.getSelectableCharacteristics()).setObjectSorter(this.selectionStateSorter);
				this.selectionStateSorter.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return this.selectionStateSorter;
		}
		
		// Creates a sorter over the selection space's component list and installs it on that same
		// list; this object listens to it for STATE_CHANGED.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 197, 107, 127, 2, 127, 1, 177
		})]
		public virtual IObjectSorting getSelectionSpaceSorting()
		{
			if (this.selectionSpaceSorter == null)
			{
				this.selectionSpaceSorter = new ObjectSorter(this.getSessionAnchor(), this.getSelectionSpace().getCartesianProduct().getComponents());
				((IModifiableListBase)((ISelector)this).getSelectionSpace().getCartesianProduct().getComponents()).setObjectSorter(this.selectionSpaceSorter);
				this.selectionSpaceSorter.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return this.selectionSpaceSorter;
		}
		
		// Refreshes the formulas of two formula structures on the same axis, lower structure index
		// first. It acts only in a QueryView with exactly two structures. It stops without
		// refreshing when either structure has no formula members, when both report the same
		// index, or when no partner structure is on the axis. Example: structures at indices 1 and
		// 0 are refreshed in the order index 0, then index 1.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 247, 107, 129, 113, 161, 102, 103, 120, 107, 133, 104, 150, 161, 98, 127,
			7, 127, 17, 133, 105, 150, 193, 105, 137, 105, 105, 105, 110, 105, 105, 101,
			225, 43, 236, 93, 229, 24, 235, 107, 108, 161, 121, 127, 7, 108, 13, 41,
			232, 72
		})]
		private void refreshFormulasIfNecessary()
		{
			if (!(this is QueryView))
			{
				return;
			}
			// Any other structure count leaves formulas alone.
			if (((List)this.getStructures()).size() != 2)
			{
				return;
			}
			var arrayList = new ArrayList();
			ICharacteristicListBase structures = this.getStructures();
			Iterator it = ((List)structures).iterator();
			while (it.hasNext())
			{
				ICharacteristic structureElement = (ICharacteristic)it.next();
				// Only the first IQvStructure drives the search; the outer loop breaks after it.
				if (!(structureElement is IQvStructure))
				{
					continue;
				}
				var iQvStructure = (IQvStructure)structureElement;
				if (((List)iQvStructure.getFormulaCapabilities().getFormulaMembers()).isEmpty())
				{
					return;
				}
				Iterator it2 = ((List)iQvStructure.getAxis().getCharacteristics()).iterator();
				while (it2.hasNext())
				{
					var iQvCharacteristic = (IQvCharacteristic)it2.next();
					// The partner must be another structure on the same axis; a member with the
					// same name is the structure being examined.
					if (!iQvCharacteristic.isStructure() || String.instancehelper_equals(iQvCharacteristic.getName(), iQvStructure.getName()) || !(iQvCharacteristic is IQvStructure))
					{
						continue;
					}
					var iQvStructure2 = (IQvStructure)iQvCharacteristic;
					if (((List)iQvStructure2.getFormulaCapabilities().getFormulaMembers()).isEmpty())
					{
						return;
					}
					// The lower index goes first into the list, so its formulas are refreshed
					// first.
					int index = iQvStructure.getIndex();
					int index2 = iQvStructure2.getIndex();
					if (index < index2)
					{
						((List)arrayList).add((object)iQvStructure);
						((List)arrayList).add((object)iQvStructure2);
						break;
					}
					if (index > index2)
					{
						((List)arrayList).add((object)iQvStructure2);
						((List)arrayList).add((object)iQvStructure);
						break;
					}
					return;
				}
				break;
			}
			if (((List)arrayList).size() == 1)
			{
				return;
			}
			// Each formula member of the ordered structures is refreshed; other member kinds are
			// skipped.
			it = ((List)arrayList).iterator();
			while (it.hasNext())
			{
				var iQvStructure3 = (IQvStructure)it.next();
				Iterator it3 = ((List)iQvStructure3.getFormulaCapabilities().getFormulaMembers()).iterator();
				while (it3.hasNext())
				{
					IQvCharacteristicMember iQvCharacteristicMember = (IQvCharacteristicMember)it3.next();
					if (iQvCharacteristicMember is IQvFormula)
					{
						((IQvFormula)iQvCharacteristicMember).refresh();
					}
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 249, 108
		})]
		public virtual void raiseEvent(EventType eventType)
		{
			((IEventSourceHelper)this.eventSourceHelper).raiseEvent(eventType);
		}
		
		// Returns a new list on each call holding the structure characteristics in structure-index
		// order, looked up by name in characteristics. With no structures the list is empty. The
		// leading getCharacteristics call makes sure structures is filled.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/ICharacteristicListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
		[LineNumberTable(new byte[]
		{
			169, 4, 135, 107, 170, 142, 118, 62, 200
		})]
		public virtual ICharacteristicListBase getStructures()
		{
			((ISelector)this).getCharacteristics();
			if (this.structures == null)
			{
				return CharacteristicList.createCharacteristicList(this, 0);
			}
			ICharacteristicListBase characteristicListBase = CharacteristicList.createCharacteristicList(this, this.structures.Length);
			IStructureBase[] array = this.structures;
			int i = 0;
			int count = array.Length;
			while (i < count)
			{
				IStructureBase structureBase = array[i];
				((IModifiableList)characteristicListBase).add((object)(ICharacteristic)((IUnmodifiableList)this.characteristics).get(structureBase.getName()));
				i++;
			}
			return characteristicListBase;
		}
		
		// Keeps a key-figure structure at index 0. Example: with [A, B], adding key-figure
		// structure K gives [K, A, B] and renumbers A to 1 and B to 2, while adding plain
		// structure C gives [A, B, C] with C numbered 2. The array is replaced with a new one, one
		// longer.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 96, 107, 112, 101, 143, 107, 132, 103, 109,
			13, 206, 101, 103, 143, 103, 43, 238, 69, 135
		})]
		protected internal virtual void addStructure(IStructureBase structure)
		{
			if (this.structures == null)
			{
				IStructureBase[] array = new IStructureBase[1];
				array[0] = structure;
				this.structures = array;
				return;
			}
			IStructureBase[] array2 = new IStructureBase[this.structures.Length + 1];
			if (structure.containsKeyfigures())
			{
				array2[0] = structure;
				for (int i = 0; i < this.structures.Length; i++)
				{
					array2[i + 1] = this.structures[i];
					array2[i + 1].setStructureIndex(i + 1);
				}
			}
			else
			{
				array2[array2.Length - 1] = structure;
				array2[array2.Length - 1].setStructureIndex(array2.Length - 1);
				for (int i = 0; i < this.structures.Length; i++)
				{
					array2[i] = this.structures[i];
				}
			}
			this.structures = array2;
		}
		
		// Structures are registered in the structures array as they are created; other provider
		// characteristics become plain characteristics.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 80, 107, 141, 103, 162
		})]
		protected internal virtual ICharacteristicBase createCharacteristic(IProviderCharacteristic providerCharacteristic)
		{
			if (providerCharacteristic is IProviderStructure)
			{
				IStructureBase structureBase = Structure.createStructure(this, (IProviderStructure)providerCharacteristic);
				this.addStructure(structureBase);
				return structureBase;
			}
			return Characteristic.createCharacteristic(this, providerCharacteristic);
		}
		
		// Lets every master-data exit prepare for access to the given info objects, each inside
		// its own profiling event; other exit kinds are skipped.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 148, 220, 125, 130, 112, 127, 2, 109, 109,
			231, 57, 232, 75
		})]
		public virtual void prepareInfoObjectsForExits(IUnmodifiableList infoObjects)
		{
			if (this.exitServices != null && ((List)this.exitServices).size() > 0)
			{
				Iterator it = ((List)this.exitServices).iterator();
				while (it.hasNext())
				{
					IExitService exitService = (IExitService)it.next();
					if (exitService.getExit() is IMasterDataExit)
					{
						IStatisticEvent statisticEvent = this.startProfilingEvent(new StringBuilder("Customer exit: Master data prepare extension access of ").append(this.getName()).ToString());
						IMasterDataExit masterDataExit = (IMasterDataExit)exitService.getExit();
						masterDataExit.prepareForExtensionAccess(infoObjects.unmodifiableList());
						this.endStatisticEvent(statisticEvent);
					}
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1112)]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
		public virtual IUnmodifiableList getSelectableCharacteristics()
		{
			return this.getSelectableCharacteristicsExt();
		}
		
		// With selection state support, the state is initialized and the cached wrapper returned;
		// it is created once and listened to for STATE_CHANGED.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 35, 112, 108, 134, 107, 114, 177, 167
		})]
		public virtual ISelection getSelectionState()
		{
			if (this.providerSelector is IProviderSelectorSelectionStateSupport)
			{
				IProviderSelectorSelectionStateSupport providerSelectorSelectionStateSupport = (IProviderSelectorSelectionStateSupport)this.providerSelector;
				this.initializeState();
				if (this.selectionState == null)
				{
					this.selectionState = this.createSelection(providerSelectorSelectionStateSupport.getSelectionState());
					this.selectionState.registerEventListener(EventTypes.STATE_CHANGED, this);
				}
				return this.selectionState;
			}
			// Without support, each call returns a new EmptySelection, so two calls never give the
			// same object.
			return new EmptySelection(this);
		}
		
		// Filters the characteristics to those supporting a selection state on first call.
		// addCharacteristic and removeCharacteristic unlock and relock this list around their
		// changes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 235, 134, 139, 108, 215, 133, 140, 107, 237, 59, 232, 74
		})]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
		public virtual IUnmodifiableList getSelectableCharacteristicsExt()
		{
			this.initializeState();
			if (this.selectableCharacteristics == null)
			{
				Iterator it = this.getCharacteristics().unmodifiableIterator();
				this.selectableCharacteristics = CharacteristicList.createCharacteristicList(this, this.getCharacteristics().size());
				while (it.hasNext())
				{
					ICharacteristic characteristic = (ICharacteristic)it.next();
					if (characteristic.supportsSelectionState())
					{
						((IModifiableList)this.selectableCharacteristics).add((object)characteristic);
					}
				}
			}
			return (IUnmodifiableList)this.selectableCharacteristics;
		}
		
		// Wraps a provider selection. getEffectiveSelection builds its wrapper with true for the
		// same flag.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1146)]
		protected internal virtual ISelection createSelection(IProviderSelection providerSelection)
		{
			return new Selection(this, providerSelection, false);
		}
		
		// Returns the cached space wrapper when the provider supports a space, and an
		// EmptySelection otherwise.
		[LineNumberTable(new byte[]
		{
			164, 13, 112, 108, 134, 107, 135, 102, 109, 101,
			201, 167
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ISelection getSelectionSpace()
		{
			if (this.providerSelector is IProviderSelectorSelectionSpaceSupport)
			{
				IProviderSelectorSelectionSpaceSupport providerSelectorSelectionSpaceSupport = (IProviderSelectorSelectionSpaceSupport)this.providerSelector;
				this.initializeState();
				if (this.selectionSpace == null)
				{
					IProviderSelection selectionSpace = providerSelectorSelectionSpaceSupport.getSelectionSpace();
					// A null space from the provider yields a new EmptySelection that is not
					// cached, so the provider is asked again on the next call.
					if (selectionSpace != null)
					{
						this.selectionSpace = this.createSelection(selectionSpace);
					}
					else
					{
                        return new EmptySelection(this);
					}
				}
				return this.selectionSpace;
			}
			return new EmptySelection(this);
		}
		
		// Returns a DOM reader of the current state for the given mode.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 100, 123, 166, 107, 177
		})]
		public virtual IDomReader getStateDomReader(long mode)
		{
			// State is initialized only when no variables are pending, so a reader taken before
			// submission reflects state without forcing initialization. onEvent calls this with
			// mode 512 to capture state before submission.
			if (!this.hasVariables() || this.getVariableProcessor().isSubmitted())
			{
				this.initializeState();
			}
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			return this.serializerHelper.getStateDomReader(mode);
		}
		
		// Drops every cache derived from the provider's metadata, so the next initializeState
		// rebuilds them against the provider as it stands after submission. Lists are destroyed
		// before being released; selections, structures and sorters are just released. The info
		// provider, design-time info, command manager and document caches are kept.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 253, 135, 107, 107, 167, 107, 107, 167, 135,
			107, 107, 167, 103, 103, 103, 103, 103
		})]
		protected internal virtual void resetForInitializationAfterVariableSubmit()
		{
			// Clearing dpm is what lets initializeState run its body again.
			this.dpm = false;
			if (this.characteristics != null)
			{
				((IDestructible)this.characteristics).destroy();
				this.characteristics = null;
			}
			if (this.mdDimensions != null)
			{
				((IDestructible)this.mdDimensions).destroy();
				this.mdDimensions = null;
			}
			this.effectiveSelection = null;
			if (this.selectableCharacteristics != null)
			{
				((IDestructible)this.selectableCharacteristics).destroy();
				this.selectableCharacteristics = null;
			}
			this.selectionSpace = null;
			this.selectionState = null;
			this.structures = null;
			this.selectionSpaceSorter = null;
			this.selectionStateSorter = null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			167, 14, 109
		})]
		protected internal virtual void raiseEvent(EventType eventType, IEvent rootCause)
		{
			((IEventSourceHelper)this.eventSourceHelper).raiseEvent(eventType, rootCause);
		}
		
		// Asks the service on every call, unlike the per-object overload, which caches. A
		// BIKmBaseException is posted as an error and yields null.
		[LineNumberTable(new byte[]
		{
			165, 48, 135, 102, 191, 36, 98, 97, 127, 1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IBIResourceList getDocuments()
		{
			try
			{
				IDocumentsSelectionService documentsSelectionService = this.getDocumentsSelectionService();
				if (documentsSelectionService != null)
				{
					return documentsSelectionService.getDocuments((IDocumentsEnabled)this, null);
				}
				return null;
			}
			catch (BIKmBaseException ex)
			{
				((IMessageProducer)this.getMessageManagerBase()).addExceptionMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IObjectProviderAccess).TypeHandle), "DocumentServiceError", ex);
				return null;
			}
		}
		
		[LineNumberTable(new byte[]
		{
			167, 202, 112, 162
		})]
		public virtual bool supportsDesignTimeInfo()
		{
			return this.providerSelector is IProviderDesignTimeInfoProvider;
		}
		
		// Throws UnsupportedOperationException when the provider has no design-time info;
		// otherwise creates the info once and reuses it.
		[LineNumberTable(new byte[]
		{
			167, 220, 107, 107, 172, 167
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDesignTimeInfo getDesignTimeInfo()
		{
			if (!this.supportsDesignTimeInfo())
			{
				throw new UnsupportedOperationException("Design Time Info not supported!");
			}
			if (this.designTimeInfo == null)
			{
				this.designTimeInfo = this.createDesignTimeInfo();
			}
			return this.designTimeInfo;
		}
		
		[LineNumberTable(1629)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual CommandManager createCommandManager()
		{
			return new CommandManager(this);
		}
		
		// Creates the command manager on first use through the overridable createCommandManager;
		// processCommand calls this first so the manager exists.
		[LineNumberTable(new byte[]
		{
			165, 222, 107, 172
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICommandFactory getCommandFactory()
		{
			if (this.commandManager == null)
			{
				this.commandManager = this.createCommandManager();
			}
			return this.commandManager;
		}
		
		// Renders the reader to text with ToString and reverses the variables in that XML.
		[LineNumberTable(1655)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string reverseVariablesInXML(IDomReader original)
		{
			return this.reverseVariablesInXML(original.ToString());
		}
		
		// Serializes this selector into the writer with the given mode and restriction map, using
		// a serializer from the factory, inside a profiling event.
		[LineNumberTable(new byte[]
		{
			166, 45, 140, 118, 106, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void writeStateIntoDom(IDomWriter domWriter, long xmlMode, Map restrictions)
		{
			IStatisticEvent statisticEvent = this.startProfilingEvent("SelectionObject: Write State Into Dom");
			var stateDomSerializer = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(this.getSessionAnchor());
			stateDomSerializer.serializeSelector(this, domWriter, xmlMode, restrictions);
			this.endStatisticEvent(statisticEvent);
		}
		
		// Needs serializerHelper to parse the stream; the public callers create it first, and an
		// IllegalStateException is thrown if it is missing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 254, 107, 139
		})]
		private string reverseVariablesInXML(InputStream targetXmlStream)
		{
			if (this.serializerHelper == null)
			{
				throw new IllegalStateException();
			}
			return this.reverseVariablesInXML(this.serializerHelper.getDomReader(targetXmlStream));
		}
		
		// Parses with the given mode and not as default state.
		[LineNumberTable(new byte[]
		{
			166, 157, 107, 177, 107, 180, 140, 118, 139, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(IDomReader reader, long mode)
		{
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			// When variables are to be reversed, the reader is rendered to XML, rewritten and
			// parsed into a new reader before the selector is parsed.
			if (this.shouldReverseVariablesInXML())
			{
				reader = this.serializerHelper.getDomReader(this.reverseVariablesInXML(reader));
			}
			IStatisticEvent statisticEvent = this.startProfilingEvent("SelectionObject: State Deserialization");
			var stateDomParser = (IStateDomParser)IStateDomParser.FACTORY.instantiateObject(this.getSessionAnchor());
			stateDomParser.parseSelector((ISelector)this, reader, false, mode);
			this.endStatisticEvent(statisticEvent);
		}
		
		// Parses without a mode, passing defaultState through, and returns the parser's result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			157, 228, 67, 140, 118, 138, 103
		})]
		public bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			int isDefault = defaultState ? 1 : 0;
			IStatisticEvent statisticEvent = this.startProfilingEvent("SelectionObject: Read State Into Dom");
			var stateDomParser = (IStateDomParser)IStateDomParser.FACTORY.instantiateObject(this.getSessionAnchor());
			bool result = stateDomParser.parseSelector((ISelector)this, domReader, isDefault != 0);
			this.endStatisticEvent(statisticEvent);
			return result;
		}
		
		// Validates the state, then checks level offsets of assigned hierarchies, then lets the
		// provider synchronize unless in preparation mode. Validation runs in every case;
		// validateState only governs the hierarchy step. Example:
		// synchronizeServerStateForDrillDown passes false and skips the hierarchy check.
		[LineNumberTable(new byte[]
		{
			157, 159, 73, 168, 102, 198, 102, 112, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void synchronizeServerStateInternal(bool allowNotExistingValues, bool preparationMode, bool validateState)
		{
			int allowMissing = allowNotExistingValues ? 1 : 0;
			int validateRequested = validateState ? 1 : 0;
			int preparing = preparationMode ? 1 : 0;
			this.validateStateAllowNotExistingValues(allowMissing != 0);
			if (validateRequested != 0)
			{
				this.optimizeHierarchy();
			}
			// In preparation mode the provider is not asked to synchronize, so nothing reaches the
			// server.
			if (preparing == 0 && this.providerSelector is IProviderServerSynchronizationSupport)
			{
				((IProviderServerSynchronizationSupport)this.providerSelector).synchronizeServerState();
			}
		}
		
		// Maps the flag to validateStateInternal(!allow, allow): allowing missing values switches
		// off resetting dynamic state. It returns the OR of the component validation results, or
		// false when validation already ran for this state.
		[LineNumberTable(2197)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool validateStateAllowNotExistingValues(bool allowNotExistingValues)
		{
			int allowMissing = allowNotExistingValues ? 1 : 0;
			int resetDynamic;
			if (allowMissing != 0)
			{
				resetDynamic = 0;
			}
			else
			{
				resetDynamic = 1;
			}
			return this.validateStateInternal(resetDynamic != 0, allowMissing != 0);
		}
		
		// For each characteristic with a hierarchy, runs the level offset check when that
		// hierarchy asks for automatic checking.
		[LineNumberTable(new byte[]
		{
			167, 93, 125, 107, 103, 107, 231, 60, 232, 73
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void optimizeHierarchy()
		{
			Iterator it = ((ISelector)this).getCharacteristics().iterator();
			while (it.hasNext())
			{
				var characteristic = (ICharacteristic)it.next();
				if (characteristic.isHierarchyAssigned())
				{
					IHierarchy hierarchy = characteristic.getHierarchy();
					if (hierarchy.isLevelOffsetAutoCheck())
					{
						hierarchy.checkLevelOffsetDrillLevel();
					}
				}
			}
		}
		
		[LineNumberTable(2121)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual IDesignTimeInfo createDesignTimeInfo()
		{
			return DesignTimeInfo.createDesignTimeInfo(this, this.providerSelector);
		}
		
		// Validates the selection state once per state; a second call returns false until onEvent
		// clears stateValidated. While variables are still pending the components are not checked,
		// but the state is still marked validated. Characteristic selections with entries are
		// validated with the reset flag and the inverse of allowNotExistingValues, empty ones are
		// skipped, and other component types validate with both flags true. The result is the OR
		// of all component results.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			157, 104, 102, 107, 162, 130, 123, 167, 131, 127,
			6, 100, 142, 145, 105, 114, 127, 0, 157, 101,
			243, 52, 236, 80, 168, 135
		})]
		private bool validateStateInternal(bool resetDynamicState, bool allowNotExistingValues)
		{
			int resetDynamic = resetDynamicState ? 1 : 0;
			int allowMissing = allowNotExistingValues ? 1 : 0;
			if (!this.stateValidated)
			{
				int num = 0;
				// Reading the selection state here would initialize it, which is not allowed while
				// variables are pending.
				if (!this.hasVariables() || this.getVariableProcessor().isSubmitted())
				{
					ISelection selectionState = this.getSelectionState();
					int num2 = 0;
					Iterator it = ((List)selectionState.getCartesianProduct().getComponents()).iterator();
					while (it.hasNext())
					{
						IComponentList componentList = (IComponentList)it.next();
						IComponentList component = componentList;
						ICharacteristic characteristic = (ICharacteristic)((IComponent)component).getInfoObject();
						if (((ISelectionComponent)component).getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)
						{
							IComponentList componentList2 = (IComponentList)component;
							if (((List)componentList2.getComponents()).size() > 0)
							{
								int num3 = num;
								IComponentList component2 = component;
								ISelectionCapabilities selectionStateCapabilities = characteristic.getSelectionStateCapabilities();
								int num4 = resetDynamic;
								int num5;
								if (allowMissing != 0)
								{
									num5 = 0;
								}
								else
								{
									num5 = 1;
								}
								// Example: validateState() leads to validate(caps, true, true),
								// while validateStateAllowNotExistingValues(true) leads to
								// validate(caps, false, false).
								num = (num3 | (((IComponent)component2).validate(selectionStateCapabilities, num4 != 0, num5 != 0) ? 1 : 0));
								// Inside the size check above this term is always 0, so the
								// empty-state resetDynamic does not come from this line.
								num2 |= ((((List)componentList2.getComponents()).size() != 0) ? 0 : 1);
							}
						}
						else
						{
							// Non-characteristic components always reset dynamic state and reject
							// missing values, whatever the caller asked for.
							num |= (((IComponent)component).validate(characteristic.getSelectionStateCapabilities(), true, true) ? 1 : 0);
						}
					}
					// Written only when the components were examined; otherwise the earlier value
					// stays.
					this.validationResultSelectionStateEmpty = (num2 != 0);
				}
				this.stateValidated = true;
				return num != 0;
			}
			return false;
		}
		
		// Resets dynamic state and rejects values that no longer exist.
		[LineNumberTable(2192)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool validateState()
		{
			return this.validateStateInternal(true, false);
		}
		
		[LineNumberTable(new byte[]
		{
			167, 4, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void raiseEvent(EventType eventType, object data)
		{
			((IEventSourceHelper)this.eventSourceHelper).raiseEvent(eventType, data);
		}
		
		// Before state initialization, design-time info answers without initializing. Afterwards,
		// or without design-time info, the state is initialized and the provider's name returned.
		[LineNumberTable(new byte[]
		{
			165, 134, 118, 174, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			if (!this.dpm && this.supportsDesignTimeInfo())
			{
				return this.getDesignTimeInfo().getName();
			}
			this.initializeState();
			return this.providerSelector.getName();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 40, 105
		})]
		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			this.writeStateIntoDom(domWriter, mode, null);
		}
		
		// Builds the dimension list once after initializing state, wrapping each provider
		// dimension in an MdDimension set up against this selector. The list is locked even when
		// it is empty.
		[LineNumberTable(new byte[]
		{
			169, 113, 102, 107, 113, 112, 108, 103, 102, 120,
			103, 105, 238, 61, 232, 71, 140
		})]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdDimension;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IModifiableList getMdDimensions()
		{
			this.initializeState();
			if (this.mdDimensions == null)
			{
				this.mdDimensions = ModifiableList.createModifiableList(this.getSessionAnchor());
				if (this.providerSelector is IProviderDimensionSupport)
				{
					IProviderDimensionSupport providerDimensionSupport = (IProviderDimensionSupport)this.providerSelector;
					Collection mdDimensions = providerDimensionSupport.getMdDimensions();
					// A provider that supports dimensions but returns null yields an empty list.
					if (mdDimensions != null)
					{
						Iterator it = mdDimensions.iterator();
						while (it.hasNext())
						{
							IProviderMdDimension provider = (IProviderMdDimension)it.next();
							var mdDimension = new MdDimension();
							mdDimension.setupDimension(this, provider);
							((IModifiableList)this.mdDimensions).add((object)mdDimension);
						}
					}
				}
				((IModifiableListBase)this.mdDimensions).setLocked(true);
			}
			return this.mdDimensions;
		}
		
		// Returns a fresh provider-backed selection after initializing state, or an EmptySelection
		// when the provider has no selection state support.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			167, 238, 112, 108, 102, 175
		})]
		public virtual ISelection createSelection()
		{
			if (this.providerSelector is IProviderSelectorSelectionStateSupport)
			{
				var optionalSupport = (IProviderSelectorSelectionStateSupport)this.providerSelector;
				this.initializeState();
				return this.createSelection(optionalSupport.createSelection());
			}
			return new EmptySelection(this);
		}
		
		// Looks the name up in the characteristic list, which initializes state on first use; the
		// lookup's behaviour for unknown names is the list's.
		[LineNumberTable(new byte[]
		{
			163, 123, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICharacteristicBase getCharacteristic(string name)
		{
			IUnmodifiableList characteristicsExt = this.getCharacteristics();
			return (ICharacteristicBase)characteristicsExt.get(name);
		}
		
		// With no structures, the shared characteristic list itself is returned rather than a
		// copy. Otherwise a new list holds the characteristics for which isStructure is false.
		[LineNumberTable(new byte[]
		{
			169, 21, 135, 107, 167, 154, 125, 135, 107, 232,
			60, 232, 72
		})]
		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/ICharacteristicListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICharacteristicListBase getCharacteristicsWithoutStructures()
		{
			((ISelector)this).getCharacteristics();
			if (this.structures == null)
			{
				return this.characteristics;
			}
			ICharacteristicListBase characteristicListBase = CharacteristicList.createCharacteristicList(this, ((List)this.characteristics).size() - this.structures.Length);
			Iterator it = ((List)this.characteristics).iterator();
			while (it.hasNext())
			{
				ICharacteristic characteristic = (ICharacteristic)it.next();
				ICharacteristicBase characteristicBase = (ICharacteristicBase)characteristic;
				if (!characteristicBase.isStructure())
				{
					((IModifiableList)characteristicListBase).add((object)characteristicBase);
				}
			}
			return characteristicListBase;
		}
		
		// Returns null for an index outside the structures array or when there are none.
		// addStructure keeps a key-figure structure at index 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 179, 134, 135, 127, 0, 162
		})]
		public virtual IStructureBase getStructure(int index)
		{
			this.initializeState();
			((ISelector)this).getCharacteristics();
			if (this.structures == null || index < 0 || index >= this.structures.Length)
			{
				return null;
			}
			return this.structures[index];
		}
		
		public virtual IProviderSelector getProviderObject()
		{
			return this.providerSelector;
		}
		
		[LineNumberTable(new byte[]
		{
			110, 170
		})]
		static SelectionObject()
		{
			SelectionObject.EMPTY_UNMODIFIABLE_LIST = ModifiableList.createEmptyUnmodifiableList();
		}
		
		// Starts with no provider, no initialized state and initialState true; the provider and
		// helpers come later from setupService and isApplicable.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			108, 232, 75, 231, 82, 135, 231, 74, 167, 231,
			91, 231, 80, 167, 236, 159, 166
		})]
		public SelectionObject()
		{
			this.dpm = false;
			this.initializationInProcess = false;
			this.initialState = true;
			this.localObjectIdCounter = 0;
			this.documentMap = null;
			this.darkMemberCreationMode = false;
			this.m_hierarchyLiteralPriorities = new HierarchyLiteralPriorities(this);
			this.providerServiceDescription = null;
		}
		
		// Creates the event helper after the base setup; no event can be raised or listener
		// registered before this runs.
		[LineNumberTable(new byte[]
		{
			160, 145, 107, 114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, IApplicationBase application, IServiceResourceDescription systemDescription)
		{
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
			this.eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(this.getSessionAnchor(), this);
		}
		
		// Parses the pre-selection space, if any, and passes its provider-side selection to the
		// provider description. This relies on providerServiceDescription already being built by
		// isApplicable.
		[LineNumberTable(new byte[]
		{
			162, 98, 102, 103, 107, 135, 112, 118, 172
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void postInitialization()
		{
			base.postInitialization();
			ISelectorServiceDescriptionGeneric internalServiceDescription = this.getInternalServiceDescription();
			if (internalServiceDescription.getPreSelectionSpaceXml() != null)
			{
				this.initPreSpaceSelection(internalServiceDescription);
				if (this.preSpaceSelection is IObjectProviderAccess)
				{
					IProviderSelection providerSelection = (IProviderSelection)((IObjectProviderAccess)this.preSpaceSelection).getProviderObject();
					this.providerServiceDescription.setPreSelectionSpace(providerSelection);
				}
			}
		}
		
		// Runs isApplicable and initializes state at once only when the provider has no variables.
		// Otherwise initialization waits for the submission event or the first initializeState
		// call, which submits the variables itself.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 142, 167, 172, 139, 198, 103
		})]
		public override void initialization()
		{
			this.isApplicable();
			IStatisticEvent statisticEvent = this.startProfilingEvent("Initialize SelectionObject if required and possible");
			if (!this.hasVariables())
			{
				this.initializeState();
			}
			this.endStatisticEvent(statisticEvent);
		}
		
		// Increments before returning, so ids start at 1; past int.MaxValue the counter wraps,
		// since C# arithmetic is unchecked by default.
		[LineNumberTable(952)]
		public virtual int getNewLocalId()
		{
			this.localObjectIdCounter = this.localObjectIdCounter + 1;
			return this.localObjectIdCounter;
		}
		
		[LineNumberTable(new byte[]
		{
			163, 129, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICharacteristicBase getCharacteristicBase(string name)
		{
			IUnmodifiableList characteristicsExt = this.getCharacteristics();
			return (ICharacteristicBase)characteristicsExt.get(name);
		}
		
		// Appends to the locked characteristic list by unlocking around the add. A characteristic
		// with selection state also joins the selectable list and gets its selection state
		// created. It is not added to structures or registered as a listener here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 185, 103, 108, 109, 140, 139, 103, 108, 109,
			140, 135
		})]
		public virtual void addCharacteristic(ICharacteristic characteristic)
		{
			((ISelector)this).getCharacteristics();
			((IModifiableListBase)this.characteristics).setLocked(false);
			((IModifiableList)this.characteristics).add((object)characteristic);
			((IModifiableListBase)this.characteristics).setLocked(true);
			if (characteristic.supportsSelectionState())
			{
				this.getSelectableCharacteristics();
				((IModifiableListBase)this.selectableCharacteristics).setLocked(false);
				((IModifiableList)this.selectableCharacteristics).add((object)characteristic);
				((IModifiableListBase)this.selectableCharacteristics).setLocked(true);
				characteristic.getSelectionState();
			}
		}
		
		// Removes the characteristic from both lists. For a selectable characteristic it also
		// removes the matching selection state component, if any.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 204, 135, 139, 103, 108, 109, 140, 145, 110,
			119, 104, 229, 61, 232, 72, 108, 109, 108
		})]
		public virtual void removeCharacteristic(ICharacteristic characteristic)
		{
			((ISelector)this).getCharacteristics();
			if (characteristic.supportsSelectionState())
			{
				this.getSelectableCharacteristics();
				((IModifiableListBase)this.selectableCharacteristics).setLocked(false);
				((IModifiableList)this.selectableCharacteristics).remove((object)characteristic);
				((IModifiableListBase)this.selectableCharacteristics).setLocked(true);
				IModifiableList components = this.getSelectionState().getCartesianProduct().getComponents();
				for (int i = 0; i < components.size(); i++)
				{
					// Components are matched by reference on their info object, and only the first
					// match is removed.
					if (((IComponentList)components.get(i)).getInfoObject() == characteristic)
					{
						components.remove(i);
						break;
					}
				}
			}
			((IModifiableListBase)this.characteristics).setLocked(false);
			((IModifiableList)this.characteristics).remove((object)characteristic);
			((IModifiableListBase)this.characteristics).setLocked(true);
		}
		
		// Uses the provider's effective selection only when the selection space is not "all" and
		// the provider supports effective selections. Other cases fall back to the selection
		// state.
		[LineNumberTable(new byte[]
		{
			164, 52, 112, 112, 140, 107, 166, 112, 177, 107,
			115, 177, 199
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ISelection getEffectiveSelection()
		{
			if (this.providerSelector is IProviderSelectorSelectionSpaceSupport && !this.getSelectionSpace().isAll())
			{
				IProviderSelectorSelectionSpaceSupport providerSelectorSelectionSpaceSupport = (IProviderSelectorSelectionSpaceSupport)this.providerSelector;
				if (providerSelectorSelectionSpaceSupport.supportsEffectiveSelection())
				{
					this.initializeState();
					// The server state is synchronized on every such call before the cache is
					// read.
					if (this.providerSelector is IProviderServerSynchronizationSupport)
					{
						((IProviderServerSynchronizationSupport)this.providerSelector).synchronizeServerState();
					}
					if (this.effectiveSelection == null)
					{
						// The wrapper is created once, flagged as effective and marked not
						// semantically changeable.
						this.effectiveSelection = new Selection(this, providerSelectorSelectionSpaceSupport.getEffectiveSelection(), true);
						((Selection)this.effectiveSelection).setSemanticallyChangeable(false);
					}
					return this.effectiveSelection;
				}
			}
			return ((ISelector)this).getSelectionState();
		}
		
		// Destroys the characteristic lists, removes the listeners isApplicable registered,
		// releases the provider and document service through the application and then runs the
		// base destroy.
		[LineNumberTable(new byte[]
		{
			164, 79, 107, 108, 107, 167, 135, 107, 107, 199,
			107, 112, 113, 113, 118, 113, 101, 113, 113, 113,
			177, 199, 135, 102, 109, 167, 107, 109, 103, 103,
			199, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			// The characteristic list is unlocked first, then destroyed.
			if (this.characteristics != null)
			{
				((IModifiableListBase)this.characteristics).setLocked(false);
				((IDestructible)this.characteristics).destroy();
				this.characteristics = null;
			}
			this.mdDimensions = null;
			if (this.selectableCharacteristics != null)
			{
				((IDestructible)this.selectableCharacteristics).destroy();
				this.selectableCharacteristics = null;
			}
			// Listeners come off along the same split isApplicable used for VARIABLES_SUBMITTED:
			// from the provider when it is an event source, otherwise from the processor.
			if (this.internalVariableProcessor != null)
			{
				if (this.providerSelector is IEventSource)
				{
					this.internalVariableProcessor.unregisterEventListener(IVariableRequestorBase.VARIABLES_SYNCHRONIZE_STATE_VARIABLES, this);
					this.internalVariableProcessor.unregisterEventListener(IVariableProcessor.BEFORE_VARIABLES_SUBMITTED, this);
					((IEventSource)this.providerSelector).unregisterEventListener(IVariableProcessor.VARIABLES_SUBMITTED, this);
					this.internalVariableProcessor.unregisterEventListener(IVariableProcessor.VARIABLES_CANCEL, this);
				}
				else
				{
					this.internalVariableProcessor.unregisterEventListener(IVariableRequestorBase.VARIABLES_SYNCHRONIZE_STATE_VARIABLES, this);
					this.internalVariableProcessor.unregisterEventListener(IVariableProcessor.BEFORE_VARIABLES_SUBMITTED, this);
					this.internalVariableProcessor.unregisterEventListener(IVariableProcessor.VARIABLES_SUBMITTED, this);
					this.internalVariableProcessor.unregisterEventListener(IVariableProcessor.VARIABLES_CANCEL, this);
				}
				this.internalVariableProcessor = null;
			}
			// Without an application, the provider and document service stay referenced.
			IApplicationBase application = this.getApplication();
			if (application != null)
			{
				application.releaseService((IService)this.providerSelector, this);
				this.providerSelector = null;
				if (this.documentSelectionService != null)
				{
					application.releaseService((IService)this.documentSelectionService, this);
					this.documentSelectionService = null;
					this.documentServiceAccessed = false;
					this.documentMap = null;
				}
			}
			base.destroy();
		}
		
		protected internal virtual bool inInitialization()
		{
			return this.initializationInProcess;
		}
		
		// Handles events only outside initialization. Any event outside the variable family clears
		// initialState. Sync requests hand the current state to the provider. Before submission,
		// the current state is captured into viewDefinition; after the provider's submission,
		// caches are reset and state reinitialized, which replays it. Document changes prune
		// documentMap, and other events clear validation and are re-raised.
		[LineNumberTable(new byte[]
		{
			164, 139, 139, 103, 112, 167, 117, 209, 139, 112,
			107, 114, 118, 167, 165, 107, 127, 3, 107, 191,
			1, 107, 242, 69, 156, 107, 166, 198, 139, 139,
			130, 112, 172, 102, 139, 107, 124, 141, 101, 167,
			101, 199, 107, 127, 1, 203, 165, 103, 135, 112,
			103, 123, 103, 107, 112, 103, 191, 6, 112, 107,
			101, 236, 70, 117, 199
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void onEvent(IEvent @event)
		{
			if (!this.initializationInProcess)
			{
				EventType type = @event.getType();
				if (!type.isDescendant(IVariableProcessor.VARIABLES_BASE))
				{
					this.initialState = false;
				}
				// The disaggregation-mode event makes the provider synchronize; the cast assumes
				// the provider supports server synchronization.
				if (String.instancehelper_equalsIgnoreCase(type.ToString(), "bics.internal.datacell.set_disaggr_mode"))
				{
					((IProviderServerSynchronizationSupport)this.providerSelector).synchronizeServerState();
				}
				// A state-variable sync hands mode 512 state to the provider and keeps it in
				// viewDefinition. The flag blocks repeats until an event outside the variable
				// family clears it.
				if (type == IVariableRequestorBase.VARIABLES_SYNCHRONIZE_STATE_VARIABLES)
				{
					if (this.providerSelector is IProviderStateVariableSynchronization && !this.viewStateVariablesSynchronized)
					{
						this.viewDefinition = this.getStateDomReader(512L);
						((IProviderStateVariableSynchronization)this.providerSelector).synchronizeStateVariables(this.viewDefinition);
						this.viewStateVariablesSynchronized = true;
					}
				}
				else
				{
					// State is captured before submission only when the event comes from the
					// provider or this processor and no view is pending. There must also be either
					// no processor or one with input variables that is already submitted.
					if (type == IVariableProcessor.BEFORE_VARIABLES_SUBMITTED && (@event.getSourceObject() == this.providerSelector || @event.getSourceObject() == this.internalVariableProcessor) && (this.internalVariableProcessor == null || (this.internalVariableProcessor.hasInputVariables() && this.internalVariableProcessor.isSubmitted())) && this.viewDefinition == null)
					{
						this.viewDefinition = this.getStateDomReader(512L);
					}
					if (type == IVariableProcessor.VARIABLES_SUBMITTED && @event.getSourceObject() == this.providerSelector)
					{
						// On a resubmission after initialization, the caches are torn down first;
						// initializeState then rebuilds them and applies the captured
						// viewDefinition.
						if (this.dpm)
						{
							this.resetForInitializationAfterVariableSubmit();
						}
						this.initializeState();
					}
					// Checked again because initializeState above sets and clears the flag;
					// re-raising happens only outside initialization.
					if (!this.initializationInProcess)
					{
						// A query-view member drops just its cache entry. Another characteristic
						// member, or data that is not document-enabled, clears the whole map.
						// Other document-enabled objects leave the cache as it is.
						if (type == EventTypes.DOCUMENTS_CHANGED)
						{
							IDocumentsEnabled documentsEnabled = null;
							if (@event.getData() is IDocumentsEnabled)
							{
								documentsEnabled = (IDocumentsEnabled)@event.getData();
							}
							if (documentsEnabled != null)
							{
								if (documentsEnabled is ICharacteristicMember)
								{
									if (documentsEnabled is IQvCharacteristicMember)
									{
										if (this.documentMap != null && this.documentMap.containsKey(documentsEnabled))
										{
											this.documentMap.remove(documentsEnabled);
										}
									}
									else
									{
										this.documentMap = null;
									}
								}
							}
							else
							{
								this.documentMap = null;
							}
							// The event is re-raised only when its data is a data cell or a
							// document-enabled object.
							if (@event.getData() != null && (@event.getData() is IRsDataCellInternal || @event.getData() is IDocumentsEnabled))
							{
								this.raiseEvent(EventTypes.DOCUMENTS_CHANGED);
							}
						}
						else
						{
							// Every non-document event invalidates validation, so
							// validateStateInternal runs again on the next request.
							this.validationResultSelectionStateEmpty = false;
							this.stateValidated = false;
							// Data changes, submission events and custom parameter changes are
							// re-raised under their own type; submissions also raise a selector
							// STATE_CHANGED.
							if (type.isDescendant(EventTypes.DATA_CHANGED))
							{
								this.raiseEvent(type);
							}
							else if (type == IVariableProcessor.BEFORE_VARIABLES_SUBMITTED || type == IVariableProcessor.VARIABLES_SUBMITTED)
							{
								this.raiseEvent(type);
								this.raiseEvent(ISelector.STATE_CHANGED);
							}
							else if (type == EventTypes.CUSTOM_PARAMETERS_CHANGED)
							{
								this.raiseEvent(type);
							}
							else if (@event.getRootCauseNotNull().getType() != IVariableProcessor.VARIABLE_VALUE_CANCELED && type != IVariableProcessor.VARIABLES_CANCEL)
							{
								// Cancellation events, and events whose root cause is a canceled
								// value, are not re-raised. A document application change becomes
								// a plain STATE_CHANGED, and anything else a selector
								// STATE_CHANGED carrying the original event as root cause.
								if (@event.getType() == EventTypes.DOCUMENTS_APPLICATION_CHANGED)
								{
									this.raiseEvent(EventTypes.STATE_CHANGED);
								}
								else
								{
									this.raiseEvent(ISelector.STATE_CHANGED, @event);
								}
							}
						}
					}
					// Any event outside the variable family lets the next state-variable sync
					// request read the state again.
					if (!@event.getType().isDescendant(IVariableProcessor.VARIABLES_BASE))
					{
						this.viewStateVariablesSynchronized = false;
					}
				}
			}
		}
		
		public virtual bool isInitialState()
		{
			return this.initialState;
		}
		
		public virtual bool isStateInitialized()
		{
			return this.dpm;
		}
		
		// A non-null document list answers by its size, so an empty list gives false without
		// asking the document application manager; only a null list falls through.
		[LineNumberTable(new byte[]
		{
			165, 35, 103, 102, 144, 107, 148
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasDocuments()
		{
			IBIResourceList documents = this.getDocuments();
			if (documents != null)
			{
				int hasDocs;
				if (documents.size() > 0)
				{
					hasDocs = 1;
				}
				else
				{
					hasDocs = 0;
				}
				return (byte)hasDocs != 0;
			}
			// The manager exists only when isApplicable found this to be an IQueryView, so the
			// cast holds whenever it is reached.
			return this.documentApplicationManagerService != null && this.documentApplicationManagerService.hasAssignedDocumentApplication((IQueryView)this);
		}
		
		public override bool isShareable()
		{
			return false;
		}
		
		// Before initialization, a new object built from design-time info is returned each time
		// and not cached. Afterwards one object is built from the provider and kept, wrapping the
		// base info provider when the provider exposes one.
		[LineNumberTable(new byte[]
		{
			165, 102, 118, 255, 10, 69, 139, 130, 112, 145,
			102, 211, 108, 185
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMdInfoProvider getInfoProvider()
		{
			if (!this.dpm && this.supportsDesignTimeInfo())
			{
				return new MdInfoProvider(this, this.getDesignTimeInfo().getInfoProvider().getName(), this.getDesignTimeInfo().getInfoProvider().getText());
			}
			if (this.infoProvider == null)
			{
				MdInfoProvider mdInfoProvider = null;
				if (this.providerSelector is IProviderBaseInfoProviderSupport)
				{
					IProviderMetaObject baseInfoProvider = ((IProviderBaseInfoProviderSupport)this.providerSelector).getBaseInfoProvider();
					if (baseInfoProvider != null)
					{
						mdInfoProvider = new MdInfoProvider(this, baseInfoProvider.getName(), baseInfoProvider.getText());
					}
				}
				IProviderMetaObject infoProvider = this.providerSelector.getInfoProvider();
				this.infoProvider = new MdInfoProvider(this, infoProvider.getName(), infoProvider.getText(), mdInfoProvider);
			}
			return this.infoProvider;
		}
		
		[LineNumberTable(1523)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MetaObjectType getType()
		{
			return MetaObjectType.QUERY_VIEW;
		}
		
		// Returns the provider's text, avoiding initialization where it can.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 145, 112, 122, 174, 118, 174, 102
		})]
		public virtual string getText()
		{
			// A provider that can give its text without initializing is asked directly; otherwise
			// design-time info answers before initialization, and only then is state initialized.
			if (this.providerSelector is IProviderCapability && ((IProviderCapability)this.providerSelector).supports(ProviderSelectorCapability.TEXT_WITHOUT_INITIALIZING))
			{
				return this.providerSelector.getText();
			}
			if (!this.dpm && this.supportsDesignTimeInfo())
			{
				return this.getDesignTimeInfo().getText();
			}
			this.initializeState();
			return this.providerSelector.getText();
		}
		
		// Before initialization, design-time info answers; otherwise a provider with life-cycle
		// information is asked after initializing, and null is returned without it. The three
		// sibling getters below follow the same pattern.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 160, 118, 174, 112, 102, 179
		})]
		public virtual Date getCreatedOn()
		{
			if (!this.dpm && this.supportsDesignTimeInfo())
			{
				return this.getDesignTimeInfo().getCreatedOn();
			}
			if (this.providerSelector is ILifeCycleInformation)
			{
				this.initializeState();
				return ((ILifeCycleInformation)this.providerSelector).getCreatedOn();
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 174, 118, 174, 112, 102, 179
		})]
		public virtual Date getUpdatedOn()
		{
			if (!this.dpm && this.supportsDesignTimeInfo())
			{
				return this.getDesignTimeInfo().getUpdatedOn();
			}
			if (this.providerSelector is ILifeCycleInformation)
			{
				this.initializeState();
				return ((ILifeCycleInformation)this.providerSelector).getUpdatedOn();
			}
			return null;
		}
		
		[LineNumberTable(new byte[]
		{
			165, 188, 118, 174, 112, 102, 179
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getUpdatedBy()
		{
			if (!this.dpm && this.supportsDesignTimeInfo())
			{
				return this.getDesignTimeInfo().getUpdatedBy();
			}
			if (this.providerSelector is ILifeCycleInformation)
			{
				this.initializeState();
				return ((ILifeCycleInformation)this.providerSelector).getUpdatedBy();
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 202, 118, 174, 112, 102, 179
		})]
		public virtual string getCreatedBy()
		{
			if (!this.dpm && this.supportsDesignTimeInfo())
			{
				return this.getDesignTimeInfo().getCreatedBy();
			}
			if (this.providerSelector is ILifeCycleInformation)
			{
				this.initializeState();
				return ((ILifeCycleInformation)this.providerSelector).getCreatedBy();
			}
			return null;
		}
		
		// Always initializes state before asking the provider, unlike the life-cycle getters
		// above.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 216, 102
		})]
		public virtual Date getDueDate()
		{
			this.initializeState();
			return this.providerSelector.getDueDate();
		}
		
		// Ensures the command manager exists, then hands the command to it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 241, 103
		})]
		public virtual ICommandResult processCommand(ICommandParameterList command)
		{
			this.getCommandFactory();
			return this.commandManager.processCommand(command);
		}
		
		// Initializes state only when no variables are pending, then serializes through the helper
		// inside a profiling event; the overload below does the same into a stream.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 65, 140, 123, 166, 107, 177, 141, 103
		})]
		public virtual string getStateXml(long mode)
		{
			IStatisticEvent statisticEvent = this.startProfilingEvent("SelectionObject: State Serialization");
			if (!this.hasVariables() || this.getVariableProcessor().isSubmitted())
			{
				this.initializeState();
			}
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			string stateXml = this.serializerHelper.getStateXml(mode);
			this.endStatisticEvent(statisticEvent);
			return stateXml;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 83, 140, 123, 166, 107, 177, 141, 103
		})]
		public virtual void getStateXml(OutputStream outputStream, long mode)
		{
			IStatisticEvent statisticEvent = this.startProfilingEvent("SelectionObject: State Serialization");
			if (!this.hasVariables() || this.getVariableProcessor().isSubmitted())
			{
				this.initializeState();
			}
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			this.serializerHelper.getStateXml(outputStream, mode);
			this.endStatisticEvent(statisticEvent);
		}
		
		public virtual bool supportsSetState()
		{
			return true;
		}
		
		// Unlike the mode overloads, this one leaves parsing to the serializer helper after the
		// optional variable reversal.
		[LineNumberTable(new byte[]
		{
			166, 118, 140, 107, 177, 107, 169, 140, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(string xml)
		{
			IStatisticEvent statisticEvent = this.startProfilingEvent("SelectionObject: State Deserialization");
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			if (this.shouldReverseVariablesInXML())
			{
				xml = this.reverseVariablesInXML(xml);
			}
			this.serializerHelper.setStateByXml(xml);
			this.endStatisticEvent(statisticEvent);
		}
		
		// The stream is read through serializerHelper before reversal, which is why the helper is
		// created first.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 135, 140, 107, 177, 107, 114, 101, 172, 103
		})]
		public virtual void setStateByXml(InputStream inputStream)
		{
			IStatisticEvent statisticEvent = this.startProfilingEvent("SelectionObject: State Deserialization");
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			if (this.shouldReverseVariablesInXML())
			{
				this.serializerHelper.setStateByXml(this.reverseVariablesInXML(inputStream));
			}
			else
			{
				this.serializerHelper.setStateByXml(inputStream);
			}
			this.endStatisticEvent(statisticEvent);
		}
		
		// The mode overloads parse through the state parser themselves, with the given mode and
		// not as default state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 175, 140, 107, 177, 98, 107, 115, 101, 173,
			118, 139, 103
		})]
		public virtual void setStateByXml(InputStream inputStream, long mode)
		{
			IStatisticEvent statisticEvent = this.startProfilingEvent("SelectionObject: State Deserialization");
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			IDomReader reader;
			if (this.shouldReverseVariablesInXML())
			{
				reader = this.serializerHelper.getDomReader(this.reverseVariablesInXML(inputStream));
			}
			else
			{
				reader = this.serializerHelper.getDomReader(inputStream);
			}
			var stateDomParser = (IStateDomParser)IStateDomParser.FACTORY.instantiateObject(this.getSessionAnchor());
			stateDomParser.parseSelector((ISelector)this, reader, false, mode);
			this.endStatisticEvent(statisticEvent);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 196, 140, 107, 177, 98, 107, 115, 101, 141,
			118, 139, 103
		})]
		public virtual void setStateByXml(string xml, long mode)
		{
			IStatisticEvent statisticEvent = this.startProfilingEvent("SelectionObject: State Deserialization");
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			IDomReader reader;
			if (this.shouldReverseVariablesInXML())
			{
				reader = this.serializerHelper.getDomReader(this.reverseVariablesInXML(xml));
			}
			else
			{
				reader = this.serializerHelper.getDomReader(xml);
			}
			var stateDomParser = (IStateDomParser)IStateDomParser.FACTORY.instantiateObject(this.getSessionAnchor());
			stateDomParser.parseSelector((ISelector)this, reader, false, mode);
			this.endStatisticEvent(statisticEvent);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 239, 108
		})]
		public virtual void raiseEvent(IEvent @event)
		{
			((IEventSourceHelper)this.eventSourceHelper).raiseEvent(@event);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			167, 19, 109
		})]
		public virtual void registerEventListener(EventType eventType, IEventListener listener)
		{
			this.eventSourceHelper.registerEventListener(eventType, listener);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			167, 24, 109
		})]
		public virtual void unregisterEventListener(EventType eventType, IEventListener listener)
		{
			this.eventSourceHelper.unregisterEventListener(eventType, listener);
		}
		
		[LineNumberTable(1935)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EventRegistrationEnumeration getEventRegistrations()
		{
			return this.eventSourceHelper.getEventRegistrations();
		}
		
		[LineNumberTable(new byte[]
		{
			167, 43, 105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void synchronizeServerState()
		{
			this.synchronizeServerStateInternal(false, false, true);
		}
		
		[LineNumberTable(new byte[]
		{
			157, 164, 67, 105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void synchronizeServerStateAllowNotExistingValues(bool allowNotExistingValues)
		{
			this.synchronizeServerStateInternal(allowNotExistingValues, false, true);
		}
		
		[LineNumberTable(new byte[]
		{
			167, 59, 105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void synchronizeServerStateForDrillDown()
		{
			this.synchronizeServerStateInternal(false, false, false);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			157, 161, 131, 105
		})]
		protected internal virtual void synchronizeServerState(bool preparationMode)
		{
			this.synchronizeServerStateInternal(false, preparationMode, true);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2040)]
		public virtual bool hasAlternativeName()
		{
			return this.providerSelector.hasAlternativeName();
		}
		
		[LineNumberTable(2045)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			return this.providerSelector.getAlternativeName();
		}
		
		// True when a pending view still holds a VARIABLES node, view variable values are not
		// ignored and the provider has input variables. The reader is rewound on every path that
		// scans it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			167, 151, 123, 155, 107, 171, 122, 107, 130, 141,
			203
		})]
		public virtual bool hasVariableInitialState()
		{
			if (this.viewDefinition != null && !this.getInternalServiceDescription().getIgnoreViewVariableValues() && this.hasVariables() && this.getVariableProcessorInternal().hasInputVariables())
			{
				this.viewDefinition.restart();
				this.viewDefinition.firstChild();
				do
				{
					if (String.instancehelper_equals("VARIABLES", this.viewDefinition.getName()))
					{
						this.viewDefinition.restart();
						return true;
					}
				}
				while (this.viewDefinition.next());
				this.viewDefinition.restart();
			}
			return false;
		}
		
		public virtual IDomReader getVariableInitialState()
		{
			return this.viewDefinition;
		}
		
		// Returns the variable processor only when it is an external variable container, otherwise
		// null.
		[LineNumberTable(new byte[]
		{
			167, 178, 112, 172
		})]
		public virtual IExternalVariableContainer areVariablesAddToExternalContainer()
		{
			if (this.internalVariableProcessor is IExternalVariableContainer)
			{
				return (IExternalVariableContainer)this.internalVariableProcessor;
			}
			return null;
		}
		
		// These RRI methods delegate to the wrapper built in isApplicable and need it to have run.
		[LineNumberTable(2093)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isRRISender()
		{
			return this.rriWrapper.isRRISender();
		}
		
		[LineNumberTable(2098)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getRRIReceivers()
		{
			return this.rriWrapper.getRRIReceivers();
		}
		
		[LineNumberTable(2103)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			return this.rriWrapper.subComponentsHaveDifferentRRIReceivers();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2155)]
		public virtual bool isGenericRRISender()
		{
			return this.rriWrapper.isGenericRRISender();
		}
		
		[LineNumberTable(2160)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IResult processGenericRRI()
		{
			return this.rriWrapper.processGenericRRI();
		}
		
		// Posts the text as a PLAIN_TEXT message under BIBaseException's class; the overload below
		// adds a long text the same way.
		[LineNumberTable(new byte[]
		{
			168, 11, 127, 6
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void addDebugMessage(Level level, string shortText)
		{
			((IMessageProducer)this.getMessageManagerBase()).addMessage(level, ikvm.runtime.Util.getClassFromTypeHandle(typeof(BIBaseException).TypeHandle), "PLAIN_TEXT", new object[]
			{
				shortText
			});
		}
		
		[LineNumberTable(new byte[]
		{
			168, 25, 127, 31
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void addDebugMessage(Level level, string shortText, string longText)
		{
			((IMessageProducer)this.getMessageManagerBase()).addMessage(level, ikvm.runtime.Util.getClassFromTypeHandle(typeof(BIBaseException).TypeHandle), "PLAIN_TEXT", new object[]
			{
				shortText
			}, ikvm.runtime.Util.getClassFromTypeHandle(typeof(BIBaseException).TypeHandle), "PLAIN_TEXT", new object[]
			{
				longText
			});
		}
		
		public virtual bool isValidated()
		{
			return this.stateValidated;
		}
		
		// Validates first, which does nothing when the state was already validated, then reports
		// whether the run produced an empty selection state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 82, 103
		})]
		public virtual bool validationResultProducesEmptySelectionState()
		{
			this.validateState();
			return this.validationResultSelectionStateEmpty;
		}
		
		// Returns a new empty list when none were set, so callers always get a list; the overload
		// below returns null in the same case.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 88, 134, 139, 168
		})]
		public virtual IParameterList getCustomParameters(string @namespace)
		{
			this.initializeState();
			if (this.customParamterContainer == null)
			{
				return ParameterFactory.createParameterList();
			}
			return this.customParamterContainer.getCustomParameters(@namespace);
		}
		
		public virtual ICustomParameterContainerBase getCustomParameterContainer()
		{
			return this.customParamterContainer;
		}
		
		[LineNumberTable(new byte[]
		{
			168, 105, 107, 142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/parameter/IParameterList;>;")]
		public virtual Map getCustomParameters()
		{
			if (this.customParamterContainer != null)
			{
				return this.customParamterContainer.getCustomParameters();
			}
			return null;
		}
		
		[LineNumberTable(new byte[]
		{
			168, 113, 107, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getCustomParameterNamespaces()
		{
			if (this.customParamterContainer == null)
			{
				return new string[0];
			}
			return this.customParamterContainer.getCustomParameterNamespaces();
		}
		
		// Stores a copy, so later changes to the caller's list do not leak in, then raises
		// CUSTOM_PARAMETERS_CHANGED with this object as data.
		[LineNumberTable(new byte[]
		{
			168, 121, 134, 107, 203, 114, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCustomParameters(string @namespace, IParameterList parameterList)
		{
			this.initializeState();
			if (this.customParamterContainer == null)
			{
				this.customParamterContainer = new CustomParameterContainer();
			}
			this.customParamterContainer.setCustomParameters(@namespace, parameterList.copy());
			this.raiseEvent(EventTypes.CUSTOM_PARAMETERS_CHANGED, (object)this);
		}
		
		// Falls back to the shared empty list, so callers need no null check.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/customerexits/IExitService;>;")]
		public virtual IUnmodifiableList getCustomerExitServices()
		{
			if (this.exitServices == null)
			{
				return EMPTY_UNMODIFIABLE_LIST;
			}
			return this.exitServices;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 168, 135, 107, 162
		})]
		public virtual int countStructures()
		{
			((ISelector)this).getCharacteristics();
			if (this.structures == null)
			{
				return 0;
			}
			return this.structures.Length;
		}
		
		[LineNumberTable(new byte[]
		{
			168, 192, 106
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addSupportInformation(IDomWriter domWriter)
		{
			this.writeStateIntoDom(domWriter, 13L);
		}
		
		// Throws unless the provider supports a selection state. It returns true only when the
		// provider reports that partially contained nodes are included; other modes, or no mode
		// support, give false.
		[LineNumberTable(new byte[]
		{
			168, 224, 112, 112, 122, 98, 122, 194, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isParentNodesIncludedInSelectionState()
		{
			if (!(this.providerSelector is IProviderSelectorSelectionStateSupport))
			{
				throw new UnsupportedOperationException("Provider does not support a selection state!");
			}
			if (this.providerSelector is IProviderSelectorSelectionStateModeSupport)
			{
				if (((IProviderSelectorSelectionStateModeSupport)this.providerSelector).getSelectionStateMode() == ProviderSelectorSelectionStateMode.PARTIALLY_CONTAINED_NODES_EXCLUDED)
				{
					return false;
				}
				if (((IProviderSelectorSelectionStateModeSupport)this.providerSelector).getSelectionStateMode() == ProviderSelectorSelectionStateMode.PARTIALLY_CONTAINED_NODES_INCLUDED)
				{
					return true;
				}
			}
			return false;
		}
		
		// Always throws; callers are pointed to the object factory service instead.
		[LineNumberTable(2406)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual IObjectFactory getObjectFactory()
		{
			throw new UnsupportedOperationException("Use ObjectFactoryService.getInstance();");
		}
		
		public virtual bool supportsPreparation()
		{
			return true;
		}
		
		// On SERVICE_IS_APPLICABLE with no provider yet, it builds the provider description and
		// registers a preparation step that will create the provider, which isApplicable later
		// adopts. On SERVICE_RELEASE the call goes to a provider that supports preparation. It
		// returns true only when a step was registered or the provider reports success.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			169, 49, 98, 139, 107, 130, 107, 172, 103, 137,
			134, 99, 104, 104, 112, 140, 233, 60, 241, 72,
			135, 211, 125, 173, 107, 172, 162, 176, 112, 141,
			140, 202
		})]
		public virtual bool prepareForEvent(PreparationEvent preparationEvent, IPreparationContext context)
		{
			int prepared = 0;
			if (preparationEvent == PreparationEvent.SERVICE_IS_APPLICABLE)
			{
				if (this.providerSelector == null)
				{
					string systemAlias = null;
					if (this.getSystemDescription() != null)
					{
						systemAlias = this.getSystemDescription().getSystemAlias();
					}
					ISelectorServiceDescriptionGeneric internalServiceDescription = this.getInternalServiceDescription();
					IProviderSelectorServiceDescriptionGeneric providerSelectorServiceDescriptionGeneric = this.createProviderServiceDescription(systemAlias, internalServiceDescription);
					if (providerSelectorServiceDescriptionGeneric != null)
					{
						PreparationServiceExecutor preparationServiceExecutor = null;
						IUnmodifiableList preparationExecutorsOfSteps = context.getPreparationExecutorsOfSteps();
						// No break: the last PreparationServiceExecutor among the context's
						// executors is reused, and a new one is made only when there is none.
						for (int i = 0; i < preparationExecutorsOfSteps.size(); i++)
						{
							IPreparationExecutor preparationExecutor = (IPreparationExecutor)preparationExecutorsOfSteps.get(i);
							if (preparationExecutor is PreparationServiceExecutor)
							{
								preparationServiceExecutor = (PreparationServiceExecutor)preparationExecutor;
							}
						}
						if (preparationServiceExecutor == null)
						{
							preparationServiceExecutor = new PreparationServiceExecutor(this.getApplication(), ((IServiceWithVariablesDescription)internalServiceDescription).getVariableContainer());
						}
						this.preparationStepServiceForProvider = new PreparationStepService(this.getSessionAnchor(), context, this, preparationEvent, preparationServiceExecutor, this.providerServiceDescription, this);
						context.addPreparationStep(this.preparationStepServiceForProvider);
						if (((IServiceWithVariablesDescription)internalServiceDescription).getVariableContainer() != null)
						{
							providerSelectorServiceDescriptionGeneric.setVariableContainer(((IServiceWithVariablesDescription)internalServiceDescription).getVariableContainer());
						}
						prepared = 1;
					}
				}
			}
			else if (preparationEvent == PreparationEvent.SERVICE_RELEASE && this.providerSelector is IPreparationSupport)
			{
				IPreparationSupport preparationSupport = (IPreparationSupport)this.providerSelector;
				if (preparationSupport.supportsPreparation())
				{
					prepared = (preparationSupport.prepareForEvent(preparationEvent, context) ? 1 : 0);
				}
			}
			return prepared != 0;
		}
		
		// Renders the state as text through the converter with mode 5.
		[LineNumberTable(2526)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return StateDomConverterServices.getString(this, 5L);
		}
		
		[LineNumberTable(2552)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMdDimension getMdDimension(string name)
		{
			return (IMdDimension)this.getMdDimensions().get(name);
		}
		
		// Stores the setting and forwards it to a provider that supports dark members;
		// isApplicable forwards the stored value to a provider created later.
		[LineNumberTable(new byte[]
		{
			157, 15, 99, 135, 112, 150
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDarkMemberCreation(bool enable)
		{
			this.darkMemberCreationMode = enable;
			if (this.providerSelector is IProviderSelectorDarkMembers)
			{
				((IProviderSelectorDarkMembers)this.providerSelector).setDarkMemberCreation(this.darkMemberCreationMode);
			}
		}
		
		// The four priority methods forward to the shared HierarchyLiteralPriorities instance.
		[LineNumberTable(2572)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual HierarchyLiteralPriorities.LiteralElementType getElementByPriority(int priority)
		{
			return this.m_hierarchyLiteralPriorities.getElementByPriority(priority);
		}
		
		[LineNumberTable(2577)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual HierarchyLiteralPriorities.LiteralElementType[] getElements()
		{
			return this.m_hierarchyLiteralPriorities.getElements();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2582)]
		public virtual bool setElementPriorities(HierarchyLiteralPriorities.LiteralElementType high, HierarchyLiteralPriorities.LiteralElementType medium, HierarchyLiteralPriorities.LiteralElementType low, HierarchyLiteralPriorities.LiteralElementType lowest)
		{
			return this.m_hierarchyLiteralPriorities.setElementPriorities(high, medium, low, lowest);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			169, 169, 107
		})]
		public virtual void setPrioritiesToDefault()
		{
			this.m_hierarchyLiteralPriorities.setPrioritiesToDefault();
		}
		
		public virtual ISelection getPreSelectionSpace()
		{
			return this.preSpaceSelection;
		}

		// These forwarders expose the class methods under the return types the interfaces declare,
		// such as IUnmodifiableList for getMdDimensions.
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[NameSig("getMdDimensions", "()Ldramevel.ip.bi.base.application.base.IUnmodifiableList;")]
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		public virtual IUnmodifiableList __nfb11ec6e200dac481b7bc4ab()
		{
			return this.getMdDimensions();
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[NameSig("getCharacteristic", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;")]
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICharacteristic __n1d275685effbbb7fb822d93e(string s)
		{
			return this.getCharacteristic(s);
		}
		
		[NameSig("getStructures", "()Ldramevel.ip.bi.base.application.base.IModifiableList;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IModifiableList __n2ba931aad21f668f9e112c88()
		{
			return this.getStructures();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		[NameSig("getCharacteristicsWithoutStructures", "()Ldramevel.ip.bi.base.application.base.IModifiableList;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public virtual IModifiableList __n6d64bf2bfb5a9453157361d3()
		{
			return this.getCharacteristicsWithoutStructures();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getProviderObject", "()Ljava.lang.Object;")]
		public virtual object __nc20b234f0110dca289c14e27()
		{
			return this.getProviderObject();
		}
		
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		[NameSig("getStructure", "(I)Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureWithKeyFigureCheck;")]
		public virtual IStructureWithKeyFigureCheck __n147e3c85fb9b1e5c6549a2ba(int i)
		{
			return this.getStructure(i);
		}
		
		// Explicit interface implementations route through the forwarders above, so interface and
		// class callers reach the same methods.
		[HideFromJava]
		ICharacteristic ISelector.getCharacteristic(string a)
		{
			return this.__n1d275685effbbb7fb822d93e(a);
		}
		
		[HideFromJava]
		IStructure ISelector.getStructure(int a)
		{
			return this.getStructure(a);
		}
		
		[HideFromJava]
		IModifiableList ISelector.getStructures()
		{
			return this.__n2ba931aad21f668f9e112c88();
		}
		
		[HideFromJava]
		IModifiableList ISelector.getCharacteristicsWithoutStructures()
		{
			return this.__n6d64bf2bfb5a9453157361d3();
		}
		
		[HideFromJava]
		IUnmodifiableList ISelector.getMdDimensions()
		{
			return this.__nfb11ec6e200dac481b7bc4ab();
		}
		
		[HideFromJava]
		IApplication IService.getApplication()
		{
			return this.__n1756ead56718482edca34106();
		}
		
		[HideFromJava]
		IStructureWithKeyFigureCheck IStructureContainer.getStructure(int a)
		{
			return this.__n147e3c85fb9b1e5c6549a2ba(a);
		}
		
		[HideFromJava]
		object IObjectProviderAccess.getProviderObject()
		{
			return this.__nc20b234f0110dca289c14e27();
		}
	}
}
