/*
 * Root type of the selection component family; each component reports its ComponentType.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection {
    public interface IProviderSelectionComponent {
        dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType();
    }
}
