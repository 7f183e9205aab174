/*
 * A result member of a characteristic, with its result aggregation type and a flag for the overall
 * result.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	public interface IProviderQvCharacteristicMemberResult : IProviderQvCharacteristicMemberBase
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType getAggregationType();
		
		bool isOverallResult();
	}
}
