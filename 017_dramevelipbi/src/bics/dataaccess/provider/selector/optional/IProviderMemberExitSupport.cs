/*
 * Lists members exits and looks up a single IProviderMembersExit by string.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderMemberExitSupport {
        java.util.List getMembersExits();
        IProviderMembersExit getMembersExit(string s);
    }
}
