using System.Runtime.InteropServices;

namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Signature of an action guaranteed to be executed in the Office application's main thread.
    /// </summary>
    [ComVisible(false)]
    public delegate void CrOfficeAccessorDelegate();
}
