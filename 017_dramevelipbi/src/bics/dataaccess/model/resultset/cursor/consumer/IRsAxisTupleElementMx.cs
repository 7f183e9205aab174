/*
 * Extends the tuple element with links to its IQvCharacteristicInternal and its parent
 * IRsAxisTupleMx, and with setters for display level, initial DrillState, a same-as-previous flag
 * and sort-by-value support.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement"})]
	public interface IRsAxisTupleElementMx : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender
	{
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal getCharacteristic();
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx getParentTuple();
		void setDisplayLevel(int i);
		void setInitialDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState hds);
		void setIsSameAsPrevious(bool b);
		void setSupportsSortByValue(bool b);
	}
}
