/*
 * Presents a provider query view to consumers as three axes, characteristics, structures, data
 * cells, conditions, exceptions, drill operations, drill paths and result sets. Most of these
 * wrappers are built on first access and cached in fields. initializeState sets up capabilities,
 * axes and the drill-down sorter, and the axis getters, the data cell lookup and the condition and
 * exception lists call it before use. Child objects and lists report changes to this view as a
 * listener, which reacts in onEvent. Result set work goes to a manager created in setupService,
 * and resetForInitializationAfterVariableSubmit discards cached state so it is rebuilt from the
 * provider on the next access.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	using System;
	using String = System.String;

	using PreparationEvent = dramevel.ip.bi.@base.application.preparation.PreparationEvent;
	using IPreparationContext = dramevel.ip.bi.@base.application.preparation.IPreparationContext;
	using IPreparationSupport = dramevel.ip.bi.@base.application.preparation.IPreparationSupport;
	using IllegalStateException = java.lang.IllegalStateException;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	using CloneNotSupportedException = java.lang.CloneNotSupportedException;
	using ClassCastException = java.lang.ClassCastException;
	using Class = java.lang.Class;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Map = java.util.Map;
	using HashMap = java.util.HashMap;
	using AxisToApplyAlertLevels = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels;
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using Condition = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition;
	using DataCell = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell;
	using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
	using Sorting = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;
	using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
	using ICustomParameterContainer = dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer;
	using ICustomParameterContainerBase = dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase;
	using ILifeCycleInformation = dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation;
	using IRestrictedModifiableListBase = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IQvAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicContainer = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicContainer;
	using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
	using IQvDesignTimeInfo = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDesignTimeInfo;
	using IQvStructure = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure;
	using IQvStructureMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember;
	using IQvStructureMemberAccessor = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberAccessor;
	using IQvCapabilities = dramevel.ip.bi.bics.dataaccess.consumer.queryview.capabilities.IQvCapabilities;
	using IQvCommandFactory = dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvCommandFactory;
	using IQvCondition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition;
	using IQvCurrencyTranslationSetting = dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationSetting;
	using IQvDrillPath = dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath;
	using IQvDrillPathLevel = dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel;
	using IQvException = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException;
	using IQvDrillOperation = dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation;
	using IModuleManagerBase = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.IModuleManagerBase;
	using IPivotTableManager = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager.IPivotTableManager;
	using IPivotTableSettings = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings;
	using IResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;
	using IRsResultSetManager = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager;
	using IRsResultSetManagerSimple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple;
	using ICharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;
	using IDesignTimeInfo = dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo;
	using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
	using ISelectorServiceDescriptionGeneric = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric;
	using IStructure = dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructure;
	using IStructureContainer = dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureContainer;
	using IStructureWithKeyFigureCheck = dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureWithKeyFigureCheck;
	using ICommandFactory = dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ICommandFactory;
	using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection;
	using IComponentList = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;
	using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;
	using IMetaObject = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject;
	using IStateDomParser = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser;
	using IStateDomSerializer = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer;
	using QvCapabilities = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.capabilities.QvCapabilities;
	using QvCommandManager = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvCommandManager;
	using IQvConditionInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvConditionInternal;
	using QvCondition = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.QvCondition;
	using QvConditionList = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.QvConditionList;
	using QvCurrencyTranslationSetting = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.currencytranslation.QvCurrencyTranslationSetting;
	using QvDrillPath = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.drillpath.QvDrillPath;
	using QvException = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException;
	using QvExceptionList = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvExceptionList;
	using IQvDrillOperationsInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvDrillOperationsInternal;
	using QvDrillOperation = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.QvDrillOperation;
	using QvDrillOperations = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.QvDrillOperations;
	using ModuleManagerBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.module.manager.ModuleManagerBase;
	using IRsResultSetManagerBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsResultSetManagerBase;
	using RsResultSetManager = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.RsResultSetManager;
	using CharacteristicListBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.CharacteristicList;
	using ICharacteristicBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase;
	using ICharacteristicListBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicListBase;
	using ICharacteristicMemberBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicMemberBase;
	using ISelectorBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase;
	using SelectionObject = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.SelectionObject;
	using CommandManager = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command.CommandManager;
	using IProviderQueryView = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView;
	using IProviderQvAxis = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis;
	using IProviderQvCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic;
	using IProviderQvDataCell = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell;
	using IProviderQvStructure = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure;
	using ProviderQueryViewCapability = dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQueryViewCapability;
	using IProviderAdHocHierarchySupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderAdHocHierarchySupport;
	using IProviderDocumentSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderDocumentSupport;
	using IProviderQueryViewBackendDeltaUpdate = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQueryViewBackendDeltaUpdate;
	using IProviderQueryViewBackendValueLockingSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQueryViewBackendValueLockingSupport;
	using IProviderQueryViewDataEntrySupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQueryViewDataEntrySupport;
	using IProviderQvConsumerCapabilityExclusion = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion;
	using IProviderQvDesignTimeInfoProvider = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDesignTimeInfoProvider;
	using IProviderQvDrillPathSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDrillPathSupport;
	using IProviderQvResultSetAxesExtentSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvResultSetAxesExtentSupport;
	using ProviderQvConsumerCapabilities = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvConsumerCapabilities;
	using IProviderQvCapabilitiesConditions = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCapabilitiesConditions;
	using IProviderQvCurrencyTranslationSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslationSupport;
	using IProviderQvDrillPath = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath.IProviderQvDrillPath;
	using IProviderResultSetSizeLimitSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetSizeLimitSupport;
	using IProviderCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic;
	using ProviderSelectorCapability = dramevel.ip.bi.bics.dataaccess.provider.selector.ProviderSelectorCapability;
	using IProviderSelectorDrillOperationChangeSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorDrillOperationChangeSupport;
	using CollectionUtils = dramevel.ip.bi.util.CollectionUtils;
	using ApplicationProperties = dramevel.ip.bi.@base.application.ApplicationProperties;
	using IApplication = dramevel.ip.bi.@base.application.IApplication;
	using IApplicationBase = dramevel.ip.bi.@base.application.IApplicationBase;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;
	using IObjectSorting = dramevel.ip.bi.@base.application.@base.IObjectSorting;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using SignPresentation = dramevel.ip.bi.@base.application.@base.SignPresentation;
	using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;
	using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
	using ObjectSorter = dramevel.ip.bi.@base.application.@base.impl.ObjectSorter;
	using ISender = dramevel.ip.bi.@base.application.rri.ISender;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using IServiceBase = dramevel.ip.bi.@base.application.service.IServiceBase;
	using IServiceDescription = dramevel.ip.bi.@base.application.service.IServiceDescription;
	using IServiceManagement = dramevel.ip.bi.@base.application.service.IServiceManagement;
	using IServiceResourceDescription = dramevel.ip.bi.@base.application.service.IServiceResourceDescription;
	using IServiceWithVariables = dramevel.ip.bi.@base.application.service.IServiceWithVariables;
	using IServiceWithVariablesBase = dramevel.ip.bi.@base.application.service.IServiceWithVariablesBase;
	using ISupportInfoWriter = dramevel.ip.bi.@base.application.service.ISupportInfoWriter;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using ISystemServiceWithVariables = dramevel.ip.bi.@base.application.service.ISystemServiceWithVariables;
	using ISystemServiceWithVariablesBase = dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesBase;
	using IValidationDataWriter = dramevel.ip.bi.@base.application.service.IValidationDataWriter;
	using IServiceValidationDataWriter = dramevel.ip.bi.@base.application.service.@base.IServiceValidationDataWriter;
	using IVariableContainer = dramevel.ip.bi.@base.application.variableprocessor.IVariableContainer;
	using IVariableRequestor = dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor;
	using IVariableRequestorBase = dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase;
	using VariantContextType = dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType;
	using ICommandProcessor = dramevel.ip.bi.@base.command.ICommandProcessor;
	using ICommandProcessorIdentifier = dramevel.ip.bi.@base.command.ICommandProcessorIdentifier;
	using EventType = dramevel.ip.bi.@base.@event.EventType;
	using IEvent = dramevel.ip.bi.@base.@event.IEvent;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
	using IEventSourceBase = dramevel.ip.bi.@base.@event.IEventSourceBase;
	using IParameterList = dramevel.ip.bi.@base.parameter.IParameterList;
	using IObjectFactory = dramevel.ip.bi.@base.service.objectfactory.IObjectFactory;
	using ObjectFactoryService = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService;
	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using DomReaderWriterFactory = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory;
	using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;
	using IDomWriter = dramevel.ip.bi.@base.service.xml.IDomWriter;
	using IStateDomReader = dramevel.ip.bi.@base.service.xml.IStateDomReader;
	using IStateDomWriter = dramevel.ip.bi.@base.service.xml.IStateDomWriter;
	using IStateSerializer = dramevel.ip.bi.@base.service.xml.IStateSerializer;

	/// <summary>
	/// Most members fall into two groups. Capability checks test whether the provider object
	/// implements an optional provider interface and then ask it. Lazy getters build a wrapper once
	/// and keep it in a field. The explicit interface members near the end only forward to the
	/// public ones, casting the return type.
	/// </summary>
	public class QueryView : SelectionObject, IQueryViewInternal, IQueryView, ISelector, IStateSerializer, IStateDomReader, IStateDomWriter, ISystemService, IServiceBase, IService, ISessionBoundObject, IMetaObject, IObject, ILifeCycleInformation, IDocumentsEnabled, IEventSource, IVariableRequestor, ICommandProcessor, ICommandProcessorIdentifier, ISender, ICustomParameterContainer, ISupportInfoWriter, IStructureContainer, IRsResultSetManagerSimple, IQvCharacteristicContainer, IEventListener, ISelectorBase, ISystemServiceWithVariablesBase, ISystemServiceWithVariables, IServiceWithVariables, IVariableRequestorBase, IEventSourceBase, IServiceWithVariablesBase, IDestructible, IObjectProviderAccess, IPreparationSupport, ICustomParameterContainerBase
	{
		// Calling it runs the static initialization of the class first.
		public static void dpo()
		{
		}


		/// <summary>
		/// Slots 0, 1 and 2 hold the free, columns and rows axes. Each slot stays null until its
		/// getter first runs, and a reset swaps in a fresh empty array.
		/// </summary>
		private IQvAxisInternal[] qvAxes;

		private DataCell.ZeroPresentation zeroPresentation;

		private SignPresentation signPresentation;

		private IModuleManagerBase moduleManager;

		/// <summary>
		/// Created in setupService. Every result set method here forwards to it, so none of them
		/// can be called before setup or after destroy, which sets it to null.
		/// </summary>
		protected internal IRsResultSetManagerBase resultSetManager;

		private IQvCapabilities capabilities;

		/// <summary>
		/// Filled from the provider on the first getDrillPaths call. Paths added with addDrillPath
		/// live only here and are lost on resetDrillPaths.
		/// </summary>
		private IModifiableList drillPaths;

		/// <summary>
		/// Locked list of characteristics that support drill-down. addCharacteristic and
		/// removeCharacteristic unlock it for a single edit and then lock it again.
		/// </summary>
		private ICharacteristicListBase qvCharacteristicsForDrillDown;

		private ISelection visualSelectionStateForResultSet;

		/// <summary>
		/// Characteristics for which isClone is true, kept in a locked list.
		/// </summary>
		private IModifiableListBase characteristicClones;

		private IServiceValidationDataWriter validationDataWriter;

		/// <summary>
		/// Fixed three-entry list in the order free, columns, rows.
		/// </summary>
		private IModifiableListBase axesList;

		/// <summary>
		/// One sorter shared by the drill-down list and the free axis characteristic list.
		/// </summary>
		private ObjectSorter qvCharacteristicForDrillDownSorter;

		private QvConditionList conditions;

		private IModifiableListBase dataCells;

		/// <summary>
		/// Set when structure members or disaggregation settings change. getDataCells rebuilds its
		/// list while this is true and clears it afterwards.
		/// </summary>
		private bool dataCellSetupChanged;

		/// <summary>
		/// Maps each provider data cell to its consumer wrapper, so a rebuild reuses wrappers
		/// instead of creating new ones.
		/// </summary>
		private Map dataCellsProviderLookup;

		/// <summary>
		/// Flat lookup table addressed by computeDataCellIndex. Its length is the product of the
		/// first two structures' maximum internal member ids, or 1 when there are no structures.
		/// </summary>
		private QvDataCell[] dataCellIndex;

		private QvExceptionList exceptions;

		/// <summary>
		/// Cached cast of the provider, set by supportsCurrencyTranslation and read by
		/// getCurrencyTranslationSetting.
		/// </summary>
		private IProviderQvCurrencyTranslationSupport providerCurrencyTranslationSupport;

		private QvCurrencyTranslationSetting currencyTranslationSetting;

		private QvDrillOperations drillOperations;

		/// <summary>
		/// Only meaningful while zeroPresentation is CUSTOM_STRING; setting any other presentation
		/// clears it.
		/// </summary>
		private String zeroPresentationCustomString;

		public override IUnmodifiableList getCharacteristicsExt()
		{
			return base.getCharacteristicsExt();
		}

		/// <summary>
		/// The cast makes a structure that is not an IQvStructureInternal fail with an
		/// InvalidCastException here rather than at a later use.
		/// </summary>
		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IStructureBase getStructure(int i)
		{
			return (IQvStructureInternal)base.getStructure(i);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal.getStructure(int i)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal) getStructure(i);
		}

		/// <summary>
		/// Returns the inherited provider selector typed as the query view provider; the many
		/// IProviderQueryView casts below rely on this.
		/// </summary>
		public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector getProviderObject()
		{
			return (IProviderQueryView)providerSelector;
		}

		dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal.getProviderObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView) getProviderObject();
		}

		public virtual IUnmodifiableList getAxesExt()
		{
			// Called first so the provider-backed state exists before the axis getters run.
			initializeState();
			if (axesList == null)
			{
				// A capacity of 3 matches the three axes. The list is locked, so callers cannot
				// add or remove axes.
				axesList = ModifiableList.createModifiableList(getSessionAnchor(), 3);
				axesList.add(getFreeAxis());
				axesList.add(getColumnsAxis());
				axesList.add(getRowsAxis());
				axesList.setLocked(true);
			}
			return axesList;
		}

		public virtual IObjectSorting getQvCharacteristicsForDrillDownSorting()
		{
			// Built once. The same sorter is attached to the drill-down list and to the free axis
			// list, so a sort order set here applies to both, and this view listens for the
			// sorter's state changes.
			if (qvCharacteristicForDrillDownSorter == null)
			{
				qvCharacteristicForDrillDownSorter = new ObjectSorter(getSessionAnchor(), getQvCharacteristicsForDrillDown());
				((IModifiableListBase)qvCharacteristicsForDrillDown).setObjectSorter(qvCharacteristicForDrillDownSorter);
				((IModifiableListBase)getFreeAxis().getCharacteristics()).setObjectSorter(qvCharacteristicForDrillDownSorter);
				qvCharacteristicForDrillDownSorter.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return qvCharacteristicForDrillDownSorter;
		}

		public virtual IUnmodifiableList getQvCharacteristicsForDrillDown()
		{
			IUnmodifiableList qvCharacteristicsForDrillDown = getCharacteristicsForDrillDown();
			return qvCharacteristicsForDrillDown;
		}

		public virtual int getResultSetSizeLimitResolved()
		{
			return resultSetManager.getResultSetSizeLimitResolved();
		}

		public override void initializeState()
		{
			// Most getters call this method first. When dpm is set, they return without running
			// any of the setup below.
			if (dpm)
			{
				return;
			}
			// Capabilities are rebuilt from the provider before the base initialization runs.
			capabilities = new QvCapabilities((IProviderQueryView) getProviderObject());
			base.initializeState();
			// These two calls are made only for their side effects: building the axes list, which
			// creates all three axes, and creating the shared drill-down sorter. Their return
			// values are not used.
			getAxesExt();
			getQvCharacteristicsForDrillDownSorting();
			IUnmodifiableList qvCharacteristicsForDrillDown = getQvCharacteristicsForDrillDown();
			Iterator e1 = qvCharacteristicsForDrillDown.iterator();
			while (e1.hasNext())
			{
				IQvCharacteristic qvCharacteristic = (IQvCharacteristic)e1.next();
				// Called only to make each characteristic build its visual selection state.
				qvCharacteristic.getVisualSelectionStateForResultSet();
			}
			// Only providers with size limit support receive the resolved limit, and only when
			// their current value differs. For example, a provider at 500 with a resolved limit of
			// 1000 is set to 1000, while one already at 1000 is left untouched.
			if (providerSelector is IProviderResultSetSizeLimitSupport)
			{
				int resultSetSizeLimit = getResultSetSizeLimitResolved();
				IProviderResultSetSizeLimitSupport optionalResultSetSizeLimit = (IProviderResultSetSizeLimitSupport)providerSelector;
				if (optionalResultSetSizeLimit.getResultSetSizeLimit() != resultSetSizeLimit)
				{
					optionalResultSetSizeLimit.setResultSetSizeLimit(resultSetSizeLimit);
				}
			}
		}

		public virtual IQvAxisInternal getFreeAxis()
		{
			initializeState();
			// The free axis is created once from the provider's FREE axis, and this view
			// subscribes to its STATE_CHANGED events. The columns and rows getters follow the same
			// pattern for slots 1 and 2.
			if (qvAxes[0] == null)
			{
				IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
				IQvAxisInternal iqa = createQvAxis(pqv.getAxis(Axis.FREE));
				qvAxes[0] = iqa;
				qvAxes[0].registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return qvAxes[0];
		}

		public virtual IQvAxisInternal getColumnsAxis()
		{
			initializeState();
			if (qvAxes[1] == null)
			{
				IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
				qvAxes[1] = createQvAxis(pqv.getAxis(Axis.COLUMNS));
				qvAxes[1].registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return qvAxes[1];
		}

		public virtual IQvAxisInternal getRowsAxis()
		{
			initializeState();
			if (qvAxes[2] == null)
			{
				IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
				qvAxes[2] = createQvAxis(pqv.getAxis(Axis.ROWS));
				qvAxes[2].registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return qvAxes[2];
		}

		/// <summary>
		/// Subclasses can override this to supply their own axis type; the three axis getters are
		/// its only callers here.
		/// </summary>
		protected internal virtual IQvAxisInternal createQvAxis(IProviderQvAxis providerQvAxis)
		{
			return QvAxis.createAxis(this, providerQvAxis);
		}

		/// <summary>
		/// Picks the axis whose structure decides number formatting. With no structure it returns
		/// the columns axis. With one structure it returns that structure's axis when it is rows or
		/// columns, otherwise columns. With two or more structures, only the first two are
		/// considered.
		/// </summary>
		public static IQvAxis getFormatAxis(IQueryView queryView)
		{
			if (queryView.countStructures() == 0)
			{
				return queryView.getColumnsAxis();
			}
			else if (queryView.countStructures() == 1)
			{
				IQvAxis axis = queryView.getStructure(0).getAxis();
				if (axis.getAxisName() == Axis.ROWS || axis.getAxisName() == Axis.COLUMNS)
				{
					return axis;
				}
				else
				{
					return queryView.getColumnsAxis();
				}
			}
			else
			{
				IQvStructure qvStruct1 = queryView.getStructure(0);
				IQvStructure qvStruct2 = queryView.getStructure(1);

				IQvAxis axis1 = qvStruct1.getAxis();
				IQvAxis axis2 = qvStruct2.getAxis();

				// When both structures sit on one axis, that axis is used if it is rows or
				// columns; otherwise the columns axis is used.
				if (axis1 == axis2)
				{
					if (axis1.getAxisName() == Axis.ROWS || axis1.getAxisName() == Axis.COLUMNS)
					{
						return axis1;
					}
					else
					{
						return queryView.getColumnsAxis();
					}

				} // check whether the scaling factors of the data cells are the same per member
				else if (axis1.getAxisName() == Axis.ROWS || axis1.getAxisName() == Axis.COLUMNS)
				{
					// When both structures are on rows or columns, each is tested as the one whose
					// members each carry a single scaling factor across all members of the other
					// structure.
					if (axis2 != null && (axis2.getAxisName() == Axis.ROWS || axis2.getAxisName() == Axis.COLUMNS))
					{
						List dim = qvStruct1.getMembers((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)qvStruct1.getSelectionState());
						List meas = qvStruct2.getMembers((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)qvStruct2.getSelectionState());
						bool qvstruct1Def = checkScalingFactors(queryView, dim, meas);
						bool qvstruct2Def = checkScalingFactors(queryView, meas, dim);
						// If neither arrangement has uniform factors, there is no format axis and
						// the method returns null.
						if (!qvstruct1Def && !qvstruct2Def)
						{
							return null;
						}

						// If both arrangements are uniform, the axis of the structure with key
						// figures wins, with structure 1 checked first. If neither has key
						// figures, the columns axis is used.
						if (qvstruct1Def && qvstruct2Def)
						{
							if (qvStruct1.containsKeyfigures())
							{
								return axis1;
							}
							else if (qvStruct2.containsKeyfigures())
							{
								return axis2;
							}
							else
							{
								return queryView.getColumnsAxis();
							}
						}

						if (qvstruct1Def)
						{
							return axis1;
						}
						else
						{
							return axis2;
						}

					}
					else
					{
						// Only the first structure sits on rows or columns, so its axis is used.
						return axis1;
					}
				}
				else
				{
					// The first structure is not on rows or columns, so the second structure's
					// axis is used when it is on one of them.
					if (axis2 != null && (axis2.getAxisName() == Axis.ROWS || axis2.getAxisName() == Axis.COLUMNS))
					{
						return axis2;
					}
					else
					{
						return queryView.getColumnsAxis();
					}
				}
			}
		}

		/// <summary>
		/// Returns true when, for each member of dim, every existing data cell it forms with the
		/// members of meas shares one scaling factor; null cells are skipped. Example: members A
		/// and B against X and Y, with A-X and A-Y at 3 and B-X and B-Y at 0, gives true; changing
		/// B-Y to 1 gives false.
		/// </summary>
		private static bool checkScalingFactors(IQueryView queryView, List dim, List meas)
		{
			int currFactor;

			for (int j = 0, max = dim.size(); j < max; j++)
			{
				IQvStructureMember dimMem = (IQvStructureMember)dim.get(j);
				// -1 marks that no data cell has been seen yet for this member; the first cell
				// found sets the factor that the rest must match.
				currFactor = -1;

				for (int i = 0, max1 = meas.size(); i < max1; i++)
				{
					IQvDataCell dataCell = queryView.getDataCell(dimMem, (IQvStructureMember)meas.get(i));
					if (dataCell != null)
					{
						if (currFactor == -1)
						{
							currFactor = dataCell.getScalingFactor();
						}
						else
						{
							if (currFactor != dataCell.getScalingFactor())
							{
								return false;
							}
						}
					}
				}
			}

			return true;
		}

		public virtual QvExceptionList getExceptions()
		{
			initializeState();
			// Created on first access, and this view registers to hear state changes of the
			// objects in the list.
			if (this.exceptions == null)
			{
				this.exceptions = new QvExceptionList(this);
				this.exceptions.registerListObjectStateChangedListener(this);
			}
			return this.exceptions;
		}

		public virtual QvConditionList getConditions()
		{
			initializeState();
			// Created on first access from the provider view, and this view registers to hear
			// state changes of the conditions in the list.
			if (conditions == null)
			{
				IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
				conditions = new QvConditionList(this, pqv);
				conditions.registerListObjectStateChangedListener(this);
			}
			return conditions;
		}

		public virtual IUnmodifiableList getDataCells()
		{
			initializeState();
			// Rebuilt only when nothing is cached or dataCellSetupChanged is set; otherwise the
			// cached list is returned unchanged.
			if (dataCells == null || dataCellSetupChanged)
			{
				IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
				List lpdc = pqv.getDataCells();
				int size = lpdc.size();
				// The lookup map survives rebuilds, so a provider cell seen before gets back the
				// same QvDataCell wrapper.
				if (dataCellsProviderLookup == null)
				{
					dataCellsProviderLookup = new HashMap(CollectionUtils.calculateHashMapSize(size));
				}
				if (dataCells != null)
				{
					dataCells.clear();
				}
				else
				{
					dataCells = ModifiableList.createModifiableList(getSessionAnchor(), size);
				}
				// Example: with a first structure whose max internal id is 4 and a second whose
				// max is 3, the index holds 12 cells. With one structure of max 4 it holds 4, and
				// with none it holds 1.
				int maxIndex = 1;
				if (structures != null)
				{
					if (structures.Length >= 1)
					{
						maxIndex *= ((IQvStructureInternal)structures[0]).getMaxInternalMemberId();
					}
					if (structures.Length >= 2)
					{
						maxIndex *= ((IQvStructureInternal)structures[1]).getMaxInternalMemberId();
					}
				}
				dataCellIndex = new QvDataCell[maxIndex];
				for (int i = 0; i < size; i++)
				{
					IProviderQvDataCell lpdc1 = (IProviderQvDataCell)lpdc.get(i);
					QvDataCell qvdc = (QvDataCell)dataCellsProviderLookup.get(lpdc1);
					if (qvdc == null)
					{
						qvdc = new QvDataCell(this, lpdc1);
						dataCellsProviderLookup.put(lpdc1, qvdc);
					}
					ICharacteristicMemberBase cm1 = (ICharacteristicMemberBase)qvdc.getStructureMember(0);
					ICharacteristicMemberBase cm2 = (ICharacteristicMemberBase)qvdc.getStructureMember(1);
					// A negative index means the cell's members do not fit the structure layout,
					// so the cell is left out of both the list and the index. An index at or
					// beyond the table size throws IllegalStateException.
					int index = computeDataCellIndex(cm1, cm2);
					if (index >= maxIndex)
					{
						throw new IllegalStateException("index > dataCellIndexSize: " + index + ">" + maxIndex);
					}
					if (index >= 0)
					{
						dataCells.add(qvdc);
						dataCellIndex[index] = qvdc;
					}
				}
				((IUnmodifiableList)dataCells).registerListObjectStateChangedListener(this);
			}
			// Cleared here, so the next call returns the cached list unless another change sets
			// the flag again.
			dataCellSetupChanged = false;
			return dataCells;
		}

		public virtual IUnmodifiableList getCloneQvCharacteristics()
		{
			// Locked from the start; only addCharacteristic and removeCharacteristic unlock it,
			// for a single edit.
			if (characteristicClones == null)
			{
				characteristicClones = ModifiableList.createModifiableList(getSessionAnchor());
				characteristicClones.setLocked(true);
			}
			return characteristicClones;
		}

		/// <summary>
		/// Registers the characteristic in the base class first. It then goes into the drill-down
		/// list when it supports drill-down, builds its visual selection state when it supports
		/// one, and is recorded as a clone when isClone is true.
		/// </summary>
		public override void addCharacteristic(ICharacteristic characteristic)
		{
			base.addCharacteristic(characteristic);
			IQvCharacteristicInternal iqc = (IQvCharacteristicInternal)characteristic;
			if (iqc.supportsDrillDown())
			{
				// Called for its side effect of building the drill-down list, so the field is not
				// null when it is edited next.
				getQvCharacteristicsForDrillDown();
				qvCharacteristicsForDrillDown.setLocked(false);
				qvCharacteristicsForDrillDown.add(iqc);
				qvCharacteristicsForDrillDown.setLocked(true);
			}
			if (iqc.supportsSelectionState())
			{
				iqc.getVisualSelectionStateForResultSet();
			}
			if (iqc.isClone())
			{
				getCloneQvCharacteristics();
				characteristicClones.setLocked(false);
				characteristicClones.add(iqc);
				characteristicClones.setLocked(true);
			}
		}

		/// <summary>
		/// Reverses addCharacteristic: the local lists and the result set selection are cleaned up
		/// first, and the base class removal comes last.
		/// </summary>
		public override void removeCharacteristic(ICharacteristic characteristic)
		{
			IQvCharacteristic iqc = (IQvCharacteristic)characteristic;
			if (iqc.supportsDrillDown())
			{
				getQvCharacteristicsForDrillDown();
				qvCharacteristicsForDrillDown.setLocked(false);
				qvCharacteristicsForDrillDown.remove(iqc);
				qvCharacteristicsForDrillDown.setLocked(true);
			}
			if (iqc.supportsSelectionState())
			{
				// Only the first cartesian product component whose info object is this
				// characteristic is removed; the loop stops there.
				IModifiableList cpm = getVisualSelectionStateForResultSet().getCartesianProduct().getComponents();
				for (int i = 0, max = cpm.size(); i < max; i++)
				{
					if (((IComponentList)cpm.get(i)).getInfoObject() == characteristic)
					{
						cpm.remove(i);
						break;
					}
				}
			}
			if (iqc.isClone())
			{
				getCloneQvCharacteristics();
				characteristicClones.setLocked(false);
				characteristicClones.remove(iqc);
				characteristicClones.setLocked(true);
			}
			base.removeCharacteristic(characteristic);
		}

		/// <summary>
		/// Built once from the current characteristics, keeping only those that support drill-down.
		/// Later changes arrive through addCharacteristic and removeCharacteristic.
		/// </summary>
		public virtual IUnmodifiableList getCharacteristicsForDrillDown()
		{
			initializeState();
			if (qvCharacteristicsForDrillDown == null)
			{
				qvCharacteristicsForDrillDown = CharacteristicListBase.createCharacteristicList(this, getCharacteristics().size());
				IUnmodifiableList cl = getCharacteristicsExt();
				for (int i = 0, max = cl.size(); i < max; i++)
				{
					IQvCharacteristicInternal iqc = (IQvCharacteristicInternal)cl.get(i);
					if (iqc.supportsDrillDown())
					{
						qvCharacteristicsForDrillDown.add(iqc);
					}
				}
			}
			return qvCharacteristicsForDrillDown;
		}

		/// <summary>
		/// The selection is created on first use. Each drill-down characteristic is then asked for
		/// its own visual selection state, and this view subscribes to the selection's state
		/// changes.
		/// </summary>
		public virtual ISelection getVisualSelectionStateForResultSet()
		{
			if (visualSelectionStateForResultSet == null)
			{
				visualSelectionStateForResultSet = createSelection();
				Iterator qvi = getQvCharacteristicsForDrillDown().iterator();
				while (qvi.hasNext())
				{
					IQvCharacteristic iqc = (IQvCharacteristic)qvi.next();
					iqc.getVisualSelectionStateForResultSet();
				}
				visualSelectionStateForResultSet.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return visualSelectionStateForResultSet;
		}

		public virtual bool supportsResultSetAxisExtent()
		{
			return providerSelector is IProviderQvResultSetAxesExtentSupport;
		}

		/// <summary>
		/// Pending condition changes go to the provider before the base synchronization. If the
		/// condition list was never created, there is nothing to push.
		/// </summary>
		protected internal override void synchronizeServerState(bool preparationMode)
		{
			if (conditions != null)
			{
				conditions.synchronizeProvider();
			}
			base.synchronizeServerState(preparationMode);
		}

		/// <summary>
		/// With no structures, computeDataCellIndex returns 0, so this returns the single data
		/// cell. With structures it returns -1, so this gives null.
		/// </summary>
		public virtual QvDataCell getDataCell()
		{
			initializeState();
			return getDataCell(null, null);
		}

		/// <summary>Returns the data cell index within the result set.</summary>
		/// <param name="m1">the first structure member</param>
		/// <param name="m2">can be <code>null</code> in case a result set is
		///            1-dimensional</param>
		/// <returns>the corresponding index</returns>
		private int computeDataCellIndex(ICharacteristicMemberBase m1, ICharacteristicMemberBase m2)
		{
			// The layout is column-major in structure 0: position = (id1 - 1) + maxId0 * (id2 -
			// 1). Example: with maxId0 of 4, a structure 0 member with internal id 3 and a
			// structure 1 member with id 2 give 2 + 4 * 1 = 6. Members may arrive in either order;
			// each member's characteristic decides which position it sets.
			int pos1 = 0, pos2 = 0;

			// determine positions in explicit structures
			if (structures != null && structures.Length >= 1)
			{ //2-dim case
				// With two structures, both members are required and they must belong to different
				// characteristics; otherwise the result is -1.
				if (structures.Length >= 2)
				{
					if (m1 == null || m2 == null || m1.getCharacteristic() == m2.getCharacteristic())
					{
						return -1;
					}
				}
				else
				{ // 1-dim case
					// With one structure, m1 must be present and m2 must be null.
					if (m2 != null || m1 == null)
					{
						return -1;
					}
				}
			}
			else
			{ // no structure - case 0
				return 0;
			}

			// first member
			if (m1.getCharacteristic() == structures[0])
			{
				pos1 = m1.getInternalId() - 1;
			}
			else
			{
				pos2 = m1.getInternalId() - 1;
			}

			// second member
			if (m2 != null)
			{
				if (m2.getCharacteristic() == structures[0])
				{
					pos1 = m2.getInternalId() - 1;
				}
				else
				{
					pos2 = m2.getInternalId() - 1;
				}
			}

			// compute final offset
			if (pos2 > 0)
			{
				// Structure 1's position scales by structure 0's member count; when pos2 is 0 the
				// offset is just pos1.
				pos1 += ((IQvStructureInternal)structures[0]).getMaxInternalMemberId() * pos2;
			}

			return pos1;
		}

		public virtual QvDataCell getDataCell(IQvStructureMember member1, IQvStructureMember member2)
		{
			// Called first so the index is rebuilt if the setup changed. Positions outside the
			// table, including -1, give null.
			getDataCells();
			int pos = computeDataCellIndex((ICharacteristicMemberBase)member1, (ICharacteristicMemberBase)member2);
			if (pos >= 0 && pos < dataCellIndex.Length)
			{
				return dataCellIndex[pos];
			}
			else
			{
				return null;
			}
		}

		public virtual bool supportsDataCells()
		{
			// A view with structures always counts as supporting data cells; without structures,
			// the answer depends on whether the single data cell exists.
			if (countStructures() > 0 || getDataCell() != null)
			{
				return true;
			}

			return false;
		}

		public virtual bool supportsConditions()
		{
			// Complex conditions need both data cells and the provider's complex condition
			// capability. supportsSimpleConditions differs only in the capability it asks for.
			IProviderQvCapabilitiesConditions cpc = ((IProviderQueryView) getProviderObject()).getCapabilities().getConditionCapabilities();

			if (supportsDataCells() && cpc.supportsComplexConditions())
			{
				return true;
			}

			return false;
		}

		public virtual bool supportsSimpleConditions()
		{
			IProviderQvCapabilitiesConditions cpc = ((IProviderQueryView) getProviderObject()).getCapabilities().getConditionCapabilities();

			if (supportsDataCells() && cpc.supportsSimpleConditions())
			{
				return true;
			}

			return false;
		}

		public virtual bool supportsDataEntry()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			// When the provider lacks the optional data entry interface, that is read as no
			// support.
			return pqv is IProviderQueryViewDataEntrySupport && ((IProviderQueryViewDataEntrySupport)pqv).supportsDataEntry();
		}

		public virtual bool isDataEntryEnabled()
		{
			if (!supportsDataEntry())
			{
				return false;
			}

			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return ((IProviderQueryViewDataEntrySupport)pqv).isDataEntryEnabled();
		}

		public virtual bool supportsCurrencyTranslation()
		{
			// The provider cast is cached only on success, so a provider without the interface is
			// checked again on every call.
			if (providerCurrencyTranslationSupport == null)
			{
				IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
				if (pqv is IProviderQvCurrencyTranslationSupport)
				{
					providerCurrencyTranslationSupport = (IProviderQvCurrencyTranslationSupport)pqv;
				}
				else
				{
					return false;
				}
			}
			return providerCurrencyTranslationSupport.supportsCurrencyTranslation();
		}

		/// <summary>
		/// Builds a new query view by cloning the service description and creating a service from
		/// it. When useVariableContainer is false, the clone shares this view's variable container.
		/// A passed container is used as given. When the flag is true but the container is null, a
		/// fresh container is created unless retainVariables is set, in which case the cloned
		/// description keeps its container.
		/// </summary>
		protected internal virtual IQueryView createClone(bool retainState, bool retainVariables, bool useVariableContainer, IVariableContainer variableContainer)
		{
			int retainVariablesInt = retainVariables ? 1 : 0;
			int useVariableContainerInt = useVariableContainer ? 1 : 0;
			int retainStateInt = retainState ? 1 : 0;
			ISelectorServiceDescriptionGeneric thisQvd = getQueryViewServiceDescription();
			// We need to clone the service description to create a new instance of it, just manipulate it,
			// and use it to create the clone query view
			ISelectorServiceDescriptionGeneric cloneQvd;
			try
			{
				// If the description cannot be cloned, null is returned and no clone is made.
				cloneQvd = (ISelectorServiceDescriptionGeneric)thisQvd.clone();
			}
			catch (CloneNotSupportedException)
			{
				return null;
			}
			IDomReader viewXMLReader = getQueryViewServiceDescription().getViewXmlDomReader();
			if (viewXMLReader != null)
			{
				cloneQvd.setViewXml(viewXMLReader);
			}
			// Variable state is synchronized before being read, so the clone receives current
			// values.
			if (retainVariablesInt == 1 && hasVariables())
			{
				getVariableProcessor().synchronizeStateVariables();
			}
			if (useVariableContainerInt == 0) // Don't adopt variable values from passed container, use own's
			{
				cloneQvd.setVariableContainer(thisQvd.getVariableContainer());
			}
			else if (variableContainer != null)
			{
				cloneQvd.setVariableContainer(variableContainer);
			}
			else if (retainVariablesInt == 0)
			{
				IVariableContainer vc = (IVariableContainer)IVariableContainer.SERVICE_TYPE.createService(getApplication(), this);
				cloneQvd.setVariableContainer(vc);
			}
			// When neither state nor variables are kept, the clone is told to ignore variable
			// values stored in the view XML.
			if (retainStateInt == 0 && retainVariablesInt == 0)
			{
				cloneQvd.setIgnoreViewVariableValues(true);
			}
			IQueryView cloneQv;
			cloneQv = (IQueryView)cloneQvd.createService(getApplication(), this);
			if (cloneQv != null)
			{
				// With retained state, the whole state is copied through XML, in mode 0 when
				// variables are kept too and mode 512 otherwise. With only variables retained,
				// just the variable processor state is copied.
				if (retainStateInt == 1)
				{
					if (retainVariablesInt == 1) // takeover everything
					{
						cloneQv.setStateByXml(getStateDomReader(0));
					}
					else
					{
						cloneQv.setStateByXml(getStateDomReader(512));
					}
				}
				else if (retainVariablesInt == 1 && hasVariables()) // variables state only
				{
					cloneQv.getVariableProcessor().setStateByXml(getVariableProcessor().getStateDomReader(0));
				}
			}
			return cloneQv;
		}

		private ISelectorServiceDescriptionGeneric getQueryViewServiceDescription()
		{
			return (ISelectorServiceDescriptionGeneric)getServiceDescription();
		}

		public virtual DataCell.ZeroPresentation getZeroPresentation()
		{
			return zeroPresentation;
		}

		public virtual SignPresentation getSignPresentation()
		{
			return signPresentation;
		}

		public virtual bool isDataValidationActive()
		{
			return getApplication().isDataValidationActive();
		}

		public virtual bool hasInSyncResultSet()
		{
			return resultSetManager.hasInSyncResultSet();
		}

		/// <summary>
		/// Decides which axis characteristics must fetch result rows, and returns true when at
		/// least one setForceRetrieveResults(true) call reports a change. Results are needed when a
		/// data cell requires overall result tuples. They are also needed when a drill-down
		/// characteristic sorts by a data cell value that has detail and result calculations, has
		/// no member context, and cannot be sorted by the provider.
		/// </summary>
		public virtual bool synchronizeResultVisibilitySetting()
		{
			IUnmodifiableList chars = getDataCells();
			bool retrieveOverallResultsIsNecessary = false;
			for (int i = 0, max = chars.size(); i < max && !retrieveOverallResultsIsNecessary; i++)
			{
				QvDataCell dc = (QvDataCell)chars.get(i);
				retrieveOverallResultsIsNecessary = dc.requiresOverallResultTuples();
			}
			bool forcedByRetrieveSortedResultsWorkaround = false;
			IUnmodifiableList qvDrillChars = getQvCharacteristicsForDrillDown();
			Iterator qvIt = qvDrillChars.iterator();
			while (qvIt.hasNext())
			{
				IQvCharacteristic qvChar = (IQvCharacteristic)qvIt.next();
				IQvCharacteristicInternal qvCharI = (IQvCharacteristicInternal)qvChar;
				IQvSortingInternal sortingInternal;
				// An active assigned hierarchy supplies the sorting to check; otherwise the
				// characteristic's own result set sorting is used.
				if (qvCharI.isHierarchyAssigned() && qvChar.getHierarchy().isActive())
				{
					sortingInternal = (IQvSortingInternal)qvCharI.getHierarchyBase().getResultSetSortingBase();
				}
				else
				{
					sortingInternal = (IQvSortingInternal)qvCharI.getResultSetSortingBase();
				}
				if (sortingInternal.getType() == Sorting.Type.DATA_CELL_VALUE)
				{
					if (sortingInternal.getSortByDataCellMemberContext() == null)
					{
						if (sortingInternal.getDataCell().getDetailCalculation() != null)
						{
							if (sortingInternal.getDataCell().getResultCalculation() != null)
							{
								if (!sortingInternal.isSortingSupportedByProvider())
								{
									forcedByRetrieveSortedResultsWorkaround = true;
								}
							}
						}
					}
				}
			}

			int forceRetrieveResultsSet = 0;
			// On each axis, while the flag is set, the first characteristic that supports
			// aggregation is forced and the flag drops. In the sorting case, every aggregating
			// characteristic is forced. All others are set to false. Example: rows A and B both
			// aggregating, overall results needed, no sorting case: A is true and B is false.
			bool resultsOnDrillAxesNotNecessary = retrieveOverallResultsIsNecessary;
			IRestrictedModifiableListBase rowsAxisChars = getRowsAxis().getCharacteristics();
			for (int i = 0, max = rowsAxisChars.size(); i < max; i++)
			{
				IQvCharacteristicInternal chara = (IQvCharacteristicInternal)rowsAxisChars.get(i);
				if (resultsOnDrillAxesNotNecessary || forcedByRetrieveSortedResultsWorkaround)
				{
					if (chara.supportsAggregation())
					{
						forceRetrieveResultsSet |= chara.setForceRetrieveResults(true) ? 1 : 0;
						resultsOnDrillAxesNotNecessary = false;
						continue;
					}
				}
				chara.setForceRetrieveResults(false);
			}

			rowsAxisChars = getColumnsAxis().getCharacteristics();
			// The flag is reset so the columns axis is treated independently of the rows.
			resultsOnDrillAxesNotNecessary = retrieveOverallResultsIsNecessary;
			for (int i = 0, max = rowsAxisChars.size(); i < max; i++)
			{
				IQvCharacteristicInternal chara = (IQvCharacteristicInternal)rowsAxisChars.get(i);
				if (resultsOnDrillAxesNotNecessary || forcedByRetrieveSortedResultsWorkaround)
				{
					if (chara.supportsAggregation())
					{
						forceRetrieveResultsSet |= chara.setForceRetrieveResults(true) ? 1 : 0;
						resultsOnDrillAxesNotNecessary = false;
						continue;
					}
				}
				chara.setForceRetrieveResults(false);
			}

			return forceRetrieveResultsSet != 0 ? true : false;
		}

		public override void writeStateIntoDom(IDomWriter domWriter, long xmlMode)
		{
			writeStateIntoDom(domWriter, xmlMode, null);
		}

		public override void writeStateIntoDom(IDomWriter domWriter, long mode, Map restrictions)
		{
			// Serialization is done by a serializer obtained from the factory for this session;
			// this view only passes itself, the writer, the mode and the restrictions.
			IStateDomSerializer qvs = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			qvs.serializeQueryView(this, domWriter, mode, restrictions);
		}

		public virtual List getDrillPaths()
		{
			// Built on the first call from the provider's drill paths when the provider supports
			// them, otherwise left empty. Callers get a read-only view of the cached list.
			if (drillPaths == null)
			{
				initializeState();
				drillPaths = ModifiableList.createModifiableList(getSessionAnchor());
				IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
				if (pqv is IProviderQvDrillPathSupport)
				{
					List pdp = ((IProviderQvDrillPathSupport)pqv).getDrillPaths();
					Iterator it = pdp.iterator();
					while (it.hasNext())
					{
						IProviderQvDrillPath prd = (IProviderQvDrillPath)it.next();
						QvDrillPath qrd = new QvDrillPath(this, prd);
						drillPaths.add(qrd);
					}
				}
			}
			return ((IUnmodifiableList)drillPaths).unmodifiableList();
		}

		public virtual IQvConditionInternal createCondition()
		{
			if (!supportsConditions() && !supportsSimpleConditions())
			{
				throw new UnsupportedOperationException("No Condition Support!");
			}
			// Names are drawn as LocalCondition- plus a new local id until one is not yet in the
			// condition list. The condition is created but not added; addCondition does that.
			String name = "LocalCondition-" + getNewLocalId();
			while (getConditions().get(name) != null)
			{
				name = "LocalCondition-" + getNewLocalId();
			}
			return QvCondition.create(this, name);
		}

		public virtual QvDrillOperations getDrillOperations()
		{
			initializeState();
			// Created on first access, and this view registers to hear state changes of the drill
			// operations in the list.
			if (drillOperations == null)
			{
				drillOperations = new QvDrillOperations(this);
				drillOperations.registerListObjectStateChangedListener(this);
			}
			return drillOperations;
		}

		public override ICommandFactory getCommandFactory()
		{
			return (IQvCommandFactory)base.getCommandFactory();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvCommandFactory dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getCommandFactory()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvCommandFactory) getCommandFactory();
		}

		public override IDesignTimeInfo getDesignTimeInfo()
		{
			return (IQvDesignTimeInfo)base.getDesignTimeInfo();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDesignTimeInfo dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getDesignTimeInfo()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDesignTimeInfo) getDesignTimeInfo();
		}

		/// <summary>
		/// Returns null when the name is already taken. Otherwise the new exception is created but
		/// not added to the list; addException does that.
		/// </summary>
		public virtual QvException createException(String name)
		{
			if (getExceptions().get(name) != null)
			{
				return null;
			}
			return new QvException(this, name);
		}

		public virtual QvException createException()
		{
			String name = "LocalException-" + getNewLocalId();
			while (getExceptions().get(name) != null)
			{
				name = "LocalException-" + getNewLocalId();
			}
			return new QvException(this, name);
		}

		public virtual IRsResultSetManagerBase getResultSetManager()
		{
			return resultSetManager;
		}

		public override ICharacteristicBase getCharacteristicBase(String name)
		{
			IQvCharacteristicInternal iqci = (IQvCharacteristicInternal)base.getCharacteristicBase(name);
			return iqci;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal.getCharacteristicBase(String name)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal) getCharacteristicBase(name);
		}

		public override ICharacteristicBase getCharacteristic(String name)
		{
			IQvCharacteristicInternal iqci = (IQvCharacteristicInternal)base.getCharacteristic(name);
			return iqci;
		}

		public QueryView()
		{
			// Three empty axis slots plus the default presentations;
			// resetForInitializationAfterVariableSubmit restores the same values.
			qvAxes = new IQvAxisInternal[3];
			zeroPresentation = DataCell.ZeroPresentation.NORMAL;
			signPresentation = SignPresentation.BEFORE_NUMBER;
			moduleManager = null;
		}

		public override void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, IApplicationBase application, IServiceResourceDescription systemDescription)
		{
			// The result set manager is created only after the base setup has completed.
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
			resultSetManager = new RsResultSetManager(this);
		}

		protected internal override ISelectorServiceDescriptionGeneric getInternalServiceDescription()
		{
			return (ISelectorServiceDescriptionGeneric)getServiceDescription();
		}

		public override void destroy()
		{
			// A null application marks a destroyed view, so a second call throws.
			if (getApplication() == null)
			{
				throw new IllegalStateException("QueryView is already destroyed");
			}
			// Cached lists are dropped, the validation writer is released to the application and
			// the result set manager is destroyed; the base class is destroyed last.
			drillPaths = null;
			qvCharacteristicsForDrillDown = null;
			visualSelectionStateForResultSet = null;
			characteristicClones = null;
			if (validationDataWriter != null)
			{
				getApplication().releaseService(validationDataWriter, this);
			}
			if (resultSetManager != null)
			{
				resultSetManager.destroy();
			}
			resultSetManager = null;
			base.destroy();
		}

		[Obsolete()]
		public virtual IUnmodifiableList getAxes()
		{
			return getAxesExt();
		}

		public virtual IQvAxis getAxis(Axis axis)
		{
			initializeState();
			// Any axis value other than FREE, COLUMNS or ROWS yields null.
			IQvAxisInternal result = null;

			if (axis == Axis.FREE)
			{
				result = getFreeAxis();
			}
			else if (axis == Axis.COLUMNS)
			{
				result = getColumnsAxis();
			}
			else if (axis == Axis.ROWS)
			{
				result = getRowsAxis();
			}

			return result;
		}

		public virtual IQvAxis getFormatAxis()
		{
			initializeState();
			IQvAxis formatAxis = getFormatAxis(this);
			return formatAxis;
		}

		/// <summary>
		/// Swaps rows and columns by writing each axis state to its own DOM and then parsing it
		/// into the other axis, so both writes finish before either axis changes. The changeable
		/// exceptions, changeable conditions and the data cells then have their row and column
		/// settings exchanged; other values are left as they are.
		/// </summary>
		public virtual void swapAxes()
		{
			IDomWriter rowsAxisWriter = DomReaderWriterFactory.createDomWriter("AXIS");
			getRowsAxis().writeStateIntoDom(rowsAxisWriter, 0);
			IDomWriter columnsAxisWriter = DomReaderWriterFactory.createDomWriter("AXIS");
			getColumnsAxis().writeStateIntoDom(columnsAxisWriter, 0);
			IStateDomParser dr = (IStateDomParser)IStateDomParser.FACTORY.instantiateObject(getSessionAnchor());
			dr.parseQvAxis(getRowsAxis(), columnsAxisWriter.getReader(), false);
			dr.parseQvAxis(getColumnsAxis(), rowsAxisWriter.getReader(), false);
			/*
			* Swap exceptions axes to apply too
			*/
			Iterator exIt = ((ModifiableList)getExceptions()).iterator();
			while (exIt.hasNext())
			{
				IQvException qvException = (IQvException)exIt.next();
				if (qvException.isChangeable())
				{
					AxisToApplyAlertLevels alertLevelAxis = qvException.getAxisToApplyAlertLevels();
					if (alertLevelAxis == AxisToApplyAlertLevels.ROWS)
					{
						qvException.setAxisToApplyAlertLevels(AxisToApplyAlertLevels.COLUMNS);
					}
					else if (alertLevelAxis == AxisToApplyAlertLevels.COLUMNS)
					{
						qvException.setAxisToApplyAlertLevels(AxisToApplyAlertLevels.ROWS);
					}
				}
			}
			/*
			* Swap conditions axes to apply too
			*/
			exIt = ((ModifiableList)getConditions()).iterator();
			while (exIt.hasNext())
			{
				IQvCondition cond = (IQvCondition)exIt.next();
				if (cond.isChangeable())
				{
					Condition.DrillContext drillContext = cond.getDrillContext();
					if (drillContext == Condition.DrillContext.DETAILS_ON_ROWS)
					{
						cond.setDrillContext(Condition.DrillContext.DETAILS_ON_COLUMNS);
					}
					else if (drillContext == Condition.DrillContext.DETAILS_ON_COLUMNS)
					{
						cond.setDrillContext(Condition.DrillContext.DETAILS_ON_ROWS);
					}
				}

			}
			// swap data cells calculation direction
			Iterator it = getDataCells().unmodifiableIterator();
			while (it.hasNext())
			{
				IQvDataCell iqdc = (IQvDataCell)it.next();
				DataCell.CalculationDirection calDir = iqdc.getDetailCalculationDirection();
				if (calDir == DataCell.CalculationDirection.ROWS_AXIS)
				{
					iqdc.setDetailCalculationDirection(DataCell.CalculationDirection.COLUMNS_AXIS);
				}
				else if (calDir == DataCell.CalculationDirection.COLUMNS_AXIS)
				{
					iqdc.setDetailCalculationDirection(DataCell.CalculationDirection.ROWS_AXIS);
				}
			}
		}

		[Obsolete()]
		public virtual IQvStructure getQvStructure(int i)
		{
			return (IQvStructure)base.getStructure(i);
		}

		/// <summary>
		/// A structure provider gets a QvStructure, which is also registered as a structure; any
		/// other provider gets a plain QvCharacteristic.
		/// </summary>
		protected internal override ICharacteristicBase createCharacteristic(IProviderCharacteristic providerCharacteristic)
		{
			if (providerCharacteristic is IProviderQvStructure)
			{
				QvStructure qvStructure = new QvStructure(this, (IProviderQvStructure)providerCharacteristic);
				addStructure(qvStructure);
				return qvStructure;
			}
			else
			{
				return new QvCharacteristic(this, (IProviderQvCharacteristic)providerCharacteristic);
			}
		}

		[Obsolete()]
		public virtual IQvCharacteristic getQvCharacteristic(String name)
		{
			return (IQvCharacteristic)base.getCharacteristic(name);
		}

		public virtual IUnmodifiableList getQvCharacteristics()
		{
			return getCharacteristics();
		}

		/// <summary>
		/// Clone characteristics go through the normal add and remove paths, which put them into
		/// the clone list when isClone is true.
		/// </summary>
		internal virtual void addCloneCharacteristic(IQvCharacteristic characteristic)
		{
			addCharacteristic(characteristic);
		}

		internal virtual void removeCloneCharacteristic(IQvCharacteristic characteristic)
		{
			removeCharacteristic(characteristic);
		}

		public override IUnmodifiableList getSelectableCharacteristicsExt()
		{
			return base.getSelectableCharacteristicsExt();
		}

		public virtual void swapCharacteristics(IQvCharacteristic firstCharacteristic, IQvCharacteristic secondCharacteristic)
		{
			if (firstCharacteristic == null || secondCharacteristic == null)
			{
				return;
			}
			// Events are muted so that the four list edits raise a single STATE_CHANGED at the
			// end. When both characteristics are on the same axis the method returns without
			// swapping.
			getRowsAxis().getCharacteristics().setRaiseEvents(false);
			// Only the rows and columns lists are muted, so a swap involving the free axis still
			// lets the free axis list raise its own events.
			getColumnsAxis().getCharacteristics().setRaiseEvents(false);
			IQvAxis firstAxis = firstCharacteristic.getAxis();
			IQvAxis secondAxis = secondCharacteristic.getAxis();
			if (firstAxis == secondAxis)
			{
				getRowsAxis().getCharacteristics().setRaiseEvents(true);
				getColumnsAxis().getCharacteristics().setRaiseEvents(true);
				return;
			}
			// Indices are read before removal. Because the two characteristics are on different
			// axes, removing one does not shift the other's index.
			int firstIndex = firstCharacteristic.getIndex();
			int secondIndex = secondCharacteristic.getIndex();
			firstAxis.getCharacteristics().remove(firstCharacteristic);
			secondAxis.getCharacteristics().remove(secondCharacteristic);
			firstAxis.getCharacteristics().add(firstIndex, secondCharacteristic);
			secondAxis.getCharacteristics().add(secondIndex, firstCharacteristic);
			getRowsAxis().getCharacteristics().setRaiseEvents(true);
			getColumnsAxis().getCharacteristics().setRaiseEvents(true);
			raiseEvent(EventTypes.STATE_CHANGED);
		}

		public virtual IResultSet getResultSet(int columnFrom, int rowFrom, int columnTo, int rowTo)
		{
			IResultSet result = ((IRsResultSetManagerSimple)resultSetManager).getResultSet(IQueryView.ResultSetType.DEFAULT);
			return result;
		}

		public virtual IResultSet getResultSet()
		{
			IResultSet result = ((IRsResultSetManagerSimple)resultSetManager).getResultSet(IQueryView.ResultSetType.DEFAULT);
			return result;
		}

		public virtual void refreshData()
		{
			resultSetManager.refreshData();
		}

		public virtual IResultSet getResultSet(IQueryView.ResultSetType proposedType)
		{
			IResultSet result = ((IRsResultSetManagerSimple)resultSetManager).getResultSet(proposedType);
			return result;
		}

		public virtual IResultSet getResultSet(IQueryView.ResultSetType type, bool enforce)
		{
			int enforceInt = enforce ? 1 : 0;
			IResultSet result = ((IRsResultSetManagerSimple)resultSetManager).getResultSet(type, enforceInt == 1);
			return result;
		}

		public virtual IQueryView.ResultSetType getRequestedResultSetType()
		{
			return resultSetManager.getRequestedResultSetType();
		}

		public virtual IQueryView.ResultSetType setRequestedResultSetType(IQueryView.ResultSetType resultSetType)
		{
			return ((IRsResultSetManagerSimple)resultSetManager).setRequestedResultSetType(resultSetType);
		}

		public virtual IQueryView.ResultSetType setRequestedResultSetType(IQueryView.ResultSetType resultSetType, bool enforce)
		{
			int enforceInt = enforce ? 1 : 0;
			return ((IRsResultSetManagerSimple)resultSetManager).setRequestedResultSetType(resultSetType, enforceInt == 1);
		}

		public virtual IQueryView.ResultSetType getActiveResultSetType()
		{
			return resultSetManager.getActiveResultSetType();
		}

		public virtual bool hasResultSetPostProcessing()
		{
			return resultSetManager.hasResultSetPostProcessing();
		}

		public virtual bool getResultSetAsynchron()
		{
			return resultSetManager.getResultSetAsynchron();
		}

		public virtual bool isAsynchronResultSetAccessInProcess()
		{
			return resultSetManager.isAsynchronResultSetAccessInProcess();
		}

		public virtual bool isResultSetLoaded()
		{
			return resultSetManager.isResultSetLoaded();
		}

		public virtual Map getResultSetAxesExtent()
		{
			// Throws unless the provider implements the axes extent interface.
			if (!supportsResultSetAxisExtent())
			{
				throw new UnsupportedOperationException("No result set axes extent support!");
			}
			else
			{
				return ((IProviderQvResultSetAxesExtentSupport)providerSelector).getAxesExtent(this);
			}
		}

		public virtual int getResultSetSizeLimit()
		{
			return resultSetManager.getResultSetSizeLimit();
		}

		public virtual void setResultSetSizeLimit(int limit)
		{
			resultSetManager.setResultSetSizeLimit(limit);
		}

		public virtual int getResultSetSizeLimitMaximum()
		{
			return resultSetManager.getResultSetSizeLimitMaximum();
		}

		public virtual int getResultSetSizeLimitDefault()
		{
			return resultSetManager.getResultSetSizeLimitDefault();
		}

		public override void synchronizeServerState()
		{
			synchronizeServerState(false);
		}

		public override void synchronizeServerStateForDrillDown()
		{
			base.synchronizeServerStateForDrillDown();
		}

		/// <summary>
		/// Only marks the data cells as stale; the rebuild happens on the next getDataCells call.
		/// </summary>
		public virtual void notifyStructureMemberSetupChanged()
		{
			dataCellSetupChanged = true;
		}

		public virtual IQvDataCell getDataCell(IQvStructureMember member)
		{
			return getDataCell(member, null);
		}

		public virtual QvConditionList getQvConditions()
		{
			getConditions();
			return conditions;
		}

		public virtual IQvCondition createCondition(String name)
		{
			// Throws when the provider supports neither kind of condition, and returns null for a
			// name already in use.
			if (!supportsConditions() && !supportsSimpleConditions())
			{
				throw new UnsupportedOperationException("No Condition Support!");
			}
			if (getConditions().get(name) != null)
			{
				return null;
			}
			return QvCondition.create(this, name);
		}

		public virtual void addCondition(IQvCondition condition)
		{
			conditions.add((IQvConditionInternal)condition);
		}

		public virtual bool supportsExceptions()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			// A provider can exclude exceptions explicitly; otherwise exception support follows
			// data cell support.
			if (pqv is IProviderQvConsumerCapabilityExclusion)
			{
				bool exclusion = ((IProviderQvConsumerCapabilityExclusion)pqv).isConsumerCapabilityExcluded(ProviderQvConsumerCapabilities.EXCEPTIONS);
				if (exclusion)
				{
					return false;
				}
			}
			return supportsDataCells();
		}

		public virtual void addException(IQvException exception)
		{
			this.exceptions.add((QvException)exception);
		}

		/// <summary>
		/// Returns the data entry state after the call, and returns false at once without data
		/// entry support. An event is raised only when the provider's state actually changed. For
		/// example, asking to enable when the provider keeps it off returns false and raises
		/// nothing.
		/// </summary>
		public virtual bool setDataEntryEnabled(bool enable)
		{
			int enableInt = enable ? 1 : 0;
			if (!supportsDataEntry())
			{
				return false;
			}
			int before = isDataEntryEnabled() ? 1 : 0;
			if (enableInt == before)
			{
				return before == 1 ? true : false;
			}
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			((IProviderQueryViewDataEntrySupport)pqv).setDataEntryEnabled(enableInt == 1 ? true : false);
			int after = isDataEntryEnabled() ? 1 : 0;
			if (before != after)
			{
				raiseEvent(EventTypes.STATE_CHANGED);
			}
			return after == 1 ? true : false;
		}

		public virtual bool supportsDeleteData()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv is IProviderQueryViewDataEntrySupport && ((IProviderQueryViewDataEntrySupport)pqv).supportsDeleteData();
		}

		public virtual bool supportsDataRefresh()
		{
			return resultSetManager.supportsDataRefresh();
		}

		public virtual bool isAllowActiveConditionsDataEntry()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv is IProviderQueryViewDataEntrySupport && ((IProviderQueryViewDataEntrySupport)pqv).isAllowActiveConditionsDataEntry();
		}

		public virtual void setAllowActiveConditionsDataEntry(bool allow)
		{
			int allowInt = allow ? 1 : 0;
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			if (pqv is IProviderQueryViewDataEntrySupport)
			{
				((IProviderQueryViewDataEntrySupport)pqv).setAllowActiveConditionsDataEntry(allowInt == 1 ? true : false);
			}
		}

		public virtual bool hasCurrencyTranslationSettings()
		{
			if (currencyTranslationSetting != null)
			{
				return true;
			}
			return false;
		}

		public virtual IQvCurrencyTranslationSetting getCurrencyTranslationSetting()
		{
			// supportsCurrencyTranslation sets providerCurrencyTranslationSupport, which the
			// setting is built from, so that check must run first. The setting is created once and
			// watched for state changes.
			if (!supportsCurrencyTranslation())
			{
				throw new UnsupportedOperationException();
			}
			if (currencyTranslationSetting == null)
			{
				currencyTranslationSetting = new QvCurrencyTranslationSetting(this, providerCurrencyTranslationSupport);
				currencyTranslationSetting.registerEventListener(ISelector.STATE_CHANGED, this);
			}
			return currencyTranslationSetting;
		}

		/// <summary>
		/// Without an explicit container, the clone shares this view's variable container.
		/// </summary>
		public virtual IQueryView createClone(bool retainState, bool retainVariables)
		{
			return createClone(retainState, retainVariables, false, null);
		}

		/// <summary>
		/// Passing null here with retainVariables false makes createClone create a fresh variable
		/// container.
		/// </summary>
		public virtual IQueryView createClone(bool retainState, bool retainVariables, IVariableContainer variableContainer)
		{
			return createClone(retainState, retainVariables, true, variableContainer);
		}

		public virtual void verifyDrillOperationsAgainstCharacteristicsSettings()
		{
			// There is nothing to verify until the drill operations have been created.
			if (drillOperations != null)
			{
				drillOperations.verifyAgainstCharacteristicsSettings();
			}
		}

		public virtual IQvDrillOperation createDrillOperation()
		{
			return new QvDrillOperation(this);
		}

		public virtual void notifyChangedDrillOperations()
		{
			// Only providers that implement the drill operation change interface are notified; for
			// others the call does nothing.
			if (providerSelector is IProviderSelectorDrillOperationChangeSupport)
			{
				((IProviderSelectorDrillOperationChangeSupport)providerSelector).notifyDrillOperationsChange();
			}
		}

		public override bool supportsDesignTimeInfo()
		{
			// Design time info needs both base support and the provider's design time interface.
			bool superWithDataEntry = base.supportsDesignTimeInfo();
			if (superWithDataEntry)
			{
				IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
				superWithDataEntry = pqv is IProviderQvDesignTimeInfoProvider;
			}
			return superWithDataEntry;
		}

		protected internal override IDesignTimeInfo createDesignTimeInfo()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return QvDesignTimeInfo.createQvDesignTimeInfo(this, pqv);
		}

		/// <summary>
		/// Null and unchanged values are ignored. A new value clears the custom string and raises
		/// STATE_CHANGED.
		/// </summary>
		public virtual void setZeroPresentation(DataCell.ZeroPresentation zeroPresentation)
		{
			if (getZeroPresentation() != zeroPresentation && zeroPresentation != null)
			{
				this.zeroPresentation = zeroPresentation;
				this.zeroPresentationCustomString = null;
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public virtual void setZeroPresentation(String customString)
		{
			// Switches to CUSTOM_STRING and raises an event unless that mode is already set with
			// an equal string. For example, with mode CUSTOM_STRING and "-", a call with "-" does
			// nothing, while a call with null changes the string.
			if (getZeroPresentation() != DataCell.ZeroPresentation.CUSTOM_STRING || (customString != null && !customString.Equals(zeroPresentationCustomString)) || (customString == null && zeroPresentationCustomString != null))
			{
				zeroPresentation = DataCell.ZeroPresentation.CUSTOM_STRING;
				zeroPresentationCustomString = customString;
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public virtual String getZeroPresentationCustomString()
		{
			return zeroPresentationCustomString;
		}

		public virtual void setSignPresentation(SignPresentation signPresentation)
		{
			if (getSignPresentation() != signPresentation && signPresentation != null)
			{
				this.signPresentation = signPresentation;
				// The result set manager is told about the formatting change before listeners hear
				// of it.
				resultSetManager.notifyNumberFormatterChange();
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public virtual String getValueExceptionText(ValueException exception)
		{
			// UNDEFINED and NO_OPERATION share one display text; any value exception not listed
			// here gives an empty string.
			if (exception == ValueException.DIFF0)
			{
				return getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_DISPLAY_VALUE_DIFF0);
			}
			else if (exception == ValueException.NO_AUTHORITY)
			{
				return getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_DISPLAY_VALUE_NO_AUTHORIZATION);
			}
			else if (exception == ValueException.UNDEFINED || exception == ValueException.NO_OPERATION)
			{
				return getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_DISPLAY_VALUE_NOT_EXIST);
			}
			else if (exception == ValueException.ERROR)
			{
				return getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_DISPLAY_VALUE_ERROR);
			}
			return "";
		}

		public virtual String getMixedSymbol()
		{
			return getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_DISPLAY_VALUE_MIXED_VALUE);
		}

		public virtual bool showNumbersForMixedValues()
		{
			return getApplication().getProperties().getBooleanValue(ApplicationProperties.PROPERTY_DISPLAY_MIXED_VALUES);
		}

		public virtual IValidationDataWriter getValidationDataWriter()
		{
			// Created on the first request and only while data validation is active; otherwise it
			// throws. destroy releases it.
			if (validationDataWriter == null)
			{
				if (!isDataValidationActive())
				{
					throw new UnsupportedOperationException();
				}
				validationDataWriter = (IServiceValidationDataWriter)IServiceValidationDataWriter.SERVICE_TYPE.createService(getApplication(), this);
			}
			return validationDataWriter;
		}

		public virtual bool supportsNativeListCalculation()
		{
			IQvDataCellInternal dataCell = null;
			// Without structures, the single data cell decides; with structures, the first data
			// cell in the list does. No data cell means false.
			if (countStructures() == 0)
			{
				dataCell = getDataCell();
			}
			else if (getDataCells().size() >= 1)
			{
				dataCell = (IQvDataCellInternal)getDataCells().get(0);
			}
			if (dataCell == null)
			{
				return false;
			}
			return dataCell.supportsNativeListCalculation();
		}

		public override void onEvent(IEvent raisedEvent)
		{
			// Events arriving during initialization are dropped entirely, including the base
			// handling.
			if (!inInitialization())
			{
				// A disaggregation change on a data cell marks the data cell setup stale, rebuilds
				// it at once and pushes the state to the server before the base handles the event.
				if (raisedEvent.getType().isDescendant(QvDataCell.EVENT_SET_DISAGGR_MODE) || raisedEvent.getType().isDescendant(QvDataCell.EVENT_SET_DISAGGR_KID))
				{
					dataCellSetupChanged = true;
					getDataCells();
					synchronizeServerState(false);
				}
				base.onEvent(raisedEvent);
			}
		}

		/// <summary>INTERNAL, subject to change! </summary>
		public override bool prepareForEvent(PreparationEvent preparationEvent, IPreparationContext context)
		{
			// The base result is the answer unless the provider takes part in preparation.
			int ready = base.prepareForEvent(preparationEvent, context) ? 1 : 0;
			if (preparationEvent == PreparationEvent.QUERY_VIEW_BEFORE_RESULT_SET)
			{
				IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
				if (pqv is IPreparationSupport)
				{
					IPreparationSupport ps = (IPreparationSupport)pqv;
					if (ps.supportsPreparation())
					{
						// If the result set is already in sync, no resynchronization is needed.
						// Otherwise result visibility and server state are synced in preparation
						// mode before the provider prepares, and the provider's answer replaces
						// the base's.
						if (!hasInSyncResultSet())
						{
							synchronizeResultVisibilitySetting();
							synchronizeServerState(true);
						}
						ready = ps.prepareForEvent(preparationEvent, context) ? 1 : 0;
					}
				}
			}

			return ready == 1;
		}

		public virtual void notifyResultSetChanged(EventType eventType)
		{
			raiseEvent(eventType);
		}

		public virtual IPivotTableManager createPivotTableManager()
		{
			// The manager is given this session, the application's localization service and this
			// view before it is returned.
			IPivotTableManager pivotManager = (IPivotTableManager)IPivotTableManager.FACTORY.instantiateObject(getSessionAnchor());
			pivotManager.setup(getSessionAnchor());
			IPivotTableSettings ptsettings = pivotManager.getSettings();
			ptsettings.setLocalization(getApplication().getLocalizationService());
			ptsettings.setQueryView(this);
			return pivotManager;
		}

		public override void addSupportInformation(IDomWriter domWriter)
		{
			// Support information is the view state written in a fixed mode.
			writeStateIntoDom(domWriter, 402784269L);
		}

		protected internal override CommandManager createCommandManager()
		{
			return new QvCommandManager(this);
		}

		public override VariantContextType getDefaultVariableVariantContextType()
		{
			return IQueryView.VARIABLE_VARIANT_CONTEXT_TYPE;
		}

		/// <summary>
		/// Drops everything built from the previous provider state so it is rebuilt on next access.
		/// Owned lists are destroyed, the axes array and presentations return to constructor
		/// values, and the result set manager is told its result set is gone. Drill paths,
		/// capabilities, the validation writer and the module manager are kept.
		/// </summary>
		protected internal override void resetForInitializationAfterVariableSubmit()
		{
			base.resetForInitializationAfterVariableSubmit();
			axesList = null;
			if (this.exceptions != null)
			{
				this.exceptions.destroy();
				this.exceptions = null;
			}
			if (conditions != null)
			{
				conditions.destroy();
				conditions = null;
			}
			dataCellIndex = null;
			if (dataCells != null)
			{
				((IDestructible)dataCells).destroy();
				dataCells = null;
			}
			dataCellsProviderLookup = null;
			if (drillOperations != null)
			{
				drillOperations.destroy();
				drillOperations = null;
			}
			qvAxes = new IQvAxisInternal[3];
			resultSetManager.notifyResultSetDestroy();
			signPresentation = SignPresentation.BEFORE_NUMBER;
			if (qvCharacteristicsForDrillDown != null)
			{
				((IDestructible)qvCharacteristicsForDrillDown).destroy();
				qvCharacteristicsForDrillDown = null;
			}
			zeroPresentation = DataCell.ZeroPresentation.NORMAL;
			zeroPresentationCustomString = null;
			if (currencyTranslationSetting != null)
			{
				currencyTranslationSetting.unregisterEventListener(ISelector.STATE_CHANGED, this);
				currencyTranslationSetting.destroy();
			}
			currencyTranslationSetting = null;
			qvCharacteristicForDrillDownSorter = null;
			characteristicClones = null;
			visualSelectionStateForResultSet = null;
		}

		/// <summary>
		/// After the base defaults, the conditions are synced with the provider, and each active
		/// condition in state INACTIVE or ACTIVE gets its default result set sorting.
		/// </summary>
		protected internal override void setConsumerDefaults()
		{
			base.setConsumerDefaults();
			getConditions();
			conditions.synchronizeProvider();
			for (int i = 0, max = conditions.size(); i < max; i++)
			{
				IQvCondition cond = (IQvCondition)conditions.get(i);
				if (cond.isActive())
				{
					if (cond.getState() == Condition.ConditionState.INACTIVE || cond.getState() == Condition.ConditionState.ACTIVE)
					{
						cond.setDefaultResultSetSorting();
					}
				}
			}
		}

		public virtual bool supportsBackendValueLocking()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv is IProviderQueryViewBackendValueLockingSupport && ((IProviderQueryViewBackendValueLockingSupport)pqv).supportsBackendValueLocking();
		}

		public virtual bool isBackendValueLockingActive()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv is IProviderQueryViewBackendValueLockingSupport && ((IProviderQueryViewBackendValueLockingSupport)pqv).isBackendValueLockingActive();
		}

		public virtual bool supportsDeltaUpdate()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			// Each delta update method answers false when the provider lacks the optional
			// interface; otherwise the provider's own answer is returned.
			return pqv is IProviderQueryViewBackendDeltaUpdate && ((IProviderQueryViewBackendDeltaUpdate)pqv).supportsBackendResultSetDeltaUpdate();
		}

		public virtual bool setDeltaUpdateEnabled(bool enable)
		{
			int enableInt = enable ? 1 : 0;
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv is IProviderQueryViewBackendDeltaUpdate && ((IProviderQueryViewBackendDeltaUpdate)pqv).setDeltaUpdateEnabled(enableInt == 1 ? true : false);
		}

		public virtual bool isDeltaUpdateEnabled()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv is IProviderQueryViewBackendDeltaUpdate && ((IProviderQueryViewBackendDeltaUpdate)pqv).isDeltaUpdateEnabled();
		}

		public virtual bool isValueExceptionNOPPlanningEnabled()
		{
			return ((IProviderQueryView)providerSelector).supports(ProviderQueryViewCapability.PLANNING_ENABLED_NOP);
		}

		/// <summary>
		/// Built once. When the BICS group of the object factory has a MODULE_MANAGER entry, that
		/// class is instantiated for this session and given this view. Otherwise a plain
		/// ModuleManagerBase is used, without being given the view.
		/// </summary>
		public virtual IModuleManagerBase getModuleManager()
		{
			if (moduleManager == null)
			{
				IObjectFactory objectFactory = ObjectFactoryService.getInstance();
				IParameterList parameters = objectFactory.getGroup("BICS");
				String CONF_MODULE_MANAGER_KEY = "MODULE_MANAGER";
				if (parameters.exists(CONF_MODULE_MANAGER_KEY))
				{
					String className = objectFactory.getClassName("BICS", CONF_MODULE_MANAGER_KEY);
					Class clazz = objectFactory.getClass(className);
					ISessionAnchor sessionAnchor = getSessionAnchor();
					moduleManager = (IModuleManagerBase)objectFactory.instantiateObject(sessionAnchor, clazz);
					moduleManager.setQueryView(this);
				}
				else
				{
					moduleManager = new ModuleManagerBase();
				}
			}
			try
			{
				IModuleManagerBase res = moduleManager;
				return res;
			}
			catch (ClassCastException)
			{
				return null;
			}
		}

		/// <summary>
		/// The next getDrillPaths call rebuilds from the provider, so paths added locally are lost.
		/// </summary>
		public virtual void resetDrillPaths()
		{
			drillPaths = null;
		}

		/// <summary>
		/// Returns the existing path with that name, or a new path that is not yet in the list;
		/// addDrillPath adds it.
		/// </summary>
		public virtual IQvDrillPath createDrillPath(String drillPathName, String drillPathText)
		{
			getDrillPaths();
			if (((IUnmodifiableList)drillPaths).get(drillPathName) == null)
			{
				QvDrillPath drillPath = new QvDrillPath(this, drillPathName, drillPathText);
				return drillPath;
			}
			return (IQvDrillPath)((IUnmodifiableList)drillPaths).get(drillPathName);
		}

		/// <summary>
		/// Only changeable paths present in the list are removed, and each level's characteristic
		/// then drops its reference to the path. Any other path gives false.
		/// </summary>
		public virtual bool removeDrillPath(IQvDrillPath drillPath)
		{
			if (drillPath != null && drillPath.isChangeable() && drillPaths.contains(drillPath))
			{
				bool removed = drillPaths.remove(drillPath);
				IModifiableList levels = drillPath.getLevels();
				Iterator it = levels.iterator();
				while (it.hasNext())
				{
					IQvDrillPathLevel level = (IQvDrillPathLevel)it.next();
					IQvCharacteristic characteristic = (IQvCharacteristic)level.getCharacteristic();
					characteristic.removeDrillPath(drillPath);
				}
				return removed;
			}
			return false;
		}

		public virtual bool addDrillPath(IQvDrillPath drillPath)
		{
			getDrillPaths();
			return drillPaths.add(drillPath);
		}

		public virtual bool supportsAdHocHierarchies()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv is IProviderAdHocHierarchySupport && ((IProviderAdHocHierarchySupport)pqv).supportsAdHocHierarchies();
		}

		public virtual bool isDisaggregateWithoutData()
		{
			initializeState();
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv is IProviderQueryViewDataEntrySupport && ((IProviderQueryViewDataEntrySupport)pqv).isDisaggregateWithoutData();
		}

		public virtual bool isNewLinesOnAnyLevel()
		{
			initializeState();
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv is IProviderQueryViewDataEntrySupport && ((IProviderQueryViewDataEntrySupport)pqv).isNewLinesOnAnyLevel();
		}

		public virtual bool supportsNewLineCheckService()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv is IProviderQueryViewDataEntrySupport && ((IProviderQueryViewDataEntrySupport)pqv).supportsNewLineCheckService();
		}

		/// <summary>
		/// Set by initializeState, so this is null before that has run.
		/// </summary>
		public virtual IQvCapabilities getCapabilities()
		{
			return capabilities;
		}

		public virtual bool supportsDocuments()
		{
			return providerSelector is IProviderDocumentSupport && ((IProviderDocumentSupport)providerSelector).isDocumentEnabled();
		}

		public virtual bool supportsFormulaMode()
		{
			IProviderQueryView pqv = (IProviderQueryView) getProviderObject();
			return pqv.supports(ProviderSelectorCapability.SUPPORTS_FORMULA_MODE);
		}

		/// <summary>
		/// The explicit interface members below forward to the public methods, casting to the type
		/// each interface declares.
		/// </summary>
		IQvDrillOperationsInternal IQueryViewInternal.getDrillOperations()
		{
			return getDrillOperations();
		}

		IQvDataCellInternal IQueryViewInternal.getDataCell()
		{
			return getDataCell();
		}

		IQvException IQueryViewInternal.createException(String name)
		{
			return createException(name);
		}

		IQvAxis IQueryView.getRowsAxis()
		{
			return getRowsAxis();
		}

		IQvAxis IQueryView.getColumnsAxis()
		{
			return getColumnsAxis();
		}

		IQvAxis IQueryView.getFreeAxis()
		{
			return getFreeAxis();
		}

		IQvCharacteristic IQueryView.getCharacteristic(String name)
		{
			return (IQvCharacteristic) getCharacteristic(name);
		}

		IQvStructure IQueryView.getStructure(int i)
		{
			return (IQvStructure) getStructure(i);
		}

		IQvDataCell IQueryView.getDataCell()
		{
			return getDataCell();
		}

		IQvDataCell IQueryView.getDataCell(IQvStructureMember member1, IQvStructureMember member2)
		{
			return getDataCell(member1, member2);
		}

		IModifiableList IQueryView.getConditions()
		{
			return getConditions();
		}

		IQvCondition IQueryView.createCondition()
		{
			return createCondition();
		}

		IModifiableList IQueryView.getExceptions()
		{
			return getExceptions();
		}

		IQvException IQueryView.createException()
		{
			return createException();
		}

		IModifiableList IQueryView.getDrillOperations()
		{
			return getDrillOperations();
		}

		IRsResultSetManager IQueryView.getResultSetManager()
		{
			return getResultSetManager();
		}

		ICharacteristic ISelector.getCharacteristic(String name)
		{
			return getCharacteristic(name);
		}

		IStructure ISelector.getStructure(int i)
		{
			return getStructure(i);
		}

		IModifiableList ISelector.getStructures()
		{
			return getStructures();
		}

		IModifiableList ISelector.getCharacteristicsWithoutStructures()
		{
			return getCharacteristicsWithoutStructures();
		}

		ICommandFactory ISelector.getCommandFactory()
		{
			return getCommandFactory();
		}

		IDesignTimeInfo ISelector.getDesignTimeInfo()
		{
			return getDesignTimeInfo();
		}

		IUnmodifiableList ISelector.getMdDimensions()
		{
			return getMdDimensions();
		}

		IApplication IService.getApplication()
		{
			return getApplication();
		}

		IStructureWithKeyFigureCheck IStructureContainer.getStructure(int i)
		{
			return getStructure(i);
		}

		IQvStructureMemberAccessor IQvCharacteristicContainer.getStructure(int i)
		{
			return (IQvStructureMemberAccessor) getStructure(i);
		}

		ICharacteristicBase ISelectorBase.getCharacteristicBase(String name)
		{
			return getCharacteristicBase(name);
		}

		object IObjectProviderAccess.getProviderObject()
		{
			return getProviderObject();
		}
	}
}
