/*
 * Query-view capabilities, with one member giving the condition capabilities.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	public interface IProviderQvCapabilities
	{
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCapabilitiesConditions getConditionCapabilities();
	}
}
