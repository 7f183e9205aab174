/*
 * Extends IEventSourceHelper with a settable event source typed only as object and a boolean
 * switch for queueing events.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.util;
namespace dramevel.ip.bi.@base.@event {
    public interface IEventSourceHelperBase : IEventSourceHelper {
        void setQueueEvents(bool b);
        void setEventSource(object o);
        object getEventSource();
    }
}
