/*
 * Declares a table-design axis tuple. It can be stepped to the previous or next tuple, read by
 * element index or by characteristic, and traced back to its axis, result set, table design
 * manager and underlying base tuple. Through java.lang.Comparable, implementers define an order
 * among tuples.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset {

	using java;

	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple" })]
    public interface ITableDesignRsAxisTuple : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.rri.ISender {

		// Elements can be reached by position here or by characteristic through the other
		// getElement overload.
		ITableDesignRsAxisTupleElement getElement(int i);

		ITableDesignRsAxisTuple previousTuple();

		ITableDesignRsAxisTuple nextTuple();

		ITableDesignQueryView getQueryView();

		ITableDesignResultSet getResultSet();

		ITableDesignQueryView getSelector();

		ITableDesignRsAxisTupleElement getElement(IQvCharacteristic iqc);

		ITableDesignRsAxis getAxis();

		ITableDesignManager getTableDesignManager();

		// Returns the tuple that this one is layered over, typed as a plain IRsAxisTuple rather
		// than a table-design tuple.
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getBaseTuple();
	}

}
