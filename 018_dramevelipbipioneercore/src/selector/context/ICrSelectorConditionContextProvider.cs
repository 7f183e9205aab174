/*
 * Gives a condition selector its condition, its query view and the receiver that takes the
 * resulting rules.
 */
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;

namespace dramevel.ip.bi.pioneer.core.selector.context
{
	public interface ICrSelectorConditionContextProvider
	{
		CrMemberBasedCondition Condition { get; }

		CrQueryView QueryView { get; }

		ICrSelectorConditionReceiver Receiver { get; }
	}
}
