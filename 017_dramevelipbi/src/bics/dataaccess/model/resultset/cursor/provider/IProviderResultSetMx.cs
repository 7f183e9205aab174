/*
 * Starts the chain of provider factories. It holds an IResultSetMx and creates the axis and data
 * cell providers, and it follows the IRsCursorMx lifecycle.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.base.IRsCursorMx"})]
	public interface IProviderResultSetMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
	{
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisMx createAxisProvider();
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsDataCellMx createDataCellProvider();
		void setResultSet(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IResultSetMx irsm);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IResultSetMx getResultSet();
		// activateWindowInternal takes four ints; this interface fixes neither their order nor
		// their meaning.
		void activateWindowInternal(int i1, int i2, int i3, int i4);
	}
}
