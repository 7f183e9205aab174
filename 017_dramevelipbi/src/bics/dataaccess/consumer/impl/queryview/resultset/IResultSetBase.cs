/*
 * Declares the internal result-set contracts: the result set itself, its axes, axis tuples, tuple
 * elements and data cells. IResultSetBase exposes state control (in sync and out of sync,
 * auto-retry, fetching and refreshing data, zero suppression, post-processing and tuple sorting)
 * together with a family of notify methods. The Rs*Base interfaces add internal access to the
 * query view, provider objects, drill state and list-calculation values. Cells can be reached by
 * two int indices or by a pair of axis tuples, and axis tuples by an int index.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset
{
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet", "dramevel.ip.bi.base.event.IEventListener"})]
	public interface IResultSetBase: dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet, dramevel.ip.bi.@base.service.xml.IStateSerializer, 
		dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, 
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, 
		dramevel.ip.bi.@base.@event.IEventListener
	{
		bool supportsDeltaOperations();
		bool isAutoRetry();
		// setOutOfSync and setInSync form a pair, but the interface enforces no order between
		// them.
		void setOutOfSync();
		void applyZeroSuppression();
		// Unlike the void applyZeroSuppression above, this takes a flag and returns a bool; the
		// signature does not define what either one means.
		bool applyPostProcessing(bool b);
		void sortTuples();
		void setInSync();
		IQueryViewInternal getQueryView();
		// Formatters for dates, calendar days, time spans, booleans and numbers; only the number
		// formatter has an update method, updateNumberFormatter.
		dramevel.ip.bi.@base.service.formatter.IDateTimeFormatter getDateTimeFormatter();
		dramevel.ip.bi.@base.service.formatter.ICalendarDayFormatter getCalendarDayFormatter();
		dramevel.ip.bi.@base.service.formatter.ITimeSpanFormatter getTimeSpanFormatter();
		dramevel.ip.bi.@base.service.formatter.IBooleanFormatter getBooleanFormatter();
		dramevel.ip.bi.@base.service.formatter.INumberFormatterBase getNumberFormatter();
		void updateNumberFormatter();
		// getData and refreshData return nothing, so any data they load must be read back through
		// getDataCell and the axis getters.
		void getData();
		void refreshData();
		// Capability check that sits beside refreshData.
		bool supportsDataRefresh();
		bool requiresProviderAccess();
		void resetAutoRetry();
		// Two overloads: one without an argument and one that carries the IQvException concerned.
		void notifyExceptionChange();
		void notifyExceptionChange(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException iqe);
		// Change notifications, one per concern: list calculation, result aggregation, documents,
		// variable submit, zero suppression, post-processing, data, generic state and, further
		// down, predefined members.
		void notifyListCalculationChange();
		void notifyResultAggregationChange();
		void notifyDocumentsChange();
		void notifyVariablesSubmit();
		void notifyZeroSuppression();
		void notifyPostProcessing();
		void notifyDataChanged();
		void notifyGenericStateChanged();
		bool supportsDeltaLoad();
		bool supportsClipping();
		// Receives the internal drill operation, the tuple element to drill and the target drill
		// state.
		void drillDown(IQvDrillOperationInternal iqdoi, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement irate, dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState hds);
		void notifyPredefinedMembersListChange();
		// A cell can be reached by a pair of int indices or by a pair of axis tuples; both
		// overloads return the internal IRsDataCellBase.
		IRsDataCellBase getDataCell(int i1, int i2);
		IRsDataCellBase getDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple irat1, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple irat2);
		IRsAxisBase getRowsAxis();
		IRsAxisBase getColumnsAxis();
	}
	/// <summary>
	/// Internal axis: adds the query view, typed tuple access by index, a zero-suppression flag and
	/// the maximum group level.
	/// </summary>
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis"})]
	public interface IRsAxisBase: dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry
	{
		IQueryViewInternal getQueryView();
		// Returns the internal tuple type rather than the public IRsAxisTuple.
		IRsAxisTupleBase getTuple(int i);
		bool hasRemovedTuplesByZeroSuppression();
		int getMaxGroupLevel();
	}
	/// <summary>
	/// Internal tuple; it also extends java.lang.Comparable, so collections of tuples can be
	/// ordered with the Java sort utilities.
	/// </summary>
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple"})]
	public interface IRsAxisTupleBase: dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.rri.ISender
	{
		IQueryViewInternal getQueryView();
		// Returns another IRsAxisTupleBase; the interface does not say whether that is the same
		// instance.
		IRsAxisTupleBase getPermaObject();
	}
	/// <summary>
	/// Internal tuple element: links the consumer element to its provider counterpart and lets its
	/// drill state be set.
	/// </summary>
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement"})]
	public interface IRsAxisTupleElementBase: dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender
	{
		dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement getProviderObject();
		// Takes the same Hierarchy.DrillState type that drillDown and
		// IQvDrillOperationsInternal.add receive, plus a flag.
		void setDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState hds, bool b);
		// Compares two elements through their provider objects rather than through the consumer
		// elements.
		bool equalsProviderObjects(IRsAxisTupleElementBase irateb);
	}
	/// <summary>
	/// Internal data cell: on top of the public cell and value contracts, it holds a
	/// list-calculation value and a flag that marks the cell as a list-calculation result.
	/// </summary>
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell"})]
	public interface IRsDataCellBase: dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, 
		dramevel.ip.bi.@base.application.rri.ISender, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues
	{
		// The setter takes the concrete ListCalculationValue, while the getter returns the
		// IListCalculationValue interface. A value read back therefore can't be passed straight to
		// the setter without a cast.
		void setListCalculationValue(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue lcv);
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValue getListCalculationValue();
		void resetListCalculationValue();
		void setListCalculationResult(bool b);
		bool isListCalculationResult();
	}
}
