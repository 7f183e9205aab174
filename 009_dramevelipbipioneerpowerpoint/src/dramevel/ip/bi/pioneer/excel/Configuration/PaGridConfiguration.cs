using dramevel.ip.bi.pioneer.core.logging;
using DrameVel.Cof.Interfaces.Configuration;
using dramevel.ip.bi.pioneer.core.utils;



namespace dramevel.ip.bi.pioneer.excel.Configuration
{
    /// <summary>
    /// Miscellaneous settings for Excel grid
    /// </summary>
    [Configuration]
    public class PaGridConfiguration
    {
        /// <summary>
        /// Gets the configuration setting for linesOfData.
        /// </summary>
        public ITypedSetting<int> LinesOfData
        {
            get
            {
                // Default of 12 lines, stored at application level.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<int>(
                    "LinesOfData",
                    12,
                    "Ao",
                    true,
                    ConfigurationLevel.Machine
                );
            }
        }

        /// <summary>
        /// Gets the configuration setting for columnsOfData.
        /// </summary>
        public ITypedSetting<int> ColumnsOfData
        {
            // Default of 12 columns, at application level like LinesOfData.
            get { return ConfigurationGlobals.Factory.CreateConfigurationSetting<int>("ColumnsOfData", 12, "Ao", true, ConfigurationLevel.Machine); }
        }

        /// <summary>
        /// Gets the configuration setting for fitTable MaxTableRowsForTableSplit.
        /// </summary>
        public ITypedSetting<int> MaxTableRowsForTableSplit
        {
            get
            {
                // The stored name "MaxTableRowsForFitTableSplit" differs from the property name,
                // and it is the stored name that identifies the setting. Default 5000, stored at
                // add-in level with the fourth argument false, unlike the two grid size settings.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "MaxTableRowsForFitTableSplit",
                    5000,
                    "Ao",
                    false,
                    ConfigurationLevel.Machine
                );
            }
        }
    }
}
