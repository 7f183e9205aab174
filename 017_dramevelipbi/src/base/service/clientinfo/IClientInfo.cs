/*
 * Reports an application name, an application version and a component name as strings.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.service.clientinfo {
    public interface IClientInfo {
        string getAppVersion();
        string getAppName();
        string getComponentName();
    }
}
