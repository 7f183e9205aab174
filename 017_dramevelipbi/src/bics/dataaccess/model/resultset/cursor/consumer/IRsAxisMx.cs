/*
 * Extends the result set axis with access to its IRsAxisTupleMx tuples: by index, by iterating
 * from the start or from an index, and as the tuple under the axis cursor with that cursor's
 * index. Setters for the tuple and data counts sit alongside, and the axis links back to its
 * IResultSetMx.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase"})]
	public interface IRsAxisMx : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry
	{
		// The Signature attribute marks the element type as a wildcard subtype of IRsAxisTupleMx,
		// so items read from the iterator can be treated as IRsAxisTupleMx.
		[IKVM.Attributes.Signature("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/model/resultset/cursor/consumer/IRsAxisTupleMx;>;")]
		java.util.Iterator getTuplesIterator();
		[IKVM.Attributes.Signature("(I)Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/model/resultset/cursor/consumer/IRsAxisTupleMx;>;")]
		java.util.Iterator getTuplesIterator(int i);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx getTuple(int i);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IResultSetMx getResultSet();
		int getTupleCursorIndex();
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx getCurrentTuple();
		void setTuplesCount(int i);
		void setDataCount(int i);
	}
}
