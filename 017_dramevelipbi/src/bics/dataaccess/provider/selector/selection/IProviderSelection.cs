/*
 * Represents a selection as a tree under a root IProviderSelectionComponent, with checks for all,
 * empty, changeable and cartesian-product form. A cartesian product can be read, read as a shell,
 * or set. createComponent builds components by ComponentType, and their type fits
 * setRootComponent.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.base.IProviderCapability" })]
    public interface IProviderSelection : dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability {
        bool isAll();
        IProviderCartesianProduct getCartesianProduct();
        bool isEmpty();
        bool isChangeable();
        IProviderSelectionComponent getRootComponent();
        void setRootComponent(IProviderSelectionComponent ipsc);
        bool isCartesianProduct();
        IProviderCartesianProduct getCartesianProductShell();
        void setCartesianProduct(IProviderCartesianProduct ipcp);
        IProviderSelectionComponent createComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType sct);
    }
}
