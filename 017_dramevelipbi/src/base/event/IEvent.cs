/*
 * An event carrying a type, a source and source object, untyped data, a direct cause and a root
 * cause, with a second root-cause getter.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.@event {
    public interface IEvent : IEventSourceContext {
        EventType getType();
        object getSourceObject();
        IEvent getRootCause();
        IEventSource getSource();
        object getData();
        IEvent getRootCauseNotNull();
        IEvent getCause();
    }
}
