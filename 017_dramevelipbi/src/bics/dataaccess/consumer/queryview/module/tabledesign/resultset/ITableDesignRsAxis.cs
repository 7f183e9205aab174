/*
 * Declares a table-design result set axis. It links to the other axis and to its result set, hands
 * out tuples by index, and searches for the tuple element that matches given characteristic
 * members.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset {

	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis" })]
    public interface ITableDesignRsAxis : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry {

		// Returns the opposite axis typed as a table-design axis, so navigation between rows and
		// columns stays within these types.
		ITableDesignRsAxis getOtherRsAxis();

		ITableDesignResultSet getResultSet();

		ITableDesignRsAxisTuple getTuple(int i);

		ITableDesignQueryView getQueryView();

		// Both getQueryView and getSelector return ITableDesignQueryView.
		ITableDesignQueryView getSelector();

		// There are three searchTupleElement overloads. They take members as an iterator, a single
		// member or a list, and the Signature attribute types the iterator and the list as
		// IQvCharacteristicMember.
		[IKVM.Attributes.Signature("(Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultset/ITableDesignRsAxisTupleElement;")]
        ITableDesignRsAxisTupleElement searchTupleElement(java.util.Iterator i);

		ITableDesignRsAxisTupleElement searchTupleElement(IQvCharacteristicMember iqcm);

		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultset/ITableDesignRsAxisTupleElement;")]
        ITableDesignRsAxisTupleElement searchTupleElement(java.util.List l);
	}

}
