/*
 * SelectSacSystem returns one system, and TryGetSacSystem looks one up by URL or system id using
 * the Try pattern with an out value.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.Interfaces
{
    public interface ISacSystemSelectorService
    {
        ISacSystemInfo SelectSacSystem();
        bool TryGetSacSystem(string urlOrSysId, out ISacSystemInfo sacSystemInfo);
    }
}
