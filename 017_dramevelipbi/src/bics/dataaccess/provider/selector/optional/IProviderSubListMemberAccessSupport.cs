/*
 * Adds paged member access. It fetches a sub list of members for a selection and component using
 * two int arguments, and countMembers counts members for the same selection and component pair.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderSubListMemberAccessSupport {
        java.util.List getMembersSubList(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection ips, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent ipc, int i1, int i2);
        int countMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection ips, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent ipc);
    }
}
