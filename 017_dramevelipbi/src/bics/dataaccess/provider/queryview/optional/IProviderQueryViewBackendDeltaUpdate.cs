/*
 * Backend result-set delta update: a support check plus an enabled flag whose setter returns bool.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQueryViewBackendDeltaUpdate
	{
		bool supportsBackendResultSetDeltaUpdate();
		
		bool setDeltaUpdateEnabled(bool b);
		
		bool isDeltaUpdateEnabled();
	}
}
