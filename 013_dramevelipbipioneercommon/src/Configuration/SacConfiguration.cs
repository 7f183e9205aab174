using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    /// <summary>
    /// The configuration settings of the cloud analytics connections: the system last chosen, the
    /// stored access of a system, and how the age of its refresh token is checked against the
    /// network time.
    /// </summary>
    [ConfigurationAttribute]
    public class SacConfiguration : ISacConfiguration
    {
        /// <summary>
        /// The shared instance of the cloud analytics configuration.
        /// </summary>
        public static SacConfiguration Instance { get; } = new SacConfiguration();

        /// <inheritdoc />
        public ITypedSetting<string> LastSelectedSacSystem => ConfigurationGlobals.Factory.CreateConfigurationSetting("LastSelectedSacSystem", string.Empty, "Ao", false, ConfigurationLevel.Roaming);

        /// <summary>
        /// The URL and access token of the system last logged on to, as a JSON object.
        /// </summary>
        public ITypedSetting<string> SacSystemAccessInfo => ConfigurationGlobals.Factory.CreateConfigurationSetting("SacSystemAccessInfo", string.Empty, "Ao", false, ConfigurationLevel.Local);

        /// <summary>
        /// The URL and access token of the licensing system, as a JSON object.
        /// </summary>
        public ITypedSetting<string> SacLicensingSystemAccessInfo => ConfigurationGlobals.Factory.CreateConfigurationSetting("SacLicensingSystemAccessInfo", string.Empty, "Ao", false, ConfigurationLevel.Local);

        /// <summary>
        /// The number of days a refresh token is accepted after it was retrieved.
        /// </summary>
        public ITypedSetting<int> RefreshTokenValidityInDays => ConfigurationGlobals.Factory.CreateConfigurationSetting("RefreshTokenValidityInDays", 7, "Ao", false, ConfigurationLevel.Machine);

        /// <summary>
        /// Whether the age of a refresh token is checked against the time of the network time servers.
        /// </summary>
        public ITypedSetting<bool> UseNetworkTime => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseNetworkTime", true, "Ao", false, ConfigurationLevel.Machine);

        /// <summary>
        /// The time, in milliseconds, that the network time servers are given to answer.
        /// </summary>
        public ITypedSetting<int> NtpRequestsTimeOut => ConfigurationGlobals.Factory.CreateConfigurationSetting("NtpRequestsTimeOut", 5000, "Ao", false, ConfigurationLevel.Machine);

        /// <summary>
        /// Whether the full edition, which is not restricted to the cloud, does without the network time.
        /// </summary>
        public ITypedSetting<bool> DisableNtpTimeForFullEdition => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisableNtpTimeForFullEdition", false, "Ao", false, ConfigurationLevel.Machine);

        /// <summary>
        /// The interval, in seconds, in which an open cloud session is pinged.
        /// </summary>
        public ITypedSetting<int> SacHttpSessionPingInterval => ConfigurationGlobals.Factory.CreateConfigurationSetting("SacHttpSessionPingInterval", 180, "Ao", true);

        /// <summary>
        /// Whether the repository view lists every workbook, not only those of the add-in.
        /// </summary>
        public ITypedSetting<bool> ShowAllExcelFilesInSacRepoView => ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowAllExcelFilesInSacRepoView", false, "Ao", true);

        /// <summary>
        /// The OAuth client that the add-in logs on as; none unless an administrator configures it.
        /// </summary>
        public string ClientId => ConfigurationGlobals.Factory.CreateConfigurationSetting("SacClientId", string.Empty, "Ao", false, ConfigurationLevel.Machine).Value;

        /// <summary>
        /// The secret of the OAuth client; none unless an administrator configures it.
        /// </summary>
        public string ClientSecret => ConfigurationGlobals.Factory.CreateConfigurationSetting("SacClientSecret", string.Empty, "Ao", false, ConfigurationLevel.Machine).Value;
    }
}
