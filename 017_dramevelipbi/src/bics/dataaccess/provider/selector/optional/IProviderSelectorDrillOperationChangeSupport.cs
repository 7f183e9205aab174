/*
 * Offers one no-argument hook that signals a change in drill operations.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderSelectorDrillOperationChangeSupport {
        void notifyDrillOperationsChange();
    }
}
