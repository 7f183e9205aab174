/*
 * Exposes a structure member's key figure as a metadata object and its selection, each paired with
 * a has-check.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderStructureMemberDetails {
        dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject getKeyfigure();
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getSelection();
        bool hasKeyfigure();
        bool hasSelection();
    }
}
