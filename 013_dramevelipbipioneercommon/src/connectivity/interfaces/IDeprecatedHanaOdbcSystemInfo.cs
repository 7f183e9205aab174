/*
 * Adds HANA ODBC connection settings to the base system info: a server node, a user name and
 * password, and flags for per-user scope, client SSO and support by the AO info object. All six
 * members are read/write properties, and the interface declares no methods.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    #region IDeprecatedHanaOdbcSystemInfo

    /// <summary>
    /// Summary description for IDeprecatedHanaOdbcSystemInfo.
    /// </summary>
    public interface IDeprecatedHanaOdbcSystemInfo : ISystemInfo
    {
        #region Standard read/write properties ...

        bool IsCurrentUserSpecific
        {
            get;
            set;
        }

        string ServerNode
        {
            get;
            set;
        }

        bool SsoClientEnabled
        {
            get;
            set;
        }

        bool IsSupportedByAOInfoObject
        {
            get;
            set;
        }
        
        string User
        {
            get;
            set;
        }
        
        string Pass
        {
            get;
            set;
        }
        #endregion
    }

    #endregion
}
