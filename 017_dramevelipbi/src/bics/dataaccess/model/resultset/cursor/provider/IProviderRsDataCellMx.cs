/*
 * Provider cursor for one data cell, created by IProviderResultSetMx. It holds an IRsDataCellMx
 * and is told of changes through notifyCursorChange with two ints, not through
 * notifyAxisCursorChange.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.base.IRsCursorMx"})]
	public interface IProviderRsDataCellMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
	{
		void setDataCell(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsDataCellMx irdcm);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsDataCellMx getDataCell();
		void notifyCursorChange(int i1, int i2);
	}
}
