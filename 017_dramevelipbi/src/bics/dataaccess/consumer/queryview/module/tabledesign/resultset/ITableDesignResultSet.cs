/*
 * Declares a result set whose axes, tuples and data cells are the table-design variants, so a
 * caller going from result set to axis to tuple to cell stays within table-design types. Cells can
 * be fetched one at a time, by a single index, by an int pair or by a pair of axis tuples. They
 * can also be fetched in bulk as a list or an iterator, either the whole set or a range bounded by
 * four ints.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset {

	using java;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;

	/// <summary>
	/// The base list adds state serialization, event, alert-context and variable-requestor roles on
	/// top of IResultSet, and implementers must provide all of them.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet" })]
    public interface ITableDesignResultSet : IResultSet, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor {

		ITableDesignQueryView getQueryView();

		ITableDesignRsAxis getRowsAxis();

		ITableDesignRsAxis getColumnsAxis();

		// Selects an axis by the Axis constant. getRowsAxis and getColumnsAxis are fixed shortcuts
		// for two of the axes.
		ITableDesignRsAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);

		// A single int and an int pair are two separate ways to address a cell, and this interface
		// does not say how one maps to the other.
		ITableDesignRsDataCell getDataCell(int i);

		ITableDesignRsDataCell getDataCell(int i1, int i2);

		// Addresses a cell through one tuple from each axis, typed as the general IRsAxisTuple, so
		// non-table-design tuples are accepted by the signature.
		ITableDesignRsDataCell getDataCell(IRsAxisTuple irat1, IRsAxisTuple irat2);

		// The Signature attribute types the list as ITableDesignRsDataCell or a subtype, so
		// elements can be read as table-design cells without widening.
		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultset/ITableDesignRsDataCell;>;")]
        java.util.List getDataCells();

		[IKVM.Attributes.Signature("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultset/ITableDesignRsDataCell;>;")]
        java.util.Iterator getDataCellsIterator();

		// The four ints bound a subset of cells. The list and iterator variants below use the same
		// shape and element type as the whole-set methods.
		[IKVM.Attributes.Signature("(IIII)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultset/ITableDesignRsDataCell;>;")]
        java.util.List getDataCells(int i1, int i2, int i3, int i4);

		[IKVM.Attributes.Signature("(IIII)Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultset/ITableDesignRsDataCell;>;")]
        java.util.Iterator getDataCellsIterator(int i1, int i2, int i3, int i4);
	}

}
