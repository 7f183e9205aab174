/*
 * Sets, reads and clears an int level offset for hierarchy drilling.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    public interface IProviderHierarchyOffsetDrillLevelSupport {
        int getLevelOffset();
        void setLevelOffset(int i);
        void clearLevelOffset();
    }
}
