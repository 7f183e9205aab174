/*
 * Returns the current selection state and creates a new selection. Both are IProviderSelection, so
 * either fits where a selection is expected.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderSelectorSelectionStateSupport {
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getSelectionState();
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection createSelection();
    }
}
