/*
 * Exposes three asymmetric reporting settings, each built through ConfigurationGlobals.Factory at
 * database level with the same third and fourth arguments. The settings are a query type string
 * defaulting to "Default", a maximum count of restricted key figures defaulting to 500, and a
 * support mode flag defaulting to false. No setting is cached: every property read asks the
 * factory again.
 */
using DrameVel.Cof.Interfaces.Configuration;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using System;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    /// <summary>
    /// Configuration settings for Asymmetric Reporting.
    /// </summary>
    [Configuration]
    public class AsymmetricReportingConfiguration
    {
        /// <summary>
        /// Query Type.
        /// </summary>
        public ITypedSetting<string> AsymRepQueryType
        {
            // There is no backing field, so each get returns whatever the factory produces at that
            // moment.
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<string>("AsymRepQueryType",
                    "Default",
                    "Ao",
                    false, ConfigurationLevel.Database);
            }
        }

        /// <summary>
        /// The Maximum Number of Restricted Key Figures.
        /// </summary>
        public ITypedSetting<int> AsymRepMaxNumberRestrictedKeyfigures
        {
            get
            {
                // The first argument is the lookup key and matches the property name, as in the
                // other two settings; 500 is the default passed with it.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<int>("AsymRepMaxNumberRestrictedKeyfigures",
                    500,
                    "Ao",
                    false, ConfigurationLevel.Database);
            }
        }

        /// <summary>
        /// Enables the Asymmetric Support Mode during Development.
        /// </summary>
        public ITypedSetting<bool> AsymRepSupportMode
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>("AsymRepSupportMode",
                    false,
                    "Ao",
                    false, ConfigurationLevel.Database);
            }
        }
    }
}
