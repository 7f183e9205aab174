/*
 * Extends IProviderQvCondition with an IMokuMeasure accessor, conversions to an IMokuCondition and
 * a MokuConditionDataCell, and a boolean test against another IProviderQvCondition.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using dramevel.ip.bi.bics.poly.provider.obj.measure;

namespace dramevel.ip.bi.bics.poly.provider.feat.condition.qv
{
    public interface IMokuQvCondition : IProviderQvCondition
    {
        IMokuMeasure getMeasure();
        IMokuCondition toPolyCondition();
        MokuConditionDataCell createDataCellCondition();
        bool isCompetition(IProviderQvCondition condition);
    }
}
