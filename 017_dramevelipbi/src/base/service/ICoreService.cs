using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.service {
    /// <summary>
    /// Service that can be shut down.
    /// </summary>
    public interface ICoreService {
        void serviceShutdown();
    }
}
