using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.@event {
    /// <summary>
    /// Receives events from the sources it is registered with.
    /// </summary>
    public interface IEventListener {
        void onEvent(IEvent ie);
    }
}
