/*
 * Returns an int estimate of a node's child count.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    public interface IProviderNodeChildrenCountEstimateSupport {
        int countChildrenEstimate();
    }
}
