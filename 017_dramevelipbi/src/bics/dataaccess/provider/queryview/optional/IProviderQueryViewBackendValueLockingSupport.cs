/*
 * Two flags: whether backend value locking is supported and whether it is active.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQueryViewBackendValueLockingSupport
	{
		bool isBackendValueLockingActive();
		
		bool supportsBackendValueLocking();
	}
}
