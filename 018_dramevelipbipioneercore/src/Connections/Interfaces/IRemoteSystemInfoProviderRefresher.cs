/*
 * Single call to refresh remote system infos. ISacConnection extends this interface.
 */
namespace dramevel.ip.bi.pioneer.core.Connections.Interfaces
{
    public interface IRemoteSystemInfoProviderRefresher
    {
        void RefreshRemoteSystemInfos();
    }
}
