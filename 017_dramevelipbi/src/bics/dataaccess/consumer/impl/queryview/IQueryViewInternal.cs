/*
 * Combines the public query view with the roles the implementation plays: variable requestor,
 * selector, command processor, event source and listener, result set manager, structure and
 * characteristic container, document and preparation support. It adds internal access to the parts
 * of the view: its rows, columns and free axes, structures by axis type, drill operations,
 * conditions, exceptions, data cells and the result set manager. Notification members report
 * changes in structure member setup, drill operations or the result set to the view. Capability
 * checks for axis extent, native list calculation, delta update and documents sit beside the
 * members they guard.
 */
using Map = java.util.Map;
using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
using ICustomParameterContainer = dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer;
using ILifeCycleInformation = dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation;
using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
using QvConditionList = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.QvConditionList;
using QvExceptionList = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvExceptionList;
using IQvDrillOperationsInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvDrillOperationsInternal;
using IRsResultSetManagerBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsResultSetManagerBase;
using ISelectorBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase;
using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;
using IMetaObject = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject;
using IQvCharacteristicContainer = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicContainer;
using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
using IQvCondition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition;
using IQvException = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException;
using IRsResultSetManagerSimple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple;
using IStructureContainer = dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureContainer;
using IProviderQueryView = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView;
using IApplicationBase = dramevel.ip.bi.@base.application.IApplicationBase;
using IPreparationSupport = dramevel.ip.bi.@base.application.preparation.IPreparationSupport;
using ISender = dramevel.ip.bi.@base.application.rri.ISender;
using ISupportInfoWriter = dramevel.ip.bi.@base.application.service.ISupportInfoWriter;
using IVariableRequestor = dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor;
using ICommandProcessor = dramevel.ip.bi.@base.command.ICommandProcessor;
using ICommandProcessorIdentifier = dramevel.ip.bi.@base.command.ICommandProcessorIdentifier;
using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	public interface IQueryViewInternal : IQueryView, IVariableRequestor,
			ISelectorBase, IMetaObject, ISender, ICommandProcessor,
			ICommandProcessorIdentifier, ISupportInfoWriter,
			IStructureContainer, IRsResultSetManagerSimple, IQvCharacteristicContainer,
			ICustomParameterContainer, IEventSource, IEventListener,
			ILifeCycleInformation, IDocumentsEnabled, IPreparationSupport, IObjectProviderAccess
			{

		IApplicationBase getApplication();

		IQvDrillOperationsInternal getDrillOperations();

		/// <summary>
		/// getQvConditions further down returns the same QvConditionList type.
		/// </summary>
		QvConditionList getConditions();

		IUnmodifiableList getDataCells();

		IRsResultSetManagerBase getResultSetManager();

		/// <summary>
		/// Pairs with getMixedSymbol below; both concern mixed values.
		/// </summary>
		bool showNumbersForMixedValues();

    /// <summary>
    /// Takes a ValueException from the ResultSet constants and returns its text.
    /// </summary>
    string getValueExceptionText(ValueException valueException);

		IUnmodifiableList getCharacteristicsForDrillDown();

    /// <summary>
    /// Each axis getter returns the internal IQvAxisInternal form rather than the public axis type.
    /// </summary>
    IQvAxisInternal getFreeAxis();

    /// <summary>
    /// Selects a structure by an integer axis type, not by an axis object.
    /// </summary>
    IQvStructureInternal getStructure(int axisType);
    
    /// <summary>
    /// Declared again with the narrower IProviderQueryView return type; the inherited
    /// IObjectProviderAccess.getProviderObject returns only object, so callers holding this
    /// interface get the typed provider.
    /// </summary>
    IProviderQueryView getProviderObject();

    IQvAxisInternal getColumnsAxis();

    IQvAxisInternal getRowsAxis();

    void notifyStructureMemberSetupChanged();

		QvExceptionList getExceptions();

    void verifyDrillOperationsAgainstCharacteristicsSettings();

		bool isValueExceptionNOPPlanningEnabled();

		string getMixedSymbol();

		void initializeState();

		bool synchronizeResultVisibilitySetting();

		QvConditionList getQvConditions();

    void synchronizeServerStateForDrillDown();

    IQvDataCellInternal getDataCell();

		/// <summary>
		/// Unlike the other notify methods here, which take no argument, this one takes the
		/// EventType of the change.
		/// </summary>
		void notifyResultSetChanged( dramevel.ip.bi.@base.@event.EventType eventType );

		/// <summary>
		/// Looks up a characteristic by its string name and returns it in internal form.
		/// </summary>
		IQvCharacteristicInternal getCharacteristicBase( string characteristic );
	
		/// <summary>
		/// Creates from a name and returns the public IQvCondition type, while getConditions
		/// returns the QvConditionList class; createException below follows the same pattern.
		/// </summary>
		IQvCondition createCondition( string name );

		IQvException createException( string name );

		void notifyChangedDrillOperations();
	
		bool supportsResultSetAxisExtent();

		/// <summary>
		/// The returned Map is untyped, so callers cast its keys and values;
		/// supportsResultSetAxisExtent is the capability check just above.
		/// </summary>
		Map getResultSetAxesExtent();

		bool supportsNativeListCalculation();
	
	
		bool supportsDeltaUpdate();
    /// <summary>
    /// Returns a bool; isDeltaUpdateEnabled reads the current setting and supportsDeltaUpdate the
    /// capability.
    /// </summary>
    bool setDeltaUpdateEnabled(bool activated);
    bool isDeltaUpdateEnabled();
    
    bool supportsDocuments();
	}
}
