using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.service.clientinfo {
    /// <summary>
    /// Application and component names and versions of the client.
    /// </summary>
    public interface IClientInfo {
        string getAppVersion();
        string getAppName();
        string getComponentName();
    }
}
