using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.core.Configuration
{
    /// <summary>
    /// Contains settings for the navigation pane.
    /// </summary>
    [Configuration]
    public class NavPaneConfiguration
    {
        /// <summary>
        /// Determines whether the NavPane is shown without filters.
        /// </summary>
        public ITypedSetting<bool> SimpleMode
        {
            // All navigation pane settings share the category "Ao" and are user overridable.
            get
            {
                // Defaults to false, so filters are shown.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "SimpleMode",
                false,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the separators are shown.
        /// </summary>
        public ITypedSetting<bool> ShowSeparators
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "ShowSeparators",
                true,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the search box is shown.
        /// </summary>
        public ITypedSetting<bool> ShowSearch
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "ShowSearch",
                true,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the properties dimension is shown in hierarchical mode.
        /// </summary>
        public ITypedSetting<bool> ShowProperties
        {
            get
            {
                // ShowProperties and ShowGroupedDimensions default to off and are created with the
                // hidden flag true.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "ShowProperties",
                false,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the grouped dimensions are shown in hierarchpical mode.
        /// </summary>
        public ITypedSetting<bool> ShowGroupedDimensions
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "ShowGroupedDimensions",
                false,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the values are restricted to a certain range.
        /// </summary>
        public ITypedSetting<bool> IsValuesLimited
        {
            get
            {
                // Together with ValuesLimit this bounds flat mode: when limited, 10 values by
                // default.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "IsValuesLimited",
                true,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines the limit of the values in flat mode.
        /// </summary>
        public ITypedSetting<int> ValuesLimit
        {
            get
            {
                // Any integer the user stores is accepted here; no range is enforced by this
                // getter.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "ValuesLimit",
                10,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether values are loaded on demand when switching to Flat
        /// </summary>
        public ITypedSetting<bool> LoadOnDemand
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "LoadOnDemand",
                true,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines wheter all available hierarchies should be loaded always or only the currently active 
        /// </summary>
        public ITypedSetting<bool> ShowAllHierarchies
        {
            get
            {
                // Off by default, so only the active hierarchy is loaded.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "ShowAllHierarchies",
                false,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
            }
        }
}
}
