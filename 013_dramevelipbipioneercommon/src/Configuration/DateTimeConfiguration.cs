using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    /// <summary>
    /// A class containing the general configuration settings.
    /// </summary>
    [ConfigurationAttribute]
    public class DateTimeConfiguration
    {
        #region Properties

        /// <summary>
        /// The shared instance of the date and time configuration.
        /// </summary>
        public static DateTimeConfiguration Instance { get; } = new DateTimeConfiguration();
        
        /// <summary>
        /// The option decide whether to provide UTC timestamps in data cells.
        /// When its value is false, timestmaps are converted to local time zone (ie, display only).  
        /// Otherwise, they are in UTC format allowing to know what timezone UTC were created.
        /// </summary>
        public ITypedSetting<bool> ShowUtcTimeStampsInDataCells
        {
            // False means timestamps are converted to local time for display. True keeps them in
            // UTC.
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowUtcTimeStampsInDataCells", false, "Ao", true, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// The option decide whether to provide ECMA formatted timestamps and dates in data cells.
        /// When its value is false, timestmaps are converted using the old style format.
        /// When value is true microsofts ECMA Date and Time are used.
        /// </summary>
        public ITypedSetting<bool> EnableNativeFormatting
        {
            // False keeps the old-style timestamp format. True switches to the native ECMA date
            // and time formatting.
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("EnableNativeFormatting", false, "Ao", true, ConfigurationLevel.Machine);
            }
        }
        #endregion
    }
}
