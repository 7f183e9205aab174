using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.customobject {
    /// <summary>
    /// Provides the custom object of a dialog.
    /// </summary>
    public interface ICustomObjectContainer {
        object getDialogCustomObject();
    }
}
