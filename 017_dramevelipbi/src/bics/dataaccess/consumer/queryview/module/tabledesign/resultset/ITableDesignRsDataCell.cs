/*
 * Declares a table-design data cell. It takes on every role of a result set data cell, including
 * value, formatting, alert and comparison, and adds the semantic point the cell maps to.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset {

	/// <summary>
	/// Through java.lang.Comparable, implementers must define an order among cells. The core-value,
	/// base-value and formatting-source interfaces all come with the type.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell" })]
    public interface ITableDesignRsDataCell : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues {

		ITableDesignSemanticPoint getSemanticPoint();
	}

}
