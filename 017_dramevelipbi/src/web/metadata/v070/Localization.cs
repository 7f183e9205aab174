/*
 * Defines lookup keys as public string constants; the class has nothing else but an empty
 * constructor. Each constant's value is the key, and its name is that key upper-cased behind an
 * underscore, so 0045_query becomes _0045_QUERY. A const field is a compile-time value copied into
 * every caller, so no instance or call order is needed. A changed value reaches other assemblies
 * only once they are rebuilt. The entries run mostly in ordinal order of their values: numbered
 * keys first, then keys that start with a capital letter, then lower-case keys.
 */
using System;
using java;

namespace dramevel.ip.bi.web.metadata.v070
{
    /// <summary>
    /// Inherits java.lang.Object and adds only constants. Const fields are implicitly static, so
    /// callers read Localization._0221_OK without creating an object.
    /// </summary>
    public class Localization : java.lang.Object
    {


       
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot begin with a digit; the
        /// value keeps the bare four-digit number, here 0045.
        /// </summary>
        public const String _0045_QUERY = "0045_query";
        
        

        /// <summary>
        /// Prefixes are not consecutive, since 0045 is followed by 0048 and 0049, so a prefix
        /// cannot serve as an array index or as a count of entries.
        /// </summary>
        public const String _0048_SYSTEM = "0048_system";
        
        

        public const String _0049_INFOPROVIDER = "0049_infoprovider";
        
        

        /// <summary>
        /// Numbering jumps from 0049 to 0200; from here to 0340 the keys ascend, so a new numbered
        /// key fits at its numeric place, although position has no effect on lookup.
        /// </summary>
        public const String _0200_PRESENTATIONHIER = "0200_presentationhier";
        
        

        /// <summary>
        /// The four-digit prefix is part of the key, so a lookup built as 201_sortby, without the
        /// leading zero, would not equal 0201_sortby.
        /// </summary>
        public const String _0201_SORTBY = "0201_sortby";
        
        

        /// <summary>
        /// This class links no key to another; grouping 0202 with the direction keys 0208 and 0209
        /// happens, if at all, only where the constants are read.
        /// </summary>
        public const String _0202_SORTDIRECTION = "0202_sortdirection";
        
        

        public const String _0203_SUPPRESSRESULT = "0203_suppressresult";
        
        

        public const String _0204_EXPANSIONLEVEL = "0204_expansionlevel";
        
        

        /// <summary>
        /// 0205, 0206 and 0207 form a run of three separate constants; no enum or array holds them,
        /// so adding a fourth option means adding another const line.
        /// </summary>
        public const String _0205_NEVER = "0205_never";
        
        

        public const String _0206_ALWAYS = "0206_always";
        
        

        public const String _0207_ONLYONE = "0207_onlyone";
        
        

        /// <summary>
        /// Distinct from directionAscending further down: the two values differ, so swapping one
        /// constant for the other changes which entry is read.
        /// </summary>
        public const String _0208_ASCENDING = "0208_ascending";
        
        

        public const String _0209_DESCENDING = "0209_descending";
        
        

        /// <summary>
        /// text also appears inside 0213_keyandtext, 0214_textandkey and 0217_mediumtext, so a
        /// substring search on values for text returns those three along with this one.
        /// </summary>
        public const String _0211_TEXT = "0211_text";
        
        

        public const String _0212_SELECTION = "0212_selection";
        
        

        /// <summary>
        /// 0213_keyandtext and 0214_textandkey differ only in word order; exact string equality
        /// tells them apart, so swapping the words selects the other key.
        /// </summary>
        public const String _0213_KEYANDTEXT = "0213_keyandtext";
        
        

        public const String _0214_TEXTANDKEY = "0214_textandkey";
        
        

        public const String _0215_NODISPLAY = "0215_nodisplay";
        
        

        /// <summary>
        /// Not the same key as _0325_STANDARD: the values 0216_standard and 0325_standard share the
        /// word but resolve to different entries.
        /// </summary>
        public const String _0216_STANDARD = "0216_standard";
        
        

        public const String _0217_MEDIUMTEXT = "0217_mediumtext";
        
        

        /// <summary>
        /// 0218_page is separate from by_page and page_mode_cap in the lower-case block; the
        /// numeric prefix keeps it from equalling either.
        /// </summary>
        public const String _0218_PAGE = "0218_page";
        
        

        /// <summary>
        /// Differs from _COLUMN, whose value is plain column; code that needs one cannot use the
        /// other.
        /// </summary>
        public const String _0219_COLUMN = "0219_column";
        
        

        public const String _0220_WORKBENCH = "0220_workbench";
        
        

        /// <summary>
        /// 0221, 0222 and 0223 are consecutive numbers; each is compared as a whole string, so the
        /// shared digits 022 carry no grouping.
        /// </summary>
        public const String _0221_OK = "0221_ok";
        
        

        public const String _0222_CANCEL = "0222_cancel";
        
        

        /// <summary>
        /// 0223_apply is its own key, unrelated by value to apply_changes_cap in the lower-case
        /// block.
        /// </summary>
        public const String _0223_APPLY = "0223_apply";
        
        

        public const String _0225_EXPERTMODE = "0225_expertmode";
        
        

        /// <summary>
        /// This pair spells out caption and description, while 0272 and 0273 end in cap and desc.
        /// Code that derives one key from another by swapping the ending must know which style a
        /// pair uses.
        /// </summary>
        public const String _0227_ANALYSIS_CAPTION = "0227_analysis_caption";
        
        

        public const String _0228_ANALYSIS_DESCRIPTION = "0228_analysis_description";
        
        

        /// <summary>
        /// Numbered keys with the pgr_item_ stem are 0229, 0230, 0231, 0251, 0252, 0253, 0255, 0263
        /// and 0268, so a search by number range misses some of them. A substring search on values
        /// also finds the unnumbered pgr_item_cell_content and pgr_item_inner_appearance.
        /// </summary>
        public const String _0229_PGR_ITEM_APPEARANCE = "0229_pgr_item_appearance";
        
        

        public const String _0230_PGR_ITEM_DATABINDING = "0230_pgr_item_databinding";
        
        

        public const String _0231_PGR_ITEM_PIVOT_TABLE = "0231_pgr_item_pivot_table";
        
        

        /// <summary>
        /// Column size is 0233 and row size 0235, two apart; the lower-case block_col_step_cap and
        /// block_row_step_cap are separate keys with different stems.
        /// </summary>
        public const String _0233_BLOCK_COLUMNS_SIZE = "0233_block_columns_size";
        
        

        public const String _0235_BLOCK_ROWS_SIZE = "0235_block_rows_size";
        
        

        public const String _0237_COLUMN_HEADER_VISIBLE = "0237_column_header_visible";
        
        

        public const String _0238_DATA_CELLS_VISIBLE = "0238_data_cells_visible";
        
        

        /// <summary>
        /// 0239 to 0242 cover the from and to ends of a column range and then of a row range, in
        /// that order.
        /// </summary>
        public const String _0239_DATA_COLUMN_FROM = "0239_data_column_from";
        
        

        public const String _0240_DATA_COLUMN_TO = "0240_data_column_to";
        
        

        public const String _0241_DATA_ROW_FROM = "0241_data_row_from";
        
        

        public const String _0242_DATA_ROW_TO = "0242_data_row_to";
        
        

        /// <summary>
        /// The value ends at bottom_vi and the name copies it; a lookup has to use exactly this
        /// string, not a spelled-out form.
        /// </summary>
        public const String _0243_PAGING_AREA_BOTTOM_VI = "0243_paging_area_bottom_vi";
        
        

        /// <summary>
        /// Likewise ends in top_visib; the top key carries 0244 and the bottom key 0243, so the
        /// numbers put bottom first.
        /// </summary>
        public const String _0244_PAGING_AREA_TOP_VISIB = "0244_paging_area_top_visib";
        
        

        public const String _0246_ROW_HEADER_VISIBLE = "0246_row_header_visible";
        
        

        /// <summary>
        /// 0248_caption is separate from caption_cap and caption_desc in the lower-case block.
        /// </summary>
        public const String _0248_CAPTION = "0248_caption";
        
        

        /// <summary>
        /// A key of its own; it does not combine 0248_caption with 0259_visible, whose values
        /// differ from it.
        /// </summary>
        public const String _0249_CAPTION_VISIBLE = "0249_caption_visible";
        
        

        /// <summary>
        /// Separate from tray_settings_cap and tray_settings_desc further down; only exact values
        /// match.
        /// </summary>
        public const String _0250_WITH_TRAY = "0250_with_tray";
        
        

        public const String _0251_PGR_ITEM_DATA_DISPLAY = "0251_pgr_item_data_display";
        
        

        public const String _0252_PGR_ITEM_NAVIGATION = "0252_pgr_item_navigation";
        
        

        public const String _0253_PGR_ITEM_BLOCK = "0253_pgr_item_block";
        
        

        /// <summary>
        /// Writes data_provider with an underscore, while 0263_pgr_item_dataprovider,
        /// 0299_dataprovider_group and dataprovider_prop_cap join the words, so a search for one
        /// spelling misses the other.
        /// </summary>
        public const String _0254_DATA_PROVIDER_REF = "0254_data_provider_ref";
        
        

        public const String _0255_PGR_ITEM_ITEMBINDING = "0255_pgr_item_itembinding";
        
        

        public const String _0256_STYLE = "0256_style";
        
        

        /// <summary>
        /// 0259_visible is separate from visible_cap, visible_desc and visible_in_edit_mode.
        /// </summary>
        public const String _0259_VISIBLE = "0259_visible";
        
        

        public const String _0260_PLAIN = "0260_plain";
        
        

        /// <summary>
        /// Separate from _TRANSPARENT, whose value is plain transparent; the two names differ only
        /// by the 0261 prefix.
        /// </summary>
        public const String _0261_TRANSPARENT = "0261_transparent";
        
        

        public const String _0262_FILL = "0262_fill";
        
        

        public const String _0263_PGR_ITEM_DATAPROVIDER = "0263_pgr_item_dataprovider";
        
        

        public const String _0264_DATASOURCE = "0264_datasource";
        
        

        /// <summary>
        /// 0265_queryview differs from queryview_properties_cap and from query_view_data_prov_ref,
        /// which writes query_view with an underscore.
        /// </summary>
        public const String _0265_QUERYVIEW = "0265_queryview";
        
        

        /// <summary>
        /// The value ends at targetdataproviderlis and the name copies it character for character.
        /// </summary>
        public const String _0267_TARGETDATAPROVIDERLIS = "0267_targetdataproviderlis";
        
        

        public const String _0268_PGR_ITEM_BEHAVIOUR = "0268_pgr_item_behaviour";
        
        

        /// <summary>
        /// 0270_settings is separate from tray_settings_cap and tray_settings_desc.
        /// </summary>
        public const String _0270_SETTINGS = "0270_settings";
        
        

        /// <summary>
        /// 0271_expanded is separate from drillState_Expanded, which is mixed case and has no
        /// number.
        /// </summary>
        public const String _0271_EXPANDED = "0271_expanded";
        
        

        /// <summary>
        /// Uses the short cap and desc endings on consecutive numbers, so both ending styles occur
        /// inside the numbered block.
        /// </summary>
        public const String _0272_INTERACTION_CAP = "0272_interaction_cap";
        
        

        public const String _0273_INTERACTION_DESC = "0273_interaction_desc";
        
        

        /// <summary>
        /// 0276_selection_object differs from 0212_selection, BO_Selection and selection_caption;
        /// each is matched only as a whole.
        /// </summary>
        public const String _0276_SELECTION_OBJECT = "0276_selection_object";
        
        

        /// <summary>
        /// 0277_initial_state is separate from the lower-case initial_char_set, initial_drill_level
        /// and initial_tab keys.
        /// </summary>
        public const String _0277_INITIAL_STATE = "0277_initial_state";
        
        

        public const String _0279_QVDATAPROVIDER_DESC = "0279_qvdataprovider_desc";
        
        

        /// <summary>
        /// From 0280 to 0287 the keys come in pairs with the cap on the even number and the desc on
        /// the next odd one, for example 0280 cap and 0281 desc.
        /// </summary>
        public const String _0280_BC_START_OBJECT_CAP = "0280_bc_start_object_cap";
        
        

        public const String _0281_BC_START_OBJECT_DESC = "0281_bc_start_object_desc";
        
        

        public const String _0282_TEMPLATE_CAP = "0282_template_cap";
        
        

        public const String _0283_TEMPLATE_DESC = "0283_template_desc";
        
        

        public const String _0284_WORKBOOKREF_CAP = "0284_workbookref_cap";
        
        

        public const String _0285_WORKBOOKREF_DESC = "0285_workbookref_desc";
        
        

        public const String _0286_SCROLLCONTAINER_CAP = "0286_scrollcontainer_cap";
        
        

        public const String _0287_SCROLLCONTAINER_DESC = "0287_scrollcontainer_desc";
        
        

        /// <summary>
        /// A single key with no cap or desc ending.
        /// </summary>
        public const String _0288_ITEMCANNOTBEFOUND = "0288_itemcannotbefound";
        
        

        /// <summary>
        /// Here the cap takes the odd number 0289 and the desc 0290, the reverse of the 0280 to
        /// 0287 run, so no parity rule holds across the block.
        /// </summary>
        public const String _0289_RESULTS_VISIBLE_CAP = "0289_results_visible_cap";
        
        

        public const String _0290_RESULTS_VISIBLE_DESC = "0290_results_visible_desc";
        
        

        /// <summary>
        /// Four keys from 0291 to 0294 in the order north, south, east, west, followed by
        /// 0295_legend_position.
        /// </summary>
        public const String _0291_NORTH = "0291_north";
        
        

        public const String _0292_SOUTH = "0292_south";
        
        

        public const String _0293_EAST = "0293_east";
        
        

        public const String _0294_WEST = "0294_west";
        
        

        public const String _0295_LEGEND_POSITION = "0295_legend_position";
        
        

        /// <summary>
        /// 0296_percentage_cap and its desc are separate from top_percent_values_cap and
        /// bottom_prcent_values_cap.
        /// </summary>
        public const String _0296_PERCENTAGE_CAP = "0296_percentage_cap";
        
        

        public const String _0297_PERCENTAGE_DESC = "0297_percentage_desc";
        
        

        public const String _0298_PGR_MATRIX_LAYOUT = "0298_pgr_matrix_layout";
        
        

        /// <summary>
        /// Keys ending in item_group are 0301, 0302 and 0340; 0299_dataprovider_group lacks the
        /// item_ part, so a search for item_group skips it.
        /// </summary>
        public const String _0299_DATAPROVIDER_GROUP = "0299_dataprovider_group";
        
        

        public const String _0301_ADVANCED_ITEM_GROUP = "0301_advanced_item_group";
        
        

        public const String _0302_HIDDEN_ITEM_GROUP = "0302_hidden_item_group";
        
        

        public const String _0303_PGR_TABSTRIP = "0303_pgr_tabstrip";
        
        

        /// <summary>
        /// The igr_ stem appears only in 0304 and 0305; the lower-case cgr_ keys are a different
        /// stem.
        /// </summary>
        public const String _0304_IGR_LAYOUT = "0304_igr_layout";
        
        

        public const String _0305_IGR_STANDARD = "0305_igr_standard";
        
        

        /// <summary>
        /// 0307 and 0308 are caption keys without a matching desc key in this class.
        /// </summary>
        public const String _0307_FIRST_CHILD_CAP = "0307_first_child_cap";
        
        

        public const String _0308_SECOND_CHILD_CAP = "0308_second_child_cap";
        
        

        public const String _0309_PGR_CHART_TEXTS = "0309_pgr_chart_texts";
        
        

        /// <summary>
        /// Pairs a bare key, 0310_title, with a _desc key at 0311, a third style next to cap/desc
        /// and caption/description.
        /// </summary>
        public const String _0310_TITLE = "0310_title";
        
        

        public const String _0311_TITLE_DESC = "0311_title_desc";
        
        

        /// <summary>
        /// 0312 and 0313 are separate from 0327_action_type, which has no cap or desc ending.
        /// </summary>
        public const String _0312_ACTION_CAP = "0312_action_cap";
        
        

        public const String _0313_ACTION_DESC = "0313_action_desc";
        
        

        /// <summary>
        /// 0314 and 0315 share the selector_ stem; 0330_selector is a different key and not a
        /// prefix used to build them.
        /// </summary>
        public const String _0314_SELECTOR_VIEW = "0314_selector_view";
        
        

        public const String _0315_SELECTOR_INIT = "0315_selector_init";
        
        

        /// <summary>
        /// Keys that end in _dlg are 0316, 0328, 0331, 0332, 0334, open_state_load_dlg and
        /// open_state_save_dlg; open_doc_list_dialog_cap spells out dialog.
        /// </summary>
        public const String _0316_OPEN_PROP_DLG = "0316_open_prop_dlg";
        
        

        /// <summary>
        /// 0317_dialog_type is separate from 0326_dialog and 0323_pgr_dialog_binding.
        /// </summary>
        public const String _0317_DIALOG_TYPE = "0317_dialog_type";
        
        

        /// <summary>
        /// Numbered keys ending in _prop are 0318, 0319 and 0329; lower-case ones such as
        /// char_prop_cap add a cap or desc ending.
        /// </summary>
        public const String _0318_QUERY_PROP = "0318_query_prop";
        
        

        public const String _0319_ITEM_PROP = "0319_item_prop";
        
        

        /// <summary>
        /// modal and amodal differ by one leading letter; exact comparison keeps 0320 and 0321
        /// apart, but a contains check for modal matches both values.
        /// </summary>
        public const String _0320_MODAL = "0320_modal";
        
        

        public const String _0321_AMODAL = "0321_amodal";
        
        

        public const String _0322_WINDOW_MODE = "0322_window_mode";
        
        

        public const String _0323_PGR_DIALOG_BINDING = "0323_pgr_dialog_binding";
        
        

        /// <summary>
        /// 0324, 0325 and 0326 are consecutive; 0325_standard here is not the 0216_standard key.
        /// </summary>
        public const String _0324_INPLACE = "0324_inplace";
        
        

        public const String _0325_STANDARD = "0325_standard";
        
        

        public const String _0326_DIALOG = "0326_dialog";
        
        

        public const String _0327_ACTION_TYPE = "0327_action_type";
        
        

        public const String _0328_OPEN_QUERY_DLG = "0328_open_query_dlg";
        
        

        public const String _0329_CHARACTERISTIC_PROP = "0329_characteristic_prop";
        
        

        public const String _0330_SELECTOR = "0330_selector";
        
        

        public const String _0331_OPEN_CHARAC_DLG = "0331_open_charac_dlg";
        
        

        public const String _0332_OPEN_SELECTOR_DLG = "0332_open_selector_dlg";
        
        

        public const String _0334_OPEN_CHART_DLG = "0334_open_chart_dlg";
        
        

        public const String _0335_SWITCH_AXES = "0335_switch_axes";
        
        

        /// <summary>
        /// These two pairs end in caption and text, another ending style, so swapping caption for
        /// desc does not yield a key here.
        /// </summary>
        public const String _0336_RESULT_SET_CAPTION = "0336_result_set_caption";
        
        

        public const String _0337_RESULT_SET_TEXT = "0337_result_set_text";
        
        

        /// <summary>
        /// Not the same as navi_state_caption in the lower-case block, which shortens the stem to
        /// navi.
        /// </summary>
        public const String _0338_NAVIGATIONAL_STATE_CAPTION = "0338_navigational_state_caption";
        
        

        public const String _0339_NAVIGATIONAL_STATE_TEXT = "0339_navigational_state_text";
        
        

        /// <summary>
        /// 0340 is the highest number below 9000; the next entry jumps to 9000.
        /// </summary>
        public const String _0340_MISC_ITEM_GROUP = "0340_misc_item_group";
        
        

        /// <summary>
        /// After the digits this value is upper case, DEFAULT, unlike the lower-case numbered keys;
        /// ordinal comparison requires that exact case.
        /// </summary>
        public const String _9000_DEFAULT = "9000_DEFAULT";
        
        

        /// <summary>
        /// 9500 is the last numbered key; BO_CctsName follows because the digit 9 sorts before the
        /// letter B.
        /// </summary>
        public const String _9500_META_GENERIC = "9500_META_GENERIC";
        
        

        /// <summary>
        /// Capitalised keys start here; BO_ opens a run of 13 values from BO_CctsName to
        /// BO_SystemAlias, each a capital prefix plus a camel-case rest.
        /// </summary>
        public const String _BO_CCTSNAME = "BO_CctsName";
        
        

        public const String _BO_CCTSNAMESPACE = "BO_CctsNamespace";
        
        

        /// <summary>
        /// BO_Context and BO_Contexts differ only by a trailing s; BO_Selection and BO_Selections,
        /// and PLAN_Binding and PLAN_Bindings, follow the same pattern.
        /// </summary>
        public const String _BO_CONTEXT = "BO_Context";
        
        

        public const String _BO_CONTEXTS = "BO_Contexts";
        
        

        /// <summary>
        /// BO_Name is a prefix of BO_Namespace, and BO_NodeName of BO_NodeNamespace, so a
        /// StartsWith test on the shorter value also matches the longer one.
        /// </summary>
        public const String _BO_NAME = "BO_Name";
        
        

        public const String _BO_NAMESPACE = "BO_Namespace";
        
        

        public const String _BO_NODEIDENTIFIER = "BO_NodeIdentifier";
        
        

        public const String _BO_NODENAME = "BO_NodeName";
        
        

        public const String _BO_NODENAMESPACE = "BO_NodeNamespace";
        
        

        public const String _BO_SELECTION = "BO_Selection";
        
        

        /// <summary>
        /// BO_SelectionOperator is separate from range_mem_operator_caption and its desc.
        /// </summary>
        public const String _BO_SELECTIONOPERATOR = "BO_SelectionOperator";
        
        

        public const String _BO_SELECTIONS = "BO_Selections";
        
        

        public const String _BO_SYSTEMALIAS = "BO_SystemAlias";
        
        

        /// <summary>
        /// Underscore between capitalised words; the name _CONTINUE_EXECUTION cannot show that
        /// case, so read the value when matching text.
        /// </summary>
        public const String _CONTINUE_EXECUTION = "Continue_Execution";
        
        

        /// <summary>
        /// The next value is this one plus _L; Synchronous with SynchronousL and hierarchyNodeType
        /// with hierarchyNodeTypeL show the same trailing-L pattern, each as a separate key.
        /// </summary>
        public const String _CURTRANS_APPLY_DEFAULT = "CurTrans_Apply_Default";
        
        

        public const String _CURTRANS_APPLY_DEFAULT_L = "CurTrans_Apply_Default_L";
        
        

        /// <summary>
        /// CurTrans_ begins four keys here; the lower-case currency_conv_cap and currency_conv_desc
        /// are unrelated by value.
        /// </summary>
        public const String _CURTRANS_MODE = "CurTrans_Mode";
        
        

        public const String _CURTRANS_TARGET_CURRENCY = "CurTrans_Target_Currency";
        
        

        /// <summary>
        /// Fully upper case, so it sorts before DataColumn, since A (65) comes before a (97) in
        /// ordinal order.
        /// </summary>
        public const String _DATAPROVIDER_PERSISTENCY = "DATAPROVIDER_PERSISTENCY";
        
        

        /// <summary>
        /// DataColumn and DataRow are separate from the numbered 0239 to 0242 keys that contain
        /// data_column and data_row.
        /// </summary>
        public const String _DATACOLUMN = "DataColumn";
        
        

        public const String _DATAROW = "DataRow";
        
        

        /// <summary>
        /// The first two values start with Exec and the third with Execute, so a shared prefix
        /// check on Execute finds only ExecuteProcessChain.
        /// </summary>
        public const String _EXECPLANNINGFUNCTION = "ExecPlanningFunction";
        
        

        public const String _EXECPLANNINGSEQUENCE = "ExecPlanningSequence";
        
        

        public const String _EXECUTEPROCESSCHAIN = "ExecuteProcessChain";
        
        

        /// <summary>
        /// FULL is a whole key; full_data_refresh and the full_height and full_width keys are lower
        /// case and differ from it.
        /// </summary>
        public const String _FULL = "FULL";
        
        

        /// <summary>
        /// Capital H and lower-case rest; the name _HRY_LEVEL_MEM_CAPTION hides that, so copy the
        /// value, not the name, when typing the key.
        /// </summary>
        public const String _HRY_LEVEL_MEM_CAPTION = "Hry_level_mem_caption";
        
        

        public const String _HRY_LEVEL_MEM_DESC = "Hry_level_mem_desc";
        
        

        public const String _ITEM_INPUT = "Item_Input";
        
        

        /// <summary>
        /// LockDataCell and ResetDataCell share the DataCell ending, while the lower-case data_cell
        /// keys use underscores.
        /// </summary>
        public const String _LOCKDATACELL = "LockDataCell";
        
        

        /// <summary>
        /// OBN_Operation and OBN_Parameters sort before OPEN_SAVE_DIALOG_LAYOUT because B comes
        /// before P.
        /// </summary>
        public const String _OBN_OPERATION = "OBN_Operation";
        
        

        public const String _OBN_PARAMETERS = "OBN_Parameters";
        
        

        /// <summary>
        /// Upper case with underscores, separate from the lower-case open_state_save_dlg.
        /// </summary>
        public const String _OPEN_SAVE_DIALOG_LAYOUT = "OPEN_SAVE_DIALOG_LAYOUT";
        
        

        /// <summary>
        /// PLAN_ starts five values: Binding, BindingType, Bindings, DataProviderBinding and
        /// ItemBinding. BindingType precedes Bindings because T (84) sorts before s (115).
        /// </summary>
        public const String _PLAN_BINDING = "PLAN_Binding";
        
        

        public const String _PLAN_BINDINGTYPE = "PLAN_BindingType";
        
        

        public const String _PLAN_BINDINGS = "PLAN_Bindings";
        
        

        public const String _PLAN_DATAPROVIDERBINDING = "PLAN_DataProviderBinding";
        
        

        public const String _PLAN_ITEMBINDING = "PLAN_ItemBinding";
        
        

        /// <summary>
        /// ProcessChain is the tail of ExecuteProcessChain, so an EndsWith test on ProcessChain
        /// matches both.
        /// </summary>
        public const String _PROCESSCHAIN = "ProcessChain";
        
        

        /// <summary>
        /// RRI is a prefix of RRIReceiver and RRI_PROPERTY_LIST; RRIReceiver sorts first because R
        /// (82) precedes _ (95).
        /// </summary>
        public const String _RRI = "RRI";
        
        

        public const String _RRIRECEIVER = "RRIReceiver";
        
        

        public const String _RRI_PROPERTY_LIST = "RRI_PROPERTY_LIST";
        
        

        /// <summary>
        /// Ends in _capt, not _cap; attribute_mem_mem_capt and member_presentation_capt use the
        /// same ending.
        /// </summary>
        public const String _RANGESIGNEXCLUDING_CAPT = "RangeSignExcluding_capt";
        
        

        public const String _RANGESIGNEXCLUDING_DESC = "RangeSignExcluding_desc";
        
        

        public const String _RANGESIGNINCLUDING_CAPT = "RangeSignIncluding_capt";
        
        

        public const String _RANGESIGNINCLUDING_DESC = "RangeSignIncluding_desc";
        
        

        public const String _RESETDATACELL = "ResetDataCell";
        
        

        /// <summary>
        /// ResultSetBinding is separate from 0336_result_set_caption and
        /// set_resultset_refresh_mode.
        /// </summary>
        public const String _RESULTSETBINDING = "ResultSetBinding";
        
        

        /// <summary>
        /// Upper-case values, separate from the lower-case no_list_calculation_cap and
        /// no_list_calculation_desc.
        /// </summary>
        public const String _SET_LIST_CALCULATION_CAP = "SET_LIST_CALCULATION_CAP";
        
        

        public const String _SET_LIST_CALCULATION_DESC = "SET_LIST_CALCULATION_DESC";
        
        

        /// <summary>
        /// SelectionByInputString and SelectionInputString differ only by the word By;
        /// Var_InputString is a third, separate key.
        /// </summary>
        public const String _SELECTIONBYINPUTSTRING = "SelectionByInputString";
        
        

        public const String _SELECTIONINPUTSTRING = "SelectionInputString";
        
        

        public const String _SELECTIONVALIDATION = "SelectionValidation";
        
        

        /// <summary>
        /// Synchronous and SynchronousL are separate keys; a StartsWith test on Synchronous matches
        /// both.
        /// </summary>
        public const String _SYNCHRONOUS = "Synchronous";
        
        

        public const String _SYNCHRONOUSL = "SynchronousL";
        
        

        public const String _TEMPLATE_PERSISTENCY = "TEMPLATE_PERSISTENCY";
        
        

        /// <summary>
        /// VARIABLE_CONTAINER sorts before VAR_Characteristic because I (73) precedes _ (95).
        /// </summary>
        public const String _VARIABLE_CONTAINER = "VARIABLE_CONTAINER";
        
        

        /// <summary>
        /// VAR_ opens a run of 13 values ending at VAR_Variables; Var_InputString after them uses a
        /// different case.
        /// </summary>
        public const String _VAR_CHARACTERISTIC = "VAR_Characteristic";
        
        

        public const String _VAR_FORMULA = "VAR_Formula";
        
        

        public const String _VAR_HIERARCHY = "VAR_Hierarchy";
        
        

        /// <summary>
        /// Three values share VAR_SetVariable; the selection key adds Simple at the end.
        /// </summary>
        public const String _VAR_SETVARIABLEINPUT = "VAR_SetVariableInput";
        
        

        public const String _VAR_SETVARIABLESELECTIONSIMPLE = "VAR_SetVariableSelectionSimple";
        
        

        public const String _VAR_SETVARIABLEVALUES = "VAR_SetVariableValues";
        
        

        public const String _VAR_TEXT = "VAR_Text";
        
        

        public const String _VAR_TYPE = "VAR_Type";
        
        

        public const String _VAR_VALUESET = "VAR_ValueSet";
        
        

        /// <summary>
        /// VAR_Variable is a prefix of VAR_VariableName, VAR_VariableScreen and VAR_Variables,
        /// which sort N, S, s by code value.
        /// </summary>
        public const String _VAR_VARIABLE = "VAR_Variable";
        
        

        public const String _VAR_VARIABLENAME = "VAR_VariableName";
        
        

        public const String _VAR_VARIABLESCREEN = "VAR_VariableScreen";
        
        

        public const String _VAR_VARIABLES = "VAR_Variables";
        
        

        /// <summary>
        /// The value starts with Var_, not VAR_, yet the name upper-cases it to _VAR_INPUTSTRING,
        /// so the name does not show the key's case.
        /// </summary>
        public const String _VAR_INPUTSTRING = "Var_InputString";
        
        

        /// <summary>
        /// Lower-case keys start here and sort after the capitalised ones because lower-case
        /// letters have higher code values.
        /// </summary>
        public const String _ACTIVATION_ACTION_CAP = "activation_action_cap";
        
        

        public const String _ACTIVATION_ACTION_DESC = "activation_action_desc";
        
        

        /// <summary>
        /// A bare key followed by its cap and desc forms, three separate values; new_active_state
        /// is unrelated.
        /// </summary>
        public const String _ACTIVE = "active";
        
        

        public const String _ACTIVE_CAP = "active_cap";
        
        

        public const String _ACTIVE_DESC = "active_desc";
        
        

        public const String _ALERT_LEVEL_CAP = "alert_level_cap";
        
        

        public const String _ALERT_LEVEL_DESC = "alert_level_desc";
        
        

        /// <summary>
        /// alias is separate from exit_alias.
        /// </summary>
        public const String _ALIAS = "alias";
        
        

        /// <summary>
        /// all_cap and all_desc are not adjacent: all_data_cell_prop_cap and its desc sort between
        /// them, since data comes before desc.
        /// </summary>
        public const String _ALL_CAP = "all_cap";
        
        

        public const String _ALL_DATA_CELL_PROP_CAP = "all_data_cell_prop_cap";
        
        

        public const String _ALL_DATA_CELL_PROP_DESC = "all_data_cell_prop_desc";
        
        

        public const String _ALL_DESC = "all_desc";
        
        

        public const String _ALL_MEMBERS_CAP = "all_members_cap";
        
        

        public const String _ALL_MEMBERS_DESC = "all_members_desc";
        
        

        public const String _ALL_PROP_CAP = "all_prop_cap";
        
        

        public const String _ALL_PROP_DESC = "all_prop_desc";
        
        

        /// <summary>
        /// Ends in neither cap nor desc; all_members_cap is a different key.
        /// </summary>
        public const String _ALL_STRUCTURE_MEMBERS_PROP = "all_structure_members_prop";
        
        

        /// <summary>
        /// allev_ opens 20 keys: bad, crit and good, each with values 1 to 3, then normal, each as
        /// a cap and desc pair, in alphabetical order of the stem.
        /// </summary>
        public const String _ALLEV_BAD_VALUE_1_CAP = "allev_bad_value_1_cap";
        
        

        public const String _ALLEV_BAD_VALUE_1_DESC = "allev_bad_value_1_desc";
        
        

        public const String _ALLEV_BAD_VALUE_2_CAP = "allev_bad_value_2_cap";
        
        

        public const String _ALLEV_BAD_VALUE_2_DESC = "allev_bad_value_2_desc";
        
        

        public const String _ALLEV_BAD_VALUE_3_CAP = "allev_bad_value_3_cap";
        
        

        public const String _ALLEV_BAD_VALUE_3_DESC = "allev_bad_value_3_desc";
        
        

        public const String _ALLEV_CRIT_VALUE_1_CAP = "allev_crit_value_1_cap";
        
        

        public const String _ALLEV_CRIT_VALUE_1_DESC = "allev_crit_value_1_desc";
        
        

        public const String _ALLEV_CRIT_VALUE_2_CAP = "allev_crit_value_2_cap";
        
        

        public const String _ALLEV_CRIT_VALUE_2_DESC = "allev_crit_value_2_desc";
        
        

        public const String _ALLEV_CRIT_VALUE_3_CAP = "allev_crit_value_3_cap";
        
        

        public const String _ALLEV_CRIT_VALUE_3_DESC = "allev_crit_value_3_desc";
        
        

        public const String _ALLEV_GOOD_VALUE_1_CAP = "allev_good_value_1_cap";
        
        

        public const String _ALLEV_GOOD_VALUE_1_DESC = "allev_good_value_1_desc";
        
        

        public const String _ALLEV_GOOD_VALUE_2_CAP = "allev_good_value_2_cap";
        
        

        public const String _ALLEV_GOOD_VALUE_2_DESC = "allev_good_value_2_desc";
        
        

        public const String _ALLEV_GOOD_VALUE_3_CAP = "allev_good_value_3_cap";
        
        

        public const String _ALLEV_GOOD_VALUE_3_DESC = "allev_good_value_3_desc";
        
        

        /// <summary>
        /// allev_normal_value is separate from first_normal_value and last_normal_value.
        /// </summary>
        public const String _ALLEV_NORMAL_VALUE_CAP = "allev_normal_value_cap";
        
        

        public const String _ALLEV_NORMAL_VALUE_DESC = "allev_normal_value_desc";
        
        

        public const String _ALLOW_EDIT_CAP = "allow_edit_cap";
        
        

        public const String _ALLOW_EDIT_DESC = "allow_edit_desc";
        
        

        public const String _ALTERNATE_STYLES_CAP = "alternate_styles_cap";
        
        

        public const String _ALTERNATE_STYLES_DESC = "alternate_styles_desc";
        
        

        public const String _ANALYSIS_ITEM_MODE = "analysis_item_mode";
        
        

        /// <summary>
        /// Reuses the allev stem inside a longer value; it is not part of the allev_ run.
        /// </summary>
        public const String _APPLY_ALLEV_TO_CELLS_CAP = "apply_allev_to_cells_cap";
        
        

        public const String _APPLY_ALLEV_TO_CELLS_DESC = "apply_allev_to_cells_desc";
        
        

        /// <summary>
        /// A cap key without a desc counterpart in this class.
        /// </summary>
        public const String _APPLY_CHANGES_CAP = "apply_changes_cap";
        
        

        /// <summary>
        /// This desc value abbreviates detail to det while the cap below spells it out, so one
        /// cannot be derived from the other by swapping the ending.
        /// </summary>
        public const String _APPLY_DET_TO_RESULT_DESC = "apply_det_to_result_desc";
        
        

        public const String _APPLY_DETAIL_TO_RESULT_CAP = "apply_detail_to_result_cap";
        
        

        /// <summary>
        /// array, boolean, integer and string are bare lower-case words spread through the list by
        /// sort order.
        /// </summary>
        public const String _ARRAY = "array";
        
        

        /// <summary>
        /// attr_prop sorts before attribute because _ precedes i; the two stems are separate keys.
        /// </summary>
        public const String _ATTR_PROP_CAP = "attr_prop_cap";
        
        

        public const String _ATTR_PROP_DESC = "attr_prop_desc";
        
        

        public const String _ATTRIBUTE_CAPTION = "attribute_caption";
        
        

        public const String _ATTRIBUTE_DESC = "attribute_desc";
        
        

        public const String _ATTRIBUTE_LIST_CAP = "attribute_list_cap";
        
        

        public const String _ATTRIBUTE_LIST_DESC = "attribute_list_desc";
        
        

        /// <summary>
        /// Uses the _capt ending with a desc partner.
        /// </summary>
        public const String _ATTRIBUTE_MEM_MEM_CAPT = "attribute_mem_mem_capt";
        
        

        public const String _ATTRIBUTE_MEM_MEM_DESC = "attribute_mem_mem_desc";
        
        

        public const String _ATTRIBUTE_MEMBER_CAPTION = "attribute_member_caption";
        
        

        public const String _ATTRIBUTE_MEMBER_DESC = "attribute_member_desc";
        
        

        /// <summary>
        /// Pairs caption with desc, a mix of the full and short ending styles.
        /// </summary>
        public const String _AUTO_APPLY_CAPTION = "auto_apply_caption";
        
        

        public const String _AUTO_APPLY_DESC = "auto_apply_desc";
        
        

        public const String _AUTOMATIC = "automatic";
        
        

        /// <summary>
        /// average_cap and average_normal_cap are different keys; average_cap is not a prefix test
        /// for the normal one.
        /// </summary>
        public const String _AVERAGE_CAP = "average_cap";
        
        

        public const String _AVERAGE_DESC = "average_desc";
        
        

        public const String _AVERAGE_NORMAL_CAP = "average_normal_cap";
        
        

        public const String _AVERAGE_NORMAL_DESC = "average_normal_desc";
        
        

        public const String _AXES_SELECTIONS_CAP = "axes_selections_cap";
        
        

        /// <summary>
        /// axis_Columns, axis_Free, axis_Position and axis_Rows sort before axis_prop_cap because
        /// capital letters precede lower-case ones; for example C (67) comes before p (112).
        /// </summary>
        public const String _AXIS = "axis";
        
        

        public const String _AXIS_COLUMNS = "axis_Columns";
        
        

        public const String _AXIS_FREE = "axis_Free";
        
        

        public const String _AXIS_POSITION = "axis_Position";
        
        

        public const String _AXIS_ROWS = "axis_Rows";
        
        

        public const String _AXIS_PROP_CAP = "axis_prop_cap";
        
        

        public const String _AXIS_PROP_DESC = "axis_prop_desc";
        
        

        /// <summary>
        /// The base pair axis_to_apply_cap and desc is interleaved with the option pairs both,
        /// columns, none and rows purely by alphabetical order.
        /// </summary>
        public const String _AXIS_TO_APPLY_BOTH_CAP = "axis_to_apply_both_cap";
        
        

        public const String _AXIS_TO_APPLY_BOTH_DESC = "axis_to_apply_both_desc";
        
        

        public const String _AXIS_TO_APPLY_CAP = "axis_to_apply_cap";
        
        

        public const String _AXIS_TO_APPLY_COLUMNS_CAP = "axis_to_apply_columns_cap";
        
        

        public const String _AXIS_TO_APPLY_COLUMNS_DESC = "axis_to_apply_columns_desc";
        
        

        public const String _AXIS_TO_APPLY_DESC = "axis_to_apply_desc";
        
        

        public const String _AXIS_TO_APPLY_NONE_CAP = "axis_to_apply_none_cap";
        
        

        public const String _AXIS_TO_APPLY_NONE_DESC = "axis_to_apply_none_desc";
        
        

        public const String _AXIS_TO_APPLY_ROWS_CAP = "axis_to_apply_rows_cap";
        
        

        public const String _AXIS_TO_APPLY_ROWS_DESC = "axis_to_apply_rows_desc";
        
        

        public const String _BACKGROUND_MIAMI = "background_miami";
        
        

        /// <summary>
        /// begin and end are separate bare keys far apart in the list.
        /// </summary>
        public const String _BEGIN = "begin";
        
        

        /// <summary>
        /// between_cap and not_between_cap are separate; a contains check for between matches both.
        /// </summary>
        public const String _BETWEEN_CAP = "between_cap";
        
        

        public const String _BETWEEN_DESC = "between_desc";
        
        

        /// <summary>
        /// block_col_step and block_row_step are independent of the numbered block size keys 0233
        /// and 0235.
        /// </summary>
        public const String _BLOCK_COL_STEP_CAP = "block_col_step_cap";
        
        

        public const String _BLOCK_COL_STEP_DESC = "block_col_step_desc";
        
        

        public const String _BLOCK_ROW_STEP_CAP = "block_row_step_cap";
        
        

        public const String _BLOCK_ROW_STEP_DESC = "block_row_step_desc";
        
        

        public const String _BOOLEAN = "boolean";
        
        

        public const String _BORDER_CAP = "border_cap";
        
        

        /// <summary>
        /// bottom_cap pairs by meaning with top_cap only in the reader's mind; the class holds them
        /// as unrelated constants.
        /// </summary>
        public const String _BOTTOM_CAP = "bottom_cap";
        
        

        public const String _BOTTOM_N_VALUES_CAP = "bottom_n_values_cap";
        
        

        public const String _BOTTOM_N_VALUES_DESC = "bottom_n_values_desc";
        
        

        /// <summary>
        /// Spelled prcent, while top_percent_values_cap spells percent, so replacing top with
        /// bottom in a key does not produce this value.
        /// </summary>
        public const String _BOTTOM_PRCENT_VALUES_CAP = "bottom_prcent_values_cap";
        
        

        public const String _BOTTOM_PRCENT_VALUES_DESC = "bottom_prcent_values_desc";
        
        

        public const String _BOTTOM_SUM_VALUES_CAP = "bottom_sum_values_cap";
        
        

        public const String _BOTTOM_SUM_VALUES_DESC = "bottom_sum_values_desc";
        
        

        /// <summary>
        /// by_item and by_page differ only in their last word.
        /// </summary>
        public const String _BY_ITEM = "by_item";
        
        

        public const String _BY_PAGE = "by_page";
        
        

        /// <summary>
        /// The desc value uses calc while the cap below uses calculation, so the two do not share a
        /// stem.
        /// </summary>
        public const String _CALC_ON_COLUMNS_DESC = "calc_on_columns_desc";
        
        

        public const String _CALCULATION_ON_COLUMNS_CAP = "calculation_on_columns_cap";
        
        

        public const String _CALCULATION_ON_ROWS_CAP = "calculation_on_rows_cap";
        
        

        public const String _CALCULATION_ON_ROWS_DESC = "calculation_on_rows_desc";
        
        

        public const String _CAPTION_CAP = "caption_cap";
        
        

        public const String _CAPTION_DESC = "caption_desc";
        
        

        /// <summary>
        /// center is a bare value; halign and valign are separate bare keys.
        /// </summary>
        public const String _CENTER = "center";
        
        

        /// <summary>
        /// cgr_ starts four keys: application, export, hidden and item.
        /// </summary>
        public const String _CGR_APPLICATION = "cgr_application";
        
        

        public const String _CGR_EXPORT = "cgr_export";
        
        

        public const String _CGR_HIDDEN = "cgr_hidden";
        
        

        public const String _CGR_ITEM = "cgr_item";
        
        

        /// <summary>
        /// char_ma_prop, char_prop and char_se_prop are three distinct pairs; char_se sorts before
        /// char_sels because _ precedes l.
        /// </summary>
        public const String _CHAR_MA_PROP_CAP = "char_ma_prop_cap";
        
        

        public const String _CHAR_MA_PROP_DESC = "char_ma_prop_desc";
        
        

        public const String _CHAR_PROP_CAP = "char_prop_cap";
        
        

        public const String _CHAR_PROP_DESC = "char_prop_desc";
        
        

        public const String _CHAR_SE_PROP_CAP = "char_se_prop_cap";
        
        

        public const String _CHAR_SE_PROP_DESC = "char_se_prop_desc";
        
        

        /// <summary>
        /// char_sels_captio and chars_sels_capti look alike but differ by the s in chars and by
        /// where the caption ending stops, so each is matched only by its own value.
        /// </summary>
        public const String _CHAR_SELS_CAPTIO = "char_sels_captio";
        
        

        public const String _CHAR_SELS_DESC = "char_sels_desc";
        
        

        public const String _CHARACT_CONTEXT_CAP = "charact_context_cap";
        
        

        public const String _CHARACT_CONTEXT_DESC = "charact_context_desc";
        
        

        public const String _CHARACT_CONTEXT_LIST_CAP = "charact_context_list_cap";
        
        

        public const String _CHARACT_CONTEXT_LIST_DESC = "charact_context_list_desc";
        
        

        public const String _CHARACT_CONTEXT_TYPE_CAP = "charact_context_type_cap";
        
        

        public const String _CHARACT_CONTEXT_TYPE_DESC = "charact_context_type_desc";
        
        

        /// <summary>
        /// characteristic_cap sorts after the charact_context keys because _ precedes e.
        /// </summary>
        public const String _CHARACTERISTIC_CAP = "characteristic_cap";
        
        

        public const String _CHARACTERISTIC_DESC = "characteristic_desc";
        
        

        /// <summary>
        /// A bare list key with no cap or desc ending.
        /// </summary>
        public const String _CHARACTERISTIC_LIST = "characteristic_list";
        
        

        public const String _CHARACTERISTIC_MEMBER_CAP = "characteristic_member_cap";
        
        

        public const String _CHARACTERISTIC_MEMBER_DESC = "characteristic_member_desc";
        
        

        public const String _CHARACTERISTIC_SET_CAP = "characteristic_set_cap";
        
        

        public const String _CHARACTERISTIC_SET_DESC = "characteristic_set_desc";
        
        

        public const String _CHARACTERISTICS_CAP = "characteristics_cap";
        
        

        public const String _CHARACTERISTICS_DESC = "characteristics_desc";
        
        

        /// <summary>
        /// all_combined_cap and desc sit among the characteristic keys, outside ordinal order;
        /// lookup is by name, so placement has no effect.
        /// </summary>
        public const String _ALL_COMBINED_CAP = "all_combined_cap";
        
        

        public const String _ALL_COMBINED_DESC = "all_combined_desc";
        
        

        /// <summary>
        /// charct_oper_ keys sort before charct_operator because _ precedes a.
        /// </summary>
        public const String _CHARCT_OPER_ANY_CAP = "charct_oper_any_cap";
        
        

        public const String _CHARCT_OPER_ANY_DESC = "charct_oper_any_desc";
        
        

        public const String _CHARCT_OPER_LEVEL_CAP = "charct_oper_level_cap";
        
        

        public const String _CHARCT_OPER_LEVEL_DESC = "charct_oper_level_desc";
        
        

        public const String _CHARCT_OPER_RESULT_CAP = "charct_oper_result_cap";
        
        

        public const String _CHARCT_OPER_RESULT_DESC = "charct_oper_result_desc";
        
        

        public const String _CHARCT_OPER_SING_MEM_CAP = "charct_oper_sing_mem_cap";
        
        

        public const String _CHARCT_OPER_SING_MEM_DESC = "charct_oper_sing_mem_desc";
        
        

        public const String _CHARCT_OPERATOR_CAP = "charct_operator_cap";
        
        

        public const String _CHARCT_OPERATOR_DESC = "charct_operator_desc";
        
        

        public const String _CHARS_SELS_CAPTI = "chars_sels_capti";
        
        

        public const String _CHARS_SELS_DESC = "chars_sels_desc";
        
        

        public const String _CHILD_ITEM_REF_CAP = "child_item_ref_cap";
        
        

        public const String _CHILD_ITEM_REF_DESC = "child_item_ref_desc";
        
        

        /// <summary>
        /// clearAllSelectionStates, clearSelectionState and clearSelectionStates are camel case;
        /// the last two differ by a trailing s.
        /// </summary>
        public const String _CLEARALLSELECTIONSTATES = "clearAllSelectionStates";
        
        

        public const String _CLEARSELECTIONSTATE = "clearSelectionState";
        
        

        public const String _CLEARSELECTIONSTATES = "clearSelectionStates";
        
        

        /// <summary>
        /// client is a bare key; generic_client is separate.
        /// </summary>
        public const String _CLIENT = "client";
        
        

        /// <summary>
        /// cmdlineparam_cap sorts before cmdlineparamlist_cap because _ precedes l.
        /// </summary>
        public const String _CMDLINEPARAM_CAP = "cmdlineparam_cap";
        
        

        public const String _CMDLINEPARAMLIST_CAP = "cmdlineparamlist_cap";
        
        

        public const String _CMS_CMD_CAP = "cms_cmd_cap";
        
        

        /// <summary>
        /// col_numbers pairs with row_numbers further down; col sorts before color because _
        /// precedes o.
        /// </summary>
        public const String _COL_NUMBERS_CAP = "col_numbers_cap";
        
        

        public const String _COL_NUMBERS_DESC = "col_numbers_desc";
        
        

        public const String _COLOR = "color";
        
        

        /// <summary>
        /// cols_and_free_char_cap is matched by rows_and_free_char_cap later; each has only a cap
        /// form.
        /// </summary>
        public const String _COLS_AND_FREE_CHAR_CAP = "cols_and_free_char_cap";
        
        

        /// <summary>
        /// colspan and rowspan are bare keys.
        /// </summary>
        public const String _COLSPAN = "colspan";
        
        

        /// <summary>
        /// column is bare, while columns_cap, columns_char_cap and columns_desc add endings.
        /// </summary>
        public const String _COLUMN = "column";
        
        

        public const String _COLUMNS_CAP = "columns_cap";
        
        

        public const String _COLUMNS_CHAR_CAP = "columns_char_cap";
        
        

        public const String _COLUMNS_DESC = "columns_desc";
        
        

        public const String _COMAPRISON_OPERATION_CAP = "comaprison_operation_cap";
        
        

        public const String _COMAPRISON_OPERATION_DESC = "comaprison_operation_desc";
        
        

        /// <summary>
        /// completion_cap and incomplete_cap are separate keys.
        /// </summary>
        public const String _COMPLETION_CAP = "completion_cap";
        
        

        public const String _COMPLETION_DESC = "completion_desc";
        
        

        /// <summary>
        /// cond_prop sorts before condition because _ precedes i.
        /// </summary>
        public const String _COND_PROP_CAP = "cond_prop_cap";
        
        

        public const String _COND_PROP_DESC = "cond_prop_desc";
        
        

        public const String _CONDITION_CAP = "condition_cap";
        
        

        public const String _CONDITION_DESC = "condition_desc";
        
        

        public const String _CONDITION_STATE_CAP = "condition_state_cap";
        
        

        public const String _CONDITION_STATE_DESC = "condition_state_desc";
        
        

        /// <summary>
        /// cont_axis_desc_desc repeats desc: the first desc is part of the stem, the second is the
        /// description ending.
        /// </summary>
        public const String _CONT_AXIS_DESC_CAP = "cont_axis_desc_cap";
        
        

        public const String _CONT_AXIS_DESC_DESC = "cont_axis_desc_desc";
        
        

        public const String _CONT_AXIS_LABEL_CAP = "cont_axis_label_cap";
        
        

        public const String _CONT_AXIS_LABEL_DESC = "cont_axis_label_desc";
        
        

        /// <summary>
        /// count_all_detailed has both forms; count_all_norm_det_cap and count_norm_detailed_desc
        /// do not share a stem.
        /// </summary>
        public const String _COUNT_ALL_DETAILED_CAP = "count_all_detailed_cap";
        
        

        public const String _COUNT_ALL_DETAILED_DESC = "count_all_detailed_desc";
        
        

        public const String _COUNT_ALL_NORM_DET_CAP = "count_all_norm_det_cap";
        
        

        public const String _COUNT_NORM_DETAILED_DESC = "count_norm_detailed_desc";
        
        

        /// <summary>
        /// counter_cap and normal_counter_cap are separate keys.
        /// </summary>
        public const String _COUNTER_CAP = "counter_cap";
        
        

        public const String _COUNTER_DESC = "counter_desc";
        
        

        /// <summary>
        /// csv is a bare key; csv_file_cap and desc are separate from it.
        /// </summary>
        public const String _CSV = "csv";
        
        

        public const String _CSV_FILE_CAP = "csv_file_cap";
        
        

        public const String _CSV_FILE_DESC = "csv_file_desc";
        
        

        public const String _CUMULATION_CAP = "cumulation_cap";
        
        

        public const String _CUMULATION_DESC = "cumulation_desc";
        
        

        /// <summary>
        /// currency_conv is separate from the CurTrans_ keys.
        /// </summary>
        public const String _CURRENCY_CONV_CAP = "currency_conv_cap";
        
        

        public const String _CURRENCY_CONV_DESC = "currency_conv_desc";
        
        

        /// <summary>
        /// data_area_ has eight stems: both, cap, caption, charact, default, desc, result and
        /// selection.
        /// </summary>
        public const String _DATA_AREA_BOTH_CAP = "data_area_both_cap";
        
        

        public const String _DATA_AREA_BOTH_DESC = "data_area_both_desc";
        
        

        /// <summary>
        /// data_area_cap and data_area_caption both exist, so trimming caption to cap points at a
        /// different key.
        /// </summary>
        public const String _DATA_AREA_CAP = "data_area_cap";
        
        

        public const String _DATA_AREA_CAPTION = "data_area_caption";
        
        

        public const String _DATA_AREA_CHARACT_CAP = "data_area_charact_cap";
        
        

        public const String _DATA_AREA_CHARACT_DESC = "data_area_charact_desc";
        
        

        public const String _DATA_AREA_DEFAULT_CAP = "data_area_default_cap";
        
        

        public const String _DATA_AREA_DEFAULT_DESC = "data_area_default_desc";
        
        

        public const String _DATA_AREA_DESC = "data_area_desc";
        
        

        public const String _DATA_AREA_RESULT_CAP = "data_area_result_cap";
        
        

        public const String _DATA_AREA_RESULT_DESC = "data_area_result_desc";
        
        

        public const String _DATA_AREA_SELECTION_CAP = "data_area_selection_cap";
        
        

        public const String _DATA_AREA_SELECTION_DESC = "data_area_selection_desc";
        
        

        /// <summary>
        /// data_cell_ keys: cap, cond_oper, condition, desc and prop; cond_oper sorts before
        /// condition because _ precedes i.
        /// </summary>
        public const String _DATA_CELL_CAP = "data_cell_cap";
        
        

        public const String _DATA_CELL_COND_OPER_CAP = "data_cell_cond_oper_cap";
        
        

        public const String _DATA_CELL_COND_OPER_DESC = "data_cell_cond_oper_desc";
        
        

        public const String _DATA_CELL_CONDITION_CAP = "data_cell_condition_cap";
        
        

        public const String _DATA_CELL_CONDITION_DESC = "data_cell_condition_desc";
        
        

        public const String _DATA_CELL_DESC = "data_cell_desc";
        
        

        public const String _DATA_CELL_PROP_CAP = "data_cell_prop_cap";
        
        

        public const String _DATA_CELL_PROP_DESC = "data_cell_prop_desc";
        
        

        /// <summary>
        /// data_export_format is separate from export_data_cap.
        /// </summary>
        public const String _DATA_EXPORT_FORMAT_CAP = "data_export_format_cap";
        
        

        public const String _DATA_EXPORT_FORMAT_DESC = "data_export_format_desc";
        
        

        public const String _DATAPROVIDER_PROP_CAP = "dataprovider_prop_cap";
        
        

        public const String _DATAPROVIDER_PROP_DESC = "dataprovider_prop_desc";
        
        

        /// <summary>
        /// datatable sorts after dataprovider because p precedes t.
        /// </summary>
        public const String _DATATABLE_VISIBLE_CAP = "datatable_visible_cap";
        
        

        public const String _DATATABLE_VISIBLE_DESC = "datatable_visible_desc";
        
        

        /// <summary>
        /// deactivation_action and activation_action are separate pairs; an EndsWith test on
        /// activation_action_cap matches both.
        /// </summary>
        public const String _DEACTIVATION_ACTION_CAP = "deactivation_action_cap";
        
        

        public const String _DEACTIVATION_ACTION_DESC = "deactivation_action_desc";
        
        

        /// <summary>
        /// debug_mode and verbose_mode are bare keys.
        /// </summary>
        public const String _DEBUG_MODE = "debug_mode";
        
        

        public const String _DECIMAL_PLACES_CAP = "decimal_places_cap";
        
        

        public const String _DECIMAL_PLACES_DESC = "decimal_places_desc";
        
        

        public const String _DEFAULT_DIRECTION_CAP = "default_direction_cap";
        
        

        public const String _DEFAULT_DIRECTION_DESC = "default_direction_desc";
        
        

        /// <summary>
        /// description is a bare key, not an ending.
        /// </summary>
        public const String _DESCRIPTION = "description";
        
        

        public const String _DESKTOP_MODE_CAP = "desktop_mode_cap";
        
        

        /// <summary>
        /// detail_calc_direct sorts before detail_calculation because _ precedes u.
        /// </summary>
        public const String _DETAIL_CALC_DIRECT_CAP = "detail_calc_direct_cap";
        
        

        public const String _DETAIL_CALC_DIRECT_DESC = "detail_calc_direct_desc";
        
        

        public const String _DETAIL_CALCULATION_CAP = "detail_calculation_cap";
        
        

        public const String _DETAIL_CALCULATION_DESC = "detail_calculation_desc";
        
        

        public const String _DETAILS_ON_COLUMNS_CAP = "details_on_columns_cap";
        
        

        public const String _DETAILS_ON_COLUMNS_DESC = "details_on_columns_desc";
        
        

        public const String _DETAILS_ON_ROWS_CAP = "details_on_rows_cap";
        
        

        public const String _DETAILS_ON_ROWS_DESC = "details_on_rows_desc";
        
        

        /// <summary>
        /// deviation_cap and variance_cap are separate pairs.
        /// </summary>
        public const String _DEVIATION_CAP = "deviation_cap";
        
        

        public const String _DEVIATION_DESC = "deviation_desc";
        
        

        /// <summary>
        /// direction is bare; directionAscending and directionDescending are camel case.
        /// </summary>
        public const String _DIRECTION = "direction";
        
        

        public const String _DIRECTIONASCENDING = "directionAscending";
        
        

        public const String _DIRECTIONDESCENDING = "directionDescending";
        
        

        /// <summary>
        /// disabled and enabled are bare keys.
        /// </summary>
        public const String _DISABLED = "disabled";
        
        

        public const String _DISPLAY_IN_TOOLBAR = "display_in_toolbar";
        
        

        public const String _DISPLAY_ONLY_FILTERED_CAP = "display_only_filtered_cap";
        
        

        public const String _DISPLAY_ONLY_FILTERED_DESC = "display_only_filtered_desc";
        
        

        public const String _DISPLAY_SINGLE_CAP = "display_single_cap";
        
        

        public const String _DISPLAY_SINGLE_DESC = "display_single_desc";
        
        

        public const String _DISPLAY_STYLE = "display_style";
        
        

        /// <summary>
        /// distribution_type is a prefix of the kmex, mail and print values, so a StartsWith test
        /// on it matches all four.
        /// </summary>
        public const String _DISTRIBUTION_TYPE = "distribution_type";
        
        

        public const String _DISTRIBUTION_TYPE_KMEX = "distribution_type_kmex";
        
        

        public const String _DISTRIBUTION_TYPE_MAIL = "distribution_type_mail";
        
        

        public const String _DISTRIBUTION_TYPE_PRINT = "distribution_type_print";
        
        

        /// <summary>
        /// doc_icons_ data, master and meta pairs precede doc_master, doc_meta and doc_multi.
        /// </summary>
        public const String _DOC_ICONS_DATA_CAP = "doc_icons_data_cap";
        
        

        public const String _DOC_ICONS_DATA_DESC = "doc_icons_data_desc";
        
        

        public const String _DOC_ICONS_MASTER_CAP = "doc_icons_master_cap";
        
        

        public const String _DOC_ICONS_MASTER_DESC = "doc_icons_master_desc";
        
        

        public const String _DOC_ICONS_META_CAP = "doc_icons_meta_cap";
        
        

        public const String _DOC_ICONS_META_DESC = "doc_icons_meta_desc";
        
        

        public const String _DOC_MASTER_CAP = "doc_master_cap";
        
        

        public const String _DOC_MASTER_DESC = "doc_master_desc";
        
        

        public const String _DOC_META_CAP = "doc_meta_cap";
        
        

        public const String _DOC_META_DESC = "doc_meta_desc";
        
        

        public const String _DOC_MULTI_CAP = "doc_multi_cap";
        
        

        public const String _DOC_MULTI_DESC = "doc_multi_desc";
        
        

        public const String _DOCUMENT_CLASS_CAP = "document_class_cap";
        
        

        public const String _DOCUMENT_CLASS_DESC = "document_class_desc";
        
        

        public const String _DRAG_DROP_ENABLED = "drag_drop_enabled";
        
        

        /// <summary>
        /// drillState_ values sort before drill_context because S (83) precedes _ (95).
        /// </summary>
        public const String _DRILLSTATE_COLLAPSED = "drillState_Collapsed";
        
        

        public const String _DRILLSTATE_DRILLDOWN = "drillState_DrillDown";
        
        

        public const String _DRILLSTATE_EXPANDED = "drillState_Expanded";
        
        

        public const String _DRILL_CONTEXT_CAP = "drill_context_cap";
        
        

        public const String _DRILL_CONTEXT_DESC = "drill_context_desc";
        
        

        /// <summary>
        /// drill_down is a substring of remove_drill_down.
        /// </summary>
        public const String _DRILL_DOWN = "drill_down";
        
        

        public const String _DRILL_LEVEL = "drill_level";
        
        

        public const String _DRILL_STATE = "drill_state";
        
        

        public const String _DRILL_STATE_TOGGLED = "drill_state_toggled";
        
        

        /// <summary>
        /// duedate and dummy are bare keys.
        /// </summary>
        public const String _DUEDATE = "duedate";
        
        

        public const String _DUMMY = "dummy";
        
        

        public const String _EDIT_CAP = "edit_cap";
        
        

        public const String _EMPHASIZED_CAP = "emphasized_cap";
        
        

        public const String _EMPHASIZED_DESC = "emphasized_desc";
        
        

        /// <summary>
        /// empty_cap and desc are separate from zero_empty_string_cap.
        /// </summary>
        public const String _EMPTY_CAP = "empty_cap";
        
        

        public const String _EMPTY_DESC = "empty_desc";
        
        

        public const String _ENABLED = "enabled";
        
        

        public const String _END = "end";
        
        

        /// <summary>
        /// equal_cap and desc differ from equal_mem_caption and desc, which use the caption ending.
        /// </summary>
        public const String _EQUAL_CAP = "equal_cap";
        
        

        public const String _EQUAL_DESC = "equal_desc";
        
        

        public const String _EQUAL_MEM_CAPTION = "equal_mem_caption";
        
        

        public const String _EQUAL_MEM_DESC = "equal_mem_desc";
        
        

        public const String _EVAL_AFTER_CALC_CAP = "eval_after_calc_cap";
        
        

        public const String _EVAL_AFTER_CALC_DESC = "eval_after_calc_desc";
        
        

        /// <summary>
        /// excel is a prefix of excel_2000.
        /// </summary>
        public const String _EXCEL = "excel";
        
        

        public const String _EXCEL_2000 = "excel_2000";
        
        

        public const String _EXCEP_PROP_CAP = "excep_prop_cap";
        
        

        public const String _EXCEP_PROP_DESC = "excep_prop_desc";
        
        

        /// <summary>
        /// excep_prop sorts before exception because _ precedes t.
        /// </summary>
        public const String _EXCEPTION_CAP = "exception_cap";
        
        

        public const String _EXCEPTION_DESC = "exception_desc";
        
        

        public const String _EXCEPTION_RENDERING = "exception_rendering";
        
        

        public const String _EXCEPTION_THRESHOLD_CAP = "exception_threshold_cap";
        
        

        public const String _EXCEPTION_THRESHOLD_DESC = "exception_threshold_desc";
        
        

        public const String _EXCHANGE_CHARACTERISTICS = "exchange_characteristics";
        
        

        /// <summary>
        /// exclude_list and include_list are separate pairs.
        /// </summary>
        public const String _EXCLUDE_LIST_CAP = "exclude_list_cap";
        
        

        public const String _EXCLUDE_LIST_DESC = "exclude_list_desc";
        
        

        /// <summary>
        /// exit_Java_class sorts before exit_abap_class because J (74) precedes a (97) in ordinal
        /// order.
        /// </summary>
        public const String _EXIT = "exit";
        
        

        public const String _EXIT_JAVA_CLASS = "exit_Java_class";
        
        

        public const String _EXIT_JAVA_CLASS_LONG = "exit_Java_class_long";
        
        

        public const String _EXIT_ABAP_CLASS = "exit_abap_class";
        
        

        public const String _EXIT_ALIAS = "exit_alias";
        
        

        public const String _EXIT_TYPE = "exit_type";
        
        

        public const String _EXIT_TYPE_LONG = "exit_type_long";
        
        

        public const String _EXITS = "exits";
        
        

        public const String _EXPORT_DATA_CAP = "export_data_cap";
        
        

        public const String _EXPORT_DATA_DESC = "export_data_desc";
        
        

        /// <summary>
        /// Out of ordinal order between export_data_desc and first_Characteristic; placement does
        /// not affect lookups.
        /// </summary>
        public const String _SORTED_ALPHABETICALLY = "sorted_alphabetically";
        
        

        /// <summary>
        /// first_Characteristic and second_Characteristic keep a capital C, while their names do
        /// not.
        /// </summary>
        public const String _FIRST_CHARACTERISTIC = "first_Characteristic";
        
        

        /// <summary>
        /// first_normal_value and last_normal_value are separate from first_value and last_value.
        /// </summary>
        public const String _FIRST_NORMAL_VALUE_CAP = "first_normal_value_cap";
        
        

        public const String _FIRST_NORMAL_VALUE_DESC = "first_normal_value_desc";
        
        

        public const String _FIRST_STRUC_MEMBER_CAP = "first_struc_member_cap";
        
        

        public const String _FIRST_STRUC_MEMBER_DESC = "first_struc_member_desc";
        
        

        public const String _FIRST_VALUE_CAP = "first_value_cap";
        
        

        public const String _FIRST_VALUE_DESC = "first_value_desc";
        
        

        public const String _FLOATING_CELL_CAP = "floating_cell_cap";
        
        

        public const String _FLOATING_CELL_DESC = "floating_cell_desc";
        
        

        public const String _FORMATS = "formats";
        
        

        public const String _FREE_CHAR_CAP = "free_char_cap";
        
        

        /// <summary>
        /// full_height and full_width use the caption and description endings, not cap and desc.
        /// </summary>
        public const String _FULL_HEIGHT_CAPTION = "full_height_caption";
        
        

        public const String _FULL_HEIGHT_DESCRIPTION = "full_height_description";
        
        

        public const String _FULL_WIDTH_CAPTION = "full_width_caption";
        
        

        public const String _FULL_WIDTH_DESCRIPTION = "full_width_description";
        
        

        /// <summary>
        /// generic_client and generic_module are bare keys.
        /// </summary>
        public const String _GENERIC_CLIENT = "generic_client";
        
        

        public const String _GENERIC_MODULE = "generic_module";
        
        

        public const String _GEOMETRY_CAP = "geometry_cap";
        
        

        public const String _GEOMETRY_DESC = "geometry_desc";
        
        

        /// <summary>
        /// Comparisons appear in two families: greater_cap, greater_or_equal_cap, and the mem forms
        /// greater_equal_mem_caption and greater_than_mem_caption.
        /// </summary>
        public const String _GREATER_CAP = "greater_cap";
        
        

        public const String _GREATER_DESC = "greater_desc";
        
        

        public const String _GREATER_EQUAL_MEM_CAPTION = "greater_equal_mem_caption";
        
        

        public const String _GREATER_EQUAL_MEM_DESC = "greater_equal_mem_desc";
        
        

        public const String _GREATER_OR_EQUAL_CAP = "greater_or_equal_cap";
        
        

        public const String _GREATER_OR_EQUAL_DESC = "greater_or_equal_desc";
        
        

        public const String _GREATER_THAN_MEM_CAPTION = "greater_than_mem_caption";
        
        

        public const String _GREATER_THAN_MEM_DESC = "greater_than_mem_desc";
        
        

        public const String _GREY_WHITE_CAP = "grey_white_cap";
        
        

        /// <summary>
        /// group_ has four pairs: container, desc, design and name; group_desc_desc repeats desc.
        /// </summary>
        public const String _GROUP_CONTAINER_CAP = "group_container_cap";
        
        

        public const String _GROUP_CONTAINER_DESC = "group_container_desc";
        
        

        public const String _GROUP_DESC_CAP = "group_desc_cap";
        
        

        public const String _GROUP_DESC_DESC = "group_desc_desc";
        
        

        public const String _GROUP_DESIGN_CAP = "group_design_cap";
        
        

        public const String _GROUP_DESIGN_DESC = "group_design_desc";
        
        

        public const String _GROUP_NAME_CAP = "group_name_cap";
        
        

        public const String _GROUP_NAME_DESC = "group_name_desc";
        
        

        public const String _HALIGN = "halign";
        
        

        /// <summary>
        /// has_button_row pairs caption with desc.
        /// </summary>
        public const String _HAS_BUTTON_ROW_CAPTION = "has_button_row_caption";
        
        

        public const String _HAS_BUTTON_ROW_DESC = "has_button_row_desc";
        
        

        /// <summary>
        /// height_cap and width_cap are separate pairs.
        /// </summary>
        public const String _HEIGHT_CAP = "height_cap";
        
        

        public const String _HEIGHT_DESC = "height_desc";
        
        

        public const String _HIDDEN_CAP = "hidden_cap";
        
        

        public const String _HIDDEN_DESC = "hidden_desc";
        
        

        /// <summary>
        /// hide_the_value and hide_value are two separate pairs.
        /// </summary>
        public const String _HIDE_THE_VALUE_CAP = "hide_the_value_cap";
        
        

        public const String _HIDE_THE_VALUE_DESC = "hide_the_value_desc";
        
        

        public const String _HIDE_VALUE_CAP = "hide_value_cap";
        
        

        public const String _HIDE_VALUE_DESC = "hide_value_desc";
        
        

        /// <summary>
        /// hierarchyNodeType sorts before hierarchy_cap because N (78) precedes _ (95).
        /// </summary>
        public const String _HIERARCHYNODETYPE = "hierarchyNodeType";
        
        

        public const String _HIERARCHYNODETYPEL = "hierarchyNodeTypeL";
        
        

        /// <summary>
        /// hierarchy_ has bare id and name keys, cap and desc, and node caption and desc.
        /// </summary>
        public const String _HIERARCHY_CAP = "hierarchy_cap";
        
        

        public const String _HIERARCHY_DESC = "hierarchy_desc";
        
        

        public const String _HIERARCHY_ID = "hierarchy_id";
        
        

        public const String _HIERARCHY_NAME = "hierarchy_name";
        
        

        public const String _HIERARCHY_NODE_CAPTION = "hierarchy_node_caption";
        
        

        public const String _HIERARCHY_NODE_DESC = "hierarchy_node_desc";
        
        

        /// <summary>
        /// high_value and low_value are separate pairs.
        /// </summary>
        public const String _HIGH_VALUE_CAP = "high_value_cap";
        
        

        public const String _HIGH_VALUE_DESC = "high_value_desc";
        
        

        /// <summary>
        /// html is bare, like csv, excel, pcl, pdf and postscript.
        /// </summary>
        public const String _HTML = "html";
        
        

        public const String _ICON_CAP = "icon_cap";
        
        

        public const String _ICON_DESC = "icon_desc";
        
        

        /// <summary>
        /// icons_and_text is separate from only_icons and only_text.
        /// </summary>
        public const String _ICONS_AND_TEXT = "icons_and_text";
        
        

        public const String _IMAGE = "image";
        
        

        public const String _INACTIVE_CAP = "inactive_cap";
        
        

        public const String _INACTIVE_DESC = "inactive_desc";
        
        

        public const String _INCLUDE_COLUMN_CHARS_CAP = "include_column_chars_cap";
        
        

        public const String _INCLUDE_FREE_CHARS_CAP = "include_free_chars_cap";
        
        

        public const String _INCLUDE_LIST_CAP = "include_list_cap";
        
        

        public const String _INCLUDE_LIST_DESC = "include_list_desc";
        
        

        public const String _INCLUDE_ROW_CHARS_CAP = "include_row_chars_cap";
        
        

        public const String _INCOMPLETE_CAP = "incomplete_cap";
        
        

        public const String _INCOMPLETE_DESC = "incomplete_desc";
        
        

        public const String _INDEPENDENT_CAP = "independent_cap";
        
        

        public const String _INDEPENDENT_DESC = "independent_desc";
        
        

        /// <summary>
        /// index is a bare key.
        /// </summary>
        public const String _INDEX = "index";
        
        

        public const String _INFO_OBJECT_CAPTION = "info_object_caption";
        
        

        public const String _INFO_OBJECT_DESC = "info_object_desc";
        
        

        /// <summary>
        /// The initial_ stems are char_set, drill_level and tab.
        /// </summary>
        public const String _INITIAL_CHAR_SET_CAP = "initial_char_set_cap";
        
        

        public const String _INITIAL_CHAR_SET_DESC = "initial_char_set_desc";
        
        

        public const String _INITIAL_DRILL_LEVEL_CAP = "initial_drill_level_cap";
        
        

        public const String _INITIAL_DRILL_LEVEL_DESC = "initial_drill_level_desc";
        
        

        /// <summary>
        /// initial_tab exists bare and with cap and desc, three values in all.
        /// </summary>
        public const String _INITIAL_TAB = "initial_tab";
        
        

        public const String _INITIAL_TAB_CAP = "initial_tab_cap";
        
        

        public const String _INITIAL_TAB_DESC = "initial_tab_desc";
        
        

        public const String _INPUT_CELL_STYLE_CAP = "input_cell_style_cap";
        
        

        public const String _INPUT_CELL_STYLE_DESC = "input_cell_style_desc";
        
        

        public const String _INTEGER = "integer";
        
        

        public const String _INTEGRATED_CAP = "integrated_cap";
        
        

        /// <summary>
        /// interval_mem high and low member values end in short cut-offs, _c and _d and _ca and
        /// _de; the names copy them exactly.
        /// </summary>
        public const String _INTERVAL_MEM_CAPTION = "interval_mem_caption";
        
        

        public const String _INTERVAL_MEM_DESC = "interval_mem_desc";
        
        

        public const String _INTERVAL_MEM_HIGH_MEMBER_C = "interval_mem_high_member_c";
        
        

        public const String _INTERVAL_MEM_HIGH_MEMBER_D = "interval_mem_high_member_d";
        
        

        public const String _INTERVAL_MEM_LOW_MEMBER_CA = "interval_mem_low_member_ca";
        
        

        public const String _INTERVAL_MEM_LOW_MEMBER_DE = "interval_mem_low_member_de";
        
        

        public const String _ITEM_FOCUS_AREA_CAP = "item_focus_area_cap";
        
        

        public const String _ITEM_PROPERTIES_CAP = "item_properties_cap";
        
        

        public const String _ITEM_PROPERTIES_DESC = "item_properties_desc";
        
        

        /// <summary>
        /// keyfig_1, keyfig_2 and keyfig_def sort before keyfigure because _ precedes u.
        /// </summary>
        public const String _KEYFIG_1_CAP = "keyfig_1_cap";
        
        

        public const String _KEYFIG_1_DESC = "keyfig_1_desc";
        
        

        public const String _KEYFIG_2_CAP = "keyfig_2_cap";
        
        

        public const String _KEYFIG_2_DESC = "keyfig_2_desc";
        
        

        public const String _KEYFIG_DEF_CAP = "keyfig_def_cap";
        
        

        public const String _KEYFIG_DEF_DESC = "keyfig_def_desc";
        
        

        public const String _KEYFIGURE_CAP = "keyfigure_cap";
        
        

        public const String _KEYFIGURE_DESC = "keyfigure_desc";
        
        

        public const String _KEYFIGURE_PROPERTIES_CAP = "keyfigure_properties_cap";
        
        

        public const String _KEYFIGURE_PROPERTIES_DESC = "keyfigure_properties_desc";
        
        

        public const String _LAST_NORMAL_VALUE_CAP = "last_normal_value_cap";
        
        

        public const String _LAST_NORMAL_VALUE_DESC = "last_normal_value_desc";
        
        

        public const String _LAST_VALUE_CAP = "last_value_cap";
        
        

        public const String _LAST_VALUE_DESC = "last_value_desc";
        
        

        /// <summary>
        /// launch_broadcaster is a prefix of launch_broadcaster_java.
        /// </summary>
        public const String _LAUNCH_BROADCASTER = "launch_broadcaster";
        
        

        public const String _LAUNCH_BROADCASTER_JAVA = "launch_broadcaster_java";
        
        

        /// <summary>
        /// layout_ has auto, cap, matrix, setup and type keys; the bare layout_cap has no desc.
        /// </summary>
        public const String _LAYOUT_AUTO_CAP = "layout_auto_cap";
        
        

        public const String _LAYOUT_AUTO_DESC = "layout_auto_desc";
        
        

        public const String _LAYOUT_CAP = "layout_cap";
        
        

        public const String _LAYOUT_MATRIX_CAP = "layout_matrix_cap";
        
        

        public const String _LAYOUT_MATRIX_DESC = "layout_matrix_desc";
        
        

        public const String _LAYOUT_SETUP_CAP = "layout_setup_cap";
        
        

        public const String _LAYOUT_SETUP_DESC = "layout_setup_desc";
        
        

        /// <summary>
        /// layout_type_cap and desc are interleaved with the colfl, grid and rowfl option pairs by
        /// sort order.
        /// </summary>
        public const String _LAYOUT_TYPE_CAP = "layout_type_cap";
        
        

        public const String _LAYOUT_TYPE_COLFL_CAP = "layout_type_colfl_cap";
        
        

        public const String _LAYOUT_TYPE_COLFL_DESC = "layout_type_colfl_desc";
        
        

        public const String _LAYOUT_TYPE_DESC = "layout_type_desc";
        
        

        public const String _LAYOUT_TYPE_GRID_CAP = "layout_type_grid_cap";
        
        

        public const String _LAYOUT_TYPE_GRID_DESC = "layout_type_grid_desc";
        
        

        public const String _LAYOUT_TYPE_ROWFL_CAP = "layout_type_rowfl_cap";
        
        

        public const String _LAYOUT_TYPE_ROWFL_DESC = "layout_type_rowfl_desc";
        
        

        /// <summary>
        /// less_ mirrors the greater_ families with cap, or_equal and the mem forms.
        /// </summary>
        public const String _LESS_CAP = "less_cap";
        
        

        public const String _LESS_DESC = "less_desc";
        
        

        public const String _LESS_EQUAL_MEM_CAPTION = "less_equal_mem_caption";
        
        

        public const String _LESS_EQUAL_MEM_DESC = "less_equal_mem_desc";
        
        

        public const String _LESS_OR_EQUAL_CAP = "less_or_equal_cap";
        
        

        public const String _LESS_OR_EQUAL_DESC = "less_or_equal_desc";
        
        

        public const String _LESS_THAN_MEM_CAPTION = "less_than_mem_caption";
        
        

        public const String _LESS_THAN_MEM_DESC = "less_than_mem_desc";
        
        

        /// <summary>
        /// linked_data_desc sorts before linked_data_list because d precedes l.
        /// </summary>
        public const String _LINKED_DATA_CAP = "linked_data_cap";
        
        

        public const String _LINKED_DATA_DESC = "linked_data_desc";
        
        

        public const String _LINKED_DATA_LIST_CAP = "linked_data_list_cap";
        
        

        public const String _LINKED_DATA_LIST_DESC = "linked_data_list_desc";
        
        

        public const String _LIST_OF_DATACELL_COND_CAP = "list_of_datacell_cond_cap";
        
        

        public const String _LIST_OF_DATACELL_COND_DESC = "list_of_datacell_cond_desc";
        
        

        /// <summary>
        /// literal and literal_member both pair caption with desc.
        /// </summary>
        public const String _LITERAL_CAPTION = "literal_caption";
        
        

        public const String _LITERAL_DESC = "literal_desc";
        
        

        public const String _LITERAL_MEMBER_CAPTION = "literal_member_caption";
        
        

        public const String _LITERAL_MEMBER_DESC = "literal_member_desc";
        
        

        /// <summary>
        /// load_cap and save_cap are separate pairs.
        /// </summary>
        public const String _LOAD_CAP = "load_cap";
        
        

        public const String _LOAD_DESC = "load_desc";
        
        

        public const String _LOW_VALUE_CAP = "low_value_cap";
        
        

        public const String _LOW_VALUE_DESC = "low_value_desc";
        
        

        /// <summary>
        /// max_detail and min_detail are separate from maximum and minimum.
        /// </summary>
        public const String _MAX_DETAIL_CAP = "max_detail_cap";
        
        

        public const String _MAX_DETAIL_DESC = "max_detail_desc";
        
        

        public const String _MAX_SUMMARY_CHAR_CAP = "max_summary_char_cap";
        
        

        public const String _MAX_SUMMARY_CHAR_DESC = "max_summary_char_desc";
        
        

        public const String _MAXIMUM_CAP = "maximum_cap";
        
        

        public const String _MAXIMUM_DESC = "maximum_desc";
        
        

        public const String _MEDIAN_CAP = "median_cap";
        
        

        public const String _MEDIAN_DESC = "median_desc";
        
        

        public const String _MEDIAN_NORMAL_CAP = "median_normal_cap";
        
        

        public const String _MEDIAN_NORMAL_DESC = "median_normal_desc";
        
        

        /// <summary>
        /// member_ has cap and desc, plus name, present_list and presentation keys.
        /// </summary>
        public const String _MEMBER_CAP = "member_cap";
        
        

        public const String _MEMBER_DESC = "member_desc";
        
        

        public const String _MEMBER_NAME_CAPTION = "member_name_caption";
        
        

        public const String _MEMBER_NAME_DESC = "member_name_desc";
        
        

        public const String _MEMBER_PRESENT_LIST_CAP = "member_present_list_cap";
        
        

        public const String _MEMBER_PRESENT_LIST_DESC = "member_present_list_desc";
        
        

        public const String _MEMBER_PRESENTATION_CAPT = "member_presentation_capt";
        
        

        public const String _MEMBER_PRESENTATION_DESC = "member_presentation_desc";
        
        

        public const String _MEMBERS_EXIT_CAPTION = "members_exit_caption";
        
        

        public const String _MEMBERS_EXIT_DESC = "members_exit_desc";
        
        

        /// <summary>
        /// menu_ keys include container, element, has_ellipsis and separator_above; element has
        /// action, display, folder and name variants.
        /// </summary>
        public const String _MENU_AND_TOOLBAR_CAP = "menu_and_toolbar_cap";
        
        

        public const String _MENU_CONTAINER = "menu_container";
        
        

        public const String _MENU_ELEMENT = "menu_element";
        
        

        public const String _MENU_ELEMENT_ACTION = "menu_element_action";
        
        

        public const String _MENU_ELEMENT_DISPLAY_CAP = "menu_element_display_cap";
        
        

        public const String _MENU_ELEMENT_DISPLAY_DESC = "menu_element_display_desc";
        
        

        public const String _MENU_ELEMENT_FOLDER = "menu_element_folder";
        
        

        public const String _MENU_ELEMENT_NAME = "menu_element_name";
        
        

        public const String _MENU_HAS_ELLIPSIS = "menu_has_ellipsis";
        
        

        public const String _MENU_SEPARATOR_ABOVE = "menu_separator_above";
        
        

        public const String _MIN_DETAIL_CAP = "min_detail_cap";
        
        

        public const String _MIN_DETAIL_DESC = "min_detail_desc";
        
        

        public const String _MINIMUM_CAP = "minimum_cap";
        
        

        public const String _MINIMUM_DESC = "minimum_desc";
        
        

        /// <summary>
        /// mod_ has client_selections, name, prop_list, reference and targets; modification_cap is
        /// separate.
        /// </summary>
        public const String _MOD_CLIENT_SELECTIONS = "mod_client_selections";
        
        

        public const String _MOD_NAME_CAP = "mod_name_cap";
        
        

        public const String _MOD_PROP_LIST_CAP = "mod_prop_list_cap";
        
        

        public const String _MOD_REFERENCE_CAP = "mod_reference_cap";
        
        

        public const String _MOD_REFERENCE_DESC = "mod_reference_desc";
        
        

        public const String _MOD_TARGETS = "mod_targets";
        
        

        public const String _MODIFICATION_CAP = "modification_cap";
        
        

        /// <summary>
        /// module_list and module_select are bare keys.
        /// </summary>
        public const String _MODULE_LIST = "module_list";
        
        

        public const String _MODULE_SELECT = "module_select";
        
        

        /// <summary>
        /// moving_average and normal_moving_average are separate pairs.
        /// </summary>
        public const String _MOVING_AVERAGE_CAP = "moving_average_cap";
        
        

        public const String _MOVING_AVERAGE_DESC = "moving_average_desc";
        
        

        public const String _MULTI_DATA_CELL_PROP_CAP = "multi_data_cell_prop_cap";
        
        

        public const String _MULTI_DATA_CELL_PROP_DESC = "multi_data_cell_prop_desc";
        
        

        /// <summary>
        /// multiple_cap pairs with single_cap only by meaning; neither has a desc here.
        /// </summary>
        public const String _MULTIPLE_CAP = "multiple_cap";
        
        

        /// <summary>
        /// name is a prefix of name_expression.
        /// </summary>
        public const String _NAME = "name";
        
        

        public const String _NAME_EXPRESSION = "name_expression";
        
        

        /// <summary>
        /// nav_ has block_content, characteristic_sel and free_char_sorting keys.
        /// </summary>
        public const String _NAV_BLOCK_CONTENT_CAP = "nav_block_content_cap";
        
        

        public const String _NAV_BLOCK_CONTENT_DESC = "nav_block_content_desc";
        
        

        public const String _NAV_CHARACTERISTIC_SEL = "nav_characteristic_sel";
        
        

        public const String _NAV_FREE_CHAR_SORTING = "nav_free_char_sorting";
        
        

        /// <summary>
        /// navi_state sorts after nav_ because _ precedes i.
        /// </summary>
        public const String _NAVI_STATE_CAPTION = "navi_state_caption";
        
        

        public const String _NAVI_STATE_DESC = "navi_state_desc";
        
        

        public const String _NEW_ACTIVE_STATE = "new_active_state";
        
        

        /// <summary>
        /// new_line_pos and new_lines_count differ by an s.
        /// </summary>
        public const String _NEW_LINE_POS_CAP = "new_line_pos_cap";
        
        

        public const String _NEW_LINE_POS_DESC = "new_line_pos_desc";
        
        

        public const String _NEW_LINES_COUNT_CAP = "new_lines_count_cap";
        
        

        public const String _NEW_LINES_COUNT_DESC = "new_lines_count_desc";
        
        

        /// <summary>
        /// no_list_calculation_cap sorts before no_list_cap because l precedes p.
        /// </summary>
        public const String _NO_LIST_CALCULATION_CAP = "no_list_calculation_cap";
        
        

        public const String _NO_LIST_CALCULATION_DESC = "no_list_calculation_desc";
        
        

        public const String _NO_LIST_CAP = "no_list_cap";
        
        

        public const String _NO_LIST_DESC = "no_list_desc";
        
        

        /// <summary>
        /// none_cap and desc are separate from axis_to_apply_none_cap.
        /// </summary>
        public const String _NONE_CAP = "none_cap";
        
        

        public const String _NONE_DESC = "none_desc";
        
        

        /// <summary>
        /// The desc values use norm_ while the caps use normalize_, so the stems do not match
        /// across a pair.
        /// </summary>
        public const String _NORM_GRAND_RESULT_DESC = "norm_grand_result_desc";
        
        

        public const String _NORM_GROUP_RESULT_DESC = "norm_group_result_desc";
        
        

        public const String _NORMAL_COUNTER_CAP = "normal_counter_cap";
        
        

        public const String _NORMAL_COUNTER_DESC = "normal_counter_desc";
        
        

        public const String _NORMAL_MOVING_AVERAGE_CAP = "normal_moving_average_cap";
        
        

        public const String _NORMAL_MOVING_AVERAGE_DESC = "normal_moving_average_desc";
        
        

        public const String _NORMALIZE_GRAND_RESULT_CAP = "normalize_grand_result_cap";
        
        

        public const String _NORMALIZE_GROUP_RESULT_CAP = "normalize_group_result_cap";
        
        

        public const String _NOT_BETWEEN_CAP = "not_between_cap";
        
        

        public const String _NOT_BETWEEN_DESC = "not_between_desc";
        
        

        public const String _NOT_EQUAL_CAP = "not_equal_cap";
        
        

        public const String _NOT_EQUAL_DESC = "not_equal_desc";
        
        

        /// <summary>
        /// object_name, object_type and objstate are separate pairs.
        /// </summary>
        public const String _OBJECT_NAME_CAP = "object_name_cap";
        
        

        public const String _OBJECT_NAME_DESC = "object_name_desc";
        
        

        public const String _OBJECT_TYPE_CAP = "object_type_cap";
        
        

        public const String _OBJECT_TYPE_DESC = "object_type_desc";
        
        

        public const String _OBJSTATE_CAP = "objstate_cap";
        
        

        public const String _OBJSTATE_DESC = "objstate_desc";
        
        

        /// <summary>
        /// olympik_rank and rank are separate pairs.
        /// </summary>
        public const String _OLYMPIK_RANK_CAP = "olympik_rank_cap";
        
        

        public const String _OLYMPIK_RANK_DESC = "olympik_rank_desc";
        
        

        public const String _ONLY_HIERARCHY_CAP = "only_hierarchy_cap";
        
        

        public const String _ONLY_HIERARCHY_DESC = "only_hierarchy_desc";
        
        

        /// <summary>
        /// only_ has hierarchy, icons, menu, text and toolbar keys.
        /// </summary>
        public const String _ONLY_ICONS = "only_icons";
        
        

        public const String _ONLY_MENU_CAP = "only_menu_cap";
        
        

        public const String _ONLY_TEXT = "only_text";
        
        

        public const String _ONLY_TOOLBAR_CAP = "only_toolbar_cap";
        
        

        /// <summary>
        /// open_doc_list_dialog_cap spells dialog in full; the state load and save keys use dlg.
        /// </summary>
        public const String _OPEN_DOC_LIST_DIALOG_CAP = "open_doc_list_dialog_cap";
        
        

        public const String _OPEN_STATE_LOAD_DLG = "open_state_load_dlg";
        
        

        public const String _OPEN_STATE_SAVE_DLG = "open_state_save_dlg";
        
        

        /// <summary>
        /// override_axis mirrors the cont_axis keys, with desc_desc repeated the same way.
        /// </summary>
        public const String _OVERRIDE_AXIS_DESC_CAP = "override_axis_desc_cap";
        
        

        public const String _OVERRIDE_AXIS_DESC_DESC = "override_axis_desc_desc";
        
        

        public const String _OVERRIDE_AXIS_LABEL_CAP = "override_axis_label_cap";
        
        

        public const String _OVERRIDE_AXIS_LABEL_DESC = "override_axis_label_desc";
        
        

        public const String _OVERWRITE = "overwrite";
        
        

        /// <summary>
        /// page_mode_cap is separate from paging_type_columns and rows.
        /// </summary>
        public const String _PAGE_MODE_CAP = "page_mode_cap";
        
        

        public const String _PAGING_TYPE_COLUMNS = "paging_type_columns";
        
        

        public const String _PAGING_TYPE_ROWS = "paging_type_rows";
        
        

        /// <summary>
        /// parameter is a prefix of parameter_array and parameter_list.
        /// </summary>
        public const String _PARAMETER = "parameter";
        
        

        public const String _PARAMETER_ARRAY = "parameter_array";
        
        

        public const String _PARAMETER_LIST = "parameter_list";
        
        

        public const String _PATTERN_MEM_CAPTION = "pattern_mem_caption";
        
        

        public const String _PATTERN_MEM_DESC = "pattern_mem_desc";
        
        

        public const String _PCL = "pcl";
        
        

        public const String _PDF = "pdf";
        
        

        /// <summary>
        /// pgd_ has default, headline and tabs.
        /// </summary>
        public const String _PGD_DEFAULT = "pgd_default";
        
        

        public const String _PGD_HEADLINE = "pgd_headline";
        
        

        public const String _PGD_TABS = "pgd_tabs";
        
        

        /// <summary>
        /// Unnumbered pgr_item_ keys, separate from the numbered ones at the top.
        /// </summary>
        public const String _PGR_ITEM_CELL_CONTENT = "pgr_item_cell_content";
        
        

        public const String _PGR_ITEM_INNER_APPEARANCE = "pgr_item_inner_appearance";
        
        

        /// <summary>
        /// placeholder is a prefix of placeholder_list.
        /// </summary>
        public const String _PLACEHOLDER = "placeholder";
        
        

        public const String _PLACEHOLDER_LIST = "placeholder_list";
        
        

        public const String _PLAIN_HTML_CAP = "plain_html_cap";
        
        

        public const String _PLAIN_HTML_DESC = "plain_html_desc";
        
        

        /// <summary>
        /// planningFunction and planningSequence each have a Desc form and are camel case, unlike
        /// ExecPlanningFunction.
        /// </summary>
        public const String _PLANNINGFUNCTION = "planningFunction";
        
        

        public const String _PLANNINGFUNCTIONDESC = "planningFunctionDesc";
        
        

        public const String _PLANNINGSEQUENCE = "planningSequence";
        
        

        public const String _PLANNINGSEQUENCEDESC = "planningSequenceDesc";
        
        

        /// <summary>
        /// planning_enabled sorts after planningSequenceDesc because S precedes _.
        /// </summary>
        public const String _PLANNING_ENABLED_CAP = "planning_enabled_cap";
        
        

        public const String _PLANNING_ENABLED_DESC = "planning_enabled_desc";
        
        

        public const String _POSTSCRIPT = "postscript";
        
        

        public const String _PREDEFINED_CAP = "predefined_cap";
        
        

        public const String _PREDEFINED_DESC = "predefined_desc";
        
        

        public const String _PREVIEW_CAP = "preview_cap";
        
        

        /// <summary>
        /// prop_group_display and prop_set are separate from properties and property keys.
        /// </summary>
        public const String _PROP_GROUP_DISPLAY = "prop_group_display";
        
        

        public const String _PROP_SET_CAP = "prop_set_cap";
        
        

        public const String _PROP_SET_DESC = "prop_set_desc";
        
        

        /// <summary>
        /// properties_ sorts before property_ because i precedes y.
        /// </summary>
        public const String _PROPERTIES_LIST_CAP = "properties_list_cap";
        
        

        public const String _PROPERTIES_LIST_DESC = "properties_list_desc";
        
        

        public const String _PROPERTIES_SOURCE_CAP = "properties_source_cap";
        
        

        public const String _PROPERTIES_SOURCE_DESC = "properties_source_desc";
        
        

        public const String _PROPERTY_CAP = "property_cap";
        
        

        public const String _PROPERTY_DESC = "property_desc";
        
        

        public const String _PROPERTY_NAME_CAP = "property_name_cap";
        
        

        public const String _PROPERTY_NAME_DESC = "property_name_desc";
        
        

        public const String _PROPERTY_PARENT_CAP = "property_parent_cap";
        
        

        public const String _PROPERTY_PARENT_DESC = "property_parent_desc";
        
        

        /// <summary>
        /// query_view with an underscore sorts before queryview because _ precedes v.
        /// </summary>
        public const String _QUERY_VIEW_DATA_PROV_REF = "query_view_data_prov_ref";
        
        

        public const String _QUERYVIEW_PROPERTIES_CAP = "queryview_properties_cap";
        
        

        public const String _QUERYVIEW_PROPERTIES_DESC = "queryview_properties_desc";
        
        

        /// <summary>
        /// range_mem_ has member, operator and sign pairs.
        /// </summary>
        public const String _RANGE_MEM_MEMBER_CAPTION = "range_mem_member_caption";
        
        

        public const String _RANGE_MEM_MEMBER_DESC = "range_mem_member_desc";
        
        

        public const String _RANGE_MEM_OPERATOR_CAPTION = "range_mem_operator_caption";
        
        

        public const String _RANGE_MEM_OPERATOR_DESC = "range_mem_operator_desc";
        
        

        public const String _RANGE_MEM_SIGN_CAPTION = "range_mem_sign_caption";
        
        

        public const String _RANGE_MEM_SIGN_DESC = "range_mem_sign_desc";
        
        

        public const String _RANK_CAP = "rank_cap";
        
        

        public const String _RANK_DESC = "rank_desc";
        
        

        public const String _REDIRECT_URL_CAP = "redirect_url_cap";
        
        

        public const String _REDIRECT_URL_DESC = "redirect_url_desc";
        
        

        /// <summary>
        /// refreshData, resetData and saveData are camel case.
        /// </summary>
        public const String _REFRESHDATA = "refreshData";
        
        

        public const String _REMOVE_DRILL_DOWN = "remove_drill_down";
        
        

        public const String _REPEATED_TEXTS_CAP = "repeated_texts_cap";
        
        

        public const String _REPEATED_TEXTS_DESC = "repeated_texts_desc";
        
        

        public const String _RESETDATA = "resetData";
        
        

        /// <summary>
        /// result_alignm_bottom shortens alignment, while result_alignment_top does not.
        /// </summary>
        public const String _RESULT_ALIGNM_BOTTOM_CAP = "result_alignm_bottom_cap";
        
        

        public const String _RESULT_ALIGNM_BOTTOM_DESC = "result_alignm_bottom_desc";
        
        

        public const String _RESULT_ALIGNMENT_CAP = "result_alignment_cap";
        
        

        public const String _RESULT_ALIGNMENT_DESC = "result_alignment_desc";
        
        

        public const String _RESULT_ALIGNMENT_TOP_CAP = "result_alignment_top_cap";
        
        

        public const String _RESULT_ALIGNMENT_TOP_DESC = "result_alignment_top_desc";
        
        

        /// <summary>
        /// result_calc_on_value and result_calculation are separate pairs.
        /// </summary>
        public const String _RESULT_CALC_ON_VALUE_CAP = "result_calc_on_value_cap";
        
        

        public const String _RESULT_CALC_ON_VALUE_DESC = "result_calc_on_value_desc";
        
        

        public const String _RESULT_CALCULATION_CAP = "result_calculation_cap";
        
        

        public const String _RESULT_CALCULATION_DESC = "result_calculation_desc";
        
        

        /// <summary>
        /// result_refresh_mode differs from set_resultset_refresh_mode.
        /// </summary>
        public const String _RESULT_REFRESH_MODE = "result_refresh_mode";
        
        

        /// <summary>
        /// result_visib_ option pairs precede result_visibility because _ precedes i.
        /// </summary>
        public const String _RESULT_VISIB_COND_DESC = "result_visib_cond_desc";
        
        

        public const String _RESULT_VISIB_HIDDEN_CAP = "result_visib_hidden_cap";
        
        

        public const String _RESULT_VISIB_HIDDEN_DESC = "result_visib_hidden_desc";
        
        

        public const String _RESULT_VISIB_VISIBLE_CAP = "result_visib_visible_cap";
        
        

        public const String _RESULT_VISIB_VISIBLE_DESC = "result_visib_visible_desc";
        
        

        public const String _RESULT_VISIBILITY_CAP = "result_visibility_cap";
        
        

        public const String _RESULT_VISIBILITY_COND_CAP = "result_visibility_cond_cap";
        
        

        public const String _RESULT_VISIBILITY_DESC = "result_visibility_desc";
        
        

        /// <summary>
        /// round_borders and roundtrip differ by the underscore.
        /// </summary>
        public const String _ROUND_BORDERS = "round_borders";
        
        

        public const String _ROUNDTRIP = "roundtrip";
        
        

        /// <summary>
        /// row is bare, and also a prefix of row_numbers and rowlist.
        /// </summary>
        public const String _ROW = "row";
        
        

        public const String _ROW_NUMBERS_CAP = "row_numbers_cap";
        
        

        public const String _ROW_NUMBERS_DESC = "row_numbers_desc";
        
        

        public const String _ROWLIST = "rowlist";
        
        

        public const String _ROWS_AND_FREE_CHAR_CAP = "rows_and_free_char_cap";
        
        

        public const String _ROWS_CHAR_CAP = "rows_char_cap";
        
        

        public const String _ROWSPAN = "rowspan";
        
        

        public const String _RUNTIME_CAP = "runtime_cap";
        
        

        public const String _SAVEDATA = "saveData";
        
        

        /// <summary>
        /// save_as, save_cap and save_desc follow saveData because D precedes _.
        /// </summary>
        public const String _SAVE_AS_CAP = "save_as_cap";
        
        

        public const String _SAVE_AS_DESC = "save_as_desc";
        
        

        public const String _SAVE_CAP = "save_cap";
        
        

        public const String _SAVE_DESC = "save_desc";
        
        

        public const String _SAVE_VIEW = "save_view";
        
        

        /// <summary>
        /// scaling_fac and scaling_factor are two separate pairs.
        /// </summary>
        public const String _SCALING_FAC_CAP = "scaling_fac_cap";
        
        

        public const String _SCALING_FAC_DESC = "scaling_fac_desc";
        
        

        public const String _SCALING_FACTOR_CAP = "scaling_factor_cap";
        
        

        public const String _SCALING_FACTOR_DESC = "scaling_factor_desc";
        
        

        public const String _SCRIPT_CAP = "script_cap";
        
        

        public const String _SCRIPT_DESC = "script_desc";
        
        

        public const String _SECOND_CHARACTERISTIC = "second_Characteristic";
        
        

        public const String _SECOND_STRUC_MEMBER_CAP = "second_struc_member_cap";
        
        

        public const String _SECOND_STRUC_MEMBER_DESC = "second_struc_member_desc";
        
        

        /// <summary>
        /// select_cols is bare, while select_rows_cap ends in cap.
        /// </summary>
        public const String _SELECT_COLS = "select_cols";
        
        

        public const String _SELECT_ROWS_CAP = "select_rows_cap";
        
        

        public const String _SELECT_STD_CAP = "select_std_cap";
        
        

        public const String _SELECT_STD_DESC = "select_std_desc";
        
        

        /// <summary>
        /// selection and selections are separate caption and desc pairs.
        /// </summary>
        public const String _SELECTION_CAPTION = "selection_caption";
        
        

        public const String _SELECTION_DESC = "selection_desc";
        
        

        public const String _SELECTIONS_CAPTION = "selections_caption";
        
        

        public const String _SELECTIONS_DESC = "selections_desc";
        
        

        /// <summary>
        /// selectorDPRef sorts after selections because i precedes o.
        /// </summary>
        public const String _SELECTORDPREF = "selectorDPRef";
        
        

        /// <summary>
        /// Camel case, separate from the set_selection_state keys.
        /// </summary>
        public const String _SETSELECTIONSTATESIMPLE = "setSelectionStateSimple";
        
        

        /// <summary>
        /// set_Drill_State sorts before set_attributes because D precedes a.
        /// </summary>
        public const String _SET_DRILL_STATE = "set_Drill_State";
        
        

        public const String _SET_ATTRIBUTES_CAP = "set_attributes_cap";
        
        

        public const String _SET_ATTRIBUTES_DESC = "set_attributes_desc";
        
        

        public const String _SET_AXIS_HIERARCHY_CAP = "set_axis_hierarchy_cap";
        
        

        public const String _SET_AXIS_HIERARCHY_DESC = "set_axis_hierarchy_desc";
        
        

        public const String _SET_CONDITION_CAP = "set_condition_cap";
        
        

        public const String _SET_CONDITION_DESC = "set_condition_desc";
        
        

        public const String _SET_CONDITION_STATE_CAP = "set_condition_state_cap";
        
        

        public const String _SET_CONDITION_STATE_DESC = "set_condition_state_desc";
        
        

        public const String _SET_DATA_CELL_PROPS_CAP = "set_data_cell_props_cap";
        
        

        public const String _SET_DATA_CELL_PROPS_DESC = "set_data_cell_props_desc";
        
        

        public const String _SET_DATA_ENTRY_MODE_CAP = "set_data_entry_mode_cap";
        
        

        public const String _SET_DATA_ENTRY_MODE_DESC = "set_data_entry_mode_desc";
        
        

        public const String _SET_EXCEPTION_CAP = "set_exception_cap";
        
        

        public const String _SET_EXCEPTION_DESC = "set_exception_desc";
        
        

        public const String _SET_EXCEPTION_STATE_CAP = "set_exception_state_cap";
        
        

        public const String _SET_EXCEPTION_STATE_DESC = "set_exception_state_desc";
        
        

        public const String _SET_HIERARCHY = "set_hierarchy";
        
        

        public const String _SET_MODULE_STATE = "set_module_state";
        
        

        public const String _SET_NODE_ALIGNMENT_CAP = "set_node_alignment_cap";
        
        

        public const String _SET_NODE_ALIGNMENT_DESC = "set_node_alignment_desc";
        
        

        public const String _SET_PRESENTATION_CAP = "set_presentation_cap";
        
        

        public const String _SET_PRESENTATION_DESC = "set_presentation_desc";
        
        

        public const String _SET_RESULT_ALIGNMENT_CAP = "set_result_alignment_cap";
        
        

        public const String _SET_RESULT_ALIGNMENT_DESC = "set_result_alignment_desc";
        
        

        public const String _SET_RESULT_VISIBILITY_CAP = "set_result_visibility_cap";
        
        

        public const String _SET_RESULTSET_REFRESH_MODE = "set_resultset_refresh_mode";
        
        

        public const String _SET_RESUTL_VISIBILITY_DESC = "set_resutl_visibility_desc";
        
        

        /// <summary>
        /// set_selection_state is a prefix of its _bind and _dp variants.
        /// </summary>
        public const String _SET_SELECTION_STATE = "set_selection_state";
        
        

        public const String _SET_SELECTION_STATE_BIND = "set_selection_state_bind";
        
        

        public const String _SET_SELECTION_STATE_DP = "set_selection_state_dp";
        
        

        public const String _SET_SIGN_PRESENTATION_CAP = "set_sign_presentation_cap";
        
        

        public const String _SET_SIGN_PRESENTATION_DESC = "set_sign_presentation_desc";
        
        

        public const String _SET_SORTING_CAP = "set_sorting_cap";
        
        

        public const String _SET_SORTING_DESC = "set_sorting_desc";
        
        

        public const String _SET_ZERO_PRESENTATION_CAP = "set_zero_presentation_cap";
        
        

        public const String _SET_ZERO_PRESENTATION_DESC = "set_zero_presentation_desc";
        
        

        /// <summary>
        /// si_me_exit and si_me_mem pair caption with desc.
        /// </summary>
        public const String _SI_ME_EXIT_CAPTION = "si_me_exit_caption";
        
        

        public const String _SI_ME_EXIT_DESC = "si_me_exit_desc";
        
        

        public const String _SI_ME_MEM_CAPTION = "si_me_mem_caption";
        
        

        public const String _SI_ME_MEM_DESC = "si_me_mem_desc";
        
        

        /// <summary>
        /// sign_ has after_number, before_number, brackets and presentation pairs.
        /// </summary>
        public const String _SIGN_AFTER_NUMBER_CAP = "sign_after_number_cap";
        
        

        public const String _SIGN_AFTER_NUMBER_DESC = "sign_after_number_desc";
        
        

        public const String _SIGN_BEFORE_NUMBER_CAP = "sign_before_number_cap";
        
        

        public const String _SIGN_BEFORE_NUMBER_DESC = "sign_before_number_desc";
        
        

        public const String _SIGN_BRACKETS_CAP = "sign_brackets_cap";
        
        

        public const String _SIGN_BRACKETS_DESC = "sign_brackets_desc";
        
        

        public const String _SIGN_PRESENTATION_CAP = "sign_presentation_cap";
        
        

        public const String _SIGN_PRESENTATION_DESC = "sign_presentation_desc";
        
        

        /// <summary>
        /// single_ has cap, group, module, refresh, value and with_cmds keys.
        /// </summary>
        public const String _SINGLE_CAP = "single_cap";
        
        

        public const String _SINGLE_GROUP_CAP = "single_group_cap";
        
        

        public const String _SINGLE_GROUP_DESC = "single_group_desc";
        
        

        public const String _SINGLE_MODULE = "single_module";
        
        

        public const String _SINGLE_REFRESH = "single_refresh";
        
        

        public const String _SINGLE_VALUE_CAP = "single_value_cap";
        
        

        public const String _SINGLE_VALUE_DESC = "single_value_desc";
        
        

        public const String _SINGLE_WITH_CMDS_CAP = "single_with_cmds_cap";
        
        

        /// <summary>
        /// sortType sorts before sort_by because T precedes _.
        /// </summary>
        public const String _SORTTYPE = "sortType";
        
        

        public const String _SORTTYPEHIERARCHY = "sortTypeHierarchy";
        
        

        public const String _SORTTYPEMEMBERS = "sortTypeMembers";
        
        

        public const String _SORTTYPESELECTION = "sortTypeSelection";
        
        

        public const String _SORTTYPEVALUE = "sortTypeValue";
        
        

        /// <summary>
        /// sort_by_ has attr_mem, char_mem, default, hierarchy, selection and value pairs.
        /// </summary>
        public const String _SORT_BY_ATTR_MEM_CAP = "sort_by_attr_mem_cap";
        
        

        public const String _SORT_BY_ATTR_MEM_DESC = "sort_by_attr_mem_desc";
        
        

        public const String _SORT_BY_CHAR_MEM_CAP = "sort_by_char_mem_cap";
        
        

        public const String _SORT_BY_CHAR_MEM_DESC = "sort_by_char_mem_desc";
        
        

        public const String _SORT_BY_DEFAULT_CAP = "sort_by_default_cap";
        
        

        public const String _SORT_BY_DEFAULT_DESC = "sort_by_default_desc";
        
        

        public const String _SORT_BY_HIERARCHY_CAP = "sort_by_hierarchy_cap";
        
        

        public const String _SORT_BY_HIERARCHY_DESC = "sort_by_hierarchy_desc";
        
        

        public const String _SORT_BY_SELECTION_CAP = "sort_by_selection_cap";
        
        

        public const String _SORT_BY_SELECTION_DESC = "sort_by_selection_desc";
        
        

        public const String _SORT_BY_VALUE_CAP = "sort_by_value_cap";
        
        

        public const String _SORT_BY_VALUE_DESC = "sort_by_value_desc";
        
        

        public const String _SORTING_TYPE_CAP = "sorting_type_cap";
        
        

        public const String _SORTING_TYPE_DESC = "sorting_type_desc";
        
        

        public const String _STANDARD_GRID = "standard_grid";
        
        

        public const String _START_WIZARD = "start_wizard";
        
        

        /// <summary>
        /// store_bookmark_dialog is a prefix of its desc value.
        /// </summary>
        public const String _STORE_BOOKMARK_DIALOG = "store_bookmark_dialog";
        
        

        public const String _STORE_BOOKMARK_DIALOG_DESC = "store_bookmark_dialog_desc";
        
        

        public const String _STRING = "string";
        
        

        /// <summary>
        /// struc_member, struct_context and structure are three separate stems.
        /// </summary>
        public const String _STRUC_MEMBER_PROP_CAP = "struc_member_prop_cap";
        
        

        public const String _STRUC_MEMBER_PROP_DESC = "struc_member_prop_desc";
        
        

        public const String _STRUCT_CONTEXT_CAP = "struct_context_cap";
        
        

        public const String _STRUCT_CONTEXT_DESC = "struct_context_desc";
        
        

        public const String _STRUCT_CONTEXT_LIST_CAP = "struct_context_list_cap";
        
        

        public const String _STRUCT_CONTEXT_LIST_DESC = "struct_context_list_desc";
        
        

        public const String _STRUCT_CONTEXT_MEMBER_CAP = "struct_context_member_cap";
        
        

        public const String _STRUCT_CONTEXT_MEMBER_DESC = "struct_context_member_desc";
        
        

        public const String _STRUCT_CONTEXT_TARGET_CAP = "struct_context_target_cap";
        
        

        public const String _STRUCT_CONTEXT_TARGET_DESC = "struct_context_target_desc";
        
        

        public const String _STRUCTURE = "structure";
        
        

        public const String _STRUCTURE_MEMBER_CAP = "structure_member_cap";
        
        

        public const String _STRUCTURE_MEMBER_DESC = "structure_member_desc";
        
        

        public const String _STRUCTURE_MEMBER_LIST_CAP = "structure_member_list_cap";
        
        

        public const String _STRUCTURE_MEMBER_LIST_DESC = "structure_member_list_desc";
        
        

        /// <summary>
        /// summation is a prefix of summation_value.
        /// </summary>
        public const String _SUMMATION_CAP = "summation_cap";
        
        

        public const String _SUMMATION_DESC = "summation_desc";
        
        

        public const String _SUMMATION_VALUE_CAP = "summation_value_cap";
        
        

        public const String _SUMMATION_VALUE_DESC = "summation_value_desc";
        
        

        /// <summary>
        /// symbol_text and text_symbol swap the same two words and are separate keys.
        /// </summary>
        public const String _SYMBOL = "symbol";
        
        

        public const String _SYMBOL_TEXT = "symbol_text";
        
        

        /// <summary>
        /// tabpanel_list sorts after tabpanel_desc.
        /// </summary>
        public const String _TABPANEL_CAP = "tabpanel_cap";
        
        

        public const String _TABPANEL_DESC = "tabpanel_desc";
        
        

        public const String _TABPANEL_LIST_CAP = "tabpanel_list_cap";
        
        

        public const String _TABPANEL_LIST_DESC = "tabpanel_list_desc";
        
        

        /// <summary>
        /// target_data_ has cap, desc and list pairs.
        /// </summary>
        public const String _TARGET_DATA_CAP = "target_data_cap";
        
        

        public const String _TARGET_DATA_DESC = "target_data_desc";
        
        

        public const String _TARGET_DATA_LIST_CAP = "target_data_list_cap";
        
        

        public const String _TARGET_DATA_LIST_DESC = "target_data_list_desc";
        
        

        public const String _TECHNICAL_NAME = "technical_name";
        
        

        public const String _TEMPLATE_PROPERTIES_CAP = "template_properties_cap";
        
        

        public const String _TEMPLATE_PROPERTIES_DESC = "template_properties_desc";
        
        

        public const String _TEXT_SYMBOL = "text_symbol";
        
        

        public const String _THRESHOLD_LIST_CAP = "threshold_list_cap";
        
        

        public const String _THRESHOLD_LIST_DESC = "threshold_list_desc";
        
        

        /// <summary>
        /// title_full is separate from 0310_title and 0311_title_desc.
        /// </summary>
        public const String _TITLE_FULL_CAP = "title_full_cap";
        
        

        public const String _TITLE_FULL_DESC = "title_full_desc";
        
        

        public const String _TOGGLE_CAP = "toggle_cap";
        
        

        public const String _TOGGLE_DESC = "toggle_desc";
        
        

        /// <summary>
        /// toolbar_item has has_separator and positioning variants; toolbar_positioning is
        /// separate.
        /// </summary>
        public const String _TOOLBAR_ITEM_HAS_SEPARATOR = "toolbar_item_has_separator";
        
        

        public const String _TOOLBAR_ITEM_POSITIONING = "toolbar_item_positioning";
        
        

        public const String _TOOLBAR_POSITIONING = "toolbar_positioning";
        
        

        public const String _TOOLTIP = "tooltip";
        
        

        public const String _TOP_CAP = "top_cap";
        
        

        /// <summary>
        /// top_ has n_values, percent_values and sum_values pairs, mirroring bottom_.
        /// </summary>
        public const String _TOP_N_VALUES_CAP = "top_n_values_cap";
        
        

        public const String _TOP_N_VALUES_DESC = "top_n_values_desc";
        
        

        public const String _TOP_PERCENT_VALUES_CAP = "top_percent_values_cap";
        
        

        public const String _TOP_PERCENT_VALUES_DESC = "top_percent_values_desc";
        
        

        public const String _TOP_SUM_VALUES_CAP = "top_sum_values_cap";
        
        

        public const String _TOP_SUM_VALUES_DESC = "top_sum_values_desc";
        
        

        /// <summary>
        /// Bare transparent, separate from 0261_transparent.
        /// </summary>
        public const String _TRANSPARENT = "transparent";
        
        

        public const String _TRAY_SETTINGS_CAP = "tray_settings_cap";
        
        

        public const String _TRAY_SETTINGS_DESC = "tray_settings_desc";
        
        

        /// <summary>
        /// type is a bare key.
        /// </summary>
        public const String _TYPE = "type";
        
        

        public const String _UPDATE_CAP = "update_cap";
        
        

        public const String _UPDATE_DESC = "update_desc";
        
        

        public const String _USE_SCROLLBARS = "use_scrollbars";
        
        

        public const String _VALIGN = "valign";
        
        

        /// <summary>
        /// value is a prefix of value_check.
        /// </summary>
        public const String _VALUE = "value";
        
        

        public const String _VALUE_CHECK = "value_check";
        
        

        /// <summary>
        /// variableVariant is camel case and sorts before variance because b precedes n.
        /// </summary>
        public const String _VARIABLEVARIANT = "variableVariant";
        
        

        public const String _VARIANCE_CAP = "variance_cap";
        
        

        public const String _VARIANCE_DESC = "variance_desc";
        
        

        public const String _VERBOSE_MODE = "verbose_mode";
        
        

        /// <summary>
        /// version is a bare key.
        /// </summary>
        public const String _VERSION = "version";
        
        

        /// <summary>
        /// visibility and visible are separate pairs; visible_in_edit_mode is bare.
        /// </summary>
        public const String _VISIBILITY_CAP = "visibility_cap";
        
        

        public const String _VISIBILITY_DESC = "visibility_desc";
        
        

        public const String _VISIBLE_CAP = "visible_cap";
        
        

        public const String _VISIBLE_DESC = "visible_desc";
        
        

        public const String _VISIBLE_IN_EDIT_MODE = "visible_in_edit_mode";
        
        

        public const String _WIDTH_CAP = "width_cap";
        
        

        public const String _WIDTH_DESC = "width_desc";
        
        

        /// <summary>
        /// xls_file and xml_file are separate pairs.
        /// </summary>
        public const String _XLS_FILE_CAP = "xls_file_cap";
        
        

        public const String _XLS_FILE_DESC = "xls_file_desc";
        
        

        public const String _XML_FILE_CAP = "xml_file_cap";
        
        

        public const String _XML_FILE_DESC = "xml_file_desc";
        
        

        /// <summary>
        /// zero_ has custom_string, empty_string, format, no_curr_unit, normal and string pairs.
        /// </summary>
        public const String _ZERO_CUSTOM_STRING_CAP = "zero_custom_string_cap";
        
        

        public const String _ZERO_CUSTOM_STRING_DESC = "zero_custom_string_desc";
        
        

        public const String _ZERO_EMPTY_STRING_CAP = "zero_empty_string_cap";
        
        

        public const String _ZERO_EMPTY_STRING_DESC = "zero_empty_string_desc";
        
        

        public const String _ZERO_FORMAT_CAP = "zero_format_cap";
        
        

        public const String _ZERO_FORMAT_DESC = "zero_format_desc";
        
        

        public const String _ZERO_NO_CURR_UNIT_CAP = "zero_no_curr_unit_cap";
        
        

        public const String _ZERO_NO_CURR_UNIT_DESC = "zero_no_curr_unit_desc";
        
        

        public const String _ZERO_NORMAL_CAP = "zero_normal_cap";
        
        

        public const String _ZERO_NORMAL_DESC = "zero_normal_desc";
        
        

        public const String _ZERO_STRING_CAP = "zero_string_cap";
        
        

        public const String _ZERO_STRING_DESC = "zero_string_desc";

        /// <summary>
        /// Placed after the zero_ keys, outside ordinal order; lookup is by name, so position has
        /// no effect.
        /// </summary>
        public const String _FULL_DATA_REFRESH = "full_data_refresh";
        
        /// <summary>
        /// reload_data is separate from refreshData and full_data_refresh.
        /// </summary>
        public const String _RELOAD_DATA = "reload_data";

        //
        // Constructor.
        //
        public Localization()
        {
        }
    }
}
