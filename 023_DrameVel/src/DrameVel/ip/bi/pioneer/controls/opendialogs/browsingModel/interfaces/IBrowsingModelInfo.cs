/*
 * Read-only descriptors shared by the browsing model contracts: a key, the connected system, the
 * object types and view, the platform, and the IsSave flag.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces
{
    public interface IBrowsingModelInfo
    {
        string Key { get; }
        ISystemInfo SystemInfo { get; }
        BrowsingObjectTypes BrowsingObjectTypes { get; }
        string BrowsingObjectView { get; }
        PlatformTypes Platform { get; }
        bool IsSave { get; }
    }
}
