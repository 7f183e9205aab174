/*
 * Gives access to a null member, an empty member and a special key member looked up by string, all
 * typed as IProviderInfoObjectMember.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderSpecialKeyMembersAccessor {
        IProviderInfoObjectMember getNullMember();
        IProviderInfoObjectMember getEmptyMember();
        IProviderInfoObjectMember getSpecialKeyMember(string s);
    }
}
