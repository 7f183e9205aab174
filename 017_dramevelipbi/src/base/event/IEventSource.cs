/*
 * Lets listeners register and unregister per EventType, and returns the registrations as an
 * EventRegistrationEnumeration.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.@event {
    public interface IEventSource {
        void unregisterEventListener(EventType et, IEventListener iel);
        void registerEventListener(EventType et, IEventListener iel);
        EventRegistrationEnumeration getEventRegistrations();
    }
}
