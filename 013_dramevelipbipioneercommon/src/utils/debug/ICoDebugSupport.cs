/*
 * Exposes a debug string both as _Debug and through GetDebugString.
 */
namespace dramevel.ip.bi.pioneer.common.utils.debug
{

    public interface ICoDebugSupport
    {
        string _Debug { get; }

        string GetDebugString();
    }
}
