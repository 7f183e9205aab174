/*
 * Provider cursor for one axis tuple, created by IProviderRsAxisMx. It holds an IRsAxisTupleMx, is
 * notified of axis cursor changes and creates tuple element providers. It also exposes an
 * IRsAxisTupleDataCellDetailsMx through an internal getter.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.base.IRsCursorMx"})]
	public interface IProviderRsAxisTupleMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
	{
		void setTuple(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx iratm);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx getTuple();
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleElementMx createTupleElementProvider();
		void notifyAxisCursorChange(int i1, int i2);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleDataCellDetailsMx getDataCellDetailsInternal();
	}
}
