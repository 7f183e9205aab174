/*
 * Takes condition rules from a selector: validateRulesBeforeApply returns a bool check, and
 * applyRules takes the same rules and operator plus a hierarchy level.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.models.conditions;

namespace dramevel.ip.bi.pioneer.core.selector.context
{
	public interface ICrSelectorConditionReceiver
	{
		bool validateRulesBeforeApply(List<CrConditionRule> iRules, CreConditionRuleOperator iRuleOperator);

		void applyRules(List<CrConditionRule> iRules, CrSelectorHierarchyLevel iLevel, CreConditionRuleOperator iRuleOperator);
	}
}
