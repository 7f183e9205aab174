/*
 * Takes each event passed to it through one onEvent call.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.@event {
    public interface IEventListener {
        void onEvent(IEvent ie);
    }
}
