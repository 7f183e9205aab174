/*
 * Extends IPolyMeasureFilter with one accessor that reports a Condition.ConditionState value.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;

namespace dramevel.ip.bi.bics.poly.provider.feat.condition
{
    public interface IMokuCondition : IPolyMeasureFilter
    {
        Condition.ConditionState getState();
    }
}
