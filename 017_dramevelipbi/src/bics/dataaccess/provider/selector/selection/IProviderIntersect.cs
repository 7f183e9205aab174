/*
 * Declares a selection component holding a list of components. Unlike the cartesian product, it is
 * also an IProviderComponent and so has an info object.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent" })]
    public interface IProviderIntersect : dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent, IProviderSelectionComponent {
        java.util.List getComponents();
    }
}
