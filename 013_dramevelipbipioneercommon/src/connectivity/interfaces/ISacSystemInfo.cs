namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    /// <summary>
    /// Cloud system description that also carries the live data connection flags.
    /// </summary>
    public interface ISacSystemInfo : ICloudSystemInfo
    {
        bool IsLiveDataConnectionsContainer { get; set; }

        bool EnabledForLiveDataConnections { get; set; }
    }
}
