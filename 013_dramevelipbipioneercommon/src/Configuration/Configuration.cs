using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.Interfaces.Configuration;
using dramevel.ip.bi.pioneer.common.utils.display;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    /// <summary>
    /// Developer-only switches. All three pass false as the visibility flag, and this class exposes
    /// no Instance property, unlike the others here.
    /// </summary>
    [Configuration]
    public class DevOnlyConfiguration
    {

        /// <summary>
        /// String setting with an empty default. Its meaning is left entirely to the code that
        /// reads it.
        /// </summary>
        public ITypedSetting<string> DevPassword => ConfigurationGlobals.Factory.CreateConfigurationSetting("DevPassword", "", "Ao", false);

        /// <summary>
        /// Defaults to off and is hidden, as with ShowDevTools below.
        /// </summary>
        public ITypedSetting<bool> DebugStyleSet => ConfigurationGlobals.Factory.CreateConfigurationSetting("DebugStyleSet", false,"Ao", false);

        /// <summary>
        /// Hidden boolean that defaults to false, so dev tools stay off unless the setting is
        /// changed.
        /// </summary>
        public ITypedSetting<bool> ShowDevTools => ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowDevTools", false, "Ao", false);
    }

    /// <summary>
    /// Variable prompt and variable processing settings. Each property calls the factory on every
    /// read, so callers should not expect a stable object identity or attach handlers to a returned
    /// setting.
    /// </summary>
    [Configuration]
    public class VariableConfiguration
    {
        /// <summary>
        /// Shared instance used instead of constructing the class. The class holds no state, so
        /// extra instances would behave the same.
        /// </summary>
        public static VariableConfiguration Instance { get; } = new VariableConfiguration();

        // allow multiple values for the same variable
        public ITypedSetting<bool> MergeVariables => ConfigurationGlobals.Factory.CreateConfigurationSetting("MergeVariables", false, "Ao", true);

        // prompt when inserting a data source
        public ITypedSetting<bool> PromptWhenInsertingDataSource => ConfigurationGlobals.Factory.CreateConfigurationSetting("PromptWhenInsertingDataSource", true, "Ao", true);

        // allow invalid values in variable prompts
        public ITypedSetting<int> AllowInvalidVariableValues => ConfigurationGlobals.Factory.CreateConfigurationSetting("AllowInvalidVariableValues", -1, "Ao", false);

        // display compound infoobjects as keys
        public ITypedSetting<bool> DisplayCompoundAsKeys => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisplayCompoundAsKeys", false, "Ao", true);

        // replace eq operators by cp for patterns
        public ITypedSetting<bool> OperatorContainsPattern => ConfigurationGlobals.Factory.CreateConfigurationSetting("OperatorContainsPattern", false, "Ao", true);

        // prefer leaves over nodes in variable input string
        public ITypedSetting<bool> PreferLeavesOverNodesInInputString => ConfigurationGlobals.Factory.CreateConfigurationSetting("PreferLeavesOverNodesInInputString", true, "Ao", true);

        // show data source aware query variants for workbooks with only one data source
        public ITypedSetting<bool> ShowDSVariantsForWorkbooksWithOneDS => ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowDSVariantsForWorkbooksWithOneDS", false, "Ao", true);

        // use query variants for views
        public ITypedSetting<bool> UseQueryVariantsForViews => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseQueryVariantsForViews", false, "Ao", true);

        // allow literal member selections in variable prompts for HANA 
        public ITypedSetting<bool> AllowLiteralMemberSelectionsInVariablesHana => ConfigurationGlobals.Factory.CreateConfigurationSetting("AllowLiteralMemberSelectionsInVariablesHana", true, "Ao", true);

        // allow literal member for hierarchy node variables
        public ITypedSetting<bool> AllowLiteralMemberForNodesInHana => ConfigurationGlobals.Factory.CreateConfigurationSetting("AllowLiteralMemberForNodesInHana", false, "Ao", true);

        // restriction for max. count of variable controls
        public ITypedSetting<int> MaxCountOfControlsPerVariableInPrompts => ConfigurationGlobals.Factory.CreateConfigurationSetting("MaxCountOfControlsPerVariableInPrompts", 50, "Ao", false);

        // text key display for prompts
        public ITypedSetting<CoeKeyTextDisplay> TextKeyDisplayForPrompts => ConfigurationGlobals.Factory.CreateConfigurationSetting("TextKeyDisplayForPrompts", CoeKeyTextDisplay.Default, "Ao", true);

        // use key instead of Description for hierarchy selection control
        public ITypedSetting<bool> UseKeyForHierarchySelection => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseKeyForHierarchySelection", false, "Ao", true);

        // for hierarchies added to variables in less than 17.2.0, reverse the order of processing variables so that the selection happens through the node variable, and not off the Year/Month Var that is replaced by its default during processing. This ensures that no SET operations are inadvertantly triggered.
        public ITypedSetting<bool> ReverseVariableProcessingOrderForHanaFromOldXml => ConfigurationGlobals.Factory.CreateConfigurationSetting("ReverseVariableProcessingOrderForHanaFromOldXml", false, "Ao", true);

        //For hierarchies in version 17.1. or less, set this setting so that if a Year/Month Variable is updated, so goes a hierarchy node variable dependent on this component list is re-resolved.
        public ITypedSetting<bool> ReResolveDependentHierarchyNodeVariables => ConfigurationGlobals.Factory.CreateConfigurationSetting("ReResolveDependentHierarchyNodeVariables", false, "Ao", true);

        //Allow flat presentation for Hierarchical Variables (BW 7.50) and hierarchies (BW 7.30 and 7.31) with HANA
        public ITypedSetting<bool> AllowFlatPresentationForHierarchyNodeVariables => ConfigurationGlobals.Factory.CreateConfigurationSetting("AllowFlatPresentationForHierarchyNodeVariables", false, "Ao", true);

        // clear hierarchy levels on Parameter Submission for HANA
        public ITypedSetting<bool> ClearHierarchyLevelsOnParameterSubmitHANA => ConfigurationGlobals.Factory.CreateConfigurationSetting("ClearHierarchyLevelsOnParameterSubmitHana", true, "Ao", false);

        // ignore cache for HANA variable members
        public ITypedSetting<bool> IgnoreCacheForHanaVariableMembers => ConfigurationGlobals.Factory.CreateConfigurationSetting("IgnoreCacheForHanaVariableMembers", false, "Ao", false);

        //updates the variable component list even tho the selection state has not been changed
        public ITypedSetting<bool> UpdateVariableComponentListIfSelectionStateHasChanged => ConfigurationGlobals.Factory.CreateConfigurationSetting("UpdateVariableComponentListIfSelectionStateHasChanged", false, "Ao", false);

        //Synchorization of dependent ZQ units variables is turned OFF by default
        public ITypedSetting<bool> SynchronizeCompoundedVariables => ConfigurationGlobals.Factory.CreateConfigurationSetting("SynchronizeCompoundedVariables", false, "Ao", true);

        //Don't clear out the Unit sent to server when value is null for HANA Backend
        public ITypedSetting<bool> RetainUnitOfNullValuesInHana => ConfigurationGlobals.Factory.CreateConfigurationSetting("RetainUnitOfNullValuesInHana", false, "Ao", true);

        //Don't clear out the Unit sent to server when value is zero for HANA Backend
        public ITypedSetting<bool> RetainUnitOfZeroValuesInHana => ConfigurationGlobals.Factory.CreateConfigurationSetting("RetainUnitOfZeroValuesInHana", false, "Ao", true);
    }

    /// <summary>
    /// Display, message, connection and hierarchy-symbol settings for the client UI. Most
    /// properties are expression-bodied, so every read calls the factory again, with the name,
    /// default, group "Ao" and visibility flag shown.
    /// </summary>
    [Configuration]
    public class UiCommonConfiguration
    {
        /// <summary>
        /// Shared instance. The cached insecure-connection setting lives on it, so Reset affects
        /// every caller that uses Instance.
        /// </summary>
        public static UiCommonConfiguration Instance { get; } = new UiCommonConfiguration();

        // text key display for data grid
        public ITypedSetting<CoeKeyTextDisplay> TextKeyDisplay => ConfigurationGlobals.Factory.CreateConfigurationSetting("TextKeyDisplay", CoeKeyTextDisplay.Default, "Ao", true);

        // show suppressed messages
        public ITypedSetting<bool> ShowSuppressedMessages => ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowSuppressedMessages", false, "Ao", true);

        // client side message popup severity.
        public ITypedSetting<string> MessagePopupSeverity => ConfigurationGlobals.Factory.CreateConfigurationSetting("MessagePopupSeverity", "", "Ao", true);

        // control of scaling factor axis on dataProvider level in Query Client.
        public ITypedSetting<bool> AlwaysDisplayScalingFactorAxis => ConfigurationGlobals.Factory.CreateConfigurationSetting("AlwaysDisplayScalingFactorAxis", false, "Ao", true);

        // text displayed in cells with mixed values
        public ITypedSetting<bool> DisplayMixedValues => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisplayMixedValues", false, "Ao", true);

        // configurable text to be displayed for the mixed value
        public ITypedSetting<string> DisplayValueMixedValue => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisplayValueMixedValue", (string)null, "Ao", false);

        // configurable text to be displayed for a difference that is 0
        public ITypedSetting<string> DisplayValueDiff0 => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisplayValueDiff0", (string)null, "Ao", false);

        // configurable text to be displayed for a not-existing value
        public ITypedSetting<string> DisplayValueNotExist => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisplayValueNotExist", (string)null, "Ao", false);

        // configurable text to be displayed for a not-yet authorized value
        public ITypedSetting<string> DisplayValueNoAuthorization => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisplayValueNoAuthorization", (string)null, "Ao", false);

        // configurable text to be displayed for an overflow
        public ITypedSetting<string> DisplayValueOverflow => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisplayValueOverflow", (string)null, "Ao", false);

        // automatically display message pop-up
        public ITypedSetting<bool> AutoMessagePopup => ConfigurationGlobals.Factory.CreateConfigurationSetting("AutoMessagePopup", true, "Ao", false);

        // control presentation of hierarchiacal variables (BW 7.50) and hierarchies (BW 7.30 and 7.31) when using HANA
        public ITypedSetting<bool> WrapHierarchyNodesInColumns => ConfigurationGlobals.Factory.CreateConfigurationSetting("WrapHierarchyNodesInColumns", false, "Ao", false);

        // decide whether to use filter value of last result set or axis for sorting
        public ITypedSetting<bool> SortByFilterValues => ConfigurationGlobals.Factory.CreateConfigurationSetting("SortByFilterValues", false, "Ao", false);

        //  should the Connection Information always be refreshed
        public ITypedSetting<bool> ForceRefreshConnectionInfo => ConfigurationGlobals.Factory.CreateConfigurationSetting("ForceRefreshConnectionInfo", false, "Ao", true);

        // allow connecting to other than secured BI systems
        private ITypedSetting<CoeAllowInsecureConnectionsMode> _allowInsecureConnections;
        /// <summary>
        /// Lazily created and cached, unlike the other settings in this class, because it carries a
        /// validation handler. Reset drops the cache.
        /// </summary>
        public ITypedSetting<CoeAllowInsecureConnectionsMode> AllowInsecureConnections
        {
            // The check and the assignment are not synchronized, so two threads reading at once
            // could each create a setting.
            get
            {
                // Returning the cached setting keeps the ValueChanging handler from being attached
                // again to a fresh object on each access.
                if (_allowInsecureConnections != null)
                    return _allowInsecureConnections;

                // The handler below is attached to this one cached instance, so the setting is
                // created here once rather than on every read as the expression-bodied settings
                // are.
                _allowInsecureConnections = ConfigurationGlobals.Factory.CreateConfigurationSetting("AllowInsecureConnections", CoeAllowInsecureConnectionsMode.Prompt, "Ao", true);
                // Cancels any new value with more than one bit set, so exactly one mode (or none)
                // can be stored. Clearing the lowest set bit leaves zero only for a single bit: 4
                // & 3 = 0 is accepted, 6 & 5 = 4 is rejected, and 0 & -1 = 0 lets zero through.
                _allowInsecureConnections.ValueChanging += (_, e) => { e.Cancel = (e.NewValue & (e.NewValue - 1)) != 0; /* more than one bit is set in the new value */ };

                // Callers get the same instance until Reset is called.
                return _allowInsecureConnections;
            }
        }

        // show a warning when no Cof-Level SNC library is available
        public ITypedSetting<bool> EnableWarningForFailedSnc => ConfigurationGlobals.Factory.CreateConfigurationSetting("EnableWarningForFailedSnc", true, "Ao", true, ConfigurationLevel.Roaming);

        // control usage of advanced hierarchy settings
        public ITypedSetting<bool> UseAdvancedHierarchySettings => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseAdvancedHierarchySettings", false, "Ao", true);

        // control rows expand symbol
        public ITypedSetting<string> HierarchyExpandSymbolRows => ConfigurationGlobals.Factory.CreateConfigurationSetting("HierarchyExpandSymbolRows", @"[+]", "Ao", true);

        // use hierarchy sorting as default sorting
        public ITypedSetting<bool> UseHierarchySortingAsDefaultSorting => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseHierarchySortingAsDefaultSorting", false, "Ao", true);

        // control rows collapse symbol
        public ITypedSetting<string> HierarchyCollapseSymbolRows => ConfigurationGlobals.Factory.CreateConfigurationSetting("HierarchyCollapseSymbolRows", @"[-]", "Ao", true);

        // control columns expand symbol
        public ITypedSetting<string> HierarchyExpandSymbolCols => ConfigurationGlobals.Factory.CreateConfigurationSetting("HierarchyExpandSymbolCols", @"[+]", "Ao", true);

        // control columns collapse symbol
        public ITypedSetting<string> HierarchyCollapseSymbolCols => ConfigurationGlobals.Factory.CreateConfigurationSetting("HierarchyCollapseSymbolCols", @"[-]", "Ao", true);

        // control rows expand padding
        public ITypedSetting<string> HierarchyExpandPaddingRows => ConfigurationGlobals.Factory.CreateConfigurationSetting("HierarchyExpandPaddingRows", @"     ", "Ao", true);

        // control rows collapse padding
        public ITypedSetting<string> HierarchyCollapsePaddingRows => ConfigurationGlobals.Factory.CreateConfigurationSetting("HierarchyCollapsePaddingRows", @"     ", "Ao", true);

        // control columns expand padding
        public ITypedSetting<string> HierarchyExpandPaddingCols => ConfigurationGlobals.Factory.CreateConfigurationSetting("HierarchyExpandPaddingCols", @"     ", "Ao", true);

        // control columns collapse padding
        public ITypedSetting<string> HierarchyCollapsePaddingCols => ConfigurationGlobals.Factory.CreateConfigurationSetting("HierarchyCollapsePaddingCols", @"     ", "Ao", true);

        // control of query designer auth. checks
        public ITypedSetting<bool> CheckInfoAreasAuthorization => ConfigurationGlobals.Factory.CreateConfigurationSetting("CheckInfoAreasAuthorization", false, "Ao", true);

        // forces config settings to send fully compounded keys
        public ITypedSetting<bool> ForceFullyCompoundedKeys => ConfigurationGlobals.Factory.CreateConfigurationSetting("ForceFullyCompoundedKeys", false, "Ao", true);

        // enables zoom adjustment when the UI type changes
        public ITypedSetting<bool> EnableZoomAdjustments => ConfigurationGlobals.ToPublicUserSetting("EnableZoomAdjustments", true, "Ao", true);

        /// <summary>
        /// After this, the next read of AllowInsecureConnections builds a new setting and attaches
        /// the single-bit check to it again.
        /// </summary>
        public void Reset()
        {
            // Only the cached insecure-connection setting is held by this class. The other
            // settings are rebuilt on each read, so there is nothing else to clear.
            _allowInsecureConnections = null;
        }
    }

    /// <summary>
    /// Logging viewer settings. ShowBicsEntries and NoOfAccumulatedBicsRows are rebuilt by the
    /// factory on each read, while ClearMessageUiQueue is created once.
    /// </summary>
    [Configuration]
    public class LoggingConfiguration
    {
        /// <summary>
        /// Shared instance. Because ClearMessageUiQueue is initialized per instance, callers
        /// reading it through Instance always see the same setting object.
        /// </summary>
        public static LoggingConfiguration Instance { get; } = new LoggingConfiguration();  

        // controls whether or not BICS entries will be shown in the Logging Viewer
        public ITypedSetting<bool> ShowBicsEntries => ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowBicsEntries", true, "Ao", false);

        // controls the number of lines of BICS output that will be accumulated before adding a message to the logging viewer
        public ITypedSetting<int> NoOfAccumulatedBicsRows => ConfigurationGlobals.Factory.CreateConfigurationSetting("NoOfAccumulatedBicsRows", 1000, "Ao", false);

        // controls whether or not the message UI queue will be cleared when the docking panel is opened
        public ITypedSetting<bool> ClearMessageUiQueue { get; } = ConfigurationGlobals.ToPublicUserSetting("ClearMessageUiQueue", true, "Ao", true);
    }
}
