/*
 * Fetches a sub list of children using two int arguments, and counts the children.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    public interface IProviderNodeSubListChildrenAccessSupport {
        java.util.List getChildren(int i1, int i2);
        int countChildren();
    }
}
