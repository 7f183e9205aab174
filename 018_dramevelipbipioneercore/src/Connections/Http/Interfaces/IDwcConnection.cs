/*
 * Cloud connection that exposes its DwcSystemInfo. Listing ICloneableConnection again adds no
 * members, since ICloudConnection already inherits it.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces
{
    public interface IDwcConnection : ICloudConnection, ICloneableConnection
    {
        IDwcSystemInfo DwcSystemInfo { get; }
    }
}
