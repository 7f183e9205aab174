/*
 * Declares one lookup that, given an IMokuQueryView, returns default aggregations as an
 * IRestrictedModifiableList.
 */
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.poly.provider.qv;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension {
    public interface IMokuDimensionResultAggregationDefaultSupport {
        IRestrictedModifiableList getDefaultAggregations(IMokuQueryView imqv);
    }
}
