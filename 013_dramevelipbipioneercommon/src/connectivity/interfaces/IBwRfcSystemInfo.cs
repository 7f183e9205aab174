/*
 * Describes an RFC-connected BW system on top of the base BW system info. It holds connection
 * addresses (gateway, message server, system number, client), SNC settings, the origin and the
 * authentication type. It also has operations to switch SNC on or off and to merge in details from
 * another instance.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    #region IBwRfcSystemInfo

    /// <summary>
    /// Summary description for IBwRfcSystemInfo.
    /// </summary>
    public interface IBwRfcSystemInfo : IBwSystemInfo
    {
        /// <summary>
        /// Read-only here; among this interface's members, only SetUuid changes it.
        /// </summary>
        string Uuid
        {
            get;
        }

        string GRTData
        {
            get;
            set;
        }

        string Client
        {
            get;
            set;
        }

        string GatewayHost
        {
            get;
            set;
        }

        string Origin
        {
            get;
            set;
        }

        string ServerGroup
        {
            get;
            set;
        }

        string MessageServerName
        {
            get;
            set;
        }

        string SystemNumber
        {
            get;
            set;
        }

        string SncPartnerName
        {
            get;
            set;
        }

        string SncQuality
        {
            get;
            set;
        }

        bool SncNoSso
        {
            get;
            set;
        }

        string MessageServerService
        {
            get;
            set;
        }

        string GatewayServiceNo
        {
            get;
            set;
        }

        bool IsLaunchedWithSnc
        {
            get;
        }

        bool IsSecurePortDefinedInServer
        {
            get;
        }

        string AuthenticationType
        {
            get;
            set;
        }

        bool IsMergedWithExternalDetails
        {
            get;
            set;
        }

        void IncreaseNoOfSncConnectFailures();

        /// <summary>
        /// The source defaults to null, so callers may enable SNC without passing another system
        /// info.
        /// </summary>
        void EnableSnc(IBwRfcSystemInfo sncInfoSource = null);

        void DisableSnc();
        
        /// <summary>
        /// Overwrite defaults to false. copyNullOrEmptyValue is a nullable bool that defaults to
        /// null, which gives a third, unset state separate from true and false.
        /// </summary>
        void MergeWithExternalDetails(
            IBwRfcSystemInfo externalDetails,
            bool overwrite = false,
            bool? copyNullOrEmptyValue = null);

        bool IsLocalOrigin();

        /// <summary>
        /// This is a special method for the running in the Add-InExcel ONLY!!!
        /// </summary>
        void SetUuid(string uuid);
    }

    #endregion
}
