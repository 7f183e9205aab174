/*
 * Looks up a member by string and Presentation with an extra bool and char, and separately reports
 * hasConversionExit.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderMemberAccessCacheUniqueSupport {
        IProviderInfoObjectMember getCachedMember(string s, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, bool b, char ch);
        bool hasConversionExit();
    }
}
