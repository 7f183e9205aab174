using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.core.Configuration
{
    /// <summary>
    /// Contains settings for the member/variables selection dialog.
    /// </summary>
    [Configuration]
    public class SelectorConfiguration
    {
        /// <summary>
        /// Determines the maximum number of members fetched by the selector.
        /// </summary>
        public ITypedSetting<int> FetchMemberLimit
        {
            get
            {
                // A normal fetch is capped at 1000 members, ten times fewer than the search cap of
                // 10000.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "FetchMemberLimit",
                    1000,
                    "Ao",
                    true,
                    ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines the maximum number of members fetched by a search in the selector.
        /// </summary>
        public ITypedSetting<int> SearchFetchMemberLimit
        {
            get
            {
                // Searches are allowed ten times the plain fetch limit: 10000 against 1000.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "SearchFetchMemberLimit",
                    10000,
                    "Ao",
                    true,
                    ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the selector shows individual levels.
        /// </summary>
        public ITypedSetting<bool> ShowIndividualLevels
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "ShowIndividualLevels",
                false,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the full hierarchy is loaded on demand in the hierarchical selector
        /// </summary>
        public ITypedSetting<bool> AlwaysLoadCompleteHierarchy
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "AlwaysLoadCompleteHierarchy",
                false,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether indirect selection of ranges (in a hierarchial selector) is enabled for hierarchies or not
        /// </summary>
        public ITypedSetting<bool> EnableRangeSelectionForHierarchies
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "EnableRangeSelectionForHierarchies",
                false,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether MassData should be used or not.
        /// </summary>
        public ITypedSetting<bool> EnableMassDataSelector
        {
            get
            {
                // Mass data selection is on by default, with the hidden flag true.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "EnableMassDataSelector",
                true,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines how calendar day (for example, [0D_DATE] or [0DATE]) will be displayed in the member selector and filter dialog.
        /// </summary>
        public ITypedSetting<DateVariableDisplayType> DisplayCalendarDayValueHelpAs
        {
            get
            {
                // Defaults to the date picker, the first value of DateVariableDisplayType.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "DisplayCalendarDayValueHelpAs",
                DateVariableDisplayType.DatePicker,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the selector will show a date picker for a certain variable or not
        /// </summary>
        public ITypedSetting<bool> EnforceDatePickerForCalendarDayVariable
        {
            get
            {
                // Off by default, with the hidden flag true.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "EnforceDatePickerForCalendarDayVariable",
                    false,
                    "Ao",
                    true,
                    ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether to propagate selections made in row member selection to structure/cell member selection or not
        /// </summary>
        public ITypedSetting<bool> PropagateSelectionInStructures
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "PropagateSelectionInStructures",
                    false,
                    "Ao",
                    true,
                    ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the variable grid should autosize the columns inside the dialog or not.
        /// </summary>
        public ITypedSetting<bool> AutosizeColumns
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "AutosizeColumns",
                    true,
                    "Ao",
                    false,
                    ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the dialog should use legacy mode or not.
        /// </summary>
        public ITypedSetting<bool> DoSelectorHierarchyLegacyMode
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "DoSelectorHierarchyLegacyMode",
                    false,
                    "Ao",
                    false,
                    ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the dialog should use explicit modes (eg. Star, Edit, and Pretty) or not.
        /// </summary>
        public ITypedSetting<bool> DoSelectorHierarchyExplicitSelection
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "DoSelectorHierarchyExplicitSelection",
                    false,
                    "Ao",
                    true,
                    ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Pasting Options | Default: All.
        /// </summary>
        public ITypedSetting<core.pasting.CrClipBoardParsingOptions> PasteMemberParsingOptions
        {
            get
            {
                // Defaults to all parsing options.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "PasteMemberParsingOptions",
                core.pasting.CrClipBoardParsingOptions.All,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the leaves view will be displayed in the member selector or not.
        /// </summary>
        public ITypedSetting<bool> AllowLeavesViewInHierarchicalSelector
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "AllowLeavesViewInHierarchicalSelector",
                    true,
                    "Ao",
                    true,
                    ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether to use separate display settings (display key, description, both) for the filter dialog.
        /// </summary>
        public ITypedSetting<bool> UseSeparateDisplaySettingsForFilterDialog
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "UseSeparateDisplaySettingsForFilterDialog",
                    false,
                    "Ao",
                    true,
                    ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether the user can click on the node text in the filter dialog to select the node
        /// </summary>
        public ITypedSetting<bool> EnableNodeTextClickInFilterDialog
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "EnableNodeTextClickInFilterDialog",
                true,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// The order matters if values are stored as numbers: DatePicker is 0 and FlatList is 1.
        /// </summary>
        public enum DateVariableDisplayType
        {
            DatePicker,
            FlatList
        }
    }
}
