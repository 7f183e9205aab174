/*
 * Exposes the systems reached through a system as a settable list of ISystemInfo.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    using System.Collections.Generic;

    public interface ISystemInfoProvider
    {
        List<ISystemInfo> RemoteSystems { get; set; }
    }
}
