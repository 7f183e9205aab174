/*
 * An event source that can also raise events from a ready IEvent, from a type alone, or from a
 * type with data.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.@event {
    public interface IEventSourceBase : IEventSource {
        void raiseEvent(IEvent ie);
        void raiseEvent(EventType et);
        void raiseEvent(EventType et, object o);
    }
}
