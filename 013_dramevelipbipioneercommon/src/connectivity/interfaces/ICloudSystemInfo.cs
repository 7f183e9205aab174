/*
 * Extends the HTTP system info with cloud logon details: REST token and client-auth URLs, a
 * tenant, a logon URL and logon type, and a Cloud Foundry flag.
 */
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;


namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    #region ICloudSystemInfo

    /// <summary>
    /// Summary description for ICloudSystemInfo.
    /// </summary>
    public interface ICloudSystemInfo : IHttpSystemInfo
    {
        string RestTokenUrl
        {
            get;
            set;
        }

        string ClientAuthUrl
        {
            get;
            set;
        }

        bool IsCloudFoundrySystem
        {
            get;
            set;
        }

        // Standard read/write properties ...

        string Tenant
        {
            get;
            set;
        }

        string LogonUrl
        {
            get;
            set;
        }

        CloudLogonTypes LogonType
        {
            get;
            set;
        }

        bool InitFromSecureUrl
        {
            get;
        }

        /// <summary>
        /// This method is also declared on IBwRfcSystemInfo. A class implementing both interfaces
        /// fulfils both with one public method of this signature, unless it implements them
        /// explicitly.
        /// </summary>
        bool IsLocalOrigin();
    }

    #endregion
}
