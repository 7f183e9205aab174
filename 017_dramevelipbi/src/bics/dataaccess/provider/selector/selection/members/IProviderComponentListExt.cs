/*
 * Extends a component list with a single-member check that takes a bool and answers with a
 * three-state TriStateBool rather than a plain bool.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList" })]
    public interface IProviderComponentListExt : IProviderComponentList, IProviderComponent, IProviderSelectionComponent {
        dramevel.ip.bi.util.TriStateBool isSingleMemberSelection(bool b);
    }
}
