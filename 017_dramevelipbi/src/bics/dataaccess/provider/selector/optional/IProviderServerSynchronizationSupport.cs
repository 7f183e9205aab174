/*
 * Has one method that synchronizes server state and returns a bool.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderServerSynchronizationSupport {
        bool synchronizeServerState();
    }
}
