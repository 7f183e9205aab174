/*
 * Declares the internal contract of a result set, on top of the public result-set, session-binding
 * and event-source contracts. It adds several kinds of members: a setup call that wires in a
 * result-set manager and the consumer-side and provider-side query views, factory methods for data
 * cells and axis tuple entries and elements, and access to cell storage and changed cells. It also
 * adds notifications for new data and lock state, and get/set pairs for two modes. Each mode is a
 * Java-style enum: a sealed class with a private constructor, a fixed set of instances built once
 * by its static constructor, values() returning a copy in ordinal order, and valueOf resolving a
 * name through java.lang.Enum.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset {
    using java;
    using java.util;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
    using dramevel.ip.bi.bics.dataaccess.consumer.km;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.provider.queryview;
    using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
    using dramevel.ip.bi.@base.@event;
    using dramevel.ip.bi.@base.application.variableprocessor;
    using dramevel.ip.bi.@base.service.session;
    using dramevel.ip.bi.@base.service.xml;
    using IKVM.Attributes;

    using Enum = java.lang.Enum;

    [Implements(new[] {
	    "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase",
	    "dramevel.ip.bi.base.service.session.ISessionBoundObject",
	    "dramevel.ip.bi.base.event.IEventSourceBase"
    })]
    public interface IResultSetBaseInt : IResultSetBase, ISessionBoundObject, IEventSourceBase
{
	// Hands the result set its manager and both the internal consumer query view and the provider
	// query view in a single call.
	void setupResultSet(IRsResultSetManagerBase resultSetManager, IQueryViewInternal queryView, IProviderQueryView providerQueryView);

	// These allocate methods make callers obtain cells, tuple entries and tuple elements from the
	// result set instead of constructing them directly.
	IRsDataCellInternal allocateRsDataCell();

	RsAxisTupleDataEntry allocateRsAxisTupleDataEntry();

	RsAxisTupleElementDataEntry allocateRsAxisTupleElementDataEntry();

	// The raw Iterator carries no element type in C#; the Signature attribute records
	// IRsDataCellInternal, so callers cast each item.
	[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
	Iterator getDataCellsIterator();

	IRsDataCellsInternal getDataCellsStorage();

	void setAlertThreshold(IQvThreshold threshold);

	IRsDataCellInternal getDataCell(int firstIndex, int secondIndex);

	// Both changed-cell sets are raw Sets whose element type, a subtype of IRsDataCellInternal,
	// appears only in the Signature attribute.
	[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
	Set getChangedDataCells();

	[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
	Set getChangedAndNotInitialDataCells();

	void notifyHasNewData();

	void resetProviderValueChecks();

	void notifyHasNewLockState();

	// Maps a public IQvDataCell to the internal cell kept by this result set.
	IRsDataCellInternal getQueryResultReferenceDataCell(IQvDataCell dataCell);

	IProviderResultSet getProviderResultSet();

	IRsAxisCommon getRowsAxis();

	IRsAxisCommon getColumnsAxis();

	// The rounding and list-calculation modes below are the nested enum classes declared in this
	// interface.
	void setDataCellRoundingMode(IResultSetBaseInt.DataCellRoundingMode roundingMode);

	IResultSetBaseInt.DataCellRoundingMode getDataCellRoundingMode();

	void setListCalculationCompatibility(IResultSetBaseInt.ListCalculationCompatibilityMode compatibilityMode);

	IResultSetBaseInt.ListCalculationCompatibilityMode getListCalculationCompatibility();

	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/IResultSetBaseInt$ListCalculationCompatibilityMode;>;")]
	public sealed class ListCalculationCompatibilityMode : Enum
	{
		private static readonly ListCalculationCompatibilityMode initialMode;
		private static readonly ListCalculationCompatibilityMode compatibleMode;
		private static readonly ListCalculationCompatibilityMode standardMode;
		private static readonly ListCalculationCompatibilityMode skipSummationMode;
		/// <summary>
		/// Holds the instances in ordinal order; values() hands out copies so the shared array
		/// cannot be reordered by callers.
		/// </summary>
		private static readonly ListCalculationCompatibilityMode[] allModes;

		public static ListCalculationCompatibilityMode compatible
		{
			get { return compatibleMode; }
		}

		public static ListCalculationCompatibilityMode initial
		{
			get { return initialMode; }
		}

		public static ListCalculationCompatibilityMode standard
		{
			get { return standardMode; }
		}

		public static ListCalculationCompatibilityMode skipSummation
		{
			get { return skipSummationMode; }
		}

		/// <summary>
		/// Private, so the four instances from the static constructor are the only ones, and
		/// reference comparison between modes is reliable.
		/// </summary>
		private ListCalculationCompatibilityMode(string name, int ordinal) : base(name, ordinal)
		{
		}

		static ListCalculationCompatibilityMode()
		{
			initialMode = new ListCalculationCompatibilityMode("initial", 0);
			compatibleMode = new ListCalculationCompatibilityMode("compatible", 1);
			standardMode = new ListCalculationCompatibilityMode("standard", 2);
			skipSummationMode = new ListCalculationCompatibilityMode("skipSummation", 3);
			allModes = new ListCalculationCompatibilityMode[] { initialMode, compatibleMode, standardMode, skipSummationMode };
		}

		public static ListCalculationCompatibilityMode[] values()
		{
			// Clone returns a new array each call; for example, writing values()[0] = standard
			// leaves later values()[0] as initial.
			return (ListCalculationCompatibilityMode[])allModes.Clone();
		}

		public static ListCalculationCompatibilityMode valueOf(string name)
		{
			// Delegates to java.lang.Enum.valueOf for this class, so the name must match exactly,
			// e.g. "skipSummation", and an unknown name throws IllegalArgumentException.
			return (ListCalculationCompatibilityMode)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ListCalculationCompatibilityMode).TypeHandle), name);
		}
	}

	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/IResultSetBaseInt$DataCellRoundingMode;>;")]
	public sealed class DataCellRoundingMode : Enum
	{
		private static readonly DataCellRoundingMode initialMode;
		private static readonly DataCellRoundingMode standardMode;
		private static readonly DataCellRoundingMode optimizedMode;
		private static readonly DataCellRoundingMode[] allModes;

		public static DataCellRoundingMode optimized
		{
			get { return optimizedMode; }
		}

		public static DataCellRoundingMode initial
		{
			get { return initialMode; }
		}

		public static DataCellRoundingMode standard
		{
			get { return standardMode; }
		}

		/// <summary>
		/// Private, so only the three instances created in the static constructor exist.
		/// </summary>
		private DataCellRoundingMode(string name, int ordinal) : base(name, ordinal)
		{
		}

		static DataCellRoundingMode()
		{
			initialMode = new DataCellRoundingMode("initial", 0);
			standardMode = new DataCellRoundingMode("standard", 1);
			optimizedMode = new DataCellRoundingMode("optimized", 2);
			allModes = new DataCellRoundingMode[] { initialMode, standardMode, optimizedMode };
		}

		public static DataCellRoundingMode[] values()
		{
			// Returns a fresh copy of the three modes in ordinal order on every call.
			return (DataCellRoundingMode[])allModes.Clone();
		}

		public static DataCellRoundingMode valueOf(string name)
		{
			// Name lookup goes through java.lang.Enum.valueOf, so "optimized" resolves and any
			// other spelling throws IllegalArgumentException.
			return (DataCellRoundingMode)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DataCellRoundingMode).TypeHandle), name);
		}
	}
		// This is still a member of the interface, declared after the nested classes; the fully
		// qualified return type names the tuples.elements class.
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement allocateRsAxisTupleElement();
	}
}
