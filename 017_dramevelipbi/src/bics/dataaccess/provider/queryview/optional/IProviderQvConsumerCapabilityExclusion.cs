/*
 * Says whether a given ProviderQvConsumerCapabilities value is excluded.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvConsumerCapabilityExclusion
	{
		bool isConsumerCapabilityExcluded(ProviderQvConsumerCapabilities pqcc);
	}
}
