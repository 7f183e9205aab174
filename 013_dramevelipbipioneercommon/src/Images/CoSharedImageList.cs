/*
 * Serves the add-in's shared icons from two image lists, one of 16×16 and one of 32×32, which the
 * static constructor loads once from CoSharedImageListResource together with one id-to-position
 * and one name-to-number dictionary per size. Every group enum, for example RibbonEnum or
 * SelectorEnum, gives its members explicit numbers equal to the matching member's position in
 * ImageIdsEnum, so casting either one to int gives the same image id. The GetImage, GetIcon and
 * GetIPictureDisp overloads all cast their enum and call GetImage(int, ImageSizesEnum). That
 * method turns the id into a list position through the dictionary for the requested size. Name
 * lookups first turn an upper-cased name into a number and then go through the same id path. Icons
 * and COM pictures are built from the Image that comes back, so they share its null and
 * blank-image rules.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrameVel.Cof.Framework.Images;

namespace dramevel.ip.bi.pioneer.common.Images
{
	/// <summary>
	/// This class provides access to all our shared images
	/// </summary>
	public static class CoSharedImageList
	{
		// enums
		public enum ImageSizesEnum
		{
			/// <summary>
			/// Only these two sizes are handled by the switches below; any other value cast to this
			/// enum gets null from GetImageList and a blank 16×16 bitmap from GetImage(int, …).
			/// </summary>
			Image16x16 = 0,
			Image32x32,
		}

		/// <summary>
		/// History is implicitly 0, the same as ImageIdsEnum.CommentsPane_History, so the three
		/// members here are ids 0 to 2.
		/// </summary>
		public enum CommentsPaneEnum
		{
			History,
			Refresh,
			Scope,
		}

		public enum DataSourceEnum
		{
			/// <summary>
			/// Add is fixed at 3 and the rest count up by one, ending with
			/// Shortcut_powerpoint_presentation at 40, exactly matching DataSource_Add (3) through
			/// DataSource_Shortcut_powerpoint_presentation (40) in ImageIdsEnum.
			/// </summary>
			Add = 3,
			Analysis_view,
			Ao_presentation,
			Ao_presentation_transp,
			Ao_word,
			Ao_word_transp,
			Ao_workbook,
			Ao_workbook_transp,
			Attribute_view,
			Bpc_workbook,
			Checkmark,
			Converted_workbook,
			Create,
			Cube,
			Data_records,
			Dimensions,
			Dimension_view,
			Excel_workbook,
			Excel_workbook_1x,
			Folder,
			Foldersview,
			Planning_environment,
			Planning_function,
			Planning_model,
			Planning_sequence,
			Powerpoint_presentation,
			Powerpoint_presentation_1x,
			Query,
			Queryview,
			Reload,
			Search,
			Searchview,
			Server,
			Shortcut_analysis_view,
			Shortcut_ao_presentation,
			Shortcut_ao_workbook,
			Shortcut_excel_workbook,
			Shortcut_powerpoint_presentation,
		}

		public enum DataSource_2013Enum
		{
			/// <summary>
			/// Starts at 41, one past the last DataSourceEnum id, and runs to Reload at 47.
			/// </summary>
			Add = 41,
			Bpc_workbook,
			Data_records,
			Dimensions,
			Excel_workbook_1x,
			Powerpoint_presentation_1x,
			Reload,
		}

		public enum DesignPaneEnum
		{
			/// <summary>
			/// Runs 48 to 58, continuing right after DataSource_2013Enum.Reload at 47.
			/// </summary>
			Copy_All_Rules = 48,
			Copy_Rule,
			Edit_Rule,
			Paste_All_Rules,
			Rule_active,
			Rule_down,
			Rule_inactive,
			Rule_not_applicable,
			Rule_up,
			Select_Rules,
			Show_Formulas,
		}

		public enum DialogsEnum
		{
			/// <summary>
			/// New_Cell_Style is 59 and Olap_connection 60; Dialogs_2013Enum then takes 61.
			/// </summary>
			New_Cell_Style = 59,
			Olap_connection,
		}

		public enum Dialogs_2013Enum
		{
			New_Cell_Style = 61,
		}

		public enum ExceptionsEnum
		{
			/// <summary>
			/// Exception is 62, the nine Status members are 63–71, Trend_asc 72–80, Trend_desc
			/// 81–89 and Trend_grey 90–98, which leaves 99 free for GeneralEnum.
			/// </summary>
			Exception = 62,
			Status_1,
			Status_2,
			Status_3,
			Status_4,
			Status_5,
			Status_6,
			Status_7,
			Status_8,
			Status_9,
			Trend_asc_1,
			Trend_asc_2,
			Trend_asc_3,
			Trend_asc_4,
			Trend_asc_5,
			Trend_asc_6,
			Trend_asc_7,
			Trend_asc_8,
			Trend_asc_9,
			Trend_desc_1,
			Trend_desc_2,
			Trend_desc_3,
			Trend_desc_4,
			Trend_desc_5,
			Trend_desc_6,
			Trend_desc_7,
			Trend_desc_8,
			Trend_desc_9,
			Trend_grey_1,
			Trend_grey_2,
			Trend_grey_3,
			Trend_grey_4,
			Trend_grey_5,
			Trend_grey_6,
			Trend_grey_7,
			Trend_grey_8,
			Trend_grey_9,
		}

		public enum GeneralEnum
		{
			/// <summary>
			/// The 16-pixel general members run from 99 to Tooltip12in16 at 117, so MessagesEnum
			/// can start at 118.
			/// </summary>
			Bobj16 = 99,
			Checkmark,
			Del_black,
			Del_lblue,
			Del_red,
			Edit_PNG,
			Filter,
			Partner_Extension,
			Refresh,
			Remove,
			Revert,
			Sap16,
			Share,
			Shared,
			SharedWithMe,
			Sortasc,
			Sortdec,
			Tooltip,
			Tooltip12in16,
			/// <summary>
			/// Bobj32 jumps to 295, past VersionsPaneEnum's 291–294, because its ImageIdsEnum twin
			/// General_Bobj32 sits at position 295; Partner_Extension_32 and Sap32 follow as 296
			/// and 297.
			/// </summary>
			Bobj32 = 295,
			Partner_Extension_32,
			Sap32,
		}

		/// <summary>
		/// No member has an explicit value, so each id is its position counted from 0, and that id
		/// is the key looked up in the enum mapping dictionaries. Inserting, removing or reordering
		/// a member shifts every later id and breaks the match with the group enums' explicit
		/// numbers and with the loaded mappings; new members only keep existing ids if appended at
		/// the end.
		/// </summary>
		public enum ImageIdsEnum
		{
			CommentsPane_History,
			CommentsPane_Refresh,
			CommentsPane_Scope,
			DataSource_Add,
			DataSource_Analysis_view,
			DataSource_Ao_presentation,
			DataSource_Ao_presentation_transp,
			DataSource_Ao_word,
			DataSource_Ao_word_transp,
			DataSource_Ao_workbook,
			DataSource_Ao_workbook_transp,
			DataSource_Attribute_view,
			DataSource_Bpc_workbook,
			DataSource_Checkmark,
			DataSource_Converted_workbook,
			DataSource_Create,
			DataSource_Cube,
			DataSource_Data_records,
			DataSource_Dimensions,
			DataSource_Dimension_view,
			DataSource_Excel_workbook,
			DataSource_Excel_workbook_1x,
			DataSource_Folder,
			DataSource_Foldersview,
			DataSource_Planning_environment,
			DataSource_Planning_function,
			DataSource_Planning_model,
			DataSource_Planning_sequence,
			DataSource_Powerpoint_presentation,
			DataSource_Powerpoint_presentation_1x,
			DataSource_Query,
			DataSource_Queryview,
			DataSource_Reload,
			DataSource_Search,
			DataSource_Searchview,
			DataSource_Server,
			DataSource_Shortcut_analysis_view,
			DataSource_Shortcut_ao_presentation,
			DataSource_Shortcut_ao_workbook,
			DataSource_Shortcut_excel_workbook,
			DataSource_Shortcut_powerpoint_presentation,
			DataSource_2013_Add,
			DataSource_2013_Bpc_workbook,
			DataSource_2013_Data_records,
			DataSource_2013_Dimensions,
			DataSource_2013_Excel_workbook_1x,
			DataSource_2013_Powerpoint_presentation_1x,
			DataSource_2013_Reload,
			DesignPane_Copy_All_Rules,
			DesignPane_Copy_Rule,
			DesignPane_Edit_Rule,
			DesignPane_Paste_All_Rules,
			DesignPane_Rule_active,
			DesignPane_Rule_down,
			DesignPane_Rule_inactive,
			DesignPane_Rule_not_applicable,
			DesignPane_Rule_up,
			DesignPane_Select_Rules,
			DesignPane_Show_Formulas,
			Dialogs_New_Cell_Style,
			Dialogs_Olap_connection,
			Dialogs_2013_New_Cell_Style,
			Exceptions_Exception,
			Exceptions_Status_1,
			Exceptions_Status_2,
			Exceptions_Status_3,
			Exceptions_Status_4,
			Exceptions_Status_5,
			Exceptions_Status_6,
			Exceptions_Status_7,
			Exceptions_Status_8,
			Exceptions_Status_9,
			Exceptions_Trend_asc_1,
			Exceptions_Trend_asc_2,
			Exceptions_Trend_asc_3,
			Exceptions_Trend_asc_4,
			Exceptions_Trend_asc_5,
			Exceptions_Trend_asc_6,
			Exceptions_Trend_asc_7,
			Exceptions_Trend_asc_8,
			Exceptions_Trend_asc_9,
			Exceptions_Trend_desc_1,
			Exceptions_Trend_desc_2,
			Exceptions_Trend_desc_3,
			Exceptions_Trend_desc_4,
			Exceptions_Trend_desc_5,
			Exceptions_Trend_desc_6,
			Exceptions_Trend_desc_7,
			Exceptions_Trend_desc_8,
			Exceptions_Trend_desc_9,
			Exceptions_Trend_grey_1,
			Exceptions_Trend_grey_2,
			Exceptions_Trend_grey_3,
			Exceptions_Trend_grey_4,
			Exceptions_Trend_grey_5,
			Exceptions_Trend_grey_6,
			Exceptions_Trend_grey_7,
			Exceptions_Trend_grey_8,
			Exceptions_Trend_grey_9,
			General_Bobj16,
			General_Checkmark,
			General_Del_black,
			General_Del_lblue,
			General_Del_red,
			General_Edit_PNG,
			General_Filter,
			General_Partner_Extension,
			General_Refresh,
			General_Remove,
			General_Revert,
			General_Sap16,
			General_Share,
			General_Shared,
			General_SharedWithMe,
			General_Sortasc,
			General_Sortdec,
			General_Tooltip,
			General_Tooltip12in16,
			Messages_Error,
			Messages_Error2,
			Messages_Info,
			Messages_Info2,
			Messages_Warn2,
			Messages_Warning,
			NavigationPane_Availables,
			NavigationPane_Columns,
			NavigationPane_DataSource,
			NavigationPane_Filter,
			NavigationPane_GroupCrosstab,
			NavigationPane_GroupCrosstab_Dep,
			NavigationPane_LinkDim,
			NavigationPane_Linkdim_dep,
			NavigationPane_Measures,
			NavigationPane_Properties,
			NavigationPane_Rows,
			NavigationPane_2013_Properties,
			Operators_Btw,
			Operators_Cp,
			Operators_Equ,
			Operators_Gt,
			Operators_Gte,
			Operators_Lt,
			Operators_Lte,
			Operators_Ncp,
			Operators_Notequ,
			Operators_Outs,
			PromptsDialog_Add,
			PromptsDialog_Cancel,
			PromptsDialog_CheckError,
			PromptsDialog_CheckOk,
			PromptsDialog_Delete,
			PromptsDialog_Document,
			PromptsDialog_Hide_prompts,
			PromptsDialog_Pin_unfilled,
			PromptsDialog_Save,
			PromptsDialog_Show_prompts,
			PromptsDialog_Variants,
			Ribbon_Analysis_view,
			Ribbon_Back,
			Ribbon_Calculations,
			Ribbon_Change_workstatus,
			Ribbon_Conditional_formatting,
			Ribbon_Convert_to_formula,
			Ribbon_Convert_workbook,
			Ribbon_Create_slide,
			Ribbon_Create_table_of_content,
			Ribbon_Create_table_of_contents,
			Ribbon_Crosstab_properties,
			Ribbon_Delete_Comment,
			Ribbon_Displaytask_panel,
			Ribbon_Edit_Comment,
			Ribbon_Export_import,
			Ribbon_Filter,
			Ribbon_Forward,
			Ribbon_Help,
			Ribbon_Hierarchy,
			Ribbon_Info_field,
			Ribbon_Insert_chart,
			Ribbon_Insert_filter,
			Ribbon_Insert_formula,
			Ribbon_Insert_source,
			Ribbon_Launch_all_query_designer,
			Ribbon_Lock,
			Ribbon_Member_display,
			Ribbon_Messages,
			Ribbon_Message_error,
			Ribbon_Message_info,
			Ribbon_Message_warning,
			Ribbon_Number_format,
			Ribbon_Open_data_source,
			Ribbon_Open_formula,
			Ribbon_Open_from_bip,
			Ribbon_Open_from_nw,
			Ribbon_Open_from_photon,
			Ribbon_Open_from_sac,
			Ribbon_Open_presentation,
			Ribbon_Open_presentation_bip,
			Ribbon_Open_presentation_nw,
			Ribbon_Open_presentation_photon,
			Ribbon_Open_source,
			Ribbon_Open_workbook,
			Ribbon_Pause_auto_refresh,
			Ribbon_Plan_back,
			Ribbon_Plan_change,
			Ribbon_Plan_display,
			Ribbon_Plan_save,
			Ribbon_Plan_transfer,
			Ribbon_Prompts,
			Ribbon_Refresh,
			Ribbon_Save_presentation,
			Ribbon_Save_presentation_photon,
			Ribbon_Save_to_bip,
			Ribbon_Save_to_nw,
			Ribbon_Save_to_photon,
			Ribbon_Save_view,
			Ribbon_Save_workbook,
			Ribbon_Settings,
			Ribbon_Showhide_Comment,
			Ribbon_Smart_copy,
			Ribbon_Smart_paste,
			Ribbon_Sort,
			Ribbon_Sort_ascending,
			Ribbon_Sort_descending,
			Ribbon_Split_table,
			Ribbon_Styles,
			Ribbon_Swap_axes,
			Ribbon_TableDesign_Format,
			Ribbon_TableDesign_Insert,
			Ribbon_Totals,
			Ribbon_Unlock,
			Ribbon_Workspace_add,
			Ribbon_Workspace_add_data_records,
			Ribbon_Workspace_add_dimensions,
			Ribbon_Workspace_create,
			Ribbon_Workspace_reload,
			Ribbon_2013_Analysis_view,
			Ribbon_2013_Back,
			Ribbon_2013_Change_workstatus,
			Ribbon_2013_Crosstab_properties,
			Ribbon_2013_Forward,
			Ribbon_2013_Help,
			Ribbon_2013_Insert_formula,
			Ribbon_2013_Insert_source,
			Ribbon_2013_Launch_all_query_designer,
			Ribbon_2013_Member_display,
			Ribbon_2013_Messages,
			Ribbon_2013_Message_error,
			Ribbon_2013_Message_info,
			Ribbon_2013_Message_warning,
			Ribbon_2013_Number_format,
			Ribbon_2013_Open_from_bip,
			Ribbon_2013_Open_from_nw,
			Ribbon_2013_Open_from_photon,
			Ribbon_2013_Open_from_sac,
			Ribbon_2013_Open_presentation,
			Ribbon_2013_Open_presentation_bip,
			Ribbon_2013_Open_presentation_nw,
			Ribbon_2013_Open_presentation_photon,
			Ribbon_2013_Open_source,
			Ribbon_2013_Plan_back,
			Ribbon_2013_Plan_change,
			Ribbon_2013_Plan_display,
			Ribbon_2013_Save_presentation,
			Ribbon_2013_Save_presentation_photon,
			Ribbon_2013_Save_view,
			Ribbon_2013_Settings,
			Ribbon_2013_Smart_copy,
			Ribbon_2013_Smart_paste,
			Ribbon_2013_Styles,
			Ribbon_2013_Swap_axis,
			Ribbon_2013_TableDesign_Format,
			Ribbon_2013_TableDesign_Insert,
			Ribbon_2013_Totals,
			Ribbon_2013_Workspace_add,
			Ribbon_2013_Workspace_add_data_records,
			Ribbon_2013_Workspace_add_dimensions,
			Ribbon_2013_Workspace_create,
			Ribbon_2013_Workspace_reload,
			Selector_Blob,
			Selector_Filter,
			Selector_Find,
			Selector_FlatView,
			Selector_HierView,
			Selector_Paste,
			Selector_PasteFromFile,
			Selector_RangeView,
			Selector_ValueHelp,
			Selector_2013_PasteFromFile,
			StructurePane_AddLink,
			StructurePane_AddModel,
			StructurePane_AddView,
			VersionsPane_Revert,
			VersionsPane_Share,
			VersionsPane_Shared_by_me,
			VersionsPane_Shared_with_me,
			/// <summary>
			/// The members from here on were appended after VersionsPane_Shared_with_me (294), so
			/// General_Bobj32 is 295 and the group enums give these entries explicit values to
			/// match.
			/// </summary>
			General_Bobj32,
			General_Partner_Extension_32,
			General_Sap32,
			/// <summary>
			/// Ribbon_Combine is 298, matching RibbonEnum.Combine; the Ribbon block here continues
			/// to WorkspaceUpload at 321.
			/// </summary>
			Ribbon_Combine,
			Ribbon_Comments,
			Ribbon_Customize_Settings,
			Ribbon_Export_zen,
			Ribbon_Facetten,
			Ribbon_Launch_query_designer,
			Ribbon_Load_Comments,
			Ribbon_Open_source_old,
			Ribbon_Open_workbook_old,
			Ribbon_Pioneer_excel,
			Ribbon_Pioneer_powerpoint,
			Ribbon_Presentation_properties,
			Ribbon_Protect,
			Ribbon_Protect_worksheet,
			Ribbon_Save_Comments,
			Ribbon_Save_presentation_bip,
			Ribbon_Save_presentation_nw,
			Ribbon_Save_to_sac,
			Ribbon_Save_workbook_old,
			Ribbon_Synchronize_Table_Styles,
			Ribbon_Workbook_Profiling_Statistics,
			Ribbon_WorkspaceEnrich,
			Ribbon_WorkspaceReload,
			Ribbon_WorkspaceUpload,
			/// <summary>
			/// Ribbon_2013_Calculations is 322, matching Ribbon_2013Enum.Calculations; that block
			/// ends at Synchronize_Table_Styles, 355.
			/// </summary>
			Ribbon_2013_Calculations,
			Ribbon_2013_Conditional_formatting,
			Ribbon_2013_Convert_to_formula,
			Ribbon_2013_Convert_workbook,
			Ribbon_2013_Create_slide,
			Ribbon_2013_Create_table_of_content,
			Ribbon_2013_Displaytask_panel,
			Ribbon_2013_Export_zen,
			Ribbon_2013_Filter,
			Ribbon_2013_Hierarchy,
			Ribbon_2013_Info_field,
			Ribbon_2013_Insert_chart,
			Ribbon_2013_Insert_filter,
			Ribbon_2013_Launch_query_designer,
			Ribbon_2013_Lock,
			Ribbon_2013_Open_workbook,
			Ribbon_2013_Pause_auto_refresh,
			Ribbon_2013_Pioneer_excel,
			Ribbon_2013_Plan_save,
			Ribbon_2013_Plan_transfer,
			Ribbon_2013_Presentation_properties,
			Ribbon_2013_Prompts,
			Ribbon_2013_Refresh,
			Ribbon_2013_Save_presentation_bip,
			Ribbon_2013_Save_presentation_nw,
			Ribbon_2013_Save_to_bip,
			Ribbon_2013_Save_to_nw,
			Ribbon_2013_Save_to_photon,
			Ribbon_2013_Save_to_sac,
			Ribbon_2013_Save_workbook,
			Ribbon_2013_Sort,
			Ribbon_2013_Split_table,
			Ribbon_2013_Swap_axes,
			Ribbon_2013_Synchronize_Table_Styles,
			/// <summary>
			/// Selector_Nomembers is the last id, 356, and is the value SelectorEnum.Nomembers
			/// repeats.
			/// </summary>
			Selector_Nomembers,
		}

		public enum MessagesEnum
		{
			/// <summary>
			/// From this enum on every member carries an explicit value; Error at 118 equals the
			/// position of ImageIdsEnum.Messages_Error.
			/// </summary>
			Error = 118,
			Error2 = 119,
			Info = 120,
			Info2 = 121,
			Warn2 = 122,
			Warning = 123,
		}

		public enum NavigationPaneEnum
		{
			/// <summary>
			/// Availables to Rows occupy 124–134, the ImageIdsEnum positions of
			/// NavigationPane_Availables to NavigationPane_Rows.
			/// </summary>
			Availables = 124,
			Columns = 125,
			DataSource = 126,
			Filter = 127,
			GroupCrosstab = 128,
			GroupCrosstab_Dep = 129,
			LinkDim = 130,
			Linkdim_dep = 131,
			Measures = 132,
			Properties = 133,
			Rows = 134,
		}

		public enum NavigationPane_2013Enum
		{
			/// <summary>
			/// Single member at 135, directly after NavigationPaneEnum.Rows.
			/// </summary>
			Properties = 135,
		}

		public enum OperatorsEnum
		{
			/// <summary>
			/// Operator ids 136–145; PromptsDialogEnum continues at 146.
			/// </summary>
			Btw = 136,
			Cp = 137,
			Equ = 138,
			Gt = 139,
			Gte = 140,
			Lt = 141,
			Lte = 142,
			Ncp = 143,
			Notequ = 144,
			Outs = 145,
		}

		public enum PromptsDialogEnum
		{
			/// <summary>
			/// Ids 146–156, ending just before the Ribbon block at 157.
			/// </summary>
			Add = 146,
			Cancel = 147,
			CheckError = 148,
			CheckOk = 149,
			Delete = 150,
			Document = 151,
			Hide_prompts = 152,
			Pin_unfilled = 153,
			Save = 154,
			Show_prompts = 155,
			Variants = 156,
		}

		public enum RibbonEnum
		{
			/// <summary>
			/// The first block runs 157–234 without gaps; for example Help is 174, the position of
			/// ImageIdsEnum.Ribbon_Help.
			/// </summary>
			Analysis_view = 157,
			Back = 158,
			Calculations = 159,
			Change_workstatus = 160,
			Conditional_formatting = 161,
			Convert_to_formula = 162,
			Convert_workbook = 163,
			Create_slide = 164,
			Create_table_of_content = 165,
			Create_table_of_contents = 166,
			Crosstab_properties = 167,
			Delete_Comment = 168,
			Displaytask_panel = 169,
			Edit_Comment = 170,
			Export_import = 171,
			Filter = 172,
			Forward = 173,
			Help = 174,
			Hierarchy = 175,
			Info_field = 176,
			Insert_chart = 177,
			Insert_filter = 178,
			Insert_formula = 179,
			Insert_source = 180,
			Launch_all_query_designer = 181,
			Lock = 182,
			Member_display = 183,
			Messages = 184,
			Message_error = 185,
			Message_info = 186,
			Message_warning = 187,
			Number_format = 188,
			Open_data_source = 189,
			Open_formula = 190,
			Open_from_bip = 191,
			Open_from_nw = 192,
			Open_from_photon = 193,
			Open_from_sac = 194,
			Open_presentation = 195,
			Open_presentation_bip = 196,
			Open_presentation_nw = 197,
			Open_presentation_photon = 198,
			Open_source = 199,
			Open_workbook = 200,
			Pause_auto_refresh = 201,
			Plan_back = 202,
			Plan_change = 203,
			Plan_display = 204,
			Plan_save = 205,
			Plan_transfer = 206,
			Prompts = 207,
			Refresh = 208,
			Save_presentation = 209,
			Save_presentation_photon = 210,
			Save_to_bip = 211,
			Save_to_nw = 212,
			Save_to_photon = 213,
			Save_view = 214,
			Save_workbook = 215,
			Settings = 216,
			Showhide_Comment = 217,
			Smart_copy = 218,
			Smart_paste = 219,
			Sort = 220,
			Sort_ascending = 221,
			Sort_descending = 222,
			Split_table = 223,
			Styles = 224,
			Swap_axes = 225,
			TableDesign_Format = 226,
			TableDesign_Insert = 227,
			Totals = 228,
			Unlock = 229,
			Workspace_add = 230,
			Workspace_add_data_records = 231,
			Workspace_add_dimensions = 232,
			Workspace_create = 233,
			Workspace_reload = 234,
			/// <summary>
			/// The second block, 298–321, comes after the appended General 32-pixel ids 295–297.
			/// </summary>
			Combine = 298,
			Comments = 299,
			Customize_Settings = 300,
			Export_zen = 301,
			Facetten = 302,
			Launch_query_designer = 303,
			Load_Comments = 304,
			Open_source_old = 305,
			Open_workbook_old = 306,
			Pioneer_excel = 307,
			Pioneer_powerpoint = 308,
			Presentation_properties = 309,
			Protect = 310,
			Protect_worksheet = 311,
			Save_Comments = 312,
			Save_presentation_bip = 313,
			Save_presentation_nw = 314,
			Save_to_sac = 315,
			Save_workbook_old = 316,
			Synchronize_Table_Styles = 317,
			Workbook_Profiling_Statistics = 318,
			WorkspaceEnrich = 319,
			WorkspaceReload = 320,
			WorkspaceUpload = 321,
		}

		public enum Ribbon_2013Enum
		{
			/// <summary>
			/// First block 235–277, sitting between RibbonEnum's first block and SelectorEnum at
			/// 278.
			/// </summary>
			Analysis_view = 235,
			Back = 236,
			Change_workstatus = 237,
			Crosstab_properties = 238,
			Forward = 239,
			Help = 240,
			Insert_formula = 241,
			Insert_source = 242,
			Launch_all_query_designer = 243,
			Member_display = 244,
			Messages = 245,
			Message_error = 246,
			Message_info = 247,
			Message_warning = 248,
			Number_format = 249,
			Open_from_bip = 250,
			Open_from_nw = 251,
			Open_from_photon = 252,
			Open_from_sac = 253,
			Open_presentation = 254,
			Open_presentation_bip = 255,
			Open_presentation_nw = 256,
			Open_presentation_photon = 257,
			Open_source = 258,
			Plan_back = 259,
			Plan_change = 260,
			Plan_display = 261,
			Save_presentation = 262,
			Save_presentation_photon = 263,
			Save_view = 264,
			Settings = 265,
			Smart_copy = 266,
			Smart_paste = 267,
			Styles = 268,
			Swap_axis = 269,
			TableDesign_Format = 270,
			TableDesign_Insert = 271,
			Totals = 272,
			Workspace_add = 273,
			Workspace_add_data_records = 274,
			Workspace_add_dimensions = 275,
			Workspace_create = 276,
			Workspace_reload = 277,
			/// <summary>
			/// Second block 322–355, right after RibbonEnum.WorkspaceUpload at 321.
			/// </summary>
			Calculations = 322,
			Conditional_formatting = 323,
			Convert_to_formula = 324,
			Convert_workbook = 325,
			Create_slide = 326,
			Create_table_of_content = 327,
			Displaytask_panel = 328,
			Export_zen = 329,
			Filter = 330,
			Hierarchy = 331,
			Info_field = 332,
			Insert_chart = 333,
			Insert_filter = 334,
			Launch_query_designer = 335,
			Lock = 336,
			Open_workbook = 337,
			Pause_auto_refresh = 338,
			Pioneer_excel = 339,
			Plan_save = 340,
			Plan_transfer = 341,
			Presentation_properties = 342,
			Prompts = 343,
			Refresh = 344,
			Save_presentation_bip = 345,
			Save_presentation_nw = 346,
			Save_to_bip = 347,
			Save_to_nw = 348,
			Save_to_photon = 349,
			Save_to_sac = 350,
			Save_workbook = 351,
			Sort = 352,
			Split_table = 353,
			Swap_axes = 354,
			Synchronize_Table_Styles = 355,
		}

		public enum SelectorEnum
		{
			/// <summary>
			/// Blob to ValueHelp are 278–286; Nomembers below jumps to 356.
			/// </summary>
			Blob = 278,
			Filter = 279,
			Find = 280,
			FlatView = 281,
			HierView = 282,
			Paste = 283,
			PasteFromFile = 284,
			RangeView = 285,
			ValueHelp = 286,
			/// <summary>
			/// 356 is the highest id, one past Ribbon_2013Enum.Synchronize_Table_Styles at 355.
			/// </summary>
			Nomembers = 356,
		}

		public enum Selector_2013Enum
		{
			/// <summary>
			/// Single member at 287, after SelectorEnum.ValueHelp at 286.
			/// </summary>
			PasteFromFile = 287,
		}

		public enum StructurePaneEnum
		{
			/// <summary>
			/// Ids 288–290, leaving 291–294 for VersionsPaneEnum.
			/// </summary>
			AddLink = 288,
			AddModel = 289,
			AddView = 290,
		}

		public enum VersionsPaneEnum
		{
			/// <summary>
			/// Ids 291–294, the last of the contiguous range before the 295+ additions.
			/// </summary>
			Revert = 291,
			Share = 292,
			Shared_by_me = 293,
			Shared_with_me = 294,
		}

		//member variables
		private static ImageList m16x16ImageList = null;
		/// <summary>
		/// Maps an image id (an ImageIdsEnum or group-enum value as int) to a position in
		/// m16x16ImageList; an id missing here yields a blank bitmap rather than null.
		/// </summary>
		private static Dictionary<int, int> m16x16EnumMapping = null;
		/// <summary>
		/// Keys are looked up after ToUpperInvariant, so they must be stored upper-case; the value
		/// is passed back into GetImage as an id, not used as a list position.
		/// </summary>
		private static Dictionary<string, int> m16x16NameMapping = null;

		/// <summary>
		/// Same three-part layout as the 16×16 fields; each size has its own mappings, so an id can
		/// exist in one size and not the other.
		/// </summary>
		private static ImageList m32x32ImageList = null;
		private static Dictionary<int, int> m32x32EnumMapping = null;
		private static Dictionary<string, int> m32x32NameMapping = null;

		/// <summary>
		/// Runs once before the first use of any member of the class; if any cast or resource load
		/// throws, the type fails to initialise and later calls to its members throw
		/// TypeInitializationException.
		/// </summary>
		static CoSharedImageList()
		{
			// 16x16
			m16x16ImageList = new ImageList();
			// Edge and colour depth are set on the list before the stream from the resources is
			// assigned below.
			m16x16ImageList.ImageSize = new Size(16, 16);
			m16x16ImageList.ColorDepth = ColorDepth.Depth32Bit;
			// The serialized ImageListStreamer fills the list; positions in it are what the
			// IndexMapping dictionaries point to.
			m16x16ImageList.ImageStream = (ImageListStreamer)CoSharedImageListResource.ResourceManager.GetObject("ImageList16x16");

			// ResourceManager.GetObject returns null for a missing name, which leaves a mapping
			// field null, and every later TryGetValue on it throws NullReferenceException.
			m16x16EnumMapping = (Dictionary<int, int>)CoSharedImageListResource.ResourceManager.GetObject("IndexMapping16x16");
			m16x16NameMapping = (Dictionary<string, int>)CoSharedImageListResource.ResourceManager.GetObject("NameMapping16x16");

			// 32x32
			m32x32ImageList = new ImageList();
			m32x32ImageList.ImageSize = new Size(32, 32);
			m32x32ImageList.ColorDepth = ColorDepth.Depth32Bit;
			m32x32ImageList.ImageStream = (ImageListStreamer)CoSharedImageListResource.ResourceManager.GetObject("ImageList32x32");

			m32x32EnumMapping = (Dictionary<int, int>)CoSharedImageListResource.ResourceManager.GetObject("IndexMapping32x32");
			m32x32NameMapping = (Dictionary<string, int>)CoSharedImageListResource.ResourceManager.GetObject("NameMapping32x32");
		}

		#region public methods
		// IPictureDisp
		public static stdole.IPictureDisp GetIPictureDisp(int iIndex, ImageSizesEnum iSize)
		{
			// Resolves the id through GetImage, so a negative id gives null here, while an id
			// without an image gives a picture of a blank bitmap.
			return GetIPictureDisp(GetImage(iIndex, iSize));
		}

		public static stdole.IPictureDisp GetIPictureDisp(Image iImage)
		{
			stdole.IPictureDisp rPictureDisp = null;

			if (iImage != null)
			{
				// Conversion is left to CoAxHost.GettIPictureDispFromPicture; a null image skips
				// it and returns null.
				rPictureDisp = CoAxHost.GettIPictureDispFromPicture(iImage);
			}

			return rPictureDisp;
		}

		public static stdole.IPictureDisp GetIPictureDispMask(int index, ImageSizesEnum iSize)
		{
			// Same id rules as GetIPictureDisp(int, …): negative gives null, unmapped gives the
			// mask of a blank bitmap.
			return GetIPictureDispMask(GetImage(index, iSize));
		}

		public static stdole.IPictureDisp GetIPictureDispMask(Image lSourceImage)
		{
			stdole.IPictureDisp rPictureDisp = null;

			if (lSourceImage != null)
			{
				// Works on a copy so the source image, which may be shared with other callers,
				// keeps its pixels.
				Bitmap lBitmap = new Bitmap(lSourceImage);

				// The copy has the source's width and height, so both loops stay inside it;
				// per-pixel GetPixel/SetPixel means 256 calls for a 16×16 image and 1024 for
				// 32×32.
				for (int x = 0; x < lSourceImage.Width; x++)
				{
					for (int y = 0; y < lSourceImage.Height; y++)
					{
						Color lColor = lBitmap.GetPixel(x, y);
						// Alpha is the only test: a pixel with alpha 50 becomes white, while 128
						// or 200 becomes black, so opaque parts show black and transparent parts
						// white.
						if (lColor.A < 128)
						{
							lBitmap.SetPixel(x, y, Color.White);
						}
						else
						{
							lBitmap.SetPixel(x, y, Color.Black);
						}
					}
				}

				// The finished two-colour bitmap, not the source, is converted.
				rPictureDisp = CoAxHost.GettIPictureDispFromPicture(lBitmap);
			}

			return rPictureDisp;
		}

		// ImageList
		public static ImageList GetImageList(ImageSizesEnum iSize)
		{
			// Returns the one shared static list for that size, so any change a caller makes to it
			// is seen by every other caller; an unknown size returns null.
			ImageList rImageList = null;

			switch (iSize)
			{
				case ImageSizesEnum.Image16x16:
					rImageList = m16x16ImageList;
					break;
				case ImageSizesEnum.Image32x32:
					rImageList = m32x32ImageList;
					break;
			}

			return rImageList;
		}

		// Image
		#region Image
		///By Index
		public static Image GetImage(ImageIdsEnum iImageId, ImageSizesEnum iSize)
		{
			// ImageIdsEnum values are ids by position, so the cast gives the mapping key directly.
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(CommentsPaneEnum iImageId, ImageSizesEnum iSize)
		{
			// The group enums' explicit numbers equal the ImageIdsEnum positions, so this cast
			// reaches the same id; for example CommentsPaneEnum.Refresh and
			// ImageIdsEnum.CommentsPane_Refresh are both 1.
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(DataSourceEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(DataSource_2013Enum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(DesignPaneEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(DialogsEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(Dialogs_2013Enum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(ExceptionsEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(GeneralEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(MessagesEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(NavigationPaneEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(NavigationPane_2013Enum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(OperatorsEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(PromptsDialogEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(RibbonEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(Ribbon_2013Enum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(SelectorEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(Selector_2013Enum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(StructurePaneEnum iImageId, ImageSizesEnum iSize)
		{
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(VersionsPaneEnum iImageId, ImageSizesEnum iSize)
		{
			// All the enum overloads above share this one int path, so a change to the lookup
			// rules below affects them all.
			return GetImage((int)iImageId, iSize);
		}

		public static Image GetImage(int iImageId, ImageSizesEnum iSize)
		{
			Image rImage = null;

			// A negative id returns null without any lookup; 0 is a valid id
			// (CommentsPane_History).
			if (iImageId > -1)
			{
				int lIndex = -1;

				// An unknown size matches no case, leaves lIndex at -1 and ends in the
				// blank-bitmap branch with a 16-pixel edge.
				switch (iSize)
				{
					case ImageSizesEnum.Image16x16:
						if (!m16x16EnumMapping.TryGetValue(iImageId, out lIndex))
						{
							// TryGetValue sets its out value to 0 on a miss, so without this reset
							// a missing id would return the image at position 0.
							lIndex = -1;
						}
						break;
					case ImageSizesEnum.Image32x32:
						if (!m32x32EnumMapping.TryGetValue(iImageId, out lIndex))
						{
							lIndex = -1;
						}
						break;
				}

				if (lIndex > -1)
				{
					switch (iSize)
					{
						case ImageSizesEnum.Image16x16:
							// The position comes from the resource mapping, so it must lie inside
							// the loaded list or the indexer throws.
							rImage = m16x16ImageList.Images[lIndex];
							break;
						case ImageSizesEnum.Image32x32:
							rImage = m32x32ImageList.Images[lIndex];
							break;
					}
				}
				else
				{
					// An id without an image in the list gets a blank image of the size asked for.
					int lEdge = (iSize == ImageSizesEnum.Image32x32) ? 32 : 16;
					// A new Bitmap of this size has all pixels at zero alpha, so it draws as fully
					// transparent; for Image32x32 it is 32×32, for any other size value 16×16.
					rImage = new Bitmap(lEdge, lEdge);
				}
			}

			return rImage;
		}

		///By Name
		public static Image GetImageByName(string iName)
		{
			// Defaults to the 16×16 size.
			return GetImageByName(iName, ImageSizesEnum.Image16x16);
		}

		public static Image GetImageByName(string iName, ImageSizesEnum iSize)
		{
			Image rImage = null;

			// A null or empty name returns null without touching the mappings.
			if (!string.IsNullOrEmpty(iName))
			{
				int lIndex = -1;

				switch (iSize)
				{
					case ImageSizesEnum.Image16x16:
						// Upper-casing makes lookup case-insensitive: "refresh" and "Refresh" both
						// search for "REFRESH".
						if (!m16x16NameMapping.TryGetValue(iName.ToUpperInvariant(), out lIndex))
						{
							lIndex = -1;
						}
						break;
					case ImageSizesEnum.Image32x32:
						if (!m32x32NameMapping.TryGetValue(iName.ToUpperInvariant(), out lIndex))
						{
							lIndex = -1;
						}
						break;
				}

				if (lIndex > -1)
				{
					// The number found is handed to GetImage as an id, so it goes through the enum
					// mapping a second time; an unknown name returns null, whereas a name whose
					// number has no enum mapping gives a blank bitmap.
					rImage = GetImage(lIndex, iSize);
				}
			}

			return rImage;
		}
		#endregion // #region Image

		// Icon
		#region Icon
		//by Index
		public static Icon GetIcon(ImageIdsEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			// The blank bitmap GetImage returns for an unmapped id passes this cast, so such an id
			// still yields an icon; a negative id gives null, and so does any image that is not a
			// Bitmap.
			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		/// <summary>
		/// This and the remaining enum overloads repeat the same cast, GetImage and Bitmap check,
		/// differing only in the enum type they accept.
		/// </summary>
		public static Icon GetIcon(CommentsPaneEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(DataSourceEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(DataSource_2013Enum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(DesignPaneEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(DialogsEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(Dialogs_2013Enum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(ExceptionsEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(GeneralEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(MessagesEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(NavigationPaneEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(NavigationPane_2013Enum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(OperatorsEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(PromptsDialogEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(RibbonEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(Ribbon_2013Enum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(SelectorEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(Selector_2013Enum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(StructurePaneEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		public static Icon GetIcon(VersionsPaneEnum iId, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			// Same path as the other overloads; VersionsPaneEnum ids 291–294 need an entry in the
			// mapping for the chosen size to avoid the transparent fallback icon.
			Bitmap lBitmap = GetImage((int)iId, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		//by Name
		public static Icon GetIconByName(string iName, ImageSizesEnum iSize)
		{
			Icon rIcon = null;

			// By name an unknown or empty name gives a null image and so a null icon, unlike the
			// id overloads, which still build an icon from the blank bitmap.
			Bitmap lBitmap = GetImageByName(iName, iSize) as Bitmap;
			if (lBitmap != null)
				rIcon = SharedImageList.CreateOwnedIcon(lBitmap);

			return rIcon;
		}

		#endregion // #region Icon
		#endregion // #region public methods
	}
}
