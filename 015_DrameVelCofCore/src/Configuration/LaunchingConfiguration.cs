using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration
{
    /// <summary>
    /// Configuration class for launching settings.
    /// </summary>
    [Configuration]
    public class LaunchingConfiguration
    {
        /// <summary>
        /// Gets the LaunchingConfiguration singleton instance.
        /// </summary>
        public static LaunchingConfiguration Instance { get; } = new LaunchingConfiguration();

        /// <summary>
        /// Get the ITypedSetting instance for Keep launch file
        /// </summary>
        public ITypedSetting<bool> KeepLaunchFile
        {
            get
            {
                // Builds the setting on every get from the factory, using prefix "Cof" at the
                // roaming user level.
                var setting = ConfigurationGlobals.Factory.CreateConfigurationSetting("KeepLaunchFile", false, "Cof", false, ConfigurationLevel.Roaming);
                return setting;
            }
        }
    }
}
