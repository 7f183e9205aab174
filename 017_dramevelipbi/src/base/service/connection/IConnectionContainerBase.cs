using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.service.connection {
    /// <summary>
    /// Connection container that can also close its connection.
    /// </summary>
    public interface IConnectionContainerBase : IConnectionContainer {
        void closeConnection();
    }
}
