/*
 * Describes the drill settings of a derived request for a dimension, passing every constructor
 * argument to the shared drillable base. It reports results only when aggregation types are set,
 * and never counts as a measure structure.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
    public class InaDimensionDerived : AbstractInaDrillableDerived
    {
        public InaDimensionDerived(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties properties, java.lang.Integer maxMembers, java.util.Set globalFlags, bool isInDeltaDrill, bool isConditionalAggregationVisibility) : base(dimension, properties, maxMembers, globalFlags, isInDeltaDrill, isConditionalAggregationVisibility)
        {
        }

        override public bool hasResults()
        {
            // An empty set of aggregation types in the properties means this dimension produces no
            // results.
            return !getProperties().getAggregationTypes().isEmpty();
        }

        public override bool isMeasureStructure()
        {
            return false;
        }
    }
}
