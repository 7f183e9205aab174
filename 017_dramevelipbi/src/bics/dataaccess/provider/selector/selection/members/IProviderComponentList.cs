/*
 * Declares a component holding a list of components for an info object. Member access creates one
 * through createSelectionComponentList.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent" })]
    public interface IProviderComponentList : IProviderComponent, IProviderSelectionComponent {
        java.util.List getComponents();
    }
}
