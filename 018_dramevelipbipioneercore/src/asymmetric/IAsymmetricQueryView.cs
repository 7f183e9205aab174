/*
 * Internal query view that takes background filters one IFilter at a time.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    internal interface IAsymmetricQueryView {
        void AddBackgroundFilter(IFilter filter);
    }
}
