/*
 * Reports whether selection state is supported and returns the selection capabilities that apply
 * to it.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderSelectionStateSupport {
        bool supportsSelectionState();
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getSelectionStateCapabilities();
    }
}
