/*
 * Supplies fixed text keys to the rest of the program. The class holds only compile-time string
 * constants and an empty constructor, so it has no state, no logic and no required call order.
 * Callers name a constant through the type, and the compiler copies its literal into their code,
 * so each key reaches its consumer as a plain string. Most keys belong to one of two families:
 * values that start with a four-digit number and an underscore, and values made of lower-case
 * words joined by underscores. Three values are upper-case.
 */
using System;

namespace dramevel.ip.bi.shared
{
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    /// <summary>
    /// Derives from java.lang.Object through IKVM, so the type sits in the Java-style hierarchy
    /// that IKVM maps onto .NET. Every constant below is implicitly static, and C# only lets code
    /// reach it through the type name, as in SharedText._0005_OPEN, not through an instance. A
    /// const value is embedded into each caller at build time. Changing a value here therefore
    /// reaches other assemblies only after they are rebuilt, while renaming a constant breaks their
    /// build instead.
    /// </summary>
    public class SharedText : java.lang.Object
    {
        // Fields
        public const string _0004_NEW = "0004_new";
        /// <summary>
        /// Numbered values take the four-digit number from the name, then an underscore, then the
        /// rest of the name in lower case. For example, _0005_OPEN gives "0005" + "_" + "open" =
        /// "0005_open". The number is part of the key, so two constants that share a word but carry
        /// different numbers never compare equal.
        /// </summary>
        public const string _0005_OPEN = "0005_open";
        public const string _0006_CLOSE = "0006_close";
        public const string _0007_SAVE = "0007_save";
        public const string _0008_SAVEAS = "0008_saveas";
        public const string _0009_DOCUMENTS = "0009_documents";
        public const string _0012_DELETE = "0012_delete";
        public const string _0013_EDIT = "0013_edit";
        public const string _0014_CUT = "0014_cut";
        public const string _0015_COPY = "0015_copy";
        public const string _0016_PASTE = "0016_paste";
        public const string _0039_ABOUT = "0039_about";
        /// <summary>
        /// Kept apart from _0046_HELP. "0040_help_with_dots" and "0046_help" differ in both number
        /// and wording, so a caller has to pick the exact one it wants; neither can be derived from
        /// the other.
        /// </summary>
        public const string _0040_HELP_WITH_DOTS = "0040_help_with_dots";
        public const string _0041_EXECUTE = "0041_execute";
        public const string _0042_FILE = "0042_file";
        public const string _0044_VIEW = "0044_view";
        public const string _0045_QUERY = "0045_query";
        public const string _0046_HELP = "0046_help";
        /// <summary>
        /// The same word appears in both families with different values: "0048_system" here and
        /// "system" in _SYSTEM further down. A key compared against one of them never matches the
        /// other, so code that receives keys must use the same constant that produced them.
        /// </summary>
        public const string _0048_SYSTEM = "0048_system";
        public const string _0049_INFOPROVIDER = "0049_infoprovider";
        public const string _0050_KEYFIGURES = "0050_keyfigures";
        public const string _0051_CHARACTERISTICS = "0051_characteristics";
        /// <summary>
        /// Several row keys look alike but stay distinct: "0056_rows", "rows", "row",
        /// "0185_rowsandcolumns" and "rows_and_columns". Picking the wrong one yields a different
        /// key, not an error at build time, because all of them are ordinary strings.
        /// </summary>
        public const string _0056_ROWS = "0056_rows";
        public const string _0057_COLS = "0057_cols";
        public const string _0058_FREE = "0058_free";
        public const string _0059_FILTER = "0059_filter";
        public const string _0060_VALUES = "0060_values";
        public const string _0061_VARIABLES = "0061_variables";
        public const string _0062_ATTRIBUTES = "0062_attributes";
        public const string _0063_NEWEXCEPTION = "0063_newexception";
        public const string _0064_EDITEXCEPTION = "0064_editexception";
        public const string _0065_NEWCONDITION = "0065_newcondition";
        public const string _0066_EDITCONDITION = "0066_editcondition";
        public const string _0067_CELLDEFINITION = "0067_celldefinition";
        public const string _0069_CHECKQUERY = "0069_checkquery";
        public const string _0070_RELATIONSUSED = "0070_relationsused";
        public const string _0071_REPORT = "0071_report";
        /// <summary>
        /// On and off are two separate keys, "0072_technames_on" and "0073_technames_off", with no
        /// shared key for the toggle itself. Code that shows the current state must choose between
        /// the two constants itself.
        /// </summary>
        public const string _0072_TECHNAMES_ON = "0072_technames_on";
        public const string _0073_TECHNAMES_OFF = "0073_technames_off";
        public const string _0074_EXIT = "0074_exit";
        public const string _0075_METADATA = "0075_metadata";
        public const string _0076_NEWQUERY = "0076_newquery";
        /// <summary>
        /// Same split as the technical-name pair: read-write and read-only editing each have their
        /// own key. _0079_EDITGLOBALLY is a third, separate key and is not formed by combining
        /// either of them.
        /// </summary>
        public const string _0077_EDIT_READWRITE = "0077_edit_readwrite";
        public const string _0078_EDIT_READONLY = "0078_edit_readonly";
        public const string _0079_EDITGLOBALLY = "0079_editglobally";
        public const string _0080_TABLEVIEW = "0080_tableview";
        public const string _0081_EXPLORER = "0081_explorer";
        public const string _0082_ART_TITLE = "0082_art_title";
        public const string _0083_NEWRESTRICTED = "0083_newrestricted";
        public const string _0084_NEWCALCULATED = "0084_newcalculated";
        public const string _0085_NEWVARIABLE = "0085_newvariable";
        public const string _0086_REFRESHVALUES = "0086_refreshvalues";
        public const string _0087_SHOWALLVALUES = "0087_showallvalues";
        public const string _0088_RESTRICT = "0088_restrict";
        public const string _0089_NEWSELECTION = "0089_newselection";
        public const string _0090_NEWFORMULA = "0090_newformula";
        public const string _0091_RESOLVEREFERENCES = "0091_resolvereferences";
        public const string _0092_MOVEUP = "0092_moveup";
        public const string _0093_MOVEDOWN = "0093_movedown";
        public const string _0094_NEWULTIMA = "0094_newultima";
        public const string _0095_NEWCHART = "0095_newchart";
        public const string _0096_CHART = "0096_chart";
        /// <summary>
        /// These numbered keys spell the word "favourites", while the unnumbered _FAVORITES further
        /// down holds "favorites". A text search for one spelling does not find the other, and the
        /// two values never compare equal.
        /// </summary>
        public const string _0097_FAVOURITES_QUERY = "0097_favourites_query";
        public const string _0098_TEMPLATE_FAVOURITES = "0098_template_favourites";
        public const string _0099_HISTORY_QUERY = "0099_history_query";
        public const string _0100_TEMPLATE_HISTORY = "0100_template_history";
        public const string _0101_EMPTY = "0101_empty";
        public const string _0102_CLIPBOARDCONTENT = "0102_clipboardcontent";
        public const string _0103_CLIPBOARDSTATUS = "0103_clipboardstatus";
        public const string _0104_SEARCH = "0104_search";
        public const string _0105_DOSEARCH = "0105_dosearch";
        public const string _0106_TYPEINWORDS = "0106_typeinwords";
        public const string _0107_QUERIES = "0107_queries";
        public const string _0108_TEMPLATES = "0108_templates";
        public const string _0109_INFOPROVIDER = "0109_infoprovider";
        public const string _0111_HISTORY = "0111_history";
        public const string _0112_ROLES = "0112_roles";
        public const string _0113_INFOAREAS = "0113_infoareas";
        public const string _0114_QUERYHANDOVER = "0114_queryhandover";
        public const string _0115_ANATITLE = "0115_anatitle";
        public const string _0116_ANAQUERYHANDOVER = "0116_anaqueryhandover";
        public const string _0117_TEMPLAPP = "0117_templapp";
        public const string _0118_TEMPLATEHANDOVER = "0118_templatehandover";
        public const string _0119_INSERT = "0119_insert";
        public const string _0120_ADHOC = "0120_adhoc";
        public const string _0121_NEWADHOCDOC = "0121_newadhocdoc";
        public const string _0122_EXECUTEADHOC = "0122_executeadhoc";
        /// <summary>
        /// Only top and left variants exist among the numbered filter-placement keys, with adjacent
        /// numbers 0123 and 0124. Both values end in the position word, so "0123_set_filter_top"
        /// and "0124_set_filter_left" differ in the number as well as the last word.
        /// </summary>
        public const string _0123_SET_FILTER_TOP = "0123_set_filter_top";
        public const string _0124_SET_FILTER_LEFT = "0124_set_filter_left";
        public const string _0125_EDITMODE = "0125_editmode";
        public const string _0126_OPENINWEBEX = "0126_openinwebex";
        public const string _0127_TOGGLE = "0127_toggle";
        public const string _0128_BACKTORUNTIME = "0128_backtoruntime";
        public const string _0129_EDITDATAPROVIDERS = "0129_editdataproviders";
        public const string _0130_HELPFOREDIT = "0130_helpforedit";
        public const string _0131_EXECUTESTANDALONE = "0131_executestandalone";
        public const string _0132_NLPNAVIGATION = "0132_nlpnavigation";
        public const string _0133_DATAANALYSIS = "0133_dataanalysis";
        public const string _0134_VISUALIZATION = "0134_visualization";
        public const string _0135_INFORMATION = "0135_information";
        public const string _0136_BROADCASTING = "0136_broadcasting";
        public const string _0137_DATAPROVIDER = "0137_dataprovider";
        public const string _0138_SAVEVIEW = "0138_saveview";
        public const string _0139_BOOKMARK = "0139_bookmark";
        public const string _0140_VARIABLESDLG = "0140_variablesdlg";
        public const string _0141_NOTES = "0141_notes";
        public const string _0142_EXPORT_TO_EXCEL = "0142_export_to_excel";
        public const string _0143_EXPORT_TO_CSV = "0143_export_to_csv";
        public const string _0144_DEBUG_ON = "0144_debug_on";
        public const string _0145_DEBUG_OFF = "0145_debug_off";
        public const string _0146_DRAGPANELTITLE = "0146_dragpaneltitle";
        public const string _0147_PROPERTIESOFQUERYVIEW = "0147_propertiesofqueryview";
        public const string _0148_DATAVISUALIZATION = "0148_datavisualization";
        public const string _0149_VISUALIZATIONOPTIONS = "0149_visualizationoptions";
        /// <summary>
        /// Related keys use different word orders: "0150_suppresszeros", "0160_zerosuppstruct" and
        /// the unnumbered "zero_suppression_for_structs". A search for one spelling does not find
        /// the others, so check all three before adding another key of this kind.
        /// </summary>
        public const string _0150_SUPPRESSZEROS = "0150_suppresszeros";
        public const string _0152_OWNER = "0152_owner";
        public const string _0153_LASTCHANGEDBY = "0153_lastchangedby";
        public const string _0154_CHANGEDATE = "0154_changedate";
        public const string _0155_CHANGETIME = "0155_changetime";
        public const string _0156_SHOWSCALINGFACTORS = "0156_showscalingfactors";
        public const string _0157_SHOWDOCULINKS = "0157_showdoculinks";
        public const string _0158_SHOWDRAGRELATELINKS = "0158_showdragrelatelinks";
        public const string _0159_MISC = "0159_misc";
        public const string _0160_ZEROSUPPSTRUCT = "0160_zerosuppstruct";
        public const string _0161_RENDERWITHHIERARCHY = "0161_renderwithhierarchy";
        public const string _0162_RESULTPOSITION = "0162_resultposition";
        public const string _0163_SIGNREP = "0163_signrep";
        public const string _0164_ZEROREP = "0164_zerorep";
        public const string _0165_SUPPRESS = "0165_suppress";
        public const string _0166_EFFECTON = "0166_effecton";
        public const string _0167_DRILLDOWNTO = "0167_drilldownto";
        public const string _0168_ZEROAS = "0168_zeroas";
        public const string _0169_LAYOUT = "0169_layout";
        public const string _0170_DISPLAYCELLS = "0170_displaycells";
        public const string _0171_MASTERDATA = "0171_masterdata";
        public const string _0172_DATA = "0172_data";
        public const string _0173_TABULARVIEW = "0173_tabularview";
        public const string _0174_MULTIDIMVIEW = "0174_multidimview";
        /// <summary>
        /// The four corner keys are declared in the order bottom-right, top-left, bottom-left,
        /// top-right, and their numbers follow that order. Declaration order has no effect at run
        /// time, because each const is resolved on its own at build time.
        /// </summary>
        public const string _0175_BOTTOMRIGHT = "0175_bottomright";
        public const string _0176_TOPLEFT = "0176_topleft";
        public const string _0177_BOTTOMLEFT = "0177_bottomleft";
        public const string _0178_TOPRIGHT = "0178_topright";
        /// <summary>
        /// Prefix, postfix and infix each get their own key with consecutive numbers 0179 to 0181.
        /// Their values differ only in the middle of the last word, so a test on the start of the
        /// value alone cannot tell them apart after the number.
        /// </summary>
        public const string _0179_SIGNPREFIX = "0179_signprefix";
        public const string _0180_SIGNPOSTFIX = "0180_signpostfix";
        public const string _0181_SIGNINFIX = "0181_signinfix";
        public const string _0182_WITHCURRENCY = "0182_withcurrency";
        public const string _0183_WITHOUTCURRENCY = "0183_withoutcurrency";
        public const string _0184_ASEMPTYCELL = "0184_asemptycell";
        public const string _0185_ROWSANDCOLUMNS = "0185_rowsandcolumns";
        public const string _0186_NONE = "0186_none";
        /// <summary>
        /// "0187_active" is distinct from the unnumbered "active" (_ACTIVE) and from
        /// "0188_activezero". "0187_active" is a leading part of "0188_activezero" only after the
        /// digits; with the numbers in place neither value starts with the other.
        /// </summary>
        public const string _0187_ACTIVE = "0187_active";
        public const string _0188_ACTIVEZERO = "0188_activezero";
        public const string _0189_CURRENCYCONV = "0189_currencyconv";
        public const string _0190_CONVTOCURRENCY = "0190_convtocurrency";
        public const string _0191_ORIGINALCURRENCY = "0191_originalcurrency";
        public const string _0192_CONVTYPE = "0192_convtype";
        public const string _0193_ZEROS = "0193_zeros";
        public const string _0194_NUMBERS = "0194_numbers";
        public const string _0195_DISPLAYCOLSHIER = "0195_displaycolshier";
        public const string _0196_DISPLAYROWSHIER = "0196_displayrowshier";
        public const string _0197_CHARPROP = "0197_charprop";
        public const string _0198_DISPLAY = "0198_display";
        public const string _0199_DISPLAYATTRIBUTES = "0199_displayattributes";
        public const string _0200_PRESENTATIONHIER = "0200_presentationhier";
        public const string _0201_SORTBY = "0201_sortby";
        public const string _0202_SORTDIRECTION = "0202_sortdirection";
        public const string _0203_SUPPRESSRESULT = "0203_suppressresult";
        public const string _0204_EXPANSIONLEVEL = "0204_expansionlevel";
        /// <summary>
        /// The numbered "0205_never" and "0206_always" coexist with the unnumbered "never" and
        /// "always" declared further down. A value produced from one family never equals one from
        /// the other.
        /// </summary>
        public const string _0205_NEVER = "0205_never";
        public const string _0206_ALWAYS = "0206_always";
        public const string _0207_ONLYONE = "0207_onlyone";
        public const string _0210_KEY = "0210_key";
        public const string _0211_TEXT = "0211_text";
        public const string _0212_SELECTION = "0212_selection";
        /// <summary>
        /// Word order is part of the key: "0213_keyandtext" and "0214_textandkey" hold the same two
        /// words in opposite order. Swapping the constants changes which key is sent, and nothing
        /// flags it at build time.
        /// </summary>
        public const string _0213_KEYANDTEXT = "0213_keyandtext";
        public const string _0214_TEXTANDKEY = "0214_textandkey";
        public const string _0215_NODISPLAY = "0215_nodisplay";
        public const string _0216_STANDARD = "0216_standard";
        public const string _0217_MEDIUMTEXT = "0217_mediumtext";
        public const string _0218_PAGE = "0218_page";
        public const string _0219_COLUMN = "0219_column";
        public const string _0220_WORKBENCH = "0220_workbench";
        public const string _0221_OK = "0221_ok";
        public const string _0222_CANCEL = "0222_cancel";
        public const string _0224_ITEMPROPERTIES = "0224_itemproperties";
        public const string _0225_EXPERTMODE = "0225_expertmode";
        public const string _0226_SWITCHPAGE = "0226_switchpage";
        public const string _0227_ANALYSIS_CAPTION = "0227_analysis_caption";
        public const string _0228_ANALYSIS_DESCRIPTION = "0228_analysis_description";
        public const string _0229_PGR_ITEM_APPEARANCE = "0229_pgr_item_appearance";
        public const string _0230_PGR_ITEM_DATABINDING = "0230_pgr_item_databinding";
        public const string _0231_PGR_ITEM_PIVOT_TABLE = "0231_pgr_item_pivot_table";
        public const string _0232_ALTERNATE_STYLES = "0232_alternate_styles";
        public const string _0233_BLOCK_COLUMNS_SIZE = "0233_block_columns_size";
        /// <summary>
        /// This value is 26 characters: four digits, an underscore, then 21 characters of
        /// "block_columns_step_si". The name stops at the same point. Several other numbered
        /// values, "0243_paging_area_bottom_vi", "0245_repeated_texts_displa",
        /// "0247_only_hierarchy_naviga" and "0267_targetdataproviderlis", also end at 26
        /// characters. A lookup must use the shortened text exactly as written.
        /// </summary>
        public const string _0234_BLOCK_COLUMNS_STEP_SI = "0234_block_columns_step_si";
        public const string _0235_BLOCK_ROWS_SIZE = "0235_block_rows_size";
        /// <summary>
        /// Rows and columns do not share an ending. "0236_block_rows_step_size" is 25 characters
        /// and still ends in the full word "size", while the column counterpart ends in "step_si".
        /// Code that swaps "rows" for "columns" in a key would produce a value that is not declared
        /// here.
        /// </summary>
        public const string _0236_BLOCK_ROWS_STEP_SIZE = "0236_block_rows_step_size";
        public const string _0237_COLUMN_HEADER_VISIBLE = "0237_column_header_visible";
        public const string _0238_DATA_CELLS_VISIBLE = "0238_data_cells_visible";
        public const string _0239_DATA_COLUMN_FROM = "0239_data_column_from";
        public const string _0240_DATA_COLUMN_TO = "0240_data_column_to";
        public const string _0241_DATA_ROW_FROM = "0241_data_row_from";
        public const string _0242_DATA_ROW_TO = "0242_data_row_to";
        /// <summary>
        /// Both paging keys are 26 characters long, but "top" is three letters shorter than
        /// "bottom", so more of the final word survives. The result is "0243_paging_area_bottom_vi"
        /// against "0244_paging_area_top_visib". The two therefore differ in their endings, not
        /// only in the position word.
        /// </summary>
        public const string _0243_PAGING_AREA_BOTTOM_VI = "0243_paging_area_bottom_vi";
        public const string _0244_PAGING_AREA_TOP_VISIB = "0244_paging_area_top_visib";
        public const string _0245_REPEATED_TEXTS_DISPLA = "0245_repeated_texts_displa";
        public const string _0246_ROW_HEADER_VISIBLE = "0246_row_header_visible";
        public const string _0247_ONLY_HIERARCHY_NAVIGA = "0247_only_hierarchy_naviga";
        public const string _0248_CAPTION = "0248_caption";
        public const string _0249_CAPTION_VISIBLE = "0249_caption_visible";
        public const string _0250_WITH_TRAY = "0250_with_tray";
        public const string _0251_PGR_ITEM_DATA_DISPLAY = "0251_pgr_item_data_display";
        public const string _0252_PGR_ITEM_NAVIGATION = "0252_pgr_item_navigation";
        public const string _0253_PGR_ITEM_BLOCK = "0253_pgr_item_block";
        public const string _0254_DATA_PROVIDER_REF = "0254_data_provider_ref";
        public const string _0255_PGR_ITEM_ITEMBINDING = "0255_pgr_item_itembinding";
        public const string _0256_STYLE = "0256_style";
        public const string _0257_WIDTH = "0257_width";
        public const string _0258_HEIGHT = "0258_height";
        public const string _0259_VISIBLE = "0259_visible";
        public const string _0262_FILL = "0262_fill";
        public const string _0263_PGR_ITEM_DATAPROVIDER = "0263_pgr_item_dataprovider";
        public const string _0264_DATASOURCE = "0264_datasource";
        public const string _0265_QUERYVIEW = "0265_queryview";
        public const string _0266_TARGETDATAPROVIDER = "0266_targetdataprovider";
        /// <summary>
        /// "0266_targetdataprovider" and "0267_targetdataproviderlis" share their first 22
        /// characters after the number. Because the numbers differ, neither value is a leading part
        /// of the other.
        /// </summary>
        public const string _0267_TARGETDATAPROVIDERLIS = "0267_targetdataproviderlis";
        public const string _0268_PGR_ITEM_BEHAVIOUR = "0268_pgr_item_behaviour";
        public const string _0270_SETTINGS = "0270_settings";
        public const string _0271_EXPANDED = "0271_expanded";
        /// <summary>
        /// Caption and description keys come in _cap and _desc pairs with consecutive numbers, such
        /// as "0272_interaction_cap" and "0273_interaction_desc". A description key cannot be built
        /// from its caption key by swapping the suffix alone, because the number changes too: 0272
        /// becomes 0273.
        /// </summary>
        public const string _0272_INTERACTION_CAP = "0272_interaction_cap";
        public const string _0273_INTERACTION_DESC = "0273_interaction_desc";
        public const string _0274_SCALING_VISIBLE = "0274_scaling_visible";
        public const string _0275_PLANNING_ENABLED = "0275_planning_enabled";
        public const string _0276_SELECTION_OBJECT = "0276_selection_object";
        public const string _0277_INITIAL_STATE = "0277_initial_state";
        public const string _0278_QVDATAPROVIDER_CAP = "0278_qvdataprovider_cap";
        public const string _0279_QVDATAPROVIDER_DESC = "0279_qvdataprovider_desc";
        public const string _0280_BC_START_OBJECT_CAP = "0280_bc_start_object_cap";
        public const string _0281_BC_START_OBJECT_DESC = "0281_bc_start_object_desc";
        public const string _0282_TEMPLATE_CAP = "0282_template_cap";
        public const string _0283_TEMPLATE_DESC = "0283_template_desc";
        public const string _0284_WORKBOOKREF_CAP = "0284_workbookref_cap";
        public const string _0285_WORKBOOKREF_DESC = "0285_workbookref_desc";
        public const string _0286_SCROLLCONTAINER_CAP = "0286_scrollcontainer_cap";
        public const string _0287_SCROLLCONTAINER_DESC = "0287_scrollcontainer_desc";
        public const string _0288_ITEMCANNOTBEFOUND = "0288_itemcannotbefound";
        public const string _0289_RESULTS_VISIBLE_CAP = "0289_results_visible_cap";
        public const string _0290_RESULTS_VISIBLE_DESC = "0290_results_visible_desc";
        /// <summary>
        /// Every number has exactly four digits, so sorting numbered values as strings orders them
        /// by number. The four directions, 0291 to 0294, therefore sort as north, south, east,
        /// west, the same as their declaration order.
        /// </summary>
        public const string _0291_NORTH = "0291_north";
        public const string _0292_SOUTH = "0292_south";
        public const string _0293_EAST = "0293_east";
        public const string _0294_WEST = "0294_west";
        public const string _0295_LEGEND_POSITION = "0295_legend_position";
        public const string _0296_PERCENTAGE_CAP = "0296_percentage_cap";
        public const string _0297_PERCENTAGE_DESC = "0297_percentage_desc";
        public const string _0298_PGR_MATRIX_LAYOUT = "0298_pgr_matrix_layout";
        public const string _0299_NAVIGATION_ITEM = "0299_navigation_item";
        public const string _0300_NAV_BLOCK_CONT = "0300_nav_block_cont";
        public const string _0301_BUTTON = "0301_button";
        /// <summary>
        /// These three values have no number and keep upper case: "DATA_ACCESS_PROBLEMS",
        /// "DATA_ACCESS_PROBLEMS_LONG_TEXT" and "INVALID_QUERY_VIEW_STATE". Under the default
        /// ordinal, case-sensitive string equality in .NET they do not match a lower-case spelling
        /// of the same words.
        /// </summary>
        public const string _DATA_ACCESS_PROBLEMS = "DATA_ACCESS_PROBLEMS";
        public const string _DATA_ACCESS_PROBLEMS_LONG_TEXT = "DATA_ACCESS_PROBLEMS_LONG_TEXT";
        public const string _INVALID_QUERY_VIEW_STATE = "INVALID_QUERY_VIEW_STATE";
        /// <summary>
        /// In the unnumbered family the value is usually the name without its leading underscore,
        /// in lower case, for example _ADD_ROW gives "add_row". The entries are listed roughly
        /// alphabetically by name, which only helps readers find neighbours; it has no effect at
        /// run time.
        /// </summary>
        public const string _ABOVE = "above";
        public const string _ACCESS_MODE_FILTER_VALUES = "access_mode_filter_values";
        public const string _ACTIONS = "actions";
        public const string _ACTIVE = "active";
        public const string _ADD = "add";
        public const string _ADD_ROW = "add_row";
        public const string _ADVANCED = "advanced";
        public const string _ALL_DATACELLS = "all_datacells";
        public const string _ALL_TYPES = "all_types";
        public const string _ALVL = "alvl";
        /// <summary>
        /// "always" here and "0206_always" among the numbered keys are different values. The same
        /// holds for "never" further down and "0205_never".
        /// </summary>
        public const string _ALWAYS = "always";
        public const string _APPLY = "apply";
        public const string _ASCENDING = "ascending";
        public const string _ATTRIBUTES = "attributes";
        public const string _AUTHOR = "author";
        public const string _AVAILABLE_ATTRIBUTES = "available_attributes";
        public const string _AVERAGE_VALUE = "average_value";
        /// <summary>
        /// Several aggregation keys have an "_only_normal" twin: average_value, counter_details,
        /// first_value, last_value, max, median, min and moving_average. moving_max, moving_min,
        /// sum, variance and deviation have none, so a twin cannot be assumed for every aggregation
        /// key.
        /// </summary>
        public const string _AVERAGE_VALUE_ONLY_NORMAL = "average_value_only_normal";
        public const string _BAD = "bad";
        public const string _BASED_ON_AGGR_VALUES = "based_on_aggr_values";
        public const string _BASED_ON_AGGR_VALUES_COLS = "based_on_aggr_values_cols";
        /// <summary>
        /// This value ends in the singular "row", while its sibling ends in "cols" and the
        /// all-data-cells pair ends in "cols" and "rows". Keys in this group cannot be produced by
        /// appending one fixed row or column suffix.
        /// </summary>
        public const string _BASED_ON_AGGR_VALUES_ROW = "based_on_aggr_values_row";
        public const string _BASED_ON_ALL_DATA_CELLS = "based_on_all_data_cells";
        public const string _BASED_ON_ALL_DATA_CELLS_COLS = "based_on_all_data_cells_cols";
        public const string _BASED_ON_ALL_DATA_CELLS_ROWS = "based_on_all_data_cells_rows";
        public const string _BASED_ON_FORMER_CALC = "based_on_former_calc";
        public const string _BELOW = "below";
        public const string _BETWEEN = "between";
        public const string _BEX_PORTFOLIO = "bex_portfolio";
        public const string _BI_IVIEW_KM = "bi_iview_km";
        public const string _BI_IVIEW_PCD = "bi_iview_pcd";
        public const string _BIND_MA_RS = "bind_ma_rs";
        public const string _BIND_SE_RS = "bind_se_rs";
        public const string _BOOKMARK = "bookmark";
        public const string _BOTTOM = "bottom";
        /// <summary>
        /// The bottom set "bottom_n", "bottom_n_percent" and "bottom_sum" mirrors the top set
        /// "top_n", "top_n_percent" and "top_sum". Within these six, replacing the leading word
        /// maps one set onto the other.
        /// </summary>
        public const string _BOTTOM_N = "bottom_n";
        public const string _BOTTOM_N_PERCENT = "bottom_n_percent";
        public const string _BOTTOM_SUM = "bottom_sum";
        public const string _BROWSE = "browse";
        public const string _BROWSE_ALL = "browse_all";
        public const string _CALCULATE_ALONG_COLS = "calculate_along_cols";
        public const string _CALCULATE_ALONG_ROWS = "calculate_along_rows";
        public const string _CALCULATE_RESULT_AS = "calculate_result_as";
        public const string _CALCULATE_SINGLE_VALUE_AS = "calculate_single_value_as";
        public const string _CALCULATION_DIRECTION = "calculation_direction";
        public const string _CALCULATIONS = "calculations";
        public const string _CANNOT_CREATE_BOOKMARK = "cannot_create_bookmark";
        public const string _CANNOT_DROP_CHARACMEM_TO_FILTER = "cannot_drop_characmem_to_filter";
        /// <summary>
        /// A trailing digit is part of the value: "cannot_find_dp" and "cannot_find_dp2" are
        /// unrelated strings as far as comparison goes. The same applies to the other keys that end
        /// in 2 or 3.
        /// </summary>
        public const string _CANNOT_FIND_DP = "cannot_find_dp";
        public const string _CANNOT_FIND_DP2 = "cannot_find_dp2";
        public const string _CANNOT_FIND_ITEM = "cannot_find_item";
        public const string _CATALOG = "catalog";
        public const string _CHANGE_ORDER = "change_order";
        public const string _CHANGEDAT = "changedat";
        public const string _CHARACTERISTIC_NOT_VALID = "characteristic_not_valid";
        public const string _CHARTS = "charts";
        public const string _CHECK = "check";
        /// <summary>
        /// The name reads CLEAN_UP_MESSAGES, but the value is "cleanup_md_all", with neither
        /// "clean_up" nor "messages". The characteristic variant below follows the same pattern.
        /// Search by value, not by name, when tracing where such a key is consumed.
        /// </summary>
        public const string _CLEAN_UP_MESSAGES_MD_ALL = "cleanup_md_all";
        public const string _CLEAN_UP_MESSAGES_MD_CHARACTERISTIC = "cleanup_md_characteristic";
        public const string _CLEAR = "clear";
        /// <summary>
        /// Lock and unlock for row and column make four separate keys. No key covers both axes, so
        /// code handling both must reference two constants.
        /// </summary>
        public const string _CM_LOCK_COLUMN = "cm_lock_column";
        public const string _CM_LOCK_ROW = "cm_lock_row";
        public const string _CM_UNLOCK_COLUMN = "cm_unlock_column";
        public const string _CM_UNLOCK_ROW = "cm_unlock_row";
        public const string _COLUMNS = "columns";
        public const string _COND_STATE_COMPET = "cond_state_compet";
        public const string _COND_STATE_INCOMPLETE = "cond_state_incomplete";
        public const string _COND_STATE_LIST_GEOM = "cond_state_list_geom";
        public const string _COND_VISIBILITY = "cond_visibility";
        public const string _CONDITION = "condition";
        public const string _CONDITIONS = "conditions";
        public const string _CONSIDER_QD_TRANSLATION = "consider_qd_translation";
        public const string _CONTAINERS = "containers";
        public const string _CONTAINS_PATTERN = "contains_pattern";
        public const string _CONTENT = "content";
        public const string _CONTEXT_MENU = "context_menu";
        public const string _CONTROLS = "controls";
        public const string _COUNT_ALL_DETAILED_VALUES = "count_all_detailed_values";
        /// <summary>
        /// This value is cut at 32 characters. "count_all_detailed_values_not_ze" breaks off inside
        /// its last word, and the name is cut at the same point. "normalize_unrestricted_overall_r"
        /// further down also ends at 32 characters.
        /// </summary>
        public const string _COUNT_ALL_DETAILED_VALUES_NOT_ZE = "count_all_detailed_values_not_ze";
        public const string _COUNTER_DETAILS = "counter_details";
        public const string _COUNTER_DETAILS_ONLY_NORMAL = "counter_details_only_normal";
        public const string _CRITICAL = "critical";
        public const string _CUMULATED = "cumulated";
        public const string _CURRENCY = "currency";
        public const string _CURRENTUSER = "currentuser";
        public const string _CUSTOM_CELLS = "custom_cells";
        public const string _CUSTOM_STRING = "custom_string";
        public const string _CUSTOM_ZERO_STRING = "custom_zero_string";
        public const string _DATA_AVAILABLE = "data_available";
        public const string _DATA_CELL_VALUE = "data_cell_value";
        public const string _DATA_FORMATTING = "data_formatting";
        public const string _DATACELL = "datacell";
        public const string _DATAPROVIDERS = "dataproviders";
        public const string _DEFAULT = "default";
        public const string _DEFAULT_CELLS = "default_cells";
        public const string _DEFAULT_CURRENCY = "default_currency";
        public const string _DEFAULT_DDBOX_QVSELECTION = "default_ddbox_qvselection";
        public const string _DEFAULT_SORTING = "default_sorting";
        public const string _DEFINITION = "definition";
        public const string _DELETE = "delete";
        public const string _DELETE_ROW = "delete_row";
        /// <summary>
        /// Word order matters here: "desc_technical_name" and "technical_name_desc"
        /// (_TECHNICAL_NAME_DESC) are different keys. Each also has a "_braces" variant, so four
        /// distinct values cover these two words.
        /// </summary>
        public const string _DESC_TECHNICAL_NAME = "desc_technical_name";
        public const string _DESC_TECHNICAL_NAME_BRACES = "desc_technical_name_braces";
        public const string _DESCENDING = "descending";
        public const string _DESCRIPTION = "description";
        public const string _DETAIL_CALCULATION_FOR_RESULTS = "detail_calculation_for_results";
        public const string _DETAILS = "details";
        public const string _DETAILS_CALCULATIONS = "details_calculations";
        public const string _DEVIATION = "deviation";
        public const string _DISPLAY_AXIS_HIERARCHICALLY = "display_axis_hierarchically";
        public const string _DISPLAY_ORIGINAL_CURRENCY = "display_original_currency";
        public const string _DISPLAY_RESULTS = "display_results";
        /// <summary>
        /// "do_not_suppress" stands apart from "suppress_results", "suppress_on_rows",
        /// "suppress_on_cols" and the numbered "0165_suppress". Its value is not formed by negating
        /// any of them.
        /// </summary>
        public const string _DO_NOT_SUPPRESS = "do_not_suppress";
        public const string _DOC_SAVED = "doc_saved";
        public const string _DOWN = "down";
        public const string _DP_IS_NOT_QUERYVIEW = "dp_is_not_queryview";
        public const string _DP_IS_NOT_QUERYVIEW2 = "dp_is_not_queryview2";
        public const string _DP_IS_NOT_SELECTOR = "dp_is_not_selector";
        public const string _DP_IS_NOT_SELECTOR2 = "dp_is_not_selector2";
        public const string _DP_REF_NOT_EXIST = "dp_ref_not_exist";
        public const string _DP_REF_NOT_EXIST2 = "dp_ref_not_exist2";
        public const string _DRILL_LEVEL = "drill_level";
        public const string _DROP_HERE = "drop_here";
        public const string _DUE_DATE = "due_date";
        public const string _DUMMY = "dummy";
        public const string _ELEMENTS = "elements";
        public const string _ELEMENTS_NOT_DISPLAYED = "elements_not_displayed";
        public const string _EQUAL = "equal";
        public const string _ERROR_NOT_A_NUMBER = "error_not_a_number";
        public const string _ERROR_PORTAL_FAVORITES_ACCESS = "error_portal_favorites_access";
        public const string _EXCEPTION = "exception";
        public const string _EXCEPTION_DURING_CREATION = "exception_during_creation";
        public const string _EXCEPTION_RAISED = "exception_raised";
        public const string _EXCEPTION_WRAPPER = "exception_wrapper";
        public const string _EXCEPTIONS = "exceptions";
        public const string _EXCLUDE = "exclude";
        public const string _EXTERNAL_CUBE = "external_cube";
        public const string _EXTERNAL_CUBES = "external_cubes";
        public const string _FAVORITES = "favorites";
        public const string _FILTER_PRESENTATION = "filter_presentation";
        public const string _FILTERS = "filters";
        public const string _FIND = "find";
        public const string _FIRST_STRUCTURE = "first_structure";
        public const string _FIRST_VALUE = "first_value";
        public const string _FIRST_VALUE_ONLY_NORMAL = "first_value_only_normal";
        public const string _FIXED_TARGET_CURRENCY = "fixed_target_currency";
        public const string _FORMULA = "formula";
        public const string _FORMULA_CROSS_REFERENCE_EXISTS = "formula_cross_reference_exists";
        public const string _FREE_AXIS = "free_axis";
        public const string _FROM = "from";
        public const string _GENERAL = "general";
        public const string _GOOD = "good";
        public const string _GREATER = "greater";
        public const string _GREATER_OR_EQUAL = "greater_or_equal";
        public const string _HIDDEN = "hidden";
        public const string _HIDE = "hide";
        public const string _HIERARCHY = "hierarchy";
        public const string _HIERARCHY_ACTIVE = "hierarchy_active";
        public const string _HIERARCHY_MA_ACCESS_MODE = "hierarchy_ma_access_mode";
        public const string _HIERARCHY_NODE = "hierarchy_node";
        public const string _HIGHLIGHTING = "highlighting";
        /// <summary>
        /// Each value in this group is declared a second time near the end of the class under a
        /// name without the leading underscore, for example "ie_browser_fav_dlg_btn1". The two
        /// constants of a pair hold identical strings, so comparisons on the value cannot tell
        /// which one a caller used.
        /// </summary>
        public const string _IE_BROWSER_FAV_DISABLE_BTN = "ie_browser_fav_disable_btn";
        public const string _IE_BROWSER_FAV_DLG_BTN0 = "ie_browser_fav_dlg_btn0";
        public const string _IE_BROWSER_FAV_DLG_BTN1 = "ie_browser_fav_dlg_btn1";
        public const string _IE_BROWSER_FAV_DLG_BTN2 = "ie_browser_fav_dlg_btn2";
        public const string _IE_BROWSER_FAV_DLG_HDR_TXT = "ie_browser_fav_dlg_hdr_txt";
        public const string _IE_BROWSER_FAV_DLG_TXT1 = "ie_browser_fav_dlg_txt1";
        public const string _IE_BROWSER_FAV_DLG_TXT2 = "ie_browser_fav_dlg_txt2";
        public const string _IE_BROWSER_FAV_MAIL_MESSAGE = "ie_browser_fav_mail_message";
        /// <summary>
        /// This name has no leading underscore and sits inside the ie_browser group, but its value
        /// still follows the lower-case-name pattern: TAR_TITLE gives "tar_title".
        /// </summary>
        public const string TAR_TITLE = "tar_title";
        public const string _IE_BROWSER_FAV_NON_SPT_TXT = "ie_browser_fav_non_spt_txt";
        public const string TEXT_FOR_SAFARI = "text_for_safari";
        public const string _INACTIVE = "inactive";
        public const string _INCLUDE = "include";
        public const string _INFOAREA = "infoarea";
        public const string _INFOCUBE = "infocube";
        public const string _INFOOBJECT_SAPTERM = "infoobject_sapterm";
        public const string _INFOPROVIDER_DESCRIPTION_SAPTERM = "infoprovider_description_sapterm";
        public const string _INFOPROVIDER_INFORMATION_SAPTERM = "infoprovider_information_sapterm";
        public const string _INFOPROVIDER_SAPTERM = "infoprovider_sapterm";
        public const string _INFOPROVIDER_TECHNAME_SAPTERM = "infoprovider_techname_sapterm";
        public const string _INFORMATION = "information";
        public const string _INFOSET = "infoset";
        public const string _INVALID_RANGE = "invalid_range";
        public const string _INVALID_TECHNAME = "invalid_techname";
        /// <summary>
        /// Out of alphabetical order relative to its neighbours. Placement among consts has no
        /// run-time effect, so the order can change without changing any key.
        /// </summary>
        public const string _INVALID_DESCRIPTION = "invalid_description";
        public const string _INVALID_VARIABLE_VALUES = "invalid_variable_values";
        public const string _INVALID_VARIABLE_VALUES_DESC = "invalid_variable_values_desc";
        public const string _INVENTORY = "inventory";
        public const string _ITEM_REF_NOT_EXIST = "item_ref_not_exist";
        public const string _ITEMS = "items";
        public const string _KEY = "key";
        public const string _KEYDATE = "keydate";
        public const string _KEYFIGURE_NOT_VALID = "keyfigure_not_valid";
        public const string _KEYFIGURES = "keyfigures";
        public const string _KM_ROOT = "km_root";
        public const string _LAST_CHANGED = "last_changed";
        public const string _LAST_VALUE = "last_value";
        public const string _LAST_VALUE_ONLY_NORMAL = "last_value_only_normal";
        /// <summary>
        /// Three spellings stay distinct: "lastchangedby" here, "last_changed" (_LAST_CHANGED) and
        /// the numbered "0153_lastchangedby". Each is a separate key, and the underscore alone is
        /// enough to make two of them unequal.
        /// </summary>
        public const string _LASTCHANGEDBY = "lastchangedby";
        public const string _LASTREFRESHED = "lastrefreshed";
        public const string _LEFT = "left";
        public const string _LEGEND_LIST_OF_EXCEPTIONS = "legend_list_of_exceptions";
        public const string _LEGEND_NO_EXCEPTIONS_DEFINED = "legend_no_exceptions_defined";
        public const string _LEGEND_TITLE = "legend_title";
        public const string _LOAD_ANIMATION = "load_animation";
        /// <summary>
        /// "long_text", "middle_text" and "short_text" form a set sharing the "_text" ending. The
        /// long-text suffixes used on other keys are not uniform, for example "_long_txt" and
        /// "_LONG_TEXT".
        /// </summary>
        public const string _LONG_TEXT = "long_text";
        public const string _LOWER = "lower";
        public const string _LOWER_OR_EQUAL = "lower_or_equal";
        public const string _MAIN_OBJECT_DESCRIPTION = "main_object_description";
        public const string _MAIN_OBJECT_NAME = "main_object_name";
        public const string _MAX = "max";
        public const string _MAX_ONLY_NORMAL = "max_only_normal";
        public const string _MAXIMUM_CELLS = "maximum_cells";
        public const string _MAXIMUM_IS_EXCEEDED = "maximum_is_exceeded";
        public const string _MEDIAN = "median";
        public const string _MEDIAN_ONLY_NORMAL = "median_only_normal";
        public const string _MEMBER_ACCESS = "member_access";
        public const string _MEMBER_ACCESS_MODE = "member_access_mode";
        public const string _MEMBERS = "members";
        public const string _MIDDLE_TEXT = "middle_text";
        public const string _MIN = "min";
        public const string _MIN_ONLY_NORMAL = "min_only_normal";
        public const string _MISCS = "miscs";
        public const string _MIXED = "mixed";
        public const string _MOVING_AVERAGE = "moving_average";
        public const string _MOVING_AVERAGE_ONLY_NORMAL = "moving_average_only_normal";
        public const string _MOVING_MAX = "moving_max";
        public const string _MOVING_MIN = "moving_min";
        public const string _MULTIPROVIDER = "multiprovider";
        public const string _MY_BEX_PORTFOLIO = "my_bex_portfolio";
        public const string _NAMING_EXCEPTION = "naming_exception";
        public const string _NEVER = "never";
        public const string _NEXT_MONTH = "next_month";
        public const string _NEXT_YEAR = "next_year";
        public const string _NO_APPLICABLE_IMP = "no_applicable_imp";
        public const string _NO_AUTHORITY_FOR_SERVICE = "no_authority_for_service";
        public const string _NO_AUTHORIZATION = "no_authorization";
        public const string _NO_CHARACTERISTIC_DEFINED = "no_characteristic_defined";
        public const string _NO_CONFIGURATION = "no_configuration";
        public const string _NO_CONVERSION = "no_conversion";
        public const string _NO_CONVERSION_AVAILABLE = "no_conversion_available";
        public const string _NO_DATA_AVAILABLE = "no_data_available";
        public const string _NO_DATA_AVAILABLE_DESC = "no_data_available_desc";
        /// <summary>
        /// Suffixes for longer forms vary across the class: "no_data_available_desc",
        /// "no_data_available_long_txt", "DATA_ACCESS_PROBLEMS_LONG_TEXT" and
        /// "unsupported_command_long". A longer-form key therefore cannot be built by appending one
        /// fixed suffix to its base key.
        /// </summary>
        public const string _NO_DATA_AVAILABLE_LONG_TXT = "no_data_available_long_txt";
        public const string _NO_DATACELLS_AVAILABLE = "no_datacells_available";
        public const string _NO_DATAPROVIDER_ASSOCIATED = "no_dataprovider_associated";
        public const string _NO_DRILL = "no_drill";
        public const string _NO_KEYFIGURE_DEFINED = "no_keyfigure_defined";
        public const string _NO_QUERY_AUTH = "no_query_auth";
        public const string _NO_STRUCTURE_DEFINED = "no_structure_defined";
        public const string _NO_VALID_ELEMENT_SELECTED = "no_valid_element_selected";
        public const string _NODE_CONDENSATION = "node_condensation";
        public const string _NORMALIZE_GROUP_RESULT = "normalize_group_result";
        public const string _NORMALIZE_OVERALL_RESULT = "normalize_overall_result";
        /// <summary>
        /// Cut at 32 characters: "normalize" (9) + "_" + "unrestricted" (12) + "_" + "overall" (7)
        /// + "_" + "r" gives 32. "normalize_group_result" and "normalize_overall_result" are
        /// shorter and complete.
        /// </summary>
        public const string _NORMALIZE_UNRESTRICTED_OVERALL_R = "normalize_unrestricted_overall_r";
        public const string _NOT_A_STRUCTURE = "not_a_structure";
        public const string _NOT_APPLICABLE = "not_applicable";
        public const string _NOT_BETWEEN = "not_between";
        public const string _NOT_EQUAL = "not_equal";
        public const string _NOT_SUPPORTED = "not_supported";
        public const string _NOT_YET_IMPLEMENTED = "not_yet_implemented";
        public const string _NOTHING_DEFINED_WITH_BRACKETS = "nothing_defined_with_brackets";
        public const string _NUMBER_FORMAT = "number_format";
        public const string _NUMBER_OF_DECIMAL_PLACES = "number_of_decimal_places";
        public const string _ODSO = "odso";
        /// <summary>
        /// These names carry no leading underscore, but their values still follow the lower-case
        /// pattern: ENVIRONMENT gives "environment" and MODEL gives "model". The underscore only
        /// affects the C# identifier, never the key.
        /// </summary>
        public const string ENVIRONMENT = "environment";
        public const string MODEL = "model";
        public const string _OPEN = "open";
        public const string _OPEN_SAVE_NOT_POSSIBLE = "open_save_not_possible";
        public const string _OPERATION_NOT_SUPPORTED = "operation_not_supported";
        public const string _OPERATOR = "operator";
        public const string _PAGE = "page";
        public const string _PARAMETER_NOT_INTEGER = "parameter_not_integer";
        public const string _PLEASE_WAIT = "please_wait";
        public const string _PLSE = "plse";
        public const string _PLSQ = "plsq";
        public const string _PORTAL = "portal";
        public const string _PORTAL_FOLDER = "portal_folder";
        public const string _PORTAL_FOLDERS = "portal_folders";
        public const string _PORTAL_ROLE = "portal_role";
        public const string _PORTAL_ROLES = "portal_roles";
        public const string _POS_LOWLEV_NODES = "pos_lowlev_nodes";
        public const string _POSTED_NODES_MEMBERS_VIS = "posted_nodes_members_vis";
        public const string _PRESENTATION = "presentation";
        public const string _PREVIOUS_MONTH = "previous_month";
        public const string _PREVIOUS_YEAR = "previous_year";
        public const string _PRINT = "print";
        /// <summary>
        /// Filter, result-set and value-help keys each come in three forms: a plain key and
        /// versions ending in 2 and 3. The digit is part of the string, so each form is a separate
        /// key.
        /// </summary>
        public const string _PROP_CHAR_FILTER = "prop_char_filter";
        public const string _PROP_CHAR_FILTER2 = "prop_char_filter2";
        public const string _PROP_CHAR_FILTER3 = "prop_char_filter3";
        public const string _PROP_CHAR_RESULTSET = "prop_char_resultset";
        public const string _PROP_CHAR_RESULTSET2 = "prop_char_resultset2";
        public const string _PROP_CHAR_RESULTSET3 = "prop_char_resultset3";
        public const string _PROP_CHAR_VALUEHELP = "prop_char_valuehelp";
        public const string _PROP_CHAR_VALUEHELP2 = "prop_char_valuehelp2";
        public const string _PROP_CHAR_VALUEHELP3 = "prop_char_valuehelp3";
        public const string _PROPERTIES = "properties";
        public const string _QUERY_DESCRIPTION = "query_description";
        public const string _QUERY_VIEW_DESCRIPTION = "query_view_description";
        public const string _QUERY_VIEW_TECHNICAL_NAME = "query_view_technical_name";
        public const string _QUERY_INFORMATION = "query_information";
        public const string _QUERY_TECHNICAL_NAME = "query_technical_name";
        public const string _RANK = "rank";
        public const string _RANK_OLYMPIC = "rank_olympic";
        public const string _REFRESH = "refresh";
        public const string _RELATED_QUERY_VIEWS = "related_query_views";
        public const string _REMOVE = "remove";
        public const string _RESOURCE_EXCEPTION = "resource_exception";
        public const string _RESULT_CALCULATIONS = "result_calculations";
        public const string _RESULTSET = "resultset";
        public const string _RESULTSET_ACCESS_MODE = "resultset_access_mode";
        public const string _RESULTSET_PRESENTATIONS = "resultset_presentations";
        public const string _RESULTSET_SORTING = "resultset_sorting";
        public const string _REVERSE_SIGN = "reverse_sign";
        public const string _RIGHT = "right";
        public const string _ROOT = "root";
        public const string _ROW = "row";
        public const string _ROWS = "rows";
        public const string _ROWS_AND_COLUMNS = "rows_and_columns";
        /// <summary>
        /// The digit appears in different places in this group. "safety_belt2" carries it directly
        /// after the base word, while "safety_belt_mode2" carries it after "mode". Neither is
        /// formed by appending a digit to the other's base.
        /// </summary>
        public const string _SAFETY_BELT2 = "safety_belt2";
        public const string _SAFETY_BELT_CELLS = "safety_belt_cells";
        public const string _SAFETY_BELT_CUSTOM = "safety_belt_custom";
        public const string _SAFETY_BELT_DEFAULT = "safety_belt_default";
        public const string _SAFETY_BELT_MAX = "safety_belt_max";
        public const string _SAFETY_BELT_MODE = "safety_belt_mode";
        public const string _SAFETY_BELT_MODE2 = "safety_belt_mode2";
        public const string _SAVE = "save";
        public const string _SAVE_VARIABLE_VALUES = "save_variable_values";
        public const string _SCALING_FACTOR = "scaling_factor";
        public const string _SCHEMA = "schema";
        public const string _SECOND_STRUCTURE = "second_structure";
        public const string _SELECTED_ATTRIBUTES = "selected_attributes";
        public const string _SERVICE_NOT_AVAILABLE = "service_not_available";
        public const string _SETTINGS = "settings";
        public const string _SHORT_TEXT = "short_text";
        public const string _SIGN = "sign";
        public const string _SIMPLE = "simple";
        public const string _SINGLE_DATACELL_PROPERTIES = "single_datacell_properties";
        public const string _SOB = "sob";
        public const string _SORT_ASCENDING = "sort_ascending";
        public const string _SORT_DESCENDING = "sort_descending";
        public const string _SORT_ORDER = "sort_order";
        public const string _SORTING = "sorting";
        public const string _SORTING_NOT_APPLICABLE = "sorting_not_applicable";
        public const string _STATUS = "status";
        public const string _STATUS_OF_DATA = "status_of_data";
        public const string _STATUS_OF_DATA_MAX = "status_of_data_max";
        public const string _STRUCTURE = "structure";
        public const string _STRUCTURE_AS_GROUP_APPLY_ZERO = "structure_as_group_apply_zero";
        public const string _STRUCTURE_CANNOT_BE_FOUND = "structure_cannot_be_found";
        public const string _STRUCTURE_WITH_NAME = "structure_with_name";
        public const string _SUM = "sum";
        public const string _SUMMATION_ROUNDED_VALUES = "summation_rounded_values";
        public const string _SUPPRESS_ON_COLS = "suppress_on_cols";
        public const string _SUPPRESS_ON_ROWS = "suppress_on_rows";
        public const string _SUPPRESS_RESULTS = "suppress_results";
        public const string _SYSTEM = "system";
        public const string _SYSTEM_MESSAGES = "system_messages";
        public const string _SYSTEM_NOT_FOUND = "system_not_found";
        public const string _SYSTEMS = "systems";
        public const string _TABLE = "table";
        public const string _TABLES = "tables";
        public const string _TECHNICAL_NAME = "technical_name";
        /// <summary>
        /// "technical_name_desc" and "technical_name_desc_braces" mirror "desc_technical_name" and
        /// "desc_technical_name_braces" declared earlier. Reversing the word order yields a
        /// different key.
        /// </summary>
        public const string _TECHNICAL_NAME_DESC = "technical_name_desc";
        public const string _TECHNICAL_NAME_DESC_BRACES = "technical_name_desc_braces";
        public const string _TEMPLATE = "template";
        public const string _TEXT = "text";
        public const string _TEXT_FORMAT = "text_format";
        public const string _TO = "to";
        public const string _TOGGLE_STATE = "toggle_state";
        public const string _TOOLTIP_TECHNICAL_SETTINGS = "tooltip_technical_settings";
        public const string _TOOLTIP_PROPERTIES = "tooltip_properties";
        /// <summary>
        /// Three numbered variants, "too_much_data_selected", then the same with 2 and with 3. They
        /// are three unrelated strings for comparison purposes, like the other digit-suffixed keys.
        /// </summary>
        public const string _TOO_MUCH_DATA_SELECTED = "too_much_data_selected";
        public const string _TOO_MUCH_DATA_SELECTED2 = "too_much_data_selected2";
        public const string _TOO_MUCH_DATA_SELECTED3 = "too_much_data_selected3";
        public const string _TOP = "top";
        public const string _TOP_N = "top_n";
        public const string _TOP_N_PERCENT = "top_n_percent";
        public const string _TOP_SUM = "top_sum";
        public const string _TRANSLATE_CURRENCY = "translate_currency";
        public const string _TREE_NODE_COLLAPSED = "tree_node_collapsed";
        public const string _TREE_NODE_EXPANDED = "tree_node_expanded";
        public const string _TYPE = "type";
        public const string _UNKNOWN_ERROR = "unknown_error";
        public const string _UNKNOWN_ERROR_DESC = "unknown_error_desc";
        /// <summary>
        /// Sorting keys appear in several forms: "ascending" and "descending", "sort_ascending" and
        /// "sort_descending", and "unsorted_asc" and "unsorted_desc". Only the last pair uses the
        /// short endings "asc" and "desc".
        /// </summary>
        public const string _UNSORTED_ASC = "unsorted_asc";
        public const string _UNSORTED_DESC = "unsorted_desc";
        public const string _UNSUBMITTED_VARIABLES = "unsubmitted_variables";
        /// <summary>
        /// The three unsupported pairs, command, configuration and item, all use "_long" and
        /// "_short" endings. Within this group the long key equals the base plus "_long" and the
        /// short key equals the base plus "_short".
        /// </summary>
        public const string _UNSUPPORTED_COMMAND_LONG = "unsupported_command_long";
        public const string _UNSUPPORTED_COMMAND_SHORT = "unsupported_command_short";
        public const string _UNSUPPORTED_CONFIGURATION_LONG = "unsupported_configuration_long";
        public const string _UNSUPPORTED_CONFIGURATION_SHORT = "unsupported_configuration_short";
        public const string _UNSUPPORTED_ITEM_LONG = "unsupported_item_long";
        public const string _UNSUPPORTED_ITEM_SHORT = "unsupported_item_short";
        public const string _UP = "up";
        public const string _USE_CURRENT_SORTING = "use_current_sorting";
        public const string _USED = "used";
        public const string _USER_NOT_AUTHORIZED = "user_not_authorized";
        public const string _USER_NOT_AUTHORIZED_DESC = "user_not_authorized_desc";
        public const string _VALUE_HELP = "value_help";
        public const string _VALUE_HELP_PRESENTATIONS = "value_help_presentations";
        public const string _VARIANCE = "variance";
        public const string _VERBOSE_MODE = "verbose_mode";
        public const string _VIEW_IN_WEBANALYZER = "view_in_webanalyzer";
        public const string _VIEW_NOT_SUPPORTED = "view_not_supported";
        public const string _VIRTUAL_AREA = "virtual_area";
        public const string _WITH_MORE_THAN_ONE_VALUE = "with_more_than_one_value";
        public const string _WORKBOOK = "workbook";
        public const string _ZERO_SUPPRESSION_FOR_STRUCTS = "zero_suppression_for_structs";
        /// <summary>
        /// From here on the declarations are no longer in alphabetical order. Because consts are
        /// resolved by name at build time, adding entries at the end or in the middle produces the
        /// same result.
        /// </summary>
        public const string _ADD_CURRENT_STATE = "add_current_state";
        public const string _DELETE_SELECTED_ENTRY = "delete_selected_entry";
        /// <summary>
        /// The value carries a "_to" that the name lacks. Anyone tracing this key through data must
        /// search for the value as written here, not a lower-cased form of the name.
        /// </summary>
        public const string _DOWNLOAD_CONTENT_PPT = "download_content_to_ppt";
        public const string VARIANT_DELETED = "variant_deleted";
        /// <summary>
        /// This group repeats values declared earlier with a leading underscore, for example
        /// IE_BROWSER_FAV_DIALOG_TEXT1 and _IE_BROWSER_FAV_DLG_TXT1 both hold
        /// "ie_browser_fav_dlg_txt1". Using both constants as case labels in one C# switch is a
        /// build error, because the labels would be duplicates.
        /// </summary>
        public const string IE_BROWSER_FAV_DIALOG_TEXT1 = "ie_browser_fav_dlg_txt1";
        public const string IE_BROWSER_FAV_DIALOG_TEXT2 = "ie_browser_fav_dlg_txt2";
        public const string IE_BROWSER_FAV_DIALOG_HEADER_TEXT = "ie_browser_fav_dlg_hdr_txt";
        public const string IE_BROWSER_FAV_DIALOG_BTN0 = "ie_browser_fav_dlg_btn0";
        public const string IE_BROWSER_FAV_DIALOG_BTN1 = "ie_browser_fav_dlg_btn1";
        public const string IE_BROWSER_FAV_DIALOG_BTN2 = "ie_browser_fav_dlg_btn2";
        /// <summary>
        /// The name ends in "_TXT" but the value does not: "ie_browser_fav_disable_btn" is
        /// identical to the value of _IE_BROWSER_FAV_DISABLE_BTN.
        /// </summary>
        public const string IE_BROWSER_FAV_DISABLE_BTN_TXT = "ie_browser_fav_disable_btn";
        public const string IE_BROWSER_FAV_NON_SPT_TXT = "ie_browser_fav_non_spt_txt";
        /// <summary>
        /// Differs from _IE_BROWSER_FAV_MAIL_MESSAGE only by the leading underscore in its
        /// identifier. C# treats the two as separate members, yet both hold
        /// "ie_browser_fav_mail_message".
        /// </summary>
        public const string IE_BROWSER_FAV_MAIL_MESSAGE = "ie_browser_fav_mail_message";


        // Methods
        [LineNumberTable(8), MethodImpl(MethodImplOptions.NoInlining)]
        public SharedText()
        {
        }
    }
}
