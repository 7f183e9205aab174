/*
 * Looks up an info-object member by a string and a Presentation.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderMemberAccessCacheSupport {
        IProviderInfoObjectMember getCachedMember(string s, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
    }
}
