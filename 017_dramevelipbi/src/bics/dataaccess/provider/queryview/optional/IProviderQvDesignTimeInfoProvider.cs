/*
 * Extends the design-time info provider with a query-view IQvDesignTimeInfo getter.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDesignTimeInfoProvider : IProviderDesignTimeInfoProvider
	{
		IQvDesignTimeInfo getQvDesignTimeInfo();
	}
}
