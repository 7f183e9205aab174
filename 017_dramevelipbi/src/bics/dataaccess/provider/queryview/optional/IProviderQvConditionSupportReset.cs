/*
 * Condition support that also offers resetCounter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvConditionSupportReset : IProviderQvConditionSupport
	{
		void resetCounter();
	}
}
