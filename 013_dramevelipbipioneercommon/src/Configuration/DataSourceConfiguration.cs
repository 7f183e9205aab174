using System.Text;
using DrameVel.Cof.ConnectionService;
using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    /// <summary>
    /// The configuration settings of data sources: the recent lists, the preferred platform and how
    /// the logon landscape is read.
    /// </summary>
    [ConfigurationAttribute]
    public class DataSourceConfiguration
    {
        /// <summary>
        /// The shared instance of the data source configuration.
        /// </summary>
        public static DataSourceConfiguration Instance { get; } = new DataSourceConfiguration();

        /// <summary>
        /// The number of entries kept in the recent lists of data sources and documents.
        /// </summary>
        public ITypedSetting<int> RecentListSize => ConfigurationGlobals.Factory.CreateConfigurationSetting("RecentListSize", 10, "Ao", true);

        /// <summary>
        /// The platform offered first, as the value of a <see cref="commands.PlatformTypes"/> member.
        /// </summary>
        public ITypedSetting<int> PreferredPlatform => ConfigurationGlobals.Factory.CreateConfigurationSetting("PreferredPlatform", 0, "Ao", true);

        /// <summary>
        /// Whether the logon landscape is read through the landscape's COM interface where it is available.
        /// </summary>
        public ITypedSetting<bool> UseSapUILandscapeComApi => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseSapUILandscapeComApi", true, "Ao", true, ConfigurationLevel.Machine);

        /// <summary>
        /// Whether the logon file is read again in the older way when an entry cannot be mapped.
        /// </summary>
        public ITypedSetting<bool> UseFallbackReadingSapLogon => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseFallbackReadingSapLogon", false, "Ao", false);

        /// <summary>
        /// Whether the requests of several data sources are bundled into one remote call.
        /// </summary>
        public ITypedSetting<bool> RfcBundling => ConfigurationGlobals.Factory.CreateConfigurationSetting("RfcBundling", false, "Ao", true);

        /// <summary>
        /// Whether the filter values of a characteristic are kept when a hierarchy is assigned to it.
        /// </summary>
        public ITypedSetting<bool> TransferFilterValuesWhileAssigningHierarchy => ConfigurationGlobals.Factory.CreateConfigurationSetting("TransferFilterValuesWhileAssigningHierarchy", true, "Ao", true);

        /// <summary>
        /// Whether the table design of the workbook is offered.
        /// </summary>
        public ITypedSetting<bool> TableDesignActive => ConfigurationGlobals.Factory.CreateConfigurationSetting("TableDesignActive", false, "Ao", true);

        /// <summary>
        /// Whether every request goes to the server instead of reusing what the session already read.
        /// </summary>
        public ITypedSetting<bool> DisableRoundtripOptimization => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisableRoundtripOptimization", false, "Ao", true);

        /// <summary>
        /// Whether the user may change the member access mode of a characteristic.
        /// </summary>
        public ITypedSetting<bool> AllowChangingAccessMode => ConfigurationGlobals.Factory.CreateConfigurationSetting("AllowChangingAccessMode", true, "Ao", true);

        /// <summary>
        /// The largest result set a data source reads; a negative value leaves the server's limit.
        /// </summary>
        public ITypedSetting<int> ResultSetSizeLimit => ConfigurationGlobals.Factory.CreateConfigurationSetting("ResultSetSizeLimit", -1, "Ao", true);

        /// <summary>
        /// Whether a workbook is saved without the data of its data sources.
        /// </summary>
        public ITypedSetting<bool> RemoveDataBeforeSaving => ConfigurationGlobals.Factory.CreateConfigurationSetting("RemoveDataBeforeSaving", false, "Ao", true);

        /// <summary>
        /// Whether the open dialog shows the data sources as a tree.
        /// </summary>
        public ITypedSetting<bool> OpenDSTreeView => ConfigurationGlobals.Factory.CreateConfigurationSetting("OpenDSTreeView", false, "Ao", true);

        /// <summary>
        /// The member access mode passed on to dependent characteristics; empty for the default.
        /// </summary>
        public ITypedSetting<string> SetMemberAccessModeForDependents => ConfigurationGlobals.Factory.CreateConfigurationSetting("SetMemberAccessModeForDependents", "", "Ao", true);

        /// <summary>
        /// Whether the user chooses the client certificate at logon.
        /// </summary>
        public ITypedSetting<bool> PromptForCertificate => ConfigurationGlobals.Factory.CreateConfigurationSetting("PromptForCertificate", false, "Ao", true);

        /// <summary>
        /// The number of threads that run requests at the same time.
        /// </summary>
        public ITypedSetting<int> MaxNumberOfParallelThreads => ConfigurationGlobals.Factory.CreateConfigurationSetting("MaxNumberOfParallelThreads", 4, "Ao", true);

        /// <summary>
        /// Whether the user may choose the preferred platform.
        /// </summary>
        public ITypedSetting<bool> EnablePreferredPlatform => ConfigurationGlobals.Factory.CreateConfigurationSetting("EnablePreferredPlatform", true, "Ao", true);

        /// <summary>
        /// Whether the platform logon goes through its REST interface.
        /// </summary>
        public ITypedSetting<bool> EnableBipAuthenticationWithRestApi => ConfigurationGlobals.Factory.CreateConfigurationSetting("EnableBipAuthenticationWithRestApi", false, "Ao", true);

        /// <summary>
        /// Whether the working mode of a workbook is checked when it is opened.
        /// </summary>
        public ITypedSetting<bool> CheckWorkingModeDuringWorkbookOpen => ConfigurationGlobals.Factory.CreateConfigurationSetting("CheckWorkingModeDuringWorkbookOpen", true, "Ao", true);

        /// <summary>
        /// Whether requests run on the thread pool instead of threads of their own.
        /// </summary>
        public ITypedSetting<bool> UseThreadPool => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseThreadPool", true, "Ao", true);

        /// <summary>
        /// Whether a cube is opened through its default query.
        /// </summary>
        public ITypedSetting<bool> UseDefaultRQueryInsteadOfCube => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseDefaultRQueryInsteadOfCube", false, "Ao", true);

        /// <summary>
        /// Whether a data source reads only what changed since its last refresh.
        /// </summary>
        public ITypedSetting<bool> UseDataSourceDeltaUpdate => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseDataSourceDeltaUpdate", false, "Ao", true);

        /// <summary>
        /// Whether the query engine reads data through its table interface.
        /// </summary>
        public ITypedSetting<bool> TableInterface => ConfigurationGlobals.Factory.CreateConfigurationSetting("TableInterface", true, "Ao", true);

        /// <summary>
        /// How the data sources of a workbook refresh after the first refresh.
        /// </summary>
        public ITypedSetting<string> SubsequentRefreshDefault => ConfigurationGlobals.Factory.CreateConfigurationSetting("SubsequentRefreshDefault", utils.CoConstants.SUBSEQUENT_REFRESH_TRANSACTION_DATA_ONLY, "Ao", true);

        /// <summary>
        /// Whether virtual entries of non-cumulative key figures are shown in brackets.
        /// </summary>
        public ITypedSetting<bool> ShowBracketsForVirtualEntriesOfNonCumulativeKeyfigures => ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowBracketsForVirtualEntriesOfNonCumulativeKeyfigures", false, "Ao", true);

        /// <summary>
        /// Whether an analysis view is saved in the format that the report designer reads.
        /// </summary>
        public ITypedSetting<bool> SaveAnalysisViewInCrystalReportsCompatibleFormat => ConfigurationGlobals.Factory.CreateConfigurationSetting("SaveAnalysisViewInCrystalReportsCompatibleFormat", false, "Ao", true);

        /// <summary>
        /// Whether the system messages of the server are left out.
        /// </summary>
        public ITypedSetting<bool> NoSystemMessages => ConfigurationGlobals.Factory.CreateConfigurationSetting("NoSystemMessages", false, "Ao", true);

        /// <summary>
        /// Whether a refresh keeps the variable values instead of prompting again.
        /// </summary>
        public ITypedSetting<bool> KeepVariableValuesOnRefresh => ConfigurationGlobals.Factory.CreateConfigurationSetting("KeepVariableValuesOnRefresh", false, "Ao", true);

        /// <summary>
        /// Whether the query designer starts without its version being checked.
        /// </summary>
        public ITypedSetting<bool> IgnoreQueryDesignerVersionCheck => ConfigurationGlobals.Factory.CreateConfigurationSetting("IgnoreQueryDesignerVersionCheck", false, "Ao", true);

        /// <summary>
        /// The offset of hidden hierarchy levels; "DEFAULT" leaves it to the query engine.
        /// </summary>
        public ITypedSetting<string> HierarchyLevelHideAutoOffset => ConfigurationGlobals.Factory.CreateConfigurationSetting("HierarchyLevelHideAutoOffset", "DEFAULT", "Ao", true);

        /// <summary>
        /// Whether a data source may be reset to its saved state.
        /// </summary>
        public ITypedSetting<bool> EnableResetDataSource => ConfigurationGlobals.Factory.CreateConfigurationSetting("EnableResetDataSource", true, "Ao", true);

        /// <summary>
        /// Whether list calculations leave out null values.
        /// </summary>
        public ITypedSetting<bool> DoNotCumulateListCalculationNullValues => ConfigurationGlobals.Factory.CreateConfigurationSetting("DoNotCumulateListCalculationNullValues", false, "Ao", true);

        /// <summary>
        /// Whether the search in the warehouse goes without its direct search service.
        /// </summary>
        public ITypedSetting<bool> DisableBWDirectSearch => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisableBWDirectSearch", false, "Ao", true);

        /// <summary>
        /// The query designer started by default; a negative value takes the first one available.
        /// </summary>
        public ITypedSetting<int> DefaultBWQueryDesigner => ConfigurationGlobals.Factory.CreateConfigurationSetting("DefaultBWQueryDesigner", -1, "Ao", true);

        /// <summary>
        /// Whether the info area tree checks that a folder has children before it offers to open it.
        /// </summary>
        public ITypedSetting<bool> CheckChildrenInInfoAreaTree => ConfigurationGlobals.Factory.CreateConfigurationSetting("CheckChildrenInInfoAreaTree", false, "Ao", true);

        /// <summary>
        /// The size, in bytes, of the chunks in which documents are sent to the platform.
        /// </summary>
        public ITypedSetting<int> BipSequentialDataTransferBufferSize => ConfigurationGlobals.Factory.CreateConfigurationSetting("BipSequentialDataTransferBufferSize", 65536, "Ao", true);

        /// <summary>
        /// Whether the modeling tools are always started through a link.
        /// </summary>
        public ITypedSetting<bool> AlwaysStartBWMTWithLink => ConfigurationGlobals.Factory.CreateConfigurationSetting("AlwaysStartBWMTWithLink", false, "Ao", true);

        /// <summary>
        /// The encoding of the logon files: the code page configured for the connection service.
        /// </summary>
        public Encoding GetEncodingToUse()
        {
            return ConnectionServiceConfiguration.Instance.GetEncodingToUse();
        }
    }
}
