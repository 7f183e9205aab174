/*
 * Declares a table-design tuple element. It knows the span of tuples it covers, its place in a
 * parent and child hierarchy of elements, and its semantic point, with navigation to first and
 * last children and descendants and to the previous object element.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset {

	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement" })]
    public interface ITableDesignRsAxisTupleElement : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender {

		ITableDesignQueryView getQueryView();

		ITableDesignResultSet getResultSet();

		// The first and last tuples mark the span of tuples this element covers on its axis.
		ITableDesignRsAxisTuple getFirstTuple();

		ITableDesignRsAxisTuple getLastTuple();

		ITableDesignRsAxis getAxis();

		// Parent, child and descendant getters all return table-design elements, so hierarchy
		// walks need no casts.
		ITableDesignRsAxisTupleElement getParent();

		ITableDesignRsAxisTupleElement getFirstChild();

		ITableDesignRsAxisTupleElement getLastChild();

		ITableDesignRsAxisTupleElement getPermaObject();

		ITableDesignRsAxisTupleElement getFirstDescendant();

		ITableDesignRsAxisTupleElement getLastDescendant();

		ITableDesignRsAxisTupleElement getPreviousObjectElement();

		ITableDesignQueryView getSelector();

		// Links the element to the table-design semantic point that data cells expose as well.
		ITableDesignSemanticPoint getSemanticPoint();
	}

}
