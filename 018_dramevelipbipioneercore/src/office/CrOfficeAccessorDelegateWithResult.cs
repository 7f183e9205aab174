using System.Runtime.InteropServices;

namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Signature of a function guaranteed to be executed in the Office application's main thread.
    /// </summary>
    [ComVisible(false)]
    public delegate TResult CrOfficeAccessorDelegate<TResult>();
}
