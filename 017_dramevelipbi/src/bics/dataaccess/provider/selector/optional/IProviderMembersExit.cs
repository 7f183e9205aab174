/*
 * Declares an info-object member that also carries a selection. The selection is returned as an
 * IProviderComponentList, which is itself an IProviderComponent.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember" })]
    public interface IProviderMembersExit : IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, IProviderInfoObjectMemberBase {
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList getSelection();
    }
}
