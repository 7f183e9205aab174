/*
 * Adds a SAP router string and a secure flag to the base system info; both are read/write.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    public interface IBwSystemInfo : ISystemInfo
    {
        string SapRouter
        {
            get;
            set;
        }

        bool IsSecure
        {
            get;
            set;
        }
    }
}
