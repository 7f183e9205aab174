/*
 * Exposes two untyped condition lists and a check that maps a single IProviderQvCondition to a
 * Condition.ConditionState.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;

namespace dramevel.ip.bi.bics.poly.provider.feat.condition.qv
{
    public interface IMokuConditionManager
    {
        List getConditions();
        List getRelevantPolyConditions();
        Condition.ConditionState checkCondition(IProviderQvCondition condition);
    }
}
