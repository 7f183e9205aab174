/*
 * Offers a no-argument disaggregation change notification and a buffer-filled check.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderQueryViewDisaggregationNotify {
        void notifyDisaggrChange();
        bool isBufferFilled();
    }
}
