/*
 * Creates a cursor result-set provider, an IProviderResultSetMx, for the requested ResultSetType.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDirectResultSet
	{
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderResultSetMx createCursorResultSetProvider(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType iqvrst);
	}
}
