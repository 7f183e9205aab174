/*
 * Provider cursor for an axis, created by IProviderResultSetMx.createAxisProvider. It holds an
 * IRsAxisMx and creates IProviderRsAxisTupleMx providers.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.base.IRsCursorMx"})]
	public interface IProviderRsAxisMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
	{
		void setAxis(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx iram);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx getAxis();
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleMx createTupleProvider();
	}
}
