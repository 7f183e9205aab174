using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.@event {
    /// <summary>
    /// Source that can also raise events.
    /// </summary>
    public interface IEventSourceBase : IEventSource {
        void raiseEvent(IEvent ie);
        void raiseEvent(EventType et);
        void raiseEvent(EventType et, object o);
    }
}
