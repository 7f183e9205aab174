using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.@event {
    /// <summary>
    /// Pairs an event type with the listener registered for it.
    /// </summary>
    public interface IEventRegistration {
        EventType getType();
        IEventListener getEventListener();
    }
}
