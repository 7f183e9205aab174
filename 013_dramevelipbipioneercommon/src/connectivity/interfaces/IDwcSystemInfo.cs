namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    /// <summary>
    /// Cloud system description of a data warehouse cloud system.
    /// </summary>
    public interface IDwcSystemInfo : ICloudSystemInfo
    {
    }
}
