/*
 * Pairs an EventType with the IEventListener registered for it.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.@event {
    public interface IEventRegistration {
        EventType getType();
        IEventListener getEventListener();
    }
}
