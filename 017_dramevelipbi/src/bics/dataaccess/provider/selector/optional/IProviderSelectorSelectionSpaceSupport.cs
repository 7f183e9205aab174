/*
 * Returns a selection space and an effective selection, both as IProviderSelection. A flag reports
 * whether effective selection is supported.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderSelectorSelectionSpaceSupport {
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getSelectionSpace();
        bool supportsEffectiveSelection();
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getEffectiveSelection();
    }
}
