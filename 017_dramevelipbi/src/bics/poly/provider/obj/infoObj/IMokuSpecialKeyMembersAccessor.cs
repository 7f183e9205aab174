/*
 * Narrows IProviderSpecialKeyMembersAccessor so that the null member, the empty member and a
 * special member looked up by string key are returned as IMokuMember.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.poly.provider.obj.member;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj
{
    public interface IMokuSpecialKeyMembersAccessor : IProviderSpecialKeyMembersAccessor {
        IMokuMember getNullMember();
        IMokuMember getEmptyMember();
        IMokuMember getSpecialKeyMember(string memberKey);
    }
}
