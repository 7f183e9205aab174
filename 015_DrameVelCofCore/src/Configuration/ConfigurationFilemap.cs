using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration
{
    /// <summary>
    /// Wraps 3 configuration files that are needed for a plugin.
    /// One file is at machine level (okay not terribly much needed).
    /// One at roaming user profile level (should work for Terminal Server and roaming desktops).
    /// One at local user profile level.
    /// </summary>
    public class ConfigurationFilemap
    {
        /// <summary>
        /// Prefix is fixed at construction; the three paths are set afterwards by the factory.
        /// </summary>
        private string mPrefix;
        private string mExeConfigFilename;
        private string mLocalUserConfigFilename;
        private string mRoamingUserConfigFilename;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationFilemap"/> class.
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        public ConfigurationFilemap(string prefix)
        {
            this.mPrefix = prefix;
        }

        /// <summary>
        /// Gets or sets the configuration of the exe.
        /// </summary>
        /// <value>
        /// The configuration of the executable.
        /// </value>
        public string ExeConfigFilename
        {
            get => this.mExeConfigFilename;
            set => this.mExeConfigFilename = value;
        }

        /// <summary>
        /// Gets or sets the local configuration of user.
        /// </summary>
        /// <value>
        /// The local configuration of user.
        /// </value>
        public string LocalUserConfigFilename
        {
            get => this.mLocalUserConfigFilename;
            set => this.mLocalUserConfigFilename = value;
        }

        /// <summary>
        /// Gets or sets the roaming configuration of user.
        /// </summary>
        /// <value>
        /// The roaming configuration of user.
        /// </value>
        public string RoamingUserConfigFilename
        {
            get => this.mRoamingUserConfigFilename;
            set => this.mRoamingUserConfigFilename = value;
        }

        /// <summary>
        /// Gets the prefix.
        /// </summary>
        /// <value>
        /// The prefix.
        /// </value>
        public string Prefix
        {
            get => this.mPrefix;
        }

        /// <summary>
        /// Gets the file path for configuration level.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <returns></returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public string GetFilePathForConfigurationLevel(ConfigurationLevel level)
        {
            // Machine uses the machine-wide file, Roaming the roaming user file and Local the
            // local user file.
            switch (level)
            {
                case ConfigurationLevel.Machine:
                    return ExeConfigFilename;
                case ConfigurationLevel.Roaming:
                    return RoamingUserConfigFilename;
                case ConfigurationLevel.Local:
                    return LocalUserConfigFilename;
                default:
                    // Any other level is rejected rather than mapped to a default file.
                    throw new System.NotSupportedException(level.ToString());
            }
        }
    }
}
