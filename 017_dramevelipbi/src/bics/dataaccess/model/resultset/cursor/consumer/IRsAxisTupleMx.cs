/*
 * Extends the axis tuple with navigation. It links to its IRsAxisMx and IResultSetMx, returns its
 * elements by index or by IQvCharacteristic along with the characteristic at an index, and steps
 * to the next or previous tuple. It also returns data cell details and takes a detail flag;
 * IResultSetMx.checkExceptions takes a tuple of this type.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer
{
	/// <summary>
	/// java.lang.Comparable appears without a type argument, so its compareTo accepts any object.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase"})]
	public interface IRsAxisTupleMx : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.rri.ISender
	{
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx getAxis();
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx getElement(int i);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx getElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iqc);
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal getCharacteristic(int i);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx nextTuple();
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx previousTuple();
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleDataCellDetailsMx getDataCellDetails();
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IResultSetMx getResultSet();
		void setIsDetail(bool b);
	}
}
