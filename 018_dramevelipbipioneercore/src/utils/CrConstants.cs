namespace dramevel.ip.bi.pioneer.core.utils
{
    public class CrConstants
    {
        #region Sample query

        public const string BICS_SAMPLE_QUERY = "BICS Sample";
        public const string MSAS_SAMPLE_QUERY = "MSAS Sample";
        public const string HANA_SAMPLE_QUERY = "HANA Sample";

        #endregion

        #region data provider keys
        public const string XML_DataProviderKey = "DataProviderKey";
        public const string DATAPROVIDER_QUERY = "Query";
        public const string DATAPROVIDER_QUERYVIEW = "QueryView";
        public const string DATAPROVIDER_CUBE = "Cube";
        public const string DATAPROVIDER_HANA_CUBE = "HanaCube";
        public const string DATAPROVIDER_BOC_MODEL = "BocModel";
        public const string DATAPROVIDER_DWC_DATASET = "DwcDataset";
        public const string DATAPROVIDER_HANA_DIMENSION_VIEW = "HanaDimensionView";
        public const string DATAPROVIDER_HANA_ATTRIBUTE_VIEW = "HanaAttributeView";
        public const string DATAPROVIDER_FILTER = "Filter";

        public const string ALIAS_ALL = "ALL";

        // Planning Functions types
        public const string PLANNING_FUNCTION = "PlanningFunction";
        public const string PLANNING_SEQUENCE = "PlanningSequence";
        public const string PLANNING_ALVL = "PlanningDeltaALVL";
        public const string PLANNING_MODEL = "PlanningModel";
        public const string PlanningQuery = "pQuery";

        public const string SystemView = "system";
        #endregion

        public const string CommonConnection = "CommonConnection";
        public const string CcisDataConnection = "CCIS.DataConnection";

        #region open document dialog

        /// <summary>
        /// Each node id comes with a text key used to look up its display label. The query view
        /// text key ends in a trailing space.
        /// </summary>
        public const string
             OSNODE_INFOAREA = "Area",
             OSNODE_INFOAREA_TEXT_KEY = "enm.OsNodeInfoArea",
             OSNODE_ENVIRONMENTS = "Environments",
             OSNODE_ENVIRONMENTS_TEXT_KEY = "enm.OsNodeEnvironments",
             OSNODE_ENVIRONMENTS_GROUP = "Environment",
             OSNODE_ROLE = "Role",
             OSNODE_ROLE_TEXT_KEY = "enm.OsNodeRole",
             OSNODE_ROLE_SAVE = "RoleSave",
             OSNODE_WORKSPACES = "Workspaces",
             OSNODE_WORKSPACES_TEXT_KEY = "enm.OsNodeWorkspaces",
             OSNODE_MYDOCUMENTS = "MyDocuments",
             OSNODE_MYDOCUMENTS_TEXT_KEY = "enm.OsNodeMyDocument",
             OSNODE_ANALYZER_FAVORITES = "AnalyzerFavorites",
             OSNODE_ANALYZER_FAVORITES_TEXT_KEY = "enm.OsNodeAnalyzerFavorites",
             OSNODE_BOE_FAVORITE_FOLDERS = "FavoritesFolder",
             OSNODE_BOE_FAVORITE_FOLDERS_TEXT_KEY = "enm.OsNodeBoeFavoriteFolders",
             OSNODE_BOE_FOLDERS = "Folder",
             OSNODE_BOE_FOLDERS_TEXT_KEY = "enm.OsNodeBoeFolders",
             OSNODE_PHOTON_DOCUMENTS = "PhotonDocuments",
             OSNODE_PHOTON_DOCUMENTS_TEXT_KEY = "enm.OsNodePhotonDocuments",
             OSNODE_QUERY_VIEW = "QueryView",
             OSNODE_QUERY_VIEW_TEXT_KEY = "enm.OsNodeQueryView ";

        #endregion

        #region BICS

        // The separator between the objects in a list of values, for example member IDs
        public const char BICS_LIST_SEPARATOR = ';';

        #endregion

        #region Launch file

        public const string TIME_STAMP_EXTENSION = ".timestamp";
        public const string LAUNCH_FILE_EXTENSION_EXCEL = "sapaox";
        public const string LAUNCH_FILE_EXTENSION_POWERPOINT = "sapaop";

        #endregion

        #region RefKeys


        public const string
               cRefKeySeparator = "&&",
               cRefKeyVoid = "VOID!",
               cRefKeyEmptyCell = "EmptyCell";

        #endregion

        public const string cGridItemKey = "Crosstab";
        public const string cContainerGridItemKey = "Container";
        public const string cFddItemKey = "Fdd";
        public const string cShapeItemKey = "Shape";
        public const string cChartItemKey = "Chart";

        #region RRI

        /// <summary>
        /// The underscores keep this template name apart from names users choose.
        /// </summary>
        public const string cRRIDummyTemplateName = "_AO_TEMPLATE_DUMMY_";

        #endregion

        #region browsing types

        // Keep in sync with bicorejava->document/publish/Constants.
        public const string
          BROWSING_TYPE_ANALYZER = "Analyzer",
          BROWSING_TYPE_EXCEL = "Excel",
          BROWSING_TYPE_POWERPOINT = "Powerpoint",
          BROWSING_TYPE_EXCEL_BPC_EMBEDDED = "Excel BPC Embedded";

        #endregion

        #region icon sizes

        /// <summary>
        /// Both icon sizes use the same value.
        /// </summary>
        public const string ICON_EXCEL_1X = "@@";
        public const string ICON_EXCEL_2X = "@@";

        #endregion

        #region VERSIONS

        public enum CreMSOfficeApplication
        {
            MSExcel = 0, MSPowerpoint
        }

        public enum CreMSOfficeVersion
        {
            MSOffice2003 = 11, MSOffice2007 = 12, MSOffice2010 = 14, MSOffice2013 = 15
        }

        /// <summary>
        /// Minimum doc version, always supported by BICS
        /// </summary>
        public const int DOC_VERSION_MIN = 1;

        /// <summary>
        /// 2014-05-20 1.1 SP03: Save the document in a clean state (no validation in RefreshWelcome and Save as needed!)
        /// </summary>
        public const int DOC_VERSION_CLEANEDDOCUMENT = 2;
        /// <summary>
        /// 2015-11-23: Unique Server variables have to be merged
        /// </summary>
        public const int DOC_VERSION_UNMERGED_VARIABLES = 3;
        /// <summary>
        /// 2016-04-25: Create Version for storing BICS states in XML-format (instead of binary format)
        /// </summary>
        public const int DOC_VERSION_BICS_STATE_XML_COMPRESSION = 4;
        /// <summary>
        /// 2016-05-13: TableDesign
        /// </summary>
        public const int DOC_VERSION_TABLEDESIGN = 6;
        /// <summary>
        /// 2016-06-15: Planning start mode display of input parameter is stored as bics setting.
        /// </summary>
        public const int DOC_VERSION_PLANNING_START_MODE_DISPLAY = 7;
        /// <summary>
        /// 2016-07-13: 2571298 - FDD: Save/open document seems to "change" the documents - "more
        /// text per line" is not saved.
        /// </summary>
        public const int DOC_VERSION_CUSTOM_TEXT = 8;
        /// <summary>
        /// 2016-09-27
        /// The following features do not save their state and can only be opened using higher BICS
        /// Version
        /// 1) Dimension Sync
        /// </summary>
        public const int DOC_VERSION_DIMENSION_SYNC = 9;
        /// <summary>
        /// 2016-10-24
        /// The following features do not save their state and can only be opened using higher BICS Version
        /// 1) Variable Dictionary Sharing
        /// 2) adhoc hierarchies
        /// </summary>
        public const int DOC_VERSION_ADHOC_HIERARCHIES = 11;


        /// <summary>
        /// Doc versions for EA on SP24 for backward compatibility
        /// Documents saved with EA higher versions should not work with older SP24 installations
        /// Documents saved with EA sp26 format will be compatible with ea sp25 and older
        /// </summary>

        /// <summary>
        /// Maximum Doc Version supported in SP24 for forward compatibility
        /// </summary>
        public const int DOC_VERSION_EA_MAX = 24;
        /// <summary>
        /// Max supported DocVersion in EA-SP-26
        /// </summary>
        public const int DOC_VERSION_EA_MAX_26 = 16;
        /// <summary>
        /// Max supported DocVersion in EA-SP-25
        /// </summary>
        public const int DOC_VERSION_EA_MAX_25 = 15;
        /// <summary>
        /// Max supported DocVersion in EA-SP-24
        /// </summary>
        public const int DOC_VERSION_EA_MAX_24 = 11;
        /// <summary>
        /// Max supported DocVersion in EA-SP-23
        /// </summary>
        public const int DOC_VERSION_EA_MAX_23 = 9;
        /// <summary>
        /// Max supported DocVersion in EA-SP-22
        /// </summary>
        public const int DOC_VERSION_EA_MAX_22 = 7;
        /// <summary>
        /// Max supported DocVersion in EA-SP-21
        /// </summary>
        public const int DOC_VERSION_EA_MAX_21 = 7;
        /// <summary>
        /// Max supported DocVersion in EA-SP-20
        /// </summary>
        public const int DOC_VERSION_EA_MAX_20 = 6;
        /// <summary>
        /// Max supported DocVersion in EA-SP-14
        /// </summary>
        public const int DOC_VERSION_EA_MAX_14 = 5;
        /// <summary>
        /// Max supported DocVersion in EA-SP-13
        /// </summary>
        public const int DOC_VERSION_EA_MAX_13 = 4;
        /// <summary>
        /// Max supported DocVersion in EA-SP-12
        /// </summary>
        public const int DOC_VERSION_EA_MAX_12 = 3;
        /// <summary>
        /// Max supported DocVersion in EA-SP-11
        /// </summary>
        public const int DOC_VERSION_EA_MAX_11 = 2;


        /// <summary>
        /// 2014-07-17: Pioneer 16 SP03
        /// </summary>
        public const int DOC_VERSION_EA_WATERFALL_CHART = 5;
        /// <summary>
        /// 2014-07-31 1.6 SP3: Save the datasource InitialState of a document
        /// </summary>
        public const int DOC_VERSION_EA_DS_REFRESH_INITIAL_STATE = 5;
        /// <summary>
        /// 2015-03-09: (maximum version for EA-SP20) See 1961593 [PIO-3518] Save/Open Data Entry selection headers (100213 2014 EA)
        /// </summary>
        public const int DOC_VERSION_EA_PLAN_SELECTION_STATE_XML = 5;
        /// <summary>
        /// 2015-03-09: (maximum version for EA-SP20) Save Option "Refresh data entry when data source refreshed" onto document level
        /// </summary>
        public const int DOC_VERSION_EA_REFRESH_DATA_ENTRY_ENABLED = 2;

        public const int DOC_VERSION_EA_PLANNING_SYSTEM = 2;
        public const int DOC_VERSION_SUBSEQUENTIAL_REFRESH_BEHAVIOR = 9;
        public const int DOC_VERSION_REFRESH_PLANNING_OBJECTS_ON_REFRESH_ALL = 9;
        public const int DOC_VERSION_AXIS_SHARING_AND_DIMENSION_SYNCHRONIZATION = 10;

        /// <summary>
        /// 2015-09-01: (minimum version for EA-SP21)  new data entry cells grid provider
        /// </summary>
        public const int DOC_VERSION_EA_PLAN_NEW_XML = 12;
        /// <summary>
        /// 2015-11-03: (minimum version for EA-SP21) new formulas in table design elements
        /// </summary>
        public const int DOC_VERSION_EA_NEW_TD_FORMULAS = 13;
        /// <summary>
        /// 2015-11-03: (minimum version for EA-SP21) new datasource reset state
        /// </summary>
        public const int DOC_VERSION_EA_NEW_DATASOURCE_RESET = 14;
        /// <summary>
        /// 2016-02-05: (minimum version for EA-SP22) Formula designer: serialization of imports
        /// </summary>
        public const int DOC_VERSION_PROMPTS_VISIBILITY = 15;
        /// <summary>
        /// 2016-02-08: (minimum version for EA-SP22) Formula designer: New line check mode
        /// </summary>
        public const int DOC_VERSION_NEW_LINE_CHECK_MODE = 16;
        /// <summary>
        /// 2016-03-29: (minimum version for EA-SP23) Fdd internal selection should be the new memberselector
        /// </summary>
        public const int DOC_VERSION_EA_FDD_SELECTION_TYPE_MEMBERSELECTOR = 16;


        /// <summary>
        /// Planning is supported, but BW Comments are not
        /// </summary>
        public const int DOC_VERSION_BW_COMMENTS = 17;

        /// <summary>
        /// 2018-02-20: (minimum version for EA-SP25) System Information Section Providers
        /// </summary>
        public const int DOC_VERSION_SYSTEM_INFO_PROVIDERS = 18;


        /// <summary>
        /// 2018-11-12: 2751451: [PIO-6668] Show Factor on Display axes for AsyFormulas in Pioneer
        /// </summary>
        public const int DOC_VERSION_SHOW_SCALING_FACTOR_IN_ASYFORMULA_MODE = 19;

        /// <summary>
        /// 2018-11-12: 2751451: [PIO-6668] Show Unit in Display axes for AsyFormulas in Pioneer
        /// </summary>
        public const int DOC_VERSION_SHOW_UNITS_IN_ASYFORMULA_MODE = 20;

        /// <summary>
        /// 2019-05-15: PIO-8280 - Repeat Titles
        /// </summary>
        public const int DOC_VERSION_REPEAT_TITLES = 21;

        /// <summary>
        /// 2019-05-15: PIO-8231 - DWC Data provider
        /// </summary>
        public const int DOC_VERSION_DWC = 22;

        /// <summary>
        /// 2019-09-30: Table 2 Query Support
        /// </summary>
        public const int DOC_VERSION_S4HC = 23;

        /// <summary>
        /// 2019-12-12: CDS based Table-2-Query support
        /// </summary>
        public const int DOC_VERSION_CDS_SERVICE_NAME = 24;

        /// <summary>
        /// Maximum Doc Version supported in PPT (15 SP03) for forward compatibility
        /// </summary>
        public const int DOC_VERSION_PPT_MAX = DOC_VERSION_CDS_SERVICE_NAME;

        /// <summary>
        /// Max supported DocVersion in PPT-SP-20
        /// </summary>
        public const int DOC_VERSION_PPT_MAX_20 = 7;
        /// <summary>
        /// Max supported DocVersion in PPT-SP-13
        /// </summary>
        public const int DOC_VERSION_PPT_MAX_13 = 4;
        /// <summary>
        /// Max supported DocVersion in PPT-SP-12
        /// </summary>
        public const int DOC_VERSION_PPT_MAX_12 = 3;
        /// <summary>
        /// Max supported DocVersion in PPT-SP-11
        /// </summary>
        public const int DOC_VERSION_PPT_MAX_11 = 2;

        /// <summary>
        /// 2015-11-05: (minimum version for EA-PPT-SP21) First feature for PPT
        /// </summary>
        public const int DOC_VERSION_PPT_CHART_20 = 7;

        #endregion

        #region command runner commands

        /// <summary>
        /// Commands are looked up by this full string, so the value must match the registered
        /// command name exactly.
        /// </summary>
        public const string COMMAND_VARIANT_APPLY = "dramevel.ip.bi.pioneer.common.command.Variant.Apply";
        public const string COMMAND_VARIANT_SAVE = "dramevel.ip.bi.pioneer.common.command.Variant.Save";
        public const string COMMAND_VARIANT_REMOVE = "dramevel.ip.bi.pioneer.common.command.Variant.Remove";
        public const string COMMAND_VARIANT_CHANGE = "dramevel.ip.bi.pioneer.common.command.Variant.Change";

        #endregion

        #region Internationalized Member Attributes

        // The internationalized constants are the attribute names used to display
        // member values in other languages.

        /// <summary>
        /// The member attribute with this attribute name contains the hight value of a range.
        /// </summary>
        public const string RANGE_HIGH_VALUE = "High value of a range";

        /// <summary>
        /// The member attribute with this attribute name contains the low value of a range.
        /// </summary>
        public const string RANGE_LOW_VALUE = "Low value of a range";

        /// <summary>
        /// The member attribute with this attribute name contains the high value of an interval.
        /// </summary>
        public const string INTERVAL_HIGH_VALUE = "High value of an interval";

        /// <summary>
        /// The member attribute with this attribute name contains the low value of an interval.
        /// </summary>
        public const string INTERVAL_LOW_VALUE = "Low value of an interval";

        /// <summary>
        /// The member attribute with this attribute name contains a single selection value.
        /// </summary>
        public const string SINGLE_MEMBER_VALUE = "Single selection member";

        #endregion

        #region Object names of special time characteristics

        public const string OBJECT_NAME_0DATE = "0DATE";
        public const string OBJECT_NAME_0CALMONTH = "0CALMONTH";
        public const string OBJECT_NAME_0CALMONTH2 = "0CALMONTH2";
        public const string OBJECT_NAME_0CALQUART1 = "0CALQUART1";
        public const string OBJECT_NAME_0CALQUARTER = "0CALQUARTER";
        public const string OBJECT_NAME_0CALWEEK = "0CALWEEK";
        public const string OBJECT_NAME_0CALYEAR = "0CALYEAR";
        public const string OBJECT_NAME_0FISCPER = "0FISCPER";
        public const string OBJECT_NAME_0FISCPER3 = "0FISCPER3";
        public const string OBJECT_NAME_0FISCYEAR = "0FISCYEAR";
        public const string OBJECT_NAME_0HALFYEAR1 = "0HALFYEAR1";
        public const string OBJECT_NAME_0WEEKDAY1 = "0WEEKDAY1";

        #endregion
    }

    /// <summary>
    /// These are readonly fields and not constants, so other assemblies read the value when they
    /// run instead of copying it in when they are compiled.
    /// </summary>
    public static class CrDataFormatDescriptors
    {
        /// <summary>
        /// The string that identifies the tabular format of the query view.
        /// </summary>
        public static readonly string Queryview = "P4OQueryview";

        /// <summary>
        /// The string that identifies the tabular format of the characteristics.
        /// </summary>
        public static readonly string Characteristic = "P4OCharacteristic";

        /// <summary>
        /// The string that identifies the tabular format of the query.
        /// </summary>
        public static readonly string Query = "P4OQuery";

        /// <summary>
        /// The string that identifies the tabular format of the key figures.
        /// </summary>
        public static readonly string Keyfigure = "P4OKeyfigure";

        /// <summary>
        /// The string that identifies the tabular format of the structure members.
        /// </summary>
        public static readonly string Structure = "P4OStructure";
    }
}
