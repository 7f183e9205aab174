/*
 * Declares one getter that returns an IDesignTimeInfo from the consumer selector package.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	public interface IProviderDesignTimeInfoProvider
	{
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo getDesignTimeInfo();
	}
}
