/*
 * Returns an event context as a single string.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.@event {
    public interface IEventSourceContext {
        string getEventContext();
    }
}
