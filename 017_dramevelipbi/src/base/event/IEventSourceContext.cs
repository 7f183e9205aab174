using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.@event {
    /// <summary>
    /// Text describing the context of an event.
    /// </summary>
    public interface IEventSourceContext {
        string getEventContext();
    }
}
