using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.@event {
    /// <summary>
    /// Listener that tracks its sources, so it can detach from them when destroyed.
    /// </summary>
    public interface IEventListenerDestroyable : IEventListener {
        void removeEventSource(EventType et, IEventSource ies);
        void addEventSource(EventType et, IEventSource ies);
    }
}
