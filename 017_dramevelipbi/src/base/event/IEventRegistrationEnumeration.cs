/*
 * Combines collection queries with enumeration-style stepping over registrations. The queries
 * cover size, emptiness, membership and array copies, and the stepping uses hasMoreElements and
 * nextElement.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.@event {
    public interface IEventRegistrationEnumeration {
        int size();
        bool isEmpty();
        bool contains(IEventRegistration ier);
        IEventRegistration[] toArray();
        IEventRegistration[] toArray(IEventRegistration[] ierarr);
        bool hasMoreElements();
        IEventRegistration nextElement();
    }
}
