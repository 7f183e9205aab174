/*
 * Keeps the state needed to log on to a backend system: the current ISystemInfo, SSO tickets for
 * data and metadata, user credentials and logon-dialog flags. A shared instance is created lazily
 * through Instance with double-checked locking, though the public constructors also allow separate
 * instances. Replacing a system info with a different one logs a warning that lists both values.
 * ClearUsedTickets blanks any ticket that the given provider reports as already used.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using System.Diagnostics;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// This class contains the informations which are required to connect to
    /// a bo-server or bw-system. It also stores the users credentials and the
    /// ssoToken. One instance of this class will be available as a singleton.
    /// </summary>
    [DebuggerDisplay("{ToString()}")]
    public class CoConnectionInfo
    {
        #region Members

        /// <summary>
        /// Volatile, so a thread that skips the lock in Instance sees a fully constructed object
        /// once the reference is non-null.
        /// </summary>
        private static volatile CoConnectionInfo _instance;
        private static readonly object InstanceLock = new object();

        private ISystemInfo _systemInfo;

        #endregion

        #region Properties
        public bool ShowSkip { get; set; } = true;

        public static CoConnectionInfo Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                lock (InstanceLock)
                {
                    // Checked again inside the lock because another thread may have created the
                    // instance between the first check and taking the lock.
                    if (_instance == null)
                    {
                        _instance = new CoConnectionInfo();
                        CoLogger.Write("The singleton instance of CoConnectionInfo is initialized.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                    }
                }

                return _instance;
            }
        }

        public ISystemInfo SystemInfo
        {
            get { return _systemInfo; }
            set
            {
                // Warns only when an existing value is replaced by a different object that is also
                // not Equal; a first assignment or re-assigning the same value stays silent.
                if (_systemInfo != null && !ReferenceEquals(_systemInfo, value) && !object.Equals(value, _systemInfo))
                {
                    // The column set for the tabular log comes from CoBwRfcSystemInfo only when
                    // the old value is of that type; otherwise null is passed.
                    var connProps = _systemInfo is CoBwRfcSystemInfo ? CoBwRfcSystemInfo.ConnectionProperties : null;
                    CoLogger.Write("CoConnectionInfo has already a systemInfo and the same is going to be replaced (old --> new).\r\n\r\n"
                    + new[] { _systemInfo, value }.ToTabularString(connProps) + "\r\n", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                }

                _systemInfo = value;
            }
        }

        public string SsoTicket { get; set; }

        public string SsoTicketForMetaData { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        // Indicates if the user has canceled the loging.
        public bool LogonCanceled { get; set; }

        public bool HideAdvanced { get; set; }

        public string Message { get; set; }

        public bool IsRedefined { get; set; }

        #endregion

        #region Constructors

        public CoConnectionInfo()
        {
            CoLogger.Write("An instance of CoConnectionInfo is being created.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
        }

        public CoConnectionInfo(ISystemInfo systemInfo)
            : this()
        {
            // Goes through the setter, but _systemInfo is still null here, so no replacement
            // warning is logged.
            SystemInfo = systemInfo;
        }

        public void ClearUsedTickets(ITicketProvider provider)
        {
            CoLogger.Write("TICKET: Clearing tickets from the connection / systemInfo '" + this.SystemInfo?.Alias + "'", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

            // Each ticket is set to an empty string, not null, and only when the provider reports
            // that exact value as used.
            if (provider.IsUsed(SsoTicket))
            {
                SsoTicket = string.Empty;
            }

            if (provider.IsUsed(SsoTicketForMetaData))
            {
                SsoTicketForMetaData = string.Empty;
            }

            if (SystemInfo != null && provider.IsUsed(SystemInfo.ReentranceTicket))
            {
                SystemInfo.ReentranceTicket = string.Empty;
            }
        }


        #endregion

        public override string ToString()
        {
            // Both tickets are passed through Mask before output, and Password is left out of the
            // string.
            return string.Format("SystemId: {0}, BoeId: {1}, BoeCuid: {2}, User: {3}, ", _systemInfo?.SystemId, _systemInfo?.BoeId, _systemInfo?.BoeCuid, User)
                   + string.Format("Ticket: {0}, MetadataTicket: {1}, Message: {2}, LogonCanceled: {3}", SsoTicket.Mask(), SsoTicketForMetaData.Mask(), Message, LogonCanceled);
        }
    }
}
