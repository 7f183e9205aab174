/*
 * Cloud connection described by ISacSystemInfo that can refresh its remote system infos.
 * RemoteSystems is a mutable List, so callers can change it in place, and EpmUser is settable.
 */
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.models.SAC.Systems;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces
{
    public interface ISacConnection : ICloudConnection, ICloneableConnection, IRemoteSystemInfoProviderRefresher
    {
        ISacSystemInfo SacSystemInfo { get; }

        List<RemoteConnection> RemoteSystems { get; }
        string EpmUser { get; set; }
    }
}
