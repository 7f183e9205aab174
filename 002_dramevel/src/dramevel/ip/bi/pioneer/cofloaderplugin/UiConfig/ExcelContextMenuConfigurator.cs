/*
 * Builds the plug-in's Excel cell context menu out of factory-made buttons, toggle buttons, a
 * check box, separators, static submenus and dynamic submenus, and links each command-bearing
 * control to a command id. Init is the only entry point. It asks mFactory for the menu named
 * "ContextMenuCell" and runs the Create...Menu helpers in a fixed sequence, each appending its
 * group to that menu. It then clones the finished menu as "ContextMenuCellLayout" and returns the
 * inherited mControls map. All helpers share mFactory for creating controls and the inherited
 * AddControlToDictionary for pairing a command id with a RibbonEntry.
 */
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.Configuration;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig {
	/// <summary>
	/// This class adds the AO Context Menu for <c>GuiType.Excel</c> to the Excel UI.
	/// </summary>
	class ExcelContextMenuConfigurator : OfficeUiConfigurator
	{
		/// <summary>
		/// Control ids passed to the factory all begin with this root id plus a dot. Nested items
		/// extend their parent's id: GROUP_FILTER_BY_VALUE_EDIT is GROUP_FILTER_BY_VALUE followed
		/// by ".Edit". The helpers also build separator and container ids by appending suffixes to
		/// these values. Two constants with the same value would therefore produce the same derived
		/// ids as well.
		/// </summary>
		public const string AO_ContextMenu = "ContextMenu.AOPlugin";
		public const string GROUP_FILTER_MEMBERS = "ContextMenu.AOPlugin.FilterMembers";
		public const string GROUP_FILTER_MEMBERS_AND_SWAP_WITH = "ContextMenu.AOPlugin.FilterMembersAndSwapWith";
		public const string GROUP_FILTER_OTHER_MEMBERS = "ContextMenu.AOPlugin.FilterOtherMembers";
		public const string GROUP_FILTER_BY_MEMBER = "ContextMenu.AOPlugin.FilterByMember";
		public const string GROUP_FILTER_BY_RANGE = "ContextMenu.AOPlugin.FilterByRange";
		public const string GROUP_SELECT_ALL_MEMBERS = "ContextMenu.AOPlugin.SelectAllMembers";
		public const string GROUP_FILTER_BY_VALUE = "ContextMenu.AOPlugin.FilterByValue";
		/// <summary>
		/// Edit and Reset hang under the filter-by-value id. The three filter-by-measure submenus
		/// below repeat this pattern, each with its own ".Edit" and ".Reset" child id.
		/// </summary>
		public const string GROUP_FILTER_BY_VALUE_EDIT = "ContextMenu.AOPlugin.FilterByValue.Edit";
		public const string GROUP_FILTER_BY_VALUE_RESET = "ContextMenu.AOPlugin.FilterByValue.Reset";
		public const string GROUP_HEADER_CELL_VALUE_HELP = "ContextMenu.AOPlugin.HeaderCellValueHelp";
		public const string GROUP_DATA_CELL_VALUE_HELP = "ContextMenu.AOPlugin.DataCellValueHelp";
		public const string GROUP_FILTER_BY_MEASURE = "ContextMenu.AOPlugin.FilterByMeasure";
		/// <summary>
		/// These nine ids mirror the tree CreateFilterByMeasureMenu builds: three submenu ids, each
		/// with an Edit and a Reset button id under it.
		/// </summary>
		public const string GROUP_FILTER_BY_MEASURE_ALL_DIMENSIONS_INDEPENDENTLY = "ContextMenu.AOPlugin.FilterByMeasure.AllDimensionsIndependently";
		public const string GROUP_FILTER_BY_MEASURE_ALL_DIMENSIONS_INDEPENDENTLY_EDIT = "ContextMenu.AOPlugin.FilterByMeasure.AllDimensionsIndependently.Edit";
		public const string GROUP_FILTER_BY_MEASURE_ALL_DIMENSIONS_INDEPENDENTLY_RESET = "ContextMenu.AOPlugin.FilterByMeasure.AllDimensionsIndependently.Reset";
		public const string GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_ROWS = "ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInRows";
		public const string GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_ROWS_EDIT = "ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInRows.Edit";
		public const string GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_ROWS_RESET = "ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInRows.Reset";
		public const string GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_COLUMNS = "ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInColumns";
		public const string GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_COLUMNS_EDIT = "ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInColumns.Edit";
		public const string GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_COLUMNS_RESET = "ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInColumns.Reset";
		public const string GROUP_BEX_CONDITIONS = "ContextMenu.AOPlugin.BExConditions";
		public const string GROUP_SORT_ASCENDING = "ContextMenu.AOPlugin.SortAscending";
		public const string GROUP_SORT_DESCENDING = "ContextMenu.AOPlugin.SortDescending";
		public const string GROUP_GROUP_MEMBERS = "ContextMenu.AOPlugin.GroupMembers";
		public const string GROUP_UNGROUP_MEMBERS = "ContextMenu.AOPlugin.UngroupMembers";
		public const string GROUP_UNGROUP_ALL = "ContextMenu.AOPlugin.UngroupAll";
		public const string GROUP_RENAME_GROUP = "ContextMenu.AOPlugin.RenameGroup";
		public const string GROUP_GROUP_CROSSTAB = "ContextMenu.AOPlugin.GroupCrosstab";
		public const string GROUP_UNGROUP_CROSSTAB = "ContextMenu.AOPlugin.UngroupCrosstab";
		public const string GROUP_LINK_DIMENSION = "ContextMenu.AOPlugin.LinkDimension";
		public const string GROUP_SEPARATE_DIMENSION = "ContextMenu.AOPlugin.SeparateDimension";
		public const string GROUP_EXPAND = "ContextMenu.AOPlugin.Expand";
		public const string GROUP_EXPAND_DIMENSION = "ContextMenu.AOPlugin.ExpandDimension";
		public const string GROUP_COLLAPSE = "ContextMenu.AOPlugin.Collapse";
		public const string GROUP_EXPAND_TO_LEVEL = "ContextMenu.AOPlugin.ExpandToLevel";
		public const string GROUP_EXPAND_TO_DIMENSION = "ContextMenu.AOPlugin.ExpandToDimension";
		public const string GROUP_ADD_CALCULATION = "ContextMenu.AOPlugin.AddCalculation";
		public const string GROUP_ADD_DYNAMIC_CALCULATION = "ContextMenu.AOPlugin.AddDynamicCalculation";
		public const string GROUP_ADD_ADVANCED_CALCULATION = "ContextMenu.AOPlugin.AddAdvancedCalculation";
		public const string GROUP_EDIT_CALCULATION_NAME = "ContextMenu.AOPlugin.EditCalculationName";
		public const string GROUP_EDIT_FORMULA = "ContextMenu.AOPlugin.EditFormula";
		public const string GROUP_DELETE_FORMULA = "ContextMenu.AOPlugin.DeleteFormula";
		public const string GROUP_EDIT_COMMENT = "ContextMenu.AOPlugin.EditComment";
		public const string GROUP_DELETE_COMMENT = "ContextMenu.AOPlugin.DeleteComment";
		public const string GROUP_SHOWHIDE_COMMENT = "ContextMenu.AOPlugin.ShowHideComment";
		public const string GROUP_ADD_RESTRICTION = "ContextMenu.AOPlugin.AddRestriction";
		public const string GROUP_EDIT_RESTRICTION = "ContextMenu.AOPlugin.EditRestriction";
		public const string GROUP_DELETE_RESTRICTION = "ContextMenu.AOPlugin.DeleteRestriction";
		public const string GROUP_NUMBER_FORMAT = "ContextMenu.AOPlugin.NumberFormat";
		public const string GROUP_MEMBERS = "ContextMenu.AOPlugin.Members";
		public const string GROUP_TOTALS = "ContextMenu.AOPlugin.Totals";
		public const string GROUP_CALCULATE_TOTALS_AS = "ContextMenu.AOPlugin.CalculateTotalsAs";
		public const string GROUP_LOCK_CELLS = "ContextMenu.AOPlugin.LockCells";
		public const string GROUP_WORK_STATUS = "ContextMenu.AOPlugin.WorkStatus";
		public const string GROUP_INCLUDE_ALL_DESCENDANTS = "ContextMenu.AOPlugin.IncludeAllDescendants";
		public const string GROUP_SET_WORK_STATUS_HIERARCHY = "ContextMenu.AOPlugin.SetWorkStatusHierarchy";
		public const string GROUP_WORK_STATUS_CRITERIA = "ContextMenu.AOPlugin.WorkStatusCriteria";
		/// <summary>
		/// GROUP_NEW_LINES names the table-design "New Line" submenu. GROUP_PLANNING_NEW_LINES,
		/// further down, names the separate "Check New Lines" button at the end of the menu.
		/// </summary>
		public const string GROUP_NEW_LINES = "ContextMenu.AOPlugin.NewLines";
		public const string GROUP_DELETE_NEW_LINE = "ContextMenu.AOPlugin.DeleteNewLine";
		public const string GROUP_INSERT_NEW_LINE = "ContextMenu.AOPlugin.InsertNewLine";
		public const string GROUP_CHANGE_CELL_SIZE = "ContextMenu.AOPlugin.ChangeCellSize";
		public const string GROUP_FORMAT_CELLS = "ContextMenu.AOPlugin.FormatCells";
		public const string GROUP_GO_TO = "ContextMenu.AOPlugin.GoTo";
		public const string GROUP_ACTIVATE_AUTOMATIC_REFRESH = "ContextMenu.AOPlugin.ActivateAutomaticRefresh";
		/// <summary>
		/// The suffix ".Separator" is appended to this id for the last separator in the cell menu,
		/// giving "ContextMenu.AOPlugin.PlanningNewLines.Separator".
		/// </summary>
		public const string GROUP_PLANNING_NEW_LINES = "ContextMenu.AOPlugin.PlanningNewLines";

		/// <summary>
		/// Every helper creates its controls through this factory, and Init also uses it to create
		/// and clone the menu. It is assigned only in the constructor, so every call below depends
		/// on the factory passed in there.
		/// </summary>
		protected IContextMenuFactory mFactory;

		/// <summary>
		/// The language service is handed to the base constructor. Helpers below use the inherited
		/// mCustomUiLanguageUpdateService when they register translation keys instead of setting
		/// Label once.
		/// </summary>
		public ExcelContextMenuConfigurator(IContextMenuFactory iFactory, CustomUiLanguageUpdateService iCustomUiLanguageUpdateService)
			: base(iCustomUiLanguageUpdateService)
		{
			mFactory = iFactory;
		}

		/// <summary>
		/// Builds the whole cell menu in one pass and returns the inherited mControls map of
		/// command ids to RibbonEntry lists. Each call asks the factory for the "ContextMenuCell"
		/// menu again, then creates and registers a new set of controls for every group.
		/// </summary>
		public Dictionary<string, List<RibbonEntry>> Init()
		{
			// Every helper below appends to this single menu instance.
			IContextMenu CellMenu = mFactory.CreateContextMenu("ContextMenuCell");

			//Cell
			CreateCommentsMenu(CellMenu);
			// The comments group before this call adds no separator, so the filter group's first
			// separator is the first separator in the menu.
			CreateFilterMenu(CellMenu);
			CreateFilterByValueMenu(CellMenu);
			CreateFilterByMeasureMenu(CellMenu);
			CreateBExConditionsMenu(CellMenu);
			CreateSortingMenu(CellMenu);
			CreateHierarchyMenu(CellMenu);
			CreateCalculationsMenu(CellMenu);
			CreateRestrictionsMenu(CellMenu);
			// The restrictions group added just before this call has no separator, so this call's
			// number-format separator is what divides restrictions from member display.
			CreateMemberDisplayMenu(CellMenu);
			CreateCellLockingMenu(CellMenu);
	       // The work-status group adds no separator of its own, so its submenu follows the
	       // cell-locking button directly.
	       CreateWorkStatusMenu(CellMenu);
			CreateGroupingMenu(CellMenu);
			CreateAxisSharingAndDimensionSyncMenu(CellMenu);
			// This call adds nothing when table design is inactive in the data-source
			// configuration. In that case the RRI separator from the next call directly follows
			// the axis-sharing group.
			CreateTableDesignMenu(CellMenu);
			CreateRRIMenu(CellMenu);
			CreatePauseRefreshMenu(CellMenu);
			CreateNewLinesMenu(CellMenu);
			// The clone is requested only after every group is on CellMenu, so it is made from the
			// complete menu. No map entries are added for the clone in this method.
			mFactory.CreateCloneOfContextMenu(CellMenu, "ContextMenuCellLayout");
			// Returns the inherited map. This method only reads it; the entries come from the
			// AddControlToDictionary calls in the helpers.
			return mControls;
		}

		/// <summary>
		/// Appends a separator and a single "Check New Lines" button tied to the excel
		/// checkNewLines command. Init calls this last, so the button is the final control CellMenu
		/// receives.
		/// </summary>
		private void CreateNewLinesMenu(IContextMenu contextMenu)
		{
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_PLANNING_NEW_LINES + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuButton button_check = mFactory.CreateButton(GROUP_PLANNING_NEW_LINES);
			button_check.Label = CoLanguageOptions.GetLocalizedText("cmd.CheckNewLines", "Check New Lines");
			// Visibility is tied to enablement here, as for most single buttons in this class. The
			// cell-locking button and several filter buttons are the exceptions.
			button_check.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(button_check);
			// Uses the default RibbonEntry constructor. The sorting, grouping, sharing and totals
			// groups instead pass explicit UpdatePropertyFlags.
			AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.checkNewLines", new RibbonEntry(button_check));
		}

		//Cell/Filter
		private void CreateFilterMenu(IContextMenu contextMenu)
		{
			// Builds two blocks, each led by its own separator: first the keep, swap and
			// other-member filters, then the dialog-based filters and "Select All Members". Each
			// separator id derives from the first control of its block, e.g.
			// "ContextMenu.AOPlugin.FilterMembers.Separator".
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_FILTER_MEMBERS + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuButton filter_members = mFactory.CreateButton(GROUP_FILTER_MEMBERS);
			filter_members.Label = CoLanguageOptions.GetLocalizedText("cmd.FilterKeepAxis", "Filter Members");
			// In this method only this first button ties visibility to enablement. The other five
			// controls leave that property as the factory created it.
			filter_members.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(filter_members);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterKeepAxis", new RibbonEntry(filter_members));
			// Created as a dynamic menu rather than a button. Its entry uses the default
			// constructor, so no Values flag is passed, unlike the dynamic menus in the sharing
			// and totals groups.
			IContextMenuDynamicMenu filter_drill_down_by_group = mFactory.CreateDynamicMenu(GROUP_FILTER_MEMBERS_AND_SWAP_WITH);
			filter_drill_down_by_group.Label = CoLanguageOptions.GetLocalizedText("cmd.FilterDrillDownBy", "Filter Members and Swap With");
			contextMenu.AddControl(filter_drill_down_by_group);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterDrillDownBy", new RibbonEntry(filter_drill_down_by_group));
			// Registered under FilterOtherMembers, a separate core command from FilterKeepAxis
			// above.
			IContextMenuButton filter_other_members = mFactory.CreateButton(GROUP_FILTER_OTHER_MEMBERS);
			filter_other_members.Label = CoLanguageOptions.GetLocalizedText("cmd.FilterOtherMembers", "Filter Other Members");
			contextMenu.AddControl(filter_other_members);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterOtherMembers", new RibbonEntry(filter_other_members));

			// The separator variable is reused for the second block. The first separator is
			// already on the menu, so only the new one is created here.
			separator = mFactory.CreateMenuSeparator(GROUP_FILTER_BY_MEMBER + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuButton filter_by_member = mFactory.CreateButton(GROUP_FILTER_BY_MEMBER);
			filter_by_member.Label = CoLanguageOptions.GetLocalizedText("cmd.FilterByMember", "Filter By Member...");
			contextMenu.AddControl(filter_by_member);
			// "Filter By Member..." maps to the controls showSelector command, and "Filter By
			// Range..." below maps to showRangeSelector. Both open selectors through a different
			// command namespace than the core filter ids around them.
			AddControlToDictionary("dramevel.ip.bi.pioneer.controls.command.showSelector", new RibbonEntry(filter_by_member));
			IContextMenuButton filter_by_range = mFactory.CreateButton(GROUP_FILTER_BY_RANGE);
			filter_by_range.Label = CoLanguageOptions.GetLocalizedText("cmd.FilterByRange", "Filter By Range...");
			contextMenu.AddControl(filter_by_range);
			AddControlToDictionary("dramevel.ip.bi.pioneer.controls.command.showRangeSelector", new RibbonEntry(filter_by_range));
			IContextMenuButton select_all_members = mFactory.CreateButton(GROUP_SELECT_ALL_MEMBERS);
			select_all_members.Label = CoLanguageOptions.GetLocalizedText("cmd.SelectAllMembers", "Select All Members");
			contextMenu.AddControl(select_all_members);
			// "Select All Members" is registered under FilterClearFilters. The label and the
			// command id use different wording, so trace this control by its id, not its label.
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterClearFilters", new RibbonEntry(select_all_members));
		}

		/// <summary>
		/// Adds a separator and a filter-by-value submenu with Edit and Reset buttons. The
		/// container's label is registered through the translation service, while its two children
		/// get one-time labels from CoLanguageOptions.
		/// </summary>
		private void CreateFilterByValueMenu(IContextMenu contextMenu)
		{
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_FILTER_BY_VALUE + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuMenu container = mFactory.CreateMenu(GROUP_FILTER_BY_VALUE);
			// Uses the "cmd.FilterByMeasure" key with "Filter by Measure" as the label text, the
			// same key and text given to the top menu in CreateFilterByMeasureMenu.
			mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterByMeasure", "Filter by Measure", TranslationKeyBase.TranslationTextType.Label, container);
			// The container gets no map entry of its own. Its visibility and enablement are left
			// to these two child-dependency flags.
			container.VisibilityDependsOnChildren = true;
			container.EnablementDependsOnChildren = true;
			contextMenu.AddControl(container);

			// The FilterValue variable is reused for the Reset button below. The Edit button was
			// already added to the container and registered, so reassigning the variable does not
			// drop it.
			IContextMenuButton FilterValue = mFactory.CreateButton(GROUP_FILTER_BY_VALUE_EDIT);
			FilterValue.Label = CoLanguageOptions.GetLocalizedText("cmd.FilterByValue", "Edit...");
			container.AddControl(FilterValue);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterByValue", new RibbonEntry(FilterValue));

			FilterValue = mFactory.CreateButton(GROUP_FILTER_BY_VALUE_RESET);
			// The Reset button uses "cmd.FilterClearMeasFiltDim" and maps to
			// FilterClearMeasureFiltersDimension, the dimension-level clear command. This is
			// distinct from the rows and columns clear commands in the next method.
			FilterValue.Label = CoLanguageOptions.GetLocalizedText("cmd.FilterClearMeasFiltDim", "Reset");
			container.AddControl(FilterValue);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersDimension", new RibbonEntry(FilterValue));
		}

		/// <summary>
		/// Adds two "Value Help" buttons, one for header cells and one for data cells, keyed by ids
		/// from CoSharedConstants. Both labels come from the same "cmd.SetHeaderCellUsingValueHelp"
		/// key, so both show the same text.
		/// </summary>
		private void CreateValueHelpMenu(IContextMenu contextMenu)
		{
			IContextMenuButton SetHeaderCellUsingValueHelpButton = mFactory.CreateButton(GROUP_HEADER_CELL_VALUE_HELP);
			SetHeaderCellUsingValueHelpButton.Label = CoLanguageOptions.GetLocalizedText("cmd.SetHeaderCellUsingValueHelp", "Value Help");

			#region Can only be used in a cell range which is markes as "Header

			// Only the header-cell button ties visibility to enablement. The data-cell button
			// below leaves that property as the factory set it.
			SetHeaderCellUsingValueHelpButton.VisibilityDependsOnEnablement = true;

			#endregion Can only be used in a cell range which is markes as "Header

			contextMenu.AddControl(SetHeaderCellUsingValueHelpButton);
			this.AddControlToDictionary(CoSharedConstants.SetHeaderCellUsingValueHelp, new RibbonEntry(SetHeaderCellUsingValueHelpButton));

			IContextMenuButton SetDataCellUsingValueHelpButton = mFactory.CreateButton(GROUP_DATA_CELL_VALUE_HELP);

			SetDataCellUsingValueHelpButton.Label = CoLanguageOptions.GetLocalizedText("cmd.SetHeaderCellUsingValueHelp", "Value Help");
			contextMenu.AddControl(SetDataCellUsingValueHelpButton);
			// The data-cell button is registered under SetAttributePlanningCellUsingValueHelp, not
			// under the header-cell id, so each button has its own command.
			this.AddControlToDictionary(CoSharedConstants.SetAttributePlanningCellUsingValueHelp, new RibbonEntry(SetDataCellUsingValueHelpButton));
		}

		/// <summary>
		/// Builds a three-level tree. The top "Filter by Measure" menu holds three submenus (all
		/// dimensions independently, most detailed dimension in rows, most detailed dimension in
		/// columns), and each submenu holds an Edit and a Reset button. Every label here goes
		/// through translation keys. Only the six buttons get map entries; the menus rely on
		/// dependency flags.
		/// </summary>
		private void CreateFilterByMeasureMenu(IContextMenu contextMenu)
		{
			// Measure filters - menu container
			IContextMenuMenu FilterByMeasure = mFactory.CreateMenu(GROUP_FILTER_BY_MEASURE + ".Separator");
			mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterByMeasure", "Filter by Measure", TranslationKeyBase.TranslationTextType.Label, FilterByMeasure);
			// The top menu takes enablement from its children and visibility from its own
			// enablement. The state therefore chains from the buttons through the submenus up to
			// this menu.
			FilterByMeasure.VisibilityDependsOnEnablement = true;
			FilterByMeasure.EnablementDependsOnChildren = true;
			// No separator is added before this menu, so it follows the filter-by-value container
			// directly in the cell menu.
			contextMenu.AddControl(FilterByMeasure);

			// "All Dimensions independently" submenu inside "Filter by Measure"
			IContextMenuMenu FilterByAllDimensionsIndependently = mFactory.CreateMenu(GROUP_FILTER_BY_MEASURE_ALL_DIMENSIONS_INDEPENDENTLY);
			// Submenu labels use "mni." keys, while the buttons inside use "cmd." keys.
			mCustomUiLanguageUpdateService.AddTranslationKey("mni.FilterMeasureAll", "All Dimensions independently", TranslationKeyBase.TranslationTextType.Label, FilterByAllDimensionsIndependently);
			// Each submenu takes enablement from its children and visibility from their
			// enablement. This pair of flags is repeated for the rows and columns submenus.
			FilterByAllDimensionsIndependently.EnablementDependsOnChildren = true;
			FilterByAllDimensionsIndependently.VisibilityDependsOnChildrenEnablement = true;
			FilterByMeasure.AddControl(FilterByAllDimensionsIndependently);

			// Button inside "All Dimensions independently" submenu to edit
			IContextMenuButton FilterMeasureAll = mFactory.CreateButton(GROUP_FILTER_BY_MEASURE_ALL_DIMENSIONS_INDEPENDENTLY_EDIT);
			// "cmd.FilterMeasureFilters" labels all three Edit buttons. Each control is registered
			// with the service separately.
			mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterMeasureFilters", "Edit...", TranslationKeyBase.TranslationTextType.Label, FilterMeasureAll);
			FilterByAllDimensionsIndependently.AddControl(FilterMeasureAll);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterMeasureFilters", new RibbonEntry(FilterMeasureAll));

			// Button inside "All Dimensions independently" submenu to reset
			IContextMenuButton FilterMeasureNoneActual = mFactory.CreateButton(GROUP_FILTER_BY_MEASURE_ALL_DIMENSIONS_INDEPENDENTLY_RESET);
			// The all-dimensions Reset maps to FilterClearMeasureFilters without a Rows or Cols
			// suffix.
			mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterClearMeasureFilters", "Reset", TranslationKeyBase.TranslationTextType.Label, FilterMeasureNoneActual);
			FilterByAllDimensionsIndependently.AddControl(FilterMeasureNoneActual);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFilters", new RibbonEntry(FilterMeasureNoneActual));

			// "Most Detailed Dimension in Rows" submenu inside "Filter by Measure"
			IContextMenuMenu FilterByMostDetailedDimensionInRows = mFactory.CreateMenu(GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_ROWS);
			mCustomUiLanguageUpdateService.AddTranslationKey("mni.FilterMeasureRows", "Most Detailed Dimension in Rows", TranslationKeyBase.TranslationTextType.Label, FilterByMostDetailedDimensionInRows);
			FilterByMostDetailedDimensionInRows.EnablementDependsOnChildren = true;
			FilterByMostDetailedDimensionInRows.VisibilityDependsOnChildrenEnablement = true;
			FilterByMeasure.AddControl(FilterByMostDetailedDimensionInRows);

			// Button inside "Most Detailed Dimension in Rows" submenu to edit
			IContextMenuButton FilterMeasureRows = mFactory.CreateButton(GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_ROWS_EDIT);
			mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterMeasureFilters", "Edit...", TranslationKeyBase.TranslationTextType.Label, FilterMeasureRows);
			// Visible is set to true on the four rows and columns buttons but not on the two
			// all-dimensions buttons.
			FilterMeasureRows.Visible = true;
			FilterByMostDetailedDimensionInRows.AddControl(FilterMeasureRows);
			// Rows and columns use distinct command ids with Rows and Cols suffixes, so every Edit
			// and Reset button in this tree maps to its own command.
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterMeasureFiltersRows", new RibbonEntry(FilterMeasureRows));

			// Button inside "Most Detailed Dimension in Rows" submenu to reset
			IContextMenuButton FilterMeasureRowsNoneActive = mFactory.CreateButton(GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_ROWS_RESET);
			// The rows Reset uses its own key, "cmd.FilterClearMeasFiltRows", while all three Edit
			// buttons share one key.
			mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterClearMeasFiltRows", "Reset", TranslationKeyBase.TranslationTextType.Label, FilterMeasureRowsNoneActive);
			FilterMeasureRowsNoneActive.Visible = true;
			FilterByMostDetailedDimensionInRows.AddControl(FilterMeasureRowsNoneActive);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersRows", new RibbonEntry(FilterMeasureRowsNoneActive));

			// "Most Detailed Dimension in Columns" submenu inside "Filter by Measure"
			IContextMenuMenu FilterByMostDetailedDimensionInColumns = mFactory.CreateMenu(GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_COLUMNS);
			mCustomUiLanguageUpdateService.AddTranslationKey("mni.FilterMeasureCols", "Most Detailed Dimension in Columns", TranslationKeyBase.TranslationTextType.Label, FilterByMostDetailedDimensionInColumns);
			FilterByMostDetailedDimensionInColumns.EnablementDependsOnChildren = true;
			FilterByMostDetailedDimensionInColumns.VisibilityDependsOnChildrenEnablement = true;
			FilterByMeasure.AddControl(FilterByMostDetailedDimensionInColumns);

			// Button inside "Most Detailed Dimension in Columns" submenu to edit
			IContextMenuButton FilterMeasureCols = mFactory.CreateButton(GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_COLUMNS_EDIT);
			mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterMeasureFilters", "Edit...", TranslationKeyBase.TranslationTextType.Label, FilterMeasureCols);
			FilterMeasureCols.Visible = true;
			FilterByMostDetailedDimensionInColumns.AddControl(FilterMeasureCols);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterMeasureFiltersCols", new RibbonEntry(FilterMeasureCols));

			// Button inside "Most Detailed Dimension in Columns" submenu to reset
			IContextMenuButton FilterMeasureColsNoneActive = mFactory.CreateButton(GROUP_FILTER_BY_MEASURE_MOST_DETAILED_DIMENSION_IN_COLUMNS_RESET);
			// The columns Reset likewise uses "cmd.FilterClearMeasFiltCols", so the three Reset
			// buttons carry three different keys.
			mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterClearMeasFiltCols", "Reset", TranslationKeyBase.TranslationTextType.Label, FilterMeasureColsNoneActive);
			FilterMeasureColsNoneActive.Visible = true;
			FilterByMostDetailedDimensionInColumns.AddControl(FilterMeasureColsNoneActive);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersCols", new RibbonEntry(FilterMeasureColsNoneActive));
		}

		/// <summary>
		/// Adds one dynamic menu for BEx conditions with a default entry and no separator of its
		/// own. It therefore follows the filter-by-measure menu directly.
		/// </summary>
		private void CreateBExConditionsMenu(IContextMenu contextMenu)
		{
			IContextMenuDynamicMenu bex_conditions = mFactory.CreateDynamicMenu(GROUP_BEX_CONDITIONS);
			bex_conditions.Label = CoLanguageOptions.GetLocalizedText("cmd.ConditionActivate", "BEx Conditions");
			bex_conditions.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(bex_conditions);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.ConditionActivate", new RibbonEntry(bex_conditions));
		}

		/// <summary>
		/// Adds two toggle buttons after one separator. Unlike the grouping toggles, their entries
		/// include ToggleState, so the checked state is among the properties each entry lists.
		/// </summary>
		private void CreateSortingMenu(IContextMenu contextMenu)
		{
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_SORT_ASCENDING + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuToggleButton sort_ascending = mFactory.CreateToggleButton(GROUP_SORT_ASCENDING);
			sort_ascending.Label = CoLanguageOptions.GetLocalizedText("cmd.SortAscending", "Sort Ascending");
			contextMenu.AddControl(sort_ascending);
			// The flags combine with bitwise OR into one value covering four properties: Text,
			// Enabled, Visible and ToggleState. The descending entry below uses the same four.
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.sortAscending", new RibbonEntry(sort_ascending, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
			IContextMenuToggleButton sort_descending = mFactory.CreateToggleButton(GROUP_SORT_DESCENDING);
			sort_descending.Label = CoLanguageOptions.GetLocalizedText("cmd.SortDescending", "Sort Descending");
			contextMenu.AddControl(sort_descending);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.sortDescending", new RibbonEntry(sort_descending, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
		}

		//Cell/Grouping
		private void CreateGroupingMenu(IContextMenu contextMenu)
		{
			// Adds four toggle buttons for member grouping. Each is registered with Text, Enabled
			// and Visible but without ToggleState, so their entries do not list a checked state
			// even though the controls are toggle buttons.
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_GROUP_MEMBERS + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuToggleButton group_members = mFactory.CreateToggleButton(GROUP_GROUP_MEMBERS);
			group_members.Label = CoLanguageOptions.GetLocalizedText("cmd.GroupMembers", "Group Members");
			contextMenu.AddControl(group_members);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.groupMembers", new RibbonEntry(group_members, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

			// Ungroup Members, Ungroup All and Rename Group follow with their own commands, all
			// with the same three flags.
			IContextMenuToggleButton ungroup_members = mFactory.CreateToggleButton(GROUP_UNGROUP_MEMBERS);
			ungroup_members.Label = CoLanguageOptions.GetLocalizedText("cmd.UngroupMembers", "Ungroup Members");
			contextMenu.AddControl(ungroup_members);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.ungroupMembers", new RibbonEntry(ungroup_members, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

			IContextMenuToggleButton ungroup_all = mFactory.CreateToggleButton(GROUP_UNGROUP_ALL);
			ungroup_all.Label = CoLanguageOptions.GetLocalizedText("cmd.UngroupAllMembers", "Ungroup All");
			contextMenu.AddControl(ungroup_all);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.ungroupAllMembers", new RibbonEntry(ungroup_all, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

			IContextMenuToggleButton rename_group = mFactory.CreateToggleButton(GROUP_RENAME_GROUP);
			rename_group.Label = CoLanguageOptions.GetLocalizedText("cmd.RenameGroup", "Rename Group");
			contextMenu.AddControl(rename_group);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.renameGroup", new RibbonEntry(rename_group, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
		}

		//Cell/Sharing & Syncing
		private void CreateAxisSharingAndDimensionSyncMenu(IContextMenu contextMenu)
		{
			// Adds crosstab grouping and dimension linking: a dynamic menu and a button for each.
			// The two dynamic menus include Values in their flags; the two buttons do not.
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_GROUP_CROSSTAB + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuDynamicMenu group_crosstab = mFactory.CreateDynamicMenu(GROUP_GROUP_CROSSTAB);
			// Only group_crosstab gets child-dependency flags and a translation-key label.
			// link_dimension below gets a one-time label and no dependency flags.
			group_crosstab.EnablementDependsOnChildren = true;
			group_crosstab.VisibilityDependsOnChildren = true;
			mCustomUiLanguageUpdateService.AddTranslationKey("cmd.AxisSharing.ShareAxis", "Group Crosstab", TranslationKeyBase.TranslationTextType.Label, group_crosstab);
			contextMenu.AddControl(group_crosstab);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.SharedAxis.ShareAxis", new RibbonEntry(group_crosstab, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));

			// Ungroup Crosstab maps to the SharedAxis command with the id ending
			// "UnshareSingelSlave", spelled exactly as the command id must match.
			IContextMenuButton ungroup_crosstab = mFactory.CreateButton(GROUP_UNGROUP_CROSSTAB);
			ungroup_crosstab.Label = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.UnshareAxis", "Ungroup Crosstab");
			contextMenu.AddControl(ungroup_crosstab);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.SharedAxis.UnshareSingelSlave", new RibbonEntry(ungroup_crosstab, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

			// link_dimension maps to syncDimension and separate_dimension to unsyncDimension. The
			// labels say link and separate while the ids say sync and unsync.
			IContextMenuDynamicMenu link_dimension = mFactory.CreateDynamicMenu(GROUP_LINK_DIMENSION);
			link_dimension.Label = CoLanguageOptions.GetLocalizedText("cmd.DimensionSync.SyncDim", "Link Dimension");
			contextMenu.AddControl(link_dimension);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.syncDimension", new RibbonEntry(link_dimension, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));

			IContextMenuButton separate_dimension = mFactory.CreateButton(GROUP_SEPARATE_DIMENSION);
			separate_dimension.Label = CoLanguageOptions.GetLocalizedText("cmd.DimensionSync.UnsyncDim", "Separate Dimension");
			contextMenu.AddControl(separate_dimension);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.unsyncDimension", new RibbonEntry(separate_dimension, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
		}

		//Cell/Hierarchy
		private void CreateHierarchyMenu(IContextMenu contextMenu)
		{
			// Adds one separator, then Expand, Expand Dimension and Collapse buttons, then Expand
			// To Level and Expand to Dimension dynamic menus. All five tie visibility to
			// enablement and use default entries.
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_EXPAND + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuButton expand = mFactory.CreateButton(GROUP_EXPAND);
			expand.Label = CoLanguageOptions.GetLocalizedText("cmd.CrCommandExpandHierNode", "Expand");
			expand.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(expand);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.expandHierNode", new RibbonEntry(expand));
			IContextMenuButton expand_dimension = mFactory.CreateButton(GROUP_EXPAND_DIMENSION);
			expand_dimension.Label = CoLanguageOptions.GetLocalizedText("cmd.ExpandNodeDimensionTitle", "Expand Dimension");
			expand_dimension.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(expand_dimension);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.expandHierNodeDimension", new RibbonEntry(expand_dimension));
			IContextMenuButton collapse = mFactory.CreateButton(GROUP_COLLAPSE);
			collapse.Label = CoLanguageOptions.GetLocalizedText("cmd.CrCommandCollapseHierNode", "Collapse");
			collapse.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(collapse);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.collapseHierNode", new RibbonEntry(collapse));
			// The two expand-to entries are dynamic menus, while the three controls above are
			// plain buttons.
			IContextMenuDynamicMenu expand_to_level = mFactory.CreateDynamicMenu(GROUP_EXPAND_TO_LEVEL);
			expand_to_level.Label = CoLanguageOptions.GetLocalizedText("cmd.CrExpandToLevelHeader", "Expand To Level");
			expand_to_level.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(expand_to_level);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.expandToHierLevel", new RibbonEntry(expand_to_level));
			IContextMenuDynamicMenu expand_to_dimension = mFactory.CreateDynamicMenu(GROUP_EXPAND_TO_DIMENSION);
			expand_to_dimension.Label = CoLanguageOptions.GetLocalizedText("cmd.ExpandToDimensionTitle", "Expand to Dimension");
			expand_to_dimension.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(expand_to_dimension);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.expandToDimension", new RibbonEntry(expand_to_dimension));
		}

		//Cell/Caculations

		private void CreateCalculationsMenu(IContextMenu contextMenu)
		{
			// The two quick-calculation dynamic menus do not tie visibility to enablement, while
			// the four buttons after them do. All six use default entries.
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_ADD_CALCULATION + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuDynamicMenu add_calculation = mFactory.CreateDynamicMenu(GROUP_ADD_CALCULATION);
			add_calculation.Label = CoLanguageOptions.GetLocalizedText("cmd.CalcQuickCalc", "Add Calculation");
			contextMenu.AddControl(add_calculation);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.CalcQuickCalc", new RibbonEntry(add_calculation));
			IContextMenuDynamicMenu add_dynamic_calculation = mFactory.CreateDynamicMenu(GROUP_ADD_DYNAMIC_CALCULATION);
			add_dynamic_calculation.Label = CoLanguageOptions.GetLocalizedText("cmd.CalcListCalcNewMember", "Add Dynamic Calculation");
			contextMenu.AddControl(add_dynamic_calculation);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.CalcListCalcNewMember", new RibbonEntry(add_dynamic_calculation));
			// The "Add Advanced Calculation..." button maps to FormulaNew. The Edit and Delete
			// buttons below map to FormulaEdit and FormulaDelete.
			IContextMenuButton add_advanced_calculation = mFactory.CreateButton(GROUP_ADD_ADVANCED_CALCULATION);
			add_advanced_calculation.Label = CoLanguageOptions.GetLocalizedText("cmd.FormulaNew", "Add Advanced Calculation...");
			add_advanced_calculation.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(add_advanced_calculation);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FormulaNew", new RibbonEntry(add_advanced_calculation));
			// The "Edit Name..." button is registered under CalcEditName, while its label key is
			// "cmd.CalcChangeName".
			IContextMenuButton edit_name = mFactory.CreateButton(GROUP_EDIT_CALCULATION_NAME);
			edit_name.Label = CoLanguageOptions.GetLocalizedText("cmd.CalcChangeName", "Edit Name...");
			edit_name.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(edit_name);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.CalcEditName", new RibbonEntry(edit_name));
			IContextMenuButton edit_formula = mFactory.CreateButton(GROUP_EDIT_FORMULA);
			edit_formula.Label = CoLanguageOptions.GetLocalizedText("cmd.FormulaEdit", "Edit...");
			edit_formula.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(edit_formula);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FormulaEdit", new RibbonEntry(edit_formula));
			IContextMenuButton delete_formula = mFactory.CreateButton(GROUP_DELETE_FORMULA);
			delete_formula.Label = CoLanguageOptions.GetLocalizedText("cmd.FormulaDelete", "Delete");
			delete_formula.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(delete_formula);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FormulaDelete", new RibbonEntry(delete_formula));
		}

		//Cell/ManageComments
		private void CreateCommentsMenu(IContextMenu contextMenu)
		{
			// Init calls this first and it adds no separator, so these three buttons open the cell
			// menu. Their command ids come from CoSharedConstants rather than literal strings.
			IContextMenuButton EditComment = mFactory.CreateButton(GROUP_EDIT_COMMENT);
			EditComment.Label = CoLanguageOptions.GetLocalizedText("btn.xl.rb.cmts.edit", "Edit Comment");
			EditComment.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(EditComment);
			this.AddControlToDictionary(CoSharedConstants.COMMAND_EDIT_COMMENT, new RibbonEntry(EditComment));

			// Delete and Show/Hide follow the same steps: create, label, tie visibility to
			// enablement, add, register.
			IContextMenuButton DeleteComment = mFactory.CreateButton(GROUP_DELETE_COMMENT);
			DeleteComment.Label = CoLanguageOptions.GetLocalizedText("btn.xl.rb.cmts.delete", "Delete Comment");
			DeleteComment.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(DeleteComment);
			this.AddControlToDictionary(CoSharedConstants.COMMAND_DELETE_COMMENT, new RibbonEntry(DeleteComment));

			IContextMenuButton ShowHideComment = mFactory.CreateButton(GROUP_SHOWHIDE_COMMENT);
			ShowHideComment.Label = CoLanguageOptions.GetLocalizedText("btn.xl.rb.cmts.showhide", "Show/Hide Comment");
			ShowHideComment.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(ShowHideComment);
			this.AddControlToDictionary(CoSharedConstants.COMMAND_SHOWHIDE_COMMENT, new RibbonEntry(ShowHideComment));
		}

		//Cell/Restriction
		private void CreateRestrictionsMenu(IContextMenu contextMenu)
		{
			// Adds three restriction buttons with no separator, so they follow the calculations
			// group directly. Each ties visibility to enablement.
			IContextMenuButton AddRestrictionButton = mFactory.CreateButton(GROUP_ADD_RESTRICTION);
			AddRestrictionButton.Label = CoLanguageOptions.GetLocalizedText("cmd.RestrictionNew", "Add Restriction...");
			AddRestrictionButton.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(AddRestrictionButton);
			this.AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.RestrictionNew", new RibbonEntry(AddRestrictionButton));

			IContextMenuButton EditRestrictionButton = mFactory.CreateButton(GROUP_EDIT_RESTRICTION);
			EditRestrictionButton.Label = CoLanguageOptions.GetLocalizedText("cmd.RestrictionEdit", "Edit Restriction");
			EditRestrictionButton.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(EditRestrictionButton);
			this.AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.RestrictionEdit", new RibbonEntry(EditRestrictionButton));

			IContextMenuButton DeleteRestrictionButton = mFactory.CreateButton(GROUP_DELETE_RESTRICTION);
			DeleteRestrictionButton.Label = CoLanguageOptions.GetLocalizedText("cmd.RestrictionDelete", "Delete Restriction");
			DeleteRestrictionButton.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(DeleteRestrictionButton);
			this.AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.RestrictionDelete", new RibbonEntry(DeleteRestrictionButton));
		}

		private void CreateMemberDisplayMenu(IContextMenu contextMenu)
		{
			// Adds a Number Format button, then Members, Totals and Calculate Totals As dynamic
			// menus, all tying visibility to enablement. The number-format button maps to a
			// command in the et.excel namespace, not the pioneer core one.
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_NUMBER_FORMAT + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuButton number_format = mFactory.CreateButton(GROUP_NUMBER_FORMAT);
			number_format.Label = CoLanguageOptions.GetLocalizedText("btn.cmd.NumFt.Txt", "Number Format...");
			number_format.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(number_format);
			AddControlToDictionary("dramevel.ip.bi.et.excel.cmd.showNumberFormatDialog", new RibbonEntry(number_format));
			// Members uses a default entry. The two totals menus below list Values among their
			// flags.
			IContextMenuDynamicMenu members = mFactory.CreateDynamicMenu(GROUP_MEMBERS);
			members.Label = CoLanguageOptions.GetLocalizedText("btn.xl.rb.dis.msrdis.lbl", "Members");
			members.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(members);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.changePresentation", new RibbonEntry(members));
			IContextMenuDynamicMenu totals = mFactory.CreateDynamicMenu(GROUP_TOTALS);
			totals.Label = CoLanguageOptions.GetLocalizedText("cmd.CrSuppressTotals", "Totals");
			// Both totals menus take the same 16x16 "totals" image from the inherited GetImage.
			totals.Image = GetImage("totals", CoSharedImageList.ImageSizesEnum.Image16x16);
			totals.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(totals);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.suppressTotals", new RibbonEntry(totals, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));
			IContextMenuDynamicMenu calculate_totals_as = mFactory.CreateDynamicMenu(GROUP_CALCULATE_TOTALS_AS);
			calculate_totals_as.Label = CoLanguageOptions.GetLocalizedText("cmd.CalcTotalsCalculation", "Calculate Totals As");
			calculate_totals_as.Image = GetImage("totals", CoSharedImageList.ImageSizesEnum.Image16x16);
			calculate_totals_as.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(calculate_totals_as);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.CalcTotalsCalculation", new RibbonEntry(calculate_totals_as, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));
		}

		/// <summary>
		/// Implementation of ContextMenu.AOPlugin.LockCells
		/// </summary>
		/// <param name="contextMenu">IContextMenu with AO Commands are added</param>
		private void CreateCellLockingMenu(IContextMenu contextMenu)
		{
			// Adds a separator and one button. Visibility is not tied to enablement here, and the
			// command id lives in the et.excel namespace.
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_LOCK_CELLS + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuButton lock_cells = mFactory.CreateButton(GROUP_LOCK_CELLS);
			lock_cells.Label = CoLanguageOptions.GetLocalizedText("btn.xl.rb.plan.LockCells", "Lock Cells");
			contextMenu.AddControl(lock_cells);
			AddControlToDictionary("dramevel.ip.bi.et.excel.cmd.cell_lock", new RibbonEntry(lock_cells));
		}

		//Cell/WorkStatus
		/// <summary>
		/// Implementation of ContextMenu.AOPlugin.WorkStatus
		/// </summary>
		/// <param name="contextMenu">IContextMenu with AO Commands are added</param>
		private void CreateWorkStatusMenu(IContextMenu contextMenu)
		{
			// The submenu is registered before it is added to the menu and before its children
			// exist, and its entry lists only Visible. Inside it come a container helper, a
			// separator, the include-descendants check box, the set-hierarchy button, another
			// separator and the criteria button, in that order.
			IContextMenuDynamicMenu work_status = mFactory.CreateDynamicMenu(GROUP_WORK_STATUS);
			work_status.Image = GetImage("change_workstatus", CoSharedImageList.ImageSizesEnum.Image16x16);
			// The submenu registers three keys: label, screentip and supertip. It is one of the
			// few controls here that carries tip texts.
			mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.wschange.lbl", "Work Status", TranslationKeyBase.TranslationTextType.Label, work_status);
			mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.wschange.scTip", "Change Work Status", TranslationKeyBase.TranslationTextType.Screentip, work_status);
			mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.wschange.sTip", "Change the work status of the data source respectively selected cells", TranslationKeyBase.TranslationTextType.Supertip, work_status);
			work_status.VisibilityDependsOnChildrenEnablement = true;
			work_status.EnablementDependsOnChildren = true;
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.setPlanningWorkStatusMenu", new RibbonEntry(work_status, RibbonEntry.UpdatePropertyFlags.Visible));
			contextMenu.AddControl(work_status);
			// The helper id is the work-status id plus ".ControlContainerHelperControl". It is
			// registered under setPlanningWorkStatus with Visible and Values, separate from the
			// submenu's setPlanningWorkStatusMenu entry.
			IContextMenuControlContainerHelper mWSControlContainerHelperControl = mFactory.CreateControlContainerHelperControl(GROUP_WORK_STATUS + ".ControlContainerHelperControl");
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.setPlanningWorkStatus", new RibbonEntry(mWSControlContainerHelperControl, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));
			work_status.AddControl(mWSControlContainerHelperControl);
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_INCLUDE_ALL_DESCENDANTS + ".Separator");
			work_status.AddControl(separator);
			IContextMenuCheckBox mWSIncludeAllDescendantsCheckBox = mFactory.CreateCheckbox(GROUP_INCLUDE_ALL_DESCENDANTS);
			// The same "chk." key is used for both label and screentip. The supertip uses the
			// matching "ttp." key.
			mCustomUiLanguageUpdateService.AddTranslationKey("chk.xl.rb.plan.WsDescendants", "Include All Descendants", TranslationKeyBase.TranslationTextType.Label, mWSIncludeAllDescendantsCheckBox);
			mCustomUiLanguageUpdateService.AddTranslationKey("chk.xl.rb.plan.WsDescendants", "Include All Descendants", TranslationKeyBase.TranslationTextType.Screentip, mWSIncludeAllDescendantsCheckBox);
			mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.WsDescendants", "Include All Descendants", TranslationKeyBase.TranslationTextType.Supertip, mWSIncludeAllDescendantsCheckBox);
			// The check box starts visible but disabled. Its entry lists Enabled, Visible and
			// ToggleState, the properties the entry covers after creation.
			mWSIncludeAllDescendantsCheckBox.Visible = true;
			mWSIncludeAllDescendantsCheckBox.Enabled = false;
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.IncludeDescendants", new RibbonEntry(mWSIncludeAllDescendantsCheckBox, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
			work_status.AddControl(mWSIncludeAllDescendantsCheckBox);
			// The set-hierarchy and criteria buttons register Enabled and Visible. Like the check
			// box, they repeat one key for label and screentip.
			IContextMenuButton SetWorkStatusHierarchy = mFactory.CreateButton(GROUP_SET_WORK_STATUS_HIERARCHY);
			mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.plan.WsInfo.SetHierarchy", "Set WorkStatus Hierarchy", TranslationKeyBase.TranslationTextType.Label, SetWorkStatusHierarchy);
			mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.plan.WsInfo.SetHierarchy", "Set WorkStatus Hierarchy", TranslationKeyBase.TranslationTextType.Screentip, SetWorkStatusHierarchy);
			mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.plan.WsInfo.SetHierarchy", "Set WorkStatus Hierarchy", TranslationKeyBase.TranslationTextType.Supertip, SetWorkStatusHierarchy);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.SetHierarchy", new RibbonEntry(SetWorkStatusHierarchy, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
			work_status.AddControl(SetWorkStatusHierarchy);
			// The separator variable is reused for the second separator inside the submenu, placed
			// before the criteria button.
			separator = mFactory.CreateMenuSeparator(GROUP_WORK_STATUS_CRITERIA + ".Separator");
			work_status.AddControl(separator);
			IContextMenuButton WorkStatusCriteria = mFactory.CreateButton(GROUP_WORK_STATUS_CRITERIA);
			mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.WsInfo.lbl", "Work Status Criteria", TranslationKeyBase.TranslationTextType.Label, WorkStatusCriteria);
			mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.WsInfo.lbl", "Work Status Criteria", TranslationKeyBase.TranslationTextType.Screentip, WorkStatusCriteria);
			mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.WsInfo.lbl", "Work Status Criteria", TranslationKeyBase.TranslationTextType.Supertip, WorkStatusCriteria);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.OpenWorkStatusInfoDialog", new RibbonEntry(WorkStatusCriteria, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
			work_status.AddControl(WorkStatusCriteria);
		}

		//Cell/TableDesign

		private void CreateTableDesignMenu(IContextMenu contextMenu)
		{
			// A new DataSourceConfiguration is read on each call, once per Init. When
			// TableDesignActive.Value is false, nothing is added and none of the five tabledesign
			// command ids is registered.
			DataSourceConfiguration projectConfig = new DataSourceConfiguration();
			if (projectConfig.TableDesignActive.Value) {
				IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_NEW_LINES + ".Separator");
				contextMenu.AddControl(separator);
				// new_lines gets no map entry itself. Its children are three container helpers
				// separated by two separators, and each helper is registered with only the Values
				// flag.
				IContextMenuDynamicMenu new_lines = mFactory.CreateDynamicMenu(GROUP_NEW_LINES);
				new_lines.EnablementDependsOnChildren = true;
				new_lines.VisibilityDependsOnChildren = true;
				mCustomUiLanguageUpdateService.AddTranslationKey("cmd.TableDesign.InsertNewLines", "New Line", TranslationKeyBase.TranslationTextType.Label, new_lines);
				contextMenu.AddControl(new_lines);
				IContextMenuControlContainerHelper mDeleteNewLineControlContainerHelperControl = mFactory.CreateControlContainerHelperControl(GROUP_DELETE_NEW_LINE + ".ControlContainerHelperControl");
				AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.tabledesign.DeleteNewLines", new RibbonEntry(mDeleteNewLineControlContainerHelperControl, RibbonEntry.UpdatePropertyFlags.Values));
				new_lines.AddControl(mDeleteNewLineControlContainerHelperControl);
				// The separator variable is reassigned for each new separator. Every separator id
				// takes the id of the helper that follows it plus ".Separator".
				separator = mFactory.CreateMenuSeparator(GROUP_INSERT_NEW_LINE + ".Separator");
				new_lines.AddControl(separator);
				IContextMenuControlContainerHelper mInsertNewLineControlContainerHelperControl = mFactory.CreateControlContainerHelperControl(GROUP_INSERT_NEW_LINE + ".ControlContainerHelperControl");
				AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.tabledesign.Insert", new RibbonEntry(mInsertNewLineControlContainerHelperControl, RibbonEntry.UpdatePropertyFlags.Values));
				new_lines.AddControl(mInsertNewLineControlContainerHelperControl);
				separator = mFactory.CreateMenuSeparator(GROUP_CHANGE_CELL_SIZE + ".Separator");
				new_lines.AddControl(separator);
				IContextMenuControlContainerHelper mChangeCellSizeControlContainerHelperControl = mFactory.CreateControlContainerHelperControl(GROUP_CHANGE_CELL_SIZE + ".ControlContainerHelperControl");
				AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.tabledesign.ChangeCellSize", new RibbonEntry(mChangeCellSizeControlContainerHelperControl, RibbonEntry.UpdatePropertyFlags.Values));
				new_lines.AddControl(mChangeCellSizeControlContainerHelperControl);
				// Format Cells is a second top-level dynamic menu added straight to the cell menu,
				// not nested in new_lines. Its two helpers use ".1." and ".2." in their ids to
				// stay distinct, e.g.
				// "ContextMenu.AOPlugin.FormatCells.2.ControlContainerHelperControl".
				IContextMenuDynamicMenu format_cells = mFactory.CreateDynamicMenu(GROUP_FORMAT_CELLS);
				format_cells.VisibilityDependsOnChildren = true;
				format_cells.EnablementDependsOnChildren = true;
				mCustomUiLanguageUpdateService.AddTranslationKey("cmd.TableDesign.FormatCells", "Format Cells", TranslationKeyBase.TranslationTextType.Label, format_cells);
				contextMenu.AddControl(format_cells);
				IContextMenuControlContainerHelper mFormatCellsControl1 = mFactory.CreateControlContainerHelperControl(GROUP_FORMAT_CELLS + ".1.ControlContainerHelperControl");
				AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.tabledesign.NewStyle", new RibbonEntry(mFormatCellsControl1, RibbonEntry.UpdatePropertyFlags.Values));
				format_cells.AddControl(mFormatCellsControl1);
				// This separator sits between the NewStyle helper and the CellFormats helper
				// inside Format Cells.
				separator = mFactory.CreateMenuSeparator(GROUP_FORMAT_CELLS + ".Separator");
				format_cells.AddControl(separator);
				IContextMenuControlContainerHelper mFormatCellsControl2 = mFactory.CreateControlContainerHelperControl(GROUP_FORMAT_CELLS + ".2.ControlContainerHelperControl");
				AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.tabledesign.CellFormats", new RibbonEntry(mFormatCellsControl2, RibbonEntry.UpdatePropertyFlags.Values));
				format_cells.AddControl(mFormatCellsControl2);
			}
		}

		//Cell/RRI

		private void CreateRRIMenu(IContextMenu contextMenu)
		{
			// Adds a separator and one "Go to" dynamic menu registered under the RRI command with
			// a default entry.
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_GO_TO + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuDynamicMenu go_to = mFactory.CreateDynamicMenu(GROUP_GO_TO);
			go_to.Label = CoLanguageOptions.GetLocalizedText("cmd.RRI", "Go to");
			contextMenu.AddControl(go_to);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.RRI", new RibbonEntry(go_to));
		}

		//Cell/PauseRefresh
		private void CreatePauseRefreshMenu(IContextMenu contextMenu)
		{
			// Adds a separator and one button registered under activateAutoRefresh, with
			// visibility tied to enablement. Init calls this just before the new-lines check.
			IContextMenuSeparator separator = mFactory.CreateMenuSeparator(GROUP_ACTIVATE_AUTOMATIC_REFRESH + ".Separator");
			contextMenu.AddControl(separator);
			IContextMenuButton automatic_refresh = mFactory.CreateButton(GROUP_ACTIVATE_AUTOMATIC_REFRESH);
			automatic_refresh.Label = CoLanguageOptions.GetLocalizedText("cmd.ActivateAutoRefr", "Activate Automatic Refresh");
			automatic_refresh.VisibilityDependsOnEnablement = true;
			contextMenu.AddControl(automatic_refresh);
			AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.activateAutoRefresh", new RibbonEntry(automatic_refresh));
		}
	}
}
