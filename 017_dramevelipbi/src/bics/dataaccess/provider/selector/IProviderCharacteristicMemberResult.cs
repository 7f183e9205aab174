/*
 * Declares one getter that returns a QvCharacteristicResultAggregationType.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
	public interface IProviderCharacteristicMemberResult
	{
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType getAggregationType();
	}
}
