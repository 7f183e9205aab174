/*
 * Returns a dialog custom object typed only as object.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.customobject {
    public interface ICustomObjectContainer {
        object getDialogCustomObject();
    }
}
