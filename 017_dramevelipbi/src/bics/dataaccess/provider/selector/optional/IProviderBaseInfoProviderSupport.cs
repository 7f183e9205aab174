/*
 * Declares one getter that returns an IProviderMetaObject.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	public interface IProviderBaseInfoProviderSupport
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject getBaseInfoProvider();
	}
}
