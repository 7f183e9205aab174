/*
 * Condition support that checks one IProviderQvCondition and returns its ConditionState.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvConditionSupportWithChecking : IProviderQvConditionSupport
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState checkCondition(dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition ipqc);
	}
}
