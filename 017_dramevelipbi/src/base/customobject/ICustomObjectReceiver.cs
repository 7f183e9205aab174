using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.customobject {
    /// <summary>
    /// Receives its custom object from a parent.
    /// </summary>
    public interface ICustomObjectReceiver {
        object getParentCustomObject();
    }
}
