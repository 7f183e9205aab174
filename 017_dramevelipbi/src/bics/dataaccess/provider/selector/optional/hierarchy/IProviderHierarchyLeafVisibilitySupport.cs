/*
 * Sets whether hierarchy leaves are visible and reads that setting back.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    public interface IProviderHierarchyLeafVisibilitySupport {
        void setLeafsVisible(bool b);
        bool areLeafsVisible();
    }
}
