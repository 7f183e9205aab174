/*
 * Declares a selection component built from a list of components. IProviderSelection reads it
 * through getCartesianProduct and writes it through setCartesianProduct.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent" })]
    public interface IProviderCartesianProduct : IProviderSelectionComponent {
        java.util.List getComponents();
    }
}
