/*
 * Declares a selection component that wraps one other IProviderSelectionComponent, set and read
 * through setComponent and getComponent.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent" })]
    public interface IProviderComplement : IProviderSelectionComponent {
        void setComponent(IProviderSelectionComponent ipsc);
        IProviderSelectionComponent getComponent();
    }
}
