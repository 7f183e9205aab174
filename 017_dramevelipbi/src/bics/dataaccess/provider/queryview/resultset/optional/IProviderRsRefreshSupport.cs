/*
 * Declares a single no-argument refreshData method, with the same shape as the one in
 * IRecordsRefreshable.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsRefreshSupport
	{
		void refreshData();
	}
}
