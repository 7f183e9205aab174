namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    /// <summary>
    /// Cloud system description that also carries the live data connection flags and the remote
    /// systems reached through it.
    /// </summary>
    public interface ISacSystemInfo : ICloudSystemInfo, ISystemInfoProvider
    {
        bool IsLiveDataConnectionsContainer { get; set; }

        bool EnabledForLiveDataConnections { get; set; }
    }
}
