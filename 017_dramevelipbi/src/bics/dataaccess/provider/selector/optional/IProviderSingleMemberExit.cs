/*
 * Declares a members exit that also exposes a single member. Through IProviderMembersExit it still
 * offers getSelection as a component list.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit" })]
    public interface IProviderSingleMemberExit : IProviderMembersExit, IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, IProviderInfoObjectMemberBase {
        IProviderInfoObjectMember getMember();
    }
}
