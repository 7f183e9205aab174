/*
 * Extends the result set with data cell details, the data cursor's row and column indexes, a
 * currency unit container, the active clipping window and the valid exceptions. It can set the
 * result set State and check exceptions for one IRsAxisTupleMx. Axes, tuples and data cells each
 * return this type through getResultSet, and IProviderResultSetMx holds one through setResultSet.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase"})]
	public interface IResultSetMx : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.@event.IEventListener
	{
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleDataCellDetailsMx getDataCellDetails();
		int getDataCursorColumnIndex();
		int getDataCursorRowIndex();
		// The Signature attribute records the map as keyed by object, with IRsCurrencyUnit values.
		[IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsCurrencyUnit;>;")]
		java.util.Map getCurrencyUnitContainer();
		void setState(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State rss);
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow getActiveClipping();
		// The Signature attribute records the list's element type as QvException.
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/exception/QvException;>;")]
		java.util.List getValidExceptions();
		void checkExceptions(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx iratm);
	}
}
