using DrameVel.Cof.ConnectionService.Security;
using DrameVel.Cof.Interfaces.Configuration;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    /// <summary>
    /// Settings class for connection behavior. Most properties create their setting anew on each
    /// read. UseSingleConnectionPerDestination is cached until Reset is called.
    /// </summary>
    [ConfigurationAttribute]
    public class ConnectionConfiguration
    {
        #region Private

        /// <summary>
        /// Holds the cached UseSingleConnectionPerDestination setting. Null means it will be
        /// created on the next read.
        /// </summary>
        private ITypedSetting<bool> _useSingleConnectionPerDestination = null;
        #endregion

        #region Public Methods

        /// <summary>
        /// Resetting HANACS specific settings
        /// </summary>
        public void Reset()
        {
            // only one theoratical issue : 
            // if the setting is read some time before the Reset and then cached by cof-clients 
            // the cache will not be updated by side effect of this stale info
            _useSingleConnectionPerDestination = null;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The shared instance of the connection configuration.
        /// </summary>
        public static ConnectionConfiguration Instance { get; } = new ConnectionConfiguration();

        /// <summary>
        /// The default limit of the connections
        /// </summary>
        public ITypedSetting<int> DefaultConnectionLimit
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("DefaultConnectionLimit", 10, "Ao", true, ConfigurationLevel.Machine);
            }
        }
    
        /// <summary>
        /// True: Use local SNC data when initially opening a document which refers to remote destinations.
        /// False: Do not use local SNC data when initially opening a document.
        /// </summary>
        public ITypedSetting<bool> UseLocalSncInfoForRemoteConnections
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("UseLocalSncInfoForRemoteConnections", true, "Ao", true, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// True (default): Use the server group in system info comparison.
        /// False: Do not use the server group in system info comparison.
        /// </summary>
        public ITypedSetting<bool> UseServerGroupInSystemInfoComparison
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("UseServerGroupInSystemInfoComparison", true, "Ao", false, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Option to only overwrite router strings that are not set on system info activation and/or after ActiveSyncronization.
        /// </summary>
        public ITypedSetting<RouterStringCopyOptions> RouterStringCopyOption
        {
            get
            {
                // A new setting object and a new handler are created on every read. The handler
                // only guards the object returned by this call.
                var setting = ConfigurationGlobals.Factory.CreateConfigurationSetting("RouterStringCopyOption", RouterStringCopyOptions.None, "Ao", true, ConfigurationLevel.Machine);
                setting.ValueChanging += (s, e) =>
                {
                    // Any change to Overwrite is cancelled on this object, so that value can never
                    // be set through it. The other options pass.
                    e.Cancel = e.NewValue == RouterStringCopyOptions.Overwrite;
                };
                return setting;
            }
        }

        /// <summary>
        /// Default SNC quality of Backend
        /// </summary>
        public ITypedSetting<string> DefaultSncQuality
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("DefaultSncQuality", string.Empty, "Ao", false, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Option to set unsecure to secure quality of protection
        /// </summary>
        public ITypedSetting<bool> UseMaximumSncQuality
        {
            get
            {
                // This one is built as a public admin setting rather than through the factory,
                // which gives it a different visibility and access level.
                return ConfigurationGlobals.ToPublicAdminSetting("UseMaximumSncQuality", false, "Ao", true, true, false);
            }
        }
        
        /// <summary>
        /// Determines if we should use the sac live hostname in the bw connection.
        /// </summary>
        public ITypedSetting<bool> UseSacLiveHostnameInBwConnection
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("UseSacLiveHostnameInBwConnection", false, "Ao", true, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Determins if we should use the legacy strategie for merging connections.
        /// </summary>
        public ITypedSetting<bool> UseLegacyConnectionMerging
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("UseLegacyConnectionMerging", false, "Ao", false, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Activating this option will avoid multiple Application Server connections for a destination. 
        /// However, it would perhaps stop a document from working perfectly.
        /// </summary>
        public ITypedSetting<bool> UseSingleConnectionPerDestination
        {
            get
            {
                // Lazily created and cached. Reset sets the field to null so the next read builds
                // a fresh setting from the factory.
                return _useSingleConnectionPerDestination
                ?? (_useSingleConnectionPerDestination = ConfigurationGlobals.Factory.CreateConfigurationSetting("UseSingleConnectionPerDestination", false, "Ao", true, ConfigurationLevel.Machine));
            }
        }

        /// <summary>
        /// Sets the 'user independent' flag when storing the 'insecure connection' warning overridden status for a destination
        /// </summary>
        public ITypedSetting<bool> UserIndependentSsoStatus
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("UserIndependentSsoStatus", false, "Ao", false, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Shall direct assertion tickets be preferred over transit assertion tickets?
        /// </summary>
        public ITypedSetting<bool> PreferDirectAssertionTickets
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting ("PreferDirectAssertionTickets", true, "Ao", true, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// global reentrance ticket retrieval timeout parameter
        /// </summary>
        public ITypedSetting<int> ReentranceTicketRetrievalTimeout
        {
            get
            {
                // The default is 10; the unit is not stated here.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("ReentranceTicketRetrievalTimeout", 10, "Ao", false, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Global configuration setting controlling the "warn about insecure secondary logon" status
        /// </summary>
        public ITypedSetting<ConnectionSecurityStatus> InsecureConnectionWarningSuppressStatus
        {
            get
            {
                return ConfigurationGlobals.ToPublicAdminSetting("InsecureConnectionWarningSuppressStatus", ConnectionSecurityStatus.Undefined, "Ao", true, true, false);
            }
        }

        /// <summary>
        /// Allows and switches to the legacy Server type for SAC of type SAC Live.
        /// </summary>
        public ITypedSetting<bool> EnableSacAsRepository
        {
            get
            {
                return ConfigurationGlobals.ToPublicUserSetting("EnableSacAsRepository", true, "Ao", true);
            }
        }

        /// <summary>
        /// See IT-Proposals Story 1670285754: Backdoor way to relate newly logged on systems with
        /// existing system infos in the COF
        /// mappings tab only visible on maintenance mode or developer setting as it is restricted to site admins
        /// </summary>
        public ITypedSetting<string> SystemTransportMap
        {
            get
            {
                // The last flag is true here, unlike the other admin settings in this class. This
                // matches the summary's note that the mappings tab is restricted.
                return ConfigurationGlobals.ToPublicAdminSetting("SystemTransportMap", string.Empty, "Ao", true, true, true);
            }
        }

        /// <summary>
        /// See IT-Proposals Story 1670285754: Backdoor way to relate newly logged on systems with existing system infos in the COF
        /// </summary>
        public ITypedSetting<bool> EnforceSystemTransport
        {
            get
            {
                return ConfigurationGlobals.ToPublicAdminSetting("EnforceSystemTransport", true, "Ao", true, true, false);
            }
        }

        /// <summary>
        /// setting to prevent logon via IE in parts of the supported landscapes
        /// </summary>
        public ITypedSetting<bool> UseInternetExplorerForLogon
        {
            get
            {
                // A hidden user setting, so it is not shown with the regular settings.
                return ConfigurationGlobals.ToHiddenUserSetting("UseInternetExplorerForLogon", false, "Ao", false);
            }
        }
        #endregion
    }
}
