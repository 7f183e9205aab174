namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
    public class InaDimensionDerived : AbstractInaDrillableDerived
    {
        override public bool hasResults()
        {
            // Results exist only when at least one aggregation type is defined.
            return !getProperties().getAggregationTypes().isEmpty();
        }

        public override bool isMeasureStructure()
        {
            return false;
        }
    }
}
