using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.core.Configuration
{
    /// <summary>
    /// Contains settings for the modeling tool connection view.
    /// </summary>
    [Configuration]
    // ReSharper disable once InconsistentNaming
    public class ModelingToolConfiguration
    {
        /// <summary>
        /// Provides exclusive access to the singleton instance.
        /// </summary>
        public static ModelingToolConfiguration Instance { get; } = new ModelingToolConfiguration();

        /// <summary>
        /// If this is False, then Analysis for Office will do automatic DNS resolution of the BW System hostname.
        /// If this is True, the host will not be resolved.
        /// In this case:
        /// - The IP address supplied by Java AS will be used (or whatever is in the systeminfo for the ip) if there is no IP entry for the hostname in the systeminfo. 
        /// - If there is an IP entry for the hostname, then that will be used. The IP entry is from the first entry in the config.sap.bic.system.ip file.
        /// </summary>
        public ITypedSetting<bool> SkipPreferringSystemIpAddressOverHostName
        {
            get
            {
                // Defaults to false, so by default the system IP address is preferred over the
                // host name.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "SkipPreferringSystemIpAddressOverHostName",
                false,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// If this is set to false, then Analysis for Office will do automatic DNS resolution of the BW System hostname.
        /// Setting it to true (which is the default), will cause the host not to be resolved.
        /// In this case,
        /// - The IP address supplied java in AS will be used (or whatever is in the systeminfo for the ip) if there is no IP entry for the hostname in the systeminfo. 
        /// - If there is IP entry for the hostname, then that will be used. The IP entry is from the first entry in the config.sap.bic.system.ip file. Default is true
        /// </summary>
        public ITypedSetting<bool> DnsResolveHostForModelingTools { get; } = ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "DnsResolveHostForModelingTools",
                true,
                "Ao",
                true,
                ConfigurationLevel.Roaming);

        /// <summary>
        /// When the connectionview is trying to open a url for a tool (ex sap/bw/modeler) in a browser,
        /// the connection will attempt to include a ticket to avoid second sign on window (authorize tickets). Determines if this ensure is enabled.
        /// The idea is, that the toollauncher will not do that if it sees that Office or other sign procedure, that will support not having account credentials in the url
        /// ex kerberos.
        /// </summary>
        public ITypedSetting<bool> ForceIncludeTicketInToolLauncher { get; } = ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "ForceIncludeTicketInToolLauncher",
                true,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
    }
}
