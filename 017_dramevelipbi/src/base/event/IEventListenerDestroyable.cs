/*
 * A listener that also takes add and remove calls for an event source, one EventType at a time.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.@event {
    public interface IEventListenerDestroyable : IEventListener {
        void removeEventSource(EventType et, IEventSource ies);
        void addEventSource(EventType et, IEventSource ies);
    }
}
