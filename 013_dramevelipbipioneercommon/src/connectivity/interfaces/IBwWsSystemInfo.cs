/*
 * Joins BW and cloud system info, so implementers carry the router string and secure flag, plus
 * the HTTP and cloud logon members, and it adds an API URL.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;


namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    #region IBwWsSystemInfo

    /// <summary>
    /// Summary description for IBwWsSystemInfo.
    /// </summary>
    public interface IBwWsSystemInfo : IBwSystemInfo, ICloudSystemInfo
    {
        string ApiUrl
        {
            get;
            set;
        }
    }

    #endregion
}
