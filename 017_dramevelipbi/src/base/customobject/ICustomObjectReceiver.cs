/*
 * Returns a parent custom object typed only as object.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.customobject {
    public interface ICustomObjectReceiver {
        object getParentCustomObject();
    }
}
