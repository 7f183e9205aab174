/*
 * Gives access to the condition capabilities of a query view.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.capabilities
{
	public interface IQvCapabilities
	{
		IQvCapabilitiesConditions getConditionCapabilities();
	}
}
