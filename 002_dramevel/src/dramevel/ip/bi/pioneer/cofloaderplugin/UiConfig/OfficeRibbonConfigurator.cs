/*
 * Describes an Office ribbon through an IRibbonFactory: tabs, groups, split buttons, menus,
 * galleries and toggles. For each control that a command drives, it records a RibbonEntry with the
 * properties that command may later update. Callers construct a subclass and call Init, which runs
 * the subclass's CreateRibbon. The Create...Tab and Create...Group methods here are the pieces
 * CreateRibbon can combine; each group builder creates a group, fills it and returns it. Most
 * texts are registered through mCustomUiLanguageUpdateService.AddTranslationKey with a key, a
 * fallback and a text slot, while the advanced-feature groups set fixed labels. Subclasses shape
 * the result through abstract properties, through AppendToGroup, which every group builder calls
 * last, and through PrependToGroup, which five of them call first.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Office;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.Framework.Configuration;

namespace dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig
{
    public abstract class OfficeRibbonConfigurator : OfficeUiConfigurator
    {
        /// <summary>
        /// The two public ribbon ids, the only constants here visible outside the class hierarchy
        /// and its assembly; the constructor assigns AO_Ribbon_Analysis as the factory's RibbionId.
        /// </summary>
        public const string AO_Ribbon_Analysis = "Ribbon.AOPlugin.Analysis";
        public const string AO_Ribbon_Design = "Ribbon.AOPlugin.AnalysisDesign";
        protected const string AO_Ribbon_AdvancedFeatures = "Ribbon.AOPlugin.AdvancedFeatures";
        /// <summary>
        /// The Analysis-side group ids start with a dot and carry no ribbon prefix. The three
        /// advanced-feature group ids below are built on AO_Ribbon_AdvancedFeatures instead, so
        /// GROUP_WORKSPACES resolves to "Ribbon.AOPlugin.AdvancedFeatures.Workspaces".
        /// </summary>
        protected const string GROUP_DATA_SOURCE = ".DataSource";
        protected const string GROUP_ACTIONS = ".Actions";
        protected const string GROUP_DATA_ANALYSIS = ".DataAnalysis";
        protected const string GROUP_DISPLAY = ".Display";
        protected const string GROUP_INSERT_COMPONENT = ".Insert";
        protected const string GROUP_TOOLS = ".Tools";
        protected const string GROUP_VIEW = ".View";
        protected const string GROUP_COMBINE = ".Compose";
        protected const string GROUP_WORKSPACES = AO_Ribbon_AdvancedFeatures + ".Workspaces";
        protected const string GROUP_LAUNCH_FROM_FILE = AO_Ribbon_AdvancedFeatures + ".LaunchFromFile";
        protected const string GROUP_SUPPORT = AO_Ribbon_AdvancedFeatures + ".Support";


        /// <summary>
        /// Help ids follow the same dot pattern; GROUP_HELP_ONLINE_HELP concatenates to
        /// ".Help.OnlineHelp".
        /// </summary>
        protected const string GROUP_HELP = ".Help";
        protected const string GROUP_HELP_ONLINE_HELP = GROUP_HELP + ".OnlineHelp";

        /// <summary>
        /// Ids of the entries in the Insert Data Source gallery. Each extends GROUP_DATA_SOURCE, so
        /// GROUP_DATA_SOURCE_SELECT_DATASOURCE is ".DataSource.SelectDataSource".
        /// </summary>
        protected const string GROUP_DATA_SOURCE_INSERT_DATASOURCE = GROUP_DATA_SOURCE + ".InsertDataSource";
        protected const string GROUP_DATA_SOURCE_SELECT_DATASOURCE = GROUP_DATA_SOURCE + ".SelectDataSource";
        protected const string GROUP_DATA_SOURCE_INSERT_FORMULA_DATASOURCE = GROUP_DATA_SOURCE + ".InsertFormulaDataSource";
        protected const string GROUP_DATA_SOURCE_INSERT_ANALYSISVIEW = GROUP_DATA_SOURCE + ".InsertAnalysisView";

        /// <summary>
        /// Refresh ids are layered: the split button takes ".DataSource.RefreshAll", its face
        /// button adds "_Main", and the first dropdown entry adds "_Btn". The three controls that
        /// all show Refresh All therefore get three distinct ids.
        /// </summary>
        protected const string GROUP_DATA_SOURCE_REFRESH_ALL = GROUP_DATA_SOURCE + ".RefreshAll";
        protected const string GROUP_DATA_SOURCE_REFRESH_ALL_MAIN = GROUP_DATA_SOURCE_REFRESH_ALL + "_Main";
        protected const string GROUP_DATA_SOURCE_REFRESH_DATASOURCE = GROUP_DATA_SOURCE + ".RefreshDataSource";
        protected const string GROUP_DATA_SOURCE_RESET_DATASOURCE = GROUP_DATA_SOURCE + ".ResetDataSource";

        protected const string GROUP_DATA_SOURCE_REFRESH_ALL_BTN = GROUP_DATA_SOURCE_REFRESH_ALL + "_Btn";

        /// <summary>
        /// Undo and redo ids are protected internal, so other code in the same assembly can refer
        /// to them. The "_Main" variants name the button that becomes the face of each dynamic
        /// split button.
        /// </summary>
        protected internal const string GROUP_ACTIONS_UNDO = GROUP_ACTIONS + ".Undo";
        protected const string GROUP_ACTIONS_UNDO_MAIN = GROUP_ACTIONS_UNDO + "_Main";
        protected internal const string GROUP_ACTIONS_REDO = GROUP_ACTIONS + ".Redo";
        protected const string GROUP_ACTIONS_REDO_MAIN = GROUP_ACTIONS_REDO + "_Main";

        /// <summary>
        /// Messages ids nest one level deeper than most. GROUP_ACTIONS_MESSAGES_BTN is
        /// ".Actions.Messages.Messages_Btn", and both profiling entries also hang off
        /// ".Actions.Messages".
        /// </summary>
        protected const string GROUP_ACTIONS_MESSAGES = GROUP_ACTIONS + ".Messages";
        protected const string GROUP_ACTIONS_MESSAGES_BTN = GROUP_ACTIONS_MESSAGES + ".Messages_Btn";
        protected const string GROUP_ACTIONS_MESSAGES_MAIN = GROUP_ACTIONS_MESSAGES + ".Messages_Main";
        protected const string GROUP_ACTIONS_CLIENT_PROFILING = GROUP_ACTIONS_MESSAGES + ".ShowClientProfilingStatistics";
        protected const string GROUP_ACTIONS_WORKBOOK_PROFILING = GROUP_ACTIONS_MESSAGES + ".ShowWorkbookProfilingStatistics";

        /// <summary>
        /// Data-analysis ids mostly append directly to GROUP_DATA_ANALYSIS rather than to their
        /// menu's id. For example, GROUP_DATA_ANALYSIS_PROMPTS_FOR_WORKBOOK is
        /// ".DataAnalysis.PromptsForWorkbook", not a child of ".DataAnalysis.Prompts".
        /// </summary>
        protected const string GROUP_DATA_ANALYSIS_PROMPTS = GROUP_DATA_ANALYSIS + ".Prompts";
        protected const string GROUP_DATA_ANALYSIS_PROMPTS_MAIN = GROUP_DATA_ANALYSIS_PROMPTS + "_Main";
        protected const string GROUP_DATA_ANALYSIS_PROMPTS_FOR_DATASOURCE = GROUP_DATA_ANALYSIS + ".PromptsForDataSource";
        protected const string GROUP_DATA_ANALYSIS_PROMPTS_FOR_WORKBOOK = GROUP_DATA_ANALYSIS + ".PromptsForWorkbook";
        protected const string GROUP_DATA_ANALYSIS_FILTER = GROUP_DATA_ANALYSIS + ".Filter";
        protected const string GROUP_DATA_ANALYSIS_FILTER_MAIN = GROUP_DATA_ANALYSIS_FILTER + "_Main";
        protected const string GROUP_DATA_ANALYSIS_FILTER_BY_MEMBER = GROUP_DATA_ANALYSIS + ".FilterByMember";
        protected const string GROUP_DATA_ANALYSIS_FILTER_BY_RANGE = GROUP_DATA_ANALYSIS + ".FilterByRange";

        /// <summary>
        /// The filter-by-measure ids, including the rows, columns and all-dimensions menus with
        /// their Edit and Reset items, are protected internal so other classes in the assembly can
        /// reach them.
        /// </summary>
        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE = GROUP_DATA_ANALYSIS + ".FilterByMeasure";

        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_EDIT = GROUP_DATA_ANALYSIS + ".FilterByMeasureEdit";
        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_RESET = GROUP_DATA_ANALYSIS + ".FilterByMeasureReset";
        /// <summary>
        /// Only the outer data-cells menu id stays protected; its nested menus and buttons below
        /// are protected internal.
        /// </summary>
        protected const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS = GROUP_DATA_ANALYSIS + ".FilterByMeasureOnDataCells";

        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ROWS = GROUP_DATA_ANALYSIS + ".FilterByMeasureOnDataCellsRows";
        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ROWS_EDIT = GROUP_DATA_ANALYSIS + ".FilterByMeasureOnDataCellsRowsEdit";
        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ROWS_RESET = GROUP_DATA_ANALYSIS + ".FilterByMeasureOnDataCellsRowsReset";
        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_COLS = GROUP_DATA_ANALYSIS + ".FilterByMeasureOnDataCellsCols";
        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_COLS_EDIT = GROUP_DATA_ANALYSIS + ".FilterByMeasureOnDataCellsColsEdit";
        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_COLS_RESET = GROUP_DATA_ANALYSIS + ".FilterByMeasureOnDataCellsColsReset";
        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ALL_DIMENSIONS = GROUP_DATA_ANALYSIS + ".FilterByMeasureOnDataCellsAllDimensions";
        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ALL_DIMENSIONS_EDIT = GROUP_DATA_ANALYSIS + ".FilterByMeasureOnDataCellsAllDimensionsEdit";
        protected internal const string GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ALL_DIMENSIONS_RESET = GROUP_DATA_ANALYSIS + ".FilterByMeasureOnDataCellsAllDimensionsReset";

        /// <summary>
        /// Select-all, zero suppression and condition ids also sit in the Filter split button's
        /// dropdown, although their ids extend only GROUP_DATA_ANALYSIS.
        /// </summary>
        protected const string GROUP_DATA_ANALYSIS_FILTER_ALL_MEMBERS = GROUP_DATA_ANALYSIS + ".FilterAllMembers";
        protected const string GROUP_DATA_ANALYSIS_SUPPRESS_ZERO_IN_ROWS = GROUP_DATA_ANALYSIS + ".SuppressZeroInRows";
        protected const string GROUP_DATA_ANALYSIS_SUPPRESS_ZERO_IN_COLUMNS = GROUP_DATA_ANALYSIS + ".SuppressZeroInColumns";
        protected const string GROUP_DATA_ANALYSIS_BEX_CONDITIONS = GROUP_DATA_ANALYSIS + ".BexConditions";

        /// <summary>
        /// The Sort menu and its entries are siblings under GROUP_DATA_ANALYSIS, so changing
        /// GROUP_DATA_ANALYSIS_SORT leaves the entry ids unchanged.
        /// </summary>
        protected const string GROUP_DATA_ANALYSIS_SORT = GROUP_DATA_ANALYSIS + ".Sort";
        protected const string GROUP_DATA_ANALYSIS_SORT_ASCENDING = GROUP_DATA_ANALYSIS + ".SortAscending";
        protected const string GROUP_DATA_ANALYSIS_SORT_DESCENDING = GROUP_DATA_ANALYSIS + ".SortDescending";
        protected const string GROUP_DATA_ANALYSIS_SORT_MORE_OPTIONS = GROUP_DATA_ANALYSIS + ".MoreSortOptions";
        protected const string GROUP_DATA_ANALYSIS_SORT_MORE_OPTIONS_SEPARATOR = GROUP_DATA_ANALYSIS + ".MoreSortOptionsSeparator";

        /// <summary>
        /// Hierarchy menu ids, including the compact display and expand direction toggles further
        /// down; like the sort ids, none of them is derived from GROUP_DATA_ANALYSIS_HIERARCHY.
        /// </summary>
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY = GROUP_DATA_ANALYSIS + ".Hierarchy";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_SHOW_LEVELS = GROUP_DATA_ANALYSIS + ".HierarchyShowLevels";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_TO_LEVEL = GROUP_DATA_ANALYSIS + ".HierarchyExpandToLevel";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_TO_DIMENSION = GROUP_DATA_ANALYSIS + ".HierarchyExpandToDimension";

        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_COMPACT_DISPLAY_ROWS = GROUP_DATA_ANALYSIS + ".CompactDisplayInRows";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_COMPACT_DISPLAY_COLS = GROUP_DATA_ANALYSIS + ".CompactDisplayInColimns";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_UP = GROUP_DATA_ANALYSIS + ".HierarchyExpandUpwards";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_LEFT = GROUP_DATA_ANALYSIS + ".HierarchyExpandToLeft";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND = GROUP_DATA_ANALYSIS + ".HierarchyExpand";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_COLLAPSE = GROUP_DATA_ANALYSIS + ".HierarchyCollapse";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_DIMENSION = GROUP_DATA_ANALYSIS + ".HierarchyExpandDimension";

        /// <summary>
        /// This class uses the grouping ids only when the subclass returns true from
        /// AddGroupMembersEntries.
        /// </summary>
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_GROUP_MEMBERS = GROUP_DATA_ANALYSIS + ".GroupMembers";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_UNGROUP_MEMBERS = GROUP_DATA_ANALYSIS + ".UngroupMembers";
        protected const string GROUP_DATA_ANALYSIS_HIERARCHY_UNGROUP_ALL_MEMBERS = GROUP_DATA_ANALYSIS + ".UngroupAllMembers";

        /// <summary>
        /// Display group ids. GROUP_DISPLAY_MEMBERS_ACCESSMODE also seeds the id
        /// ".Display.MembersAccessMode.Separator" of the separator placed before the Access Mode
        /// menu.
        /// </summary>
        protected const string GROUP_DISPLAY_MEMBERS = GROUP_DISPLAY + ".Members";

        protected const string GROUP_DISPLAY_MEMBERS_ACCESSMODE = GROUP_DISPLAY + ".MembersAccessMode";
        protected const string GROUP_DISPLAY_MEMBERS_CHANGE_PRESENTATION = GROUP_DISPLAY + ".MembersChangePresentation";

        /// <summary>
        /// Measure display ids, also reused as separator prefixes: the number format id plus
        /// ".Separator" names the separator that follows the Number Format button.
        /// </summary>
        protected const string GROUP_DISPLAY_MEASURES = GROUP_DISPLAY + ".Measures";

        protected const string GROUP_DISPLAY_MEASURES_SCALINGFACTOR = GROUP_DISPLAY + ".MeasuresShowScalingFactors";
        protected const string GROUP_DISPLAY_MEASURES_CURRENCY_TRANSLATION = GROUP_DISPLAY + ".MeasuresCurrencyTranslation";
        protected const string GROUP_DISPLAY_MEASURES_GENERAL_FORMAT = GROUP_DISPLAY + ".MeasuresGeneralFormat";
        protected const string GROUP_DISPLAY_MEASURES_NUMBER_FORMAT = GROUP_DISPLAY + ".MeasuresNumberFormat";

        /// <summary>
        /// Totals ids. The visibility and calculate-as ids each also prefix the separator that
        /// follows their control in the Totals menu.
        /// </summary>
        protected const string GROUP_DISPLAY_TOTALS = GROUP_DISPLAY + ".Totals";
        protected const string GROUP_DISPLAY_TOTALS_VISIBILITY = GROUP_DISPLAY + ".TotalsVisibility";
        protected const string GROUP_DISPLAY_TOTALS_CALCULATEAS = GROUP_DISPLAY + ".TotalsCalculateAs";
        protected const string GROUP_DISPLAY_TOTALS_ABOVE_MEMBERS = GROUP_DISPLAY + ".TotalsRowsAboveMembers";
        protected const string GROUP_DISPLAY_TOTALS_LEFT_OF_MEMBERS = GROUP_DISPLAY + ".TotalsColumnsLeftOfMembers";

        /// <summary>
        /// Child ids of the advanced-feature groups inherit the full prefix through their group id,
        /// giving for example "Ribbon.AOPlugin.AdvancedFeatures.Workspaces.ShareAxis".
        /// </summary>
        protected const string GROUP_WORKSPACES_DELETE_CURRENT_PROVIDER = GROUP_WORKSPACES + ".DeleteCurrentProvider";
        protected const string GROUP_WORKSPACES_SHARE_AXIS = GROUP_WORKSPACES + ".ShareAxis";
        protected const string GROUP_LAUNCH_FROM_FILE_LAUNCH = GROUP_LAUNCH_FROM_FILE + ".Launch";

        /// <summary>
        /// Factory that creates every tab, group and control. It is assigned once in the
        /// constructor and kept protected, so subclasses build their own controls with the same
        /// instance.
        /// </summary>
        protected IRibbonFactory _ribbonFactory;

        /// <summary>
        /// Command key under which the Insert Data Source gallery is registered; the subclass
        /// chooses it.
        /// </summary>
        protected abstract string InsertQueryFromRecentListCommand { get; }
        /// <summary>
        /// Key tip given to both the Analysis and the Analysis Design tab; the Advanced Features
        /// tab gets none.
        /// </summary>
        protected abstract string RibbonTabKeytip { get; }

        /// <summary>
        /// Translation key for the label of the Prompts for Document entry; the fallback text is
        /// fixed at "Prompts for Document".
        /// </summary>
        protected abstract string PromptsForDocumentTextKey { get; }


        /// <summary>
        /// When true, the Hierarchy menu starts with Group, Ungroup and Ungroup All entries and a
        /// separator. When false, it starts with Expand.
        /// </summary>
        protected abstract bool AddGroupMembersEntries { get; }

        /// <summary>
        /// Switches two things in CreateDataSourceGroup: the translation key and fallback text of
        /// the select button, and whether the formula data source button is added between that
        /// button and Insert Analysis View.
        /// </summary>
        protected abstract bool AddInsertFormulaDataSource { get; }

        /// <summary>
        /// Supplies the map that Init returns unchanged to its caller; the tab and group builders
        /// below are the pieces available to it.
        /// </summary>
        protected abstract Dictionary<string, List<RibbonEntry>> CreateRibbon();

        /// <summary>
        /// Hook run on a new group before this class adds its own controls, so whatever the
        /// subclass adds comes first. Only the Actions, Data Analysis, Display, Insert and Tools
        /// builders call it.
        /// </summary>
        protected abstract void PrependToGroup(IRibbonGroupControl iGroup);

        /// <summary>
        /// Hook run on every group after this class has filled it, letting a subclass add trailing
        /// controls; each group builder here calls it as its last step before returning.
        /// </summary>
        protected abstract void AppendToGroup(IRibbonGroupControl iGroup);

        /// <summary>
        /// The language update service is passed to the base class; the builders below register
        /// their texts through mCustomUiLanguageUpdateService.
        /// </summary>
        public OfficeRibbonConfigurator(IRibbonFactory iFactory, CustomUiLanguageUpdateService iCustomUiLanguageUpdateService)
            : base(iCustomUiLanguageUpdateService)
        {
            _ribbonFactory = iFactory;
            // RibbionId is set here and nowhere else in this class, so every control these methods
            // build through the factory is created while it names the Analysis ribbon.
            _ribbonFactory.RibbionId = AO_Ribbon_Analysis;
        }

        /// <summary>
        /// Public entry point: it delegates to CreateRibbon and returns its map as is. A second
        /// call runs CreateRibbon again.
        /// </summary>
        public Dictionary<string, List<RibbonEntry>> Init()
        {
            return CreateRibbon();
        }

        /// <summary>
        /// Creates a tab with the given id and key tip. The label is upper-cased with invariant
        /// culture only when the host application is known and reports Office 2013, so "Analysis"
        /// becomes "ANALYSIS" there and stays as given otherwise.
        /// </summary>
        protected IRibbonTabControl CreateTab(string tabId, string ribbonTabKeytip, string label)
        {
            var iTab = _ribbonFactory.CreateTab(tabId);
            iTab.KeyTip = ribbonTabKeytip;
            // The null check lets tabs be created before LoaderGlobals.CofApplication is set; in
            // that case the label is used as passed.
            if (LoaderGlobals.CofApplication != null && LoaderGlobals.CofApplication.OfficeVersion == OfficeVersionEnum.Office2013)
            {
                iTab.Label = label.ToUpperInvariant();
            }
            else
            {
                iTab.Label = label;
            }
            return iTab;
        }

        /// <summary>
        /// The tab ids are fixed literals, not taken from the constants above, and the English
        /// labels are passed straight to CreateTab without being registered for translation.
        /// </summary>
        protected IRibbonTabControl CreateAnalysisTab()
        {
            return CreateTab("dramevel.ip.bi.analysis.menu", RibbonTabKeytip, "Analysis");
        }

        /// <summary>
        /// Both Analysis tabs receive the same RibbonTabKeytip from the subclass.
        /// </summary>
        protected IRibbonTabControl CreateAnalysisDesignTab()
        {
            return CreateTab("dramevel.ip.bi.analysis.design.menu", RibbonTabKeytip, "Analysis Design");
        }

        /// <summary>
        /// Builds the Advanced Features tab directly on the factory rather than through CreateTab.
        /// It gets no key tip and its label is never upper-cased, even on Office 2013. Its id,
        /// AO_Ribbon_AdvancedFeatures, is the prefix of the workspace, launch and support group
        /// ids.
        /// </summary>
        protected IRibbonTabControl CreateAdvancedTab()
        {
            var iTab = _ribbonFactory.CreateTab(AO_Ribbon_AdvancedFeatures);
            iTab.Label = "Advanced Features";
            return iTab;
        }


		/// <summary>
		/// Builds the Data Source group: a large Insert Data Source gallery followed by a large
		/// Refresh All split button. Unlike the other builders with built-in controls, it does not
		/// call PrependToGroup, so subclass content can only follow these two controls.
		/// </summary>
		protected IRibbonGroupControl CreateDataSourceGroup()
        {
            var iGroup = _ribbonFactory.CreateGroup(GROUP_DATA_SOURCE);
            iGroup.Image = GetImage(CoSharedImageList.RibbonEnum.Insert_source.ToString(), CoSharedImageList.ImageSizesEnum.Image32x32);

            mCustomUiLanguageUpdateService.AddTranslationKey("grp.xl.rbn.dc.grp.label", "Data Source", TranslationKeyBase.TranslationTextType.Label, iGroup);


            // The gallery holds the data source entries as buttons. InvalidateContentOnDrop makes
            // the ribbon ask for its content again on each drop-down, and Columns = 1 lists the
            // entries in one column.
            var menu = _ribbonFactory.CreateGallery(GROUP_DATA_SOURCE_INSERT_DATASOURCE);

            // Label and screentip share one key, while the supertip has its own.
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rbn.dc.source.ttp", "Insert Data Source", TranslationKeyBase.TranslationTextType.Label, menu); 
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rbn.dc.source.ttp", "Insert Data Source", TranslationKeyBase.TranslationTextType.Screentip, menu);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rbn.dc.source.sTtp", "Insert data from a source system into a crosstab", TranslationKeyBase.TranslationTextType.Supertip, menu);

            menu.KeyTip = "ID";
            menu.Size = SizePropertyEnum.large;
            menu.Columns = 1;
            menu.InvalidateContentOnDrop = true;
            menu.Image = GetImage(CoSharedImageList.RibbonEnum.Insert_source.ToString(), CoSharedImageList.ImageSizesEnum.Image32x32);

            // The gallery is registered with Enabled and Values, so the command named by
            // InsertQueryFromRecentListCommand can enable it and supply its items; its text is
            // left to the translation service.
            AddControlToDictionary(InsertQueryFromRecentListCommand, new RibbonEntry(menu, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Values));

            // xlButton is reused for each gallery entry; each instance is registered and added to
            // the gallery before the variable is reassigned.
            var xlButton = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_SELECT_DATASOURCE);

            // The wording depends on whether the formula entry exists. With it, the label is
            // "Select Data Source for Analysis..." under btn.xl.rbn.dc.othsrc2.lbl; without it,
            // "Select Data Source..." under btn.xl.rbn.dc.othsrc.lbl.
            if (AddInsertFormulaDataSource)
            {
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.dc.othsrc2.lbl", "Select Data Source for Analysis...", TranslationKeyBase.TranslationTextType.Label, xlButton);
            }
            else
            {
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.dc.othsrc.lbl", "Select Data Source...", TranslationKeyBase.TranslationTextType.Label, xlButton);
            }
            // The select button is enabled from the start, unlike the Refresh All button below.
            xlButton.Size = SizePropertyEnum.normal;
            xlButton.Image = GetImage(CoSharedImageList.RibbonEnum.Insert_source.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
            xlButton.Enabled = true;

            // This entry carries the Text flag in addition to Enabled and Visible, which none of
            // the refresh entries do.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.insertQuery", new RibbonEntry(xlButton, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            menu.AddButton(xlButton);

            // With the flag on, the gallery order is Select, Formula, Analysis View; with it off,
            // it is Select, then Analysis View.
            if (AddInsertFormulaDataSource)
            {
                xlButton = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_INSERT_FORMULA_DATASOURCE);
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.dc.formula.lbl", "Select Data Source For Defining Formulas...", TranslationKeyBase.TranslationTextType.Label, xlButton);
                xlButton.Size = SizePropertyEnum.normal;
                xlButton.Image = GetImage(CoSharedImageList.RibbonEnum.Insert_formula.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
                xlButton.Enabled = true;

                AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.insertFormulaDataSource", new RibbonEntry(xlButton, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));


                menu.AddButton(xlButton);
            }
            // The Analysis View entry is added in every case, as the last entry, and it is the
            // only gallery entry with a supertip.
            xlButton = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_INSERT_ANALYSISVIEW);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.ImportPQuery", "Insert Analysis View...", TranslationKeyBase.TranslationTextType.Label, xlButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.ImportPQuery.sTip", "Choose pre-defined Analysis View from dialog and insert at the highlighted position", TranslationKeyBase.TranslationTextType.Supertip, xlButton);
            xlButton.Image = GetImage(CoSharedImageList.RibbonEnum.Analysis_view.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
            xlButton.Enabled = true;

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.openPq", new RibbonEntry(xlButton, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            menu.AddButton(xlButton);


            // The gallery is attached to the group only after all of its entries have been added.
            iGroup.AddControl(menu);

            // The Refresh All face button starts visible but disabled; it becomes usable only when
            // its command updates Enabled through the registration below.
            var xlButtonRefreshAll = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_REFRESH_ALL_MAIN);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dc.ref.lbl", "Refresh All", TranslationKeyBase.TranslationTextType.Label, xlButtonRefreshAll);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dc.ref.lbl", "Refresh All", TranslationKeyBase.TranslationTextType.Screentip, xlButtonRefreshAll);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.dc.ref.sTip", "Refresh all data sources in the document", TranslationKeyBase.TranslationTextType.Supertip, xlButtonRefreshAll);
            xlButtonRefreshAll.KeyTip = "R";
            xlButtonRefreshAll.Visible = true;
            xlButtonRefreshAll.Enabled = false;
            xlButtonRefreshAll.Image = GetImage(CoSharedImageList.RibbonEnum.Refresh.ToString(), CoSharedImageList.ImageSizesEnum.Image32x32);
            xlButtonRefreshAll.Size = SizePropertyEnum.large;
            // This face button and the first dropdown entry are both registered under cofrefresh,
            // so that one command id is given two controls.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.cofrefresh", new RibbonEntry(xlButtonRefreshAll, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            var xlSplitButtonRefreshAll = _ribbonFactory.CreateSplitButton(GROUP_DATA_SOURCE_REFRESH_ALL, xlButtonRefreshAll);
            // The split button's label is looked up once here with GetLocalizedText, instead of
            // being registered with the language update service like the face button.
            xlSplitButtonRefreshAll.Label = CoLanguageOptions.GetLocalizedText("btn.xl.rb.dc.ref.lbl", "Refresh All");
            xlSplitButtonRefreshAll.KeyTip = "R";
            xlSplitButtonRefreshAll.Size = SizePropertyEnum.large;

            // The first dropdown entry repeats Refresh All with the same translation key and
            // command. It also starts disabled and has no image.
            var xlButtonRefresh = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_REFRESH_ALL_BTN);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dc.ref.lbl", "Refresh All", TranslationKeyBase.TranslationTextType.Label, xlButtonRefresh);
            xlButtonRefresh.Visible = true;
            xlButtonRefresh.Enabled = false;
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.cofrefresh", new RibbonEntry(xlButtonRefresh, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            xlSplitButtonRefreshAll.AddControl(xlButtonRefresh);

            // The separator divides the document-wide refresh from the single data source actions
            // below it.
            var seperator = _ribbonFactory.CreateSeparator(GROUP_DATA_SOURCE + ".RefreshAll.Separator");
            xlSplitButtonRefreshAll.AddControl(seperator);


            // Refresh Data Source and Reset Data Source reuse xlButtonRefresh. Neither sets
            // Enabled here, and each is registered under its own command with Enabled and Visible.
            xlButtonRefresh = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_REFRESH_DATASOURCE);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.refreshSingleDS", "Refresh Data Source", TranslationKeyBase.TranslationTextType.Label, xlButtonRefresh);
            xlButtonRefresh.Visible = true;
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.refreshSingleDp", new RibbonEntry(xlButtonRefresh, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            xlSplitButtonRefreshAll.AddControl(xlButtonRefresh);

            xlButtonRefresh = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_RESET_DATASOURCE);
            mCustomUiLanguageUpdateService.AddTranslationKey("mni.ResetDataSource", "Reset Data Source", TranslationKeyBase.TranslationTextType.Label, xlButtonRefresh);
            xlButtonRefresh.Visible = true;
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.reloadDs", new RibbonEntry(xlButtonRefresh, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            xlSplitButtonRefreshAll.AddControl(xlButtonRefresh);

            // Added after the gallery, so the group holds the gallery and then the refresh split
            // button before AppendToGroup runs.
            iGroup.AddControl(xlSplitButtonRefreshAll);

            // AppendToGroup runs last, so any subclass controls follow the refresh split button.
            AppendToGroup(iGroup);
            return iGroup;
        }

        /// <summary>
        /// Builds the Actions group: optional subclass controls, then Undo and Redo dynamic split
        /// buttons, then Messages. Messages becomes a split button only when a profiling setting is
        /// on.
        /// </summary>
        protected IRibbonGroupControl CreateActionsGroup()
        {
            var iGroup = _ribbonFactory.CreateGroup(GROUP_ACTIONS);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.actions.grp.lbl", "Actions", TranslationKeyBase.TranslationTextType.Label, iGroup);
            // The group label is registered for translation and also set at once from the current
            // localized text, so it has a value immediately.
            iGroup.Label = CoLanguageOptions.GetLocalizedText("btn.xl.rb.actions.grp.lbl", "Actions");
            iGroup.Image = GetImage(CoSharedImageList.RibbonEnum.Back.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);

            PrependToGroup(iGroup);

            // Undo is a dynamic split button registered with Values under ValueListUndo. Its face
            // button, created next, is registered separately under Undo, so the list and the
            // single undo step are handled by two commands.
            var singleBackMenu = _ribbonFactory.CreateDynamicSplitButton(GROUP_ACTIONS_UNDO, 10);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.BackList", "Undo", TranslationKeyBase.TranslationTextType.Label, singleBackMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.BackList", "Undo", TranslationKeyBase.TranslationTextType.Screentip, singleBackMenu);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.BackList.sTip", "Undo last advanced analysis step", TranslationKeyBase.TranslationTextType.Supertip, singleBackMenu);

            singleBackMenu.KeyTip = "U";
            singleBackMenu.Size = SizePropertyEnum.normal;
            singleBackMenu.Image = GetImage(CoSharedImageList.RibbonEnum.Back.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
            AddControlToDictionary("dramevel.ip.bi.pioneer.common.command.ValueListUndo", new RibbonEntry(singleBackMenu, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));

            var mainBackButton = _ribbonFactory.CreateButton(GROUP_ACTIONS_UNDO_MAIN);
            mainBackButton.Image = GetImage(CoSharedImageList.RibbonEnum.Back.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.BackList", "Undo", TranslationKeyBase.TranslationTextType.Label, mainBackButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.BackList", "Undo", TranslationKeyBase.TranslationTextType.Screentip, mainBackButton);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.BackList.sTip", "Undo last advanced analysis step", TranslationKeyBase.TranslationTextType.Supertip, mainBackButton);

            AddControlToDictionary("dramevel.ip.bi.pioneer.common.command.Undo", new RibbonEntry(mainBackButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            // The face button is attached only after it has been registered; the split button is
            // then added to the group.
            singleBackMenu.Button = mainBackButton;
            iGroup.AddControl(singleBackMenu);

            // Redo mirrors Undo: ValueListRedo drives the list, Redo drives the face button, and
            // the key tip is E instead of U.
            var singleForwardMenu = _ribbonFactory.CreateDynamicSplitButton(GROUP_ACTIONS_REDO, 10);
            singleForwardMenu.Image = GetImage(CoSharedImageList.RibbonEnum.Forward.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
            singleForwardMenu.Size = SizePropertyEnum.normal;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ForwardList", "Redo", TranslationKeyBase.TranslationTextType.Label, singleForwardMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ForwardList", "Redo", TranslationKeyBase.TranslationTextType.Screentip, singleForwardMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ForwardList.sTip", "Redo last advanced analysis step", TranslationKeyBase.TranslationTextType.Supertip, singleForwardMenu);

            singleForwardMenu.KeyTip = "E";

            AddControlToDictionary("dramevel.ip.bi.pioneer.common.command.ValueListRedo", new RibbonEntry(singleForwardMenu, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));


            var mainForwardButton = _ribbonFactory.CreateButton(GROUP_ACTIONS_REDO_MAIN);
            mainForwardButton.Image = GetImage(CoSharedImageList.RibbonEnum.Forward.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ForwardList", "Redo", TranslationKeyBase.TranslationTextType.Label, mainForwardButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ForwardList", "Redo", TranslationKeyBase.TranslationTextType.Screentip, mainForwardButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ForwardList.sTip", "Redo last advanced analysis step", TranslationKeyBase.TranslationTextType.Supertip, mainForwardButton);
            AddControlToDictionary("dramevel.ip.bi.pioneer.common.command.Redo", new RibbonEntry(mainForwardButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            singleForwardMenu.Button = mainForwardButton;
            iGroup.AddControl(singleForwardMenu);


            // The plain Messages button starts disabled. It is registered with Text, Enabled,
            // Visible and Image, the only entry in this class whose flags include Image.
            var xlButtonMessages = _ribbonFactory.CreateButton(GROUP_ACTIONS_MESSAGES_MAIN);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.messagesShort", "Messages", TranslationKeyBase.TranslationTextType.Label, xlButtonMessages);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.messagesShort", "Messages", TranslationKeyBase.TranslationTextType.Screentip, xlButtonMessages);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.messages.sTip", "Show the actual error, warning or information message.", TranslationKeyBase.TranslationTextType.Supertip, xlButtonMessages);
            xlButtonMessages.Image = GetImage(CoSharedImageList.RibbonEnum.Messages.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
            xlButtonMessages.KeyTip = "ME";
            xlButtonMessages.Enabled = false;
            xlButtonMessages.Visible = true;
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.showMessages", new RibbonEntry(xlButtonMessages, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Image));


            // Two configuration objects decide the layout. If UtilitiesConfiguration.Profiling or
            // SupportConfiguration.ClientProfiling is true, Messages becomes the face of a split
            // button with a dropdown; if both are false, the plain button is added alone.
            var utilitiesConfiguration = new UtilitiesConfiguration();
            var supportConfiguration = new SupportConfiguration();
            if (utilitiesConfiguration.Profiling.Value || supportConfiguration.ClientProfiling.Value)
            {
                // The split button uses the plain button as its face, so the earlier showMessages
                // registration still covers that face.
                var xlSplitButtonMessages = _ribbonFactory.CreateSplitButton(GROUP_ACTIONS_MESSAGES, xlButtonMessages);
                xlSplitButtonMessages.Size = SizePropertyEnum.normal;

                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.messagesShort", "Messages", TranslationKeyBase.TranslationTextType.Label, xlSplitButtonMessages);
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.messagesShort", "Messages", TranslationKeyBase.TranslationTextType.Screentip, xlSplitButtonMessages);
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.messages.sTip", "Show the actual error, warning or information message.", TranslationKeyBase.TranslationTextType.Supertip, xlSplitButtonMessages);
                xlSplitButtonMessages.KeyTip = "ME";

                // The split button goes into the group before its dropdown is filled; its children
                // are added through the reference held in xlSplitButtonMessages.
                iGroup.AddControl(xlSplitButtonMessages);

                // xlButtonMessages now points to a new Show Messages... entry. It is also
                // registered under showMessages, but without the Text flag, so this command id
                // receives two controls.
                xlButtonMessages = _ribbonFactory.CreateButton(GROUP_ACTIONS_MESSAGES_BTN);
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.messages", "Show Messages...", TranslationKeyBase.TranslationTextType.Label, xlButtonMessages);
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.messages", "Show Messages...", TranslationKeyBase.TranslationTextType.Screentip, xlButtonMessages);
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.messages.sTip", "Show the actual error, warning or information message.", TranslationKeyBase.TranslationTextType.Supertip, xlButtonMessages);
                xlButtonMessages.Image = GetImage(CoSharedImageList.RibbonEnum.Messages.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
                xlButtonMessages.Visible = true;
                AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.showMessages", new RibbonEntry(xlButtonMessages, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Image));
                xlSplitButtonMessages.AddControl(xlButtonMessages);

                // Inside this branch a separator follows Show Messages whichever profiling entries
                // come after it.
                var separatorMessage = _ribbonFactory.CreateSeparator(GROUP_ACTIONS_MESSAGES + ".separator");
                xlSplitButtonMessages.AddControl(separatorMessage);

                // Each profiling entry depends only on its own setting. With Profiling true and
                // ClientProfiling false, the dropdown holds Show Messages, the separator and Show
                // Workbook Profiling Statistics.
                if (utilitiesConfiguration.Profiling.Value)
                {
                    xlButtonMessages = _ribbonFactory.CreateButton(GROUP_ACTIONS_WORKBOOK_PROFILING);
                    mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.statistics", "Show Workbook Profiling Statistics...", TranslationKeyBase.TranslationTextType.Label, xlButtonMessages);
                    mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.statistics", "Show Workbook Profiling Statistics...", TranslationKeyBase.TranslationTextType.Screentip, xlButtonMessages);
                    // Visibility is read again from a new UtilitiesConfiguration; inside this
                    // branch Profiling was already true at the check above.
                    xlButtonMessages.Visible = new UtilitiesConfiguration().Profiling.Value;
                    AddControlToDictionary("dramevel.ip.bi.pioneer.control.command.showStatistics", new RibbonEntry(xlButtonMessages, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
                    xlSplitButtonMessages.AddControl(xlButtonMessages);
                }
                // The client profiling entry sets no visibility of its own and is registered with
                // Enabled and Visible under showProfiling.
                if (supportConfiguration.ClientProfiling.Value)
                {
                    xlButtonMessages = _ribbonFactory.CreateButton(GROUP_ACTIONS_CLIENT_PROFILING);
                    mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.profiling", "Show Client Profiling Statistics...", TranslationKeyBase.TranslationTextType.Label, xlButtonMessages);
                    mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.profiling", "Show Client Profiling Statistics...", TranslationKeyBase.TranslationTextType.Screentip, xlButtonMessages);
                    AddControlToDictionary("dramevel.ip.bi.pioneer.control.command.showProfiling", new RibbonEntry(xlButtonMessages, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
                    xlSplitButtonMessages.AddControl(xlButtonMessages);
                }
            }
            else
            {
                // Neither profiling setting is on, so the original button, not a split button, is
                // placed in the group.
                iGroup.AddControl(xlButtonMessages);
            }

            AppendToGroup(iGroup);
            return iGroup;
        }

        /// <summary>
        /// Builds the Data Analysis group between the prepend and append hooks. It holds a Prompts
        /// split button, a Filter split button with nested filter-by-measure menus, then Sort and
        /// Hierarchy menus, all large.
        /// </summary>
        protected IRibbonGroupControl CreateDataAnalysisGroup()
        {
            var iGroup = _ribbonFactory.CreateGroup(GROUP_DATA_ANALYSIS);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.grp.lbl", "Data Analysis", TranslationKeyBase.TranslationTextType.Label, iGroup);

            iGroup.Image = GetImage(CoSharedImageList.RibbonEnum.Prompts.ToString(), CoSharedImageList.ImageSizesEnum.Image32x32);
            // Only this group and the Insert group set AutoScale.
            iGroup.AutoScale = true;

            PrependToGroup(iGroup);

            // The Prompts face button and the Prompts for Document entry are both registered under
            // refreshWithPrompt, so one command drives both; Prompts for Data Source uses
            // SingleDpPrompt.
            var xlButtonPrompts = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_PROMPTS_MAIN);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.pompts.lbl", "Prompts", TranslationKeyBase.TranslationTextType.Label, xlButtonPrompts);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.pompts.screentip", "Prompts", 
TranslationKeyBase.TranslationTextType.Screentip, xlButtonPrompts);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.da.pompts.ttp", "Enter values for query parameters and variables", 
TranslationKeyBase.TranslationTextType.Supertip, xlButtonPrompts);
            xlButtonPrompts.KeyTip = "V";
            xlButtonPrompts.Visible = true;
            xlButtonPrompts.Image = GetImage(CoSharedImageList.RibbonEnum.Prompts.ToString(), CoSharedImageList.ImageSizesEnum.Image32x32);
            xlButtonPrompts.Size = SizePropertyEnum.large;
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.refreshWithPrompt", new RibbonEntry(xlButtonPrompts, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            // The split button's label uses a different key from the face button's label, with the
            // same fallback "Prompts".
            var xlSplitButtonPrompts = _ribbonFactory.CreateSplitButton(GROUP_DATA_ANALYSIS_PROMPTS, xlButtonPrompts);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.pompts.lbl", "Prompts", TranslationKeyBase.TranslationTextType.Label,xlSplitButtonPrompts);
            xlSplitButtonPrompts.KeyTip = "V";
            xlSplitButtonPrompts.Size = SizePropertyEnum.large;

            // The label key comes from the subclass through PromptsForDocumentTextKey.
            var xlButtonWorkbookPrompts = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_PROMPTS_FOR_WORKBOOK);
            mCustomUiLanguageUpdateService.AddTranslationKey(PromptsForDocumentTextKey, "Prompts for Document", TranslationKeyBase.TranslationTextType.Label,xlButtonWorkbookPrompts);
            xlButtonWorkbookPrompts.Visible = true;
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.refreshWithPrompt", new RibbonEntry(xlButtonWorkbookPrompts, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            xlSplitButtonPrompts.AddControl(xlButtonWorkbookPrompts);

            // xlButtonWorkbookPrompts is reused for the data source entry after the document entry
            // has been added.
            xlButtonWorkbookPrompts = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_PROMPTS_FOR_DATASOURCE);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.rbn.prompts.ds", "Prompts for Data Source", TranslationKeyBase.TranslationTextType.Label,xlButtonWorkbookPrompts);
            xlButtonWorkbookPrompts.Visible = true;
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.SingleDpPrompt", new RibbonEntry(xlButtonWorkbookPrompts, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            xlSplitButtonPrompts.AddControl(xlButtonWorkbookPrompts);

            iGroup.AddControl(xlSplitButtonPrompts);




            // The Filter face button is registered under FilterDefault with Enabled and Visible.
            // The split button that wraps it repeats the same three translation keys.
            var xlButtonFilter = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_MAIN);
            xlButtonFilter.Size = SizePropertyEnum.large;
            xlButtonFilter.Image = GetImage(CoSharedImageList.RibbonEnum.Filter.ToString(), CoSharedImageList.ImageSizesEnum.Image32x32);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.filter.lbl", "Filter", TranslationKeyBase.TranslationTextType.Label,xlButtonFilter);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.filter.lbl", "Filter", TranslationKeyBase.TranslationTextType.Screentip,xlButtonFilter);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.filter.sTip", "Restrict data by filter criteria", TranslationKeyBase.TranslationTextType.Supertip,xlButtonFilter);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterDefault", new RibbonEntry(xlButtonFilter, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            var xlSplitButtonFilter = _ribbonFactory.CreateSplitButton(GROUP_DATA_ANALYSIS_FILTER, xlButtonFilter);
            xlSplitButtonFilter.Size = SizePropertyEnum.large;
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.filter.lbl", "Filter", TranslationKeyBase.TranslationTextType.Label,xlSplitButtonFilter);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.filter.lbl", "Filter", TranslationKeyBase.TranslationTextType.Screentip,xlSplitButtonFilter);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.filter.sTip", "Restrict data by filter criteria", TranslationKeyBase.TranslationTextType.Supertip,xlSplitButtonFilter);
            xlSplitButtonFilter.KeyTip = "FI";

            // The member, range and select-all entries use the one-argument RibbonEntry
            // constructor, so they carry no explicitly chosen update flags.
            var xlButtonFilterMembers = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_BY_MEMBER);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterByMember", "Filter By Member...", TranslationKeyBase.TranslationTextType.Label,xlButtonFilterMembers);

            AddControlToDictionary("dramevel.ip.bi.pioneer.controls.command.showSelector", new RibbonEntry(xlButtonFilterMembers));
            xlSplitButtonFilter.AddControl(xlButtonFilterMembers);

            var xlButtonFilterRange = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_BY_RANGE);
            
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterByRange", "Filter By Range...", TranslationKeyBase.TranslationTextType.Label,xlButtonFilterRange);

            AddControlToDictionary("dramevel.ip.bi.pioneer.controls.command.showRangeSelector", new RibbonEntry(xlButtonFilterRange));
            xlSplitButtonFilter.AddControl(xlButtonFilterRange);

            // Select All Members is wired to the FilterClearFilters command.
            var xlButtonFilterAllMembers = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_ALL_MEMBERS);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.SelectAllMembers", "Select All Members", TranslationKeyBase.TranslationTextType.Label,xlButtonFilterAllMembers);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterClearFilters", new RibbonEntry(xlButtonFilterAllMembers));
            xlSplitButtonFilter.AddControl(xlButtonFilterAllMembers);

            // Separator between the member filters and the filter-by-measure menus.
            var filterSeparator = _ribbonFactory.CreateSeparator(GROUP_DATA_ANALYSIS_FILTER_ALL_MEMBERS + ".Seperator");
            xlSplitButtonFilter.AddControl(filterSeparator);

            // First Filter by Measure menu, holding Edit and Reset. It starts hidden with
            // VisibilityDependsOnChildren set, the same pairing used on all five measure filter
            // menus in this method.
            var xlMenuFilterMeasures = _ribbonFactory.CreateMenu(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE);
            xlMenuFilterMeasures.Visible = false;
            xlMenuFilterMeasures.VisibilityDependsOnChildren = true;
            
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterByMeasure", "Filter by Measure", TranslationKeyBase.TranslationTextType.Label,xlMenuFilterMeasures);
            
            xlSplitButtonFilter.AddControl(xlMenuFilterMeasures);

            // Edit runs FilterByValue and Reset runs FilterClearMeasureFiltersDimension; that
            // Reset command id is split over two string literals that join into one.
            var xlButtonFilterMeasureEdit = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_EDIT);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterByValue", "Edit...", TranslationKeyBase.TranslationTextType.Label,xlButtonFilterMeasureEdit);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterByValue", new RibbonEntry(xlButtonFilterMeasureEdit));
            xlMenuFilterMeasures.AddControl(xlButtonFilterMeasureEdit);

            var xlButtonFilterMeasureReset = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_RESET);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterClearMeasFiltDim", "Reset", TranslationKeyBase.TranslationTextType.Label,xlButtonFilterMeasureReset);

            AddControlToDictionary("dramevel.ip.bi.pioneer." +
                "core.command.FilterClearMeasureFiltersDimension", new RibbonEntry(xlButtonFilterMeasureReset));
            xlMenuFilterMeasures.AddControl(xlButtonFilterMeasureReset);

            // Second Filter by Measure menu, with the same label key as the first. Instead of
            // buttons it holds three submenus: all dimensions, most detailed on rows, most
            // detailed on columns.
            var xlMenuFilterMeasuresCells = _ribbonFactory.CreateMenu(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterByMeasure", "Filter by Measure", TranslationKeyBase.TranslationTextType.Label,xlMenuFilterMeasuresCells);
            xlMenuFilterMeasuresCells.Visible = false;
            xlMenuFilterMeasuresCells.VisibilityDependsOnChildren = true;
            xlSplitButtonFilter.AddControl(xlMenuFilterMeasuresCells);

            // All-dimensions variant: Edit runs FilterMeasureFilters and Reset runs
            // FilterClearMeasureFilters.
            var xlMenuFilterMeasuresCellsAll = _ribbonFactory.CreateMenu(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ALL_DIMENSIONS);
            mCustomUiLanguageUpdateService.AddTranslationKey("mni.FilterMeasureAll", "All dimensions independently", TranslationKeyBase.TranslationTextType.Label,xlMenuFilterMeasuresCellsAll);
            xlMenuFilterMeasuresCellsAll.Visible = false;
            xlMenuFilterMeasuresCellsAll.VisibilityDependsOnChildren = true;
            xlMenuFilterMeasuresCells.AddControl(xlMenuFilterMeasuresCellsAll);

            // The three Edit entries in the data-cells submenus share the translation key
            // cmd.FilterMeasureFilters, but each runs its own command.
            var xlButtonFilterMeasureEditCellsAll = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ALL_DIMENSIONS_EDIT);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterMeasureFilters", "Edit...", TranslationKeyBase.TranslationTextType.Label,xlButtonFilterMeasureEditCellsAll);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterMeasureFilters", new RibbonEntry(xlButtonFilterMeasureEditCellsAll));
            xlMenuFilterMeasuresCellsAll.AddControl(xlButtonFilterMeasureEditCellsAll);

            var xlButtonFilterMeasureResetCellsAll = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ALL_DIMENSIONS_RESET);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterClearMeasureFilters", "Reset", TranslationKeyBase.TranslationTextType.Label, xlButtonFilterMeasureResetCellsAll);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFilters", new RibbonEntry(xlButtonFilterMeasureResetCellsAll));
            xlMenuFilterMeasuresCellsAll.AddControl(xlButtonFilterMeasureResetCellsAll);


            // Rows variant, wired to the Rows command ids; its Reset label has its own key,
            // cmd.FilterClearMeasFiltRows.
            var xlMenuFilterMeasuresCellsRows = _ribbonFactory.CreateMenu(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ROWS);
            mCustomUiLanguageUpdateService.AddTranslationKey("mni.FilterMeasureRows", "Most detailed on rows", TranslationKeyBase.TranslationTextType.Label, xlMenuFilterMeasuresCellsRows);
            xlMenuFilterMeasuresCellsRows.Visible = false;
            xlMenuFilterMeasuresCellsRows.VisibilityDependsOnChildren = true;
            xlMenuFilterMeasuresCells.AddControl(xlMenuFilterMeasuresCellsRows);

            var xlButtonFilterMeasureEditCellsRows = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ROWS_EDIT);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterMeasureFilters", "Edit...", TranslationKeyBase.TranslationTextType.Label,xlButtonFilterMeasureEditCellsRows);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterMeasureFiltersRows", new RibbonEntry(xlButtonFilterMeasureEditCellsRows));
            xlMenuFilterMeasuresCellsRows.AddControl(xlButtonFilterMeasureEditCellsRows);

            var xlButtonFilterMeasureResetCellsRows = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_ROWS_RESET);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterClearMeasFiltRows", "Reset", TranslationKeyBase.TranslationTextType.Label,xlButtonFilterMeasureResetCellsRows);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersRows", new RibbonEntry(xlButtonFilterMeasureResetCellsRows));
            xlMenuFilterMeasuresCellsRows.AddControl(xlButtonFilterMeasureResetCellsRows);


            // Columns variant, matching the rows one but with the Cols command ids and translation
            // keys.
            var xlMenuFilterMeasuresCellsCols = _ribbonFactory.CreateMenu(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_COLS);
            mCustomUiLanguageUpdateService.AddTranslationKey("mni.FilterMeasureCols", "Most detailed on columns", TranslationKeyBase.TranslationTextType.Label,xlMenuFilterMeasuresCellsCols);
            xlMenuFilterMeasuresCellsCols.Visible = false;
            xlMenuFilterMeasuresCellsCols.VisibilityDependsOnChildren = true;
            xlMenuFilterMeasuresCells.AddControl(xlMenuFilterMeasuresCellsCols);

            var xlButtonFilterMeasureEditCellsCols = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_COLS_EDIT);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterMeasureFilters", "Edit...", TranslationKeyBase.TranslationTextType.Label,xlButtonFilterMeasureEditCellsCols);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterMeasureFiltersCols", new RibbonEntry(xlButtonFilterMeasureEditCellsCols));
            xlMenuFilterMeasuresCellsCols.AddControl(xlButtonFilterMeasureEditCellsCols);

            var xlButtonFilterMeasureResetCellsCols = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_FILTER_BY_MEASURE_ON_DATACELLS_COLS_RESET);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterClearMeasFiltCols", "Reset", TranslationKeyBase.TranslationTextType.Label,xlButtonFilterMeasureResetCellsCols);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersCols", new RibbonEntry(xlButtonFilterMeasureResetCellsCols));
            xlMenuFilterMeasuresCellsCols.AddControl(xlButtonFilterMeasureResetCellsCols);

            // A separator and then a dynamic conditions menu, registered under ConditionActivate
            // without explicit flags; its entries are not created here.
            var filterBexSeparator = _ribbonFactory.CreateSeparator(GROUP_DATA_ANALYSIS_BEX_CONDITIONS + ".Separator");
            xlSplitButtonFilter.AddControl(filterBexSeparator);

            var xlMenuFilterBexConditions = _ribbonFactory.CreateDynamicMenu(GROUP_DATA_ANALYSIS_BEX_CONDITIONS);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ConditionActivate", "BEx Conditions", TranslationKeyBase.TranslationTextType.Label,xlMenuFilterBexConditions);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.ConditionActivate", new RibbonEntry(xlMenuFilterBexConditions));
            xlSplitButtonFilter.AddControl(xlMenuFilterBexConditions);

            // Separator before the two zero suppression toggles.
            var filterZeroSeparator = _ribbonFactory.CreateSeparator(GROUP_DATA_ANALYSIS_SUPPRESS_ZERO_IN_ROWS + ".Separator");
            xlSplitButtonFilter.AddControl(filterZeroSeparator);

            var xlToggleSuppressZeroInRows = _ribbonFactory.CreateToggleButton(GROUP_DATA_ANALYSIS_SUPPRESS_ZERO_IN_ROWS);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterSuppressZerosRows", "Suppress Zeros in Rows", TranslationKeyBase.TranslationTextType.Label,xlToggleSuppressZeroInRows);

            // The toggles are registered with Enabled and ToggleState, so their command can set
            // the pressed state; Visible is not among their flags.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterSuppressZerosRows",new RibbonEntry(xlToggleSuppressZeroInRows, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.ToggleState));
            xlSplitButtonFilter.AddControl(xlToggleSuppressZeroInRows);

            var xlToggleSuppressZeroInColumns = _ribbonFactory.CreateToggleButton(GROUP_DATA_ANALYSIS_SUPPRESS_ZERO_IN_COLUMNS);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FilterSuppressZerosColumns", "Suppress Zeros in Columns", TranslationKeyBase.TranslationTextType.Label,xlToggleSuppressZeroInColumns);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FilterSuppressZerosColumns",new RibbonEntry(xlToggleSuppressZeroInColumns, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.ToggleState));
            xlSplitButtonFilter.AddControl(xlToggleSuppressZeroInColumns);


            // The Filter split button joins the group only after its whole dropdown tree has been
            // built.
            iGroup.AddControl(xlSplitButtonFilter);


            // Sort is created as a plain menu, not a split button, despite the variable name. Its
            // two toggles carry Text, Enabled, Visible and ToggleState.
            var xlSplitButtonSort = _ribbonFactory.CreateMenu(GROUP_DATA_ANALYSIS_SORT);
            xlSplitButtonSort.Size = SizePropertyEnum.large;
            xlSplitButtonSort.Image = GetImage(CoSharedImageList.RibbonEnum.Sort.ToString(), CoSharedImageList.ImageSizesEnum.Image32x32);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.sort.lbl", "Sort", TranslationKeyBase.TranslationTextType.Label,xlSplitButtonSort);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.sort.lbl", "Sort", TranslationKeyBase.TranslationTextType.Screentip,xlSplitButtonSort);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.sort.sTip", "Sort data", TranslationKeyBase.TranslationTextType.Supertip,xlSplitButtonSort);
            xlSplitButtonSort.KeyTip = "SO";

            var xlButtonSortAsc = _ribbonFactory.CreateToggleButton(GROUP_DATA_ANALYSIS_SORT_ASCENDING);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.SortAscending", "Sort Ascending", TranslationKeyBase.TranslationTextType.Label,xlButtonSortAsc);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.sortAscending",new RibbonEntry(xlButtonSortAsc, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
            xlSplitButtonSort.AddControl(xlButtonSortAsc);

            var xlButtonSortDsc = _ribbonFactory.CreateToggleButton(GROUP_DATA_ANALYSIS_SORT_DESCENDING);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.SortDescending", "Sort Descending", TranslationKeyBase.TranslationTextType.Label,xlButtonSortDsc);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.sortDescending",new RibbonEntry(xlButtonSortDsc, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
            xlSplitButtonSort.AddControl(xlButtonSortDsc);

            // The Sort and Hierarchy menus use CreateMenuSeparator with an empty title; every
            // other separator in this class comes from CreateSeparator.
            var sortMoreOptionsSeparator = _ribbonFactory.CreateMenuSeparator(GROUP_DATA_ANALYSIS_SORT_MORE_OPTIONS_SEPARATOR, string.Empty);
            xlSplitButtonSort.AddControl(sortMoreOptionsSeparator);

            var xlButtonSortMoreOptions = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_SORT_MORE_OPTIONS);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.EditCharSorting", "More Sort Options...", TranslationKeyBase.TranslationTextType.Label,xlButtonSortMoreOptions);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.changeCharacteristicSorting",new RibbonEntry(xlButtonSortMoreOptions));
            xlSplitButtonSort.AddControl(xlButtonSortMoreOptions);

            iGroup.AddControl(xlSplitButtonSort);


            // Hierarchy menu, in order: optional grouping entries, expand and collapse commands,
            // two dynamic expand-to menus, Show Levels, then two pairs of toggles, each pair
            // preceded by a separator.
            var xlSplitButtonHierarchy = _ribbonFactory.CreateMenu(GROUP_DATA_ANALYSIS_HIERARCHY);
            xlSplitButtonHierarchy.Size = SizePropertyEnum.large;
            xlSplitButtonHierarchy.Image = GetImage(CoSharedImageList.RibbonEnum.Hierarchy.ToString(), CoSharedImageList.ImageSizesEnum.Image32x32);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.hier.lbl", "Hierarchy", TranslationKeyBase.TranslationTextType.Label,xlSplitButtonHierarchy);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.hier.lbl", "Hierarchy", TranslationKeyBase.TranslationTextType.Screentip,xlSplitButtonHierarchy);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.da.hier.Stip", "Define hierarchy options such as expansion level and parent member positions", TranslationKeyBase.TranslationTextType.Supertip,xlSplitButtonHierarchy);
            xlSplitButtonHierarchy.KeyTip = "HI";

            // With AddGroupMembersEntries false, none of the three grouping buttons or their
            // separator is created or registered.
            if (AddGroupMembersEntries)
            {
                var xlButtonGroupMember = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_HIERARCHY_GROUP_MEMBERS);
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.GroupMembers", "Group Members", TranslationKeyBase.TranslationTextType.Label,xlButtonGroupMember);

                AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.groupMembers",new RibbonEntry(xlButtonGroupMember));
                xlSplitButtonHierarchy.AddControl(xlButtonGroupMember);

                var xlButtonUngroupMember = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_HIERARCHY_UNGROUP_MEMBERS);
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.UngroupMembers", "Ungroup Members", TranslationKeyBase.TranslationTextType.Label,xlButtonUngroupMember);

                AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.ungroupMembers",new RibbonEntry(xlButtonUngroupMember));
                xlSplitButtonHierarchy.AddControl(xlButtonUngroupMember);

                var xlButtonUngroupAll = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_HIERARCHY_UNGROUP_ALL_MEMBERS);
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.UngroupAllMembers", "Ungroup All Members", TranslationKeyBase.TranslationTextType.Label,xlButtonUngroupAll);

                AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.ungroupAllMembers",new RibbonEntry(xlButtonUngroupAll));
                xlSplitButtonHierarchy.AddControl(xlButtonUngroupAll);

                // This separator id is a fixed literal rather than built from GROUP_DATA_ANALYSIS.
                var groupSearator = _ribbonFactory.CreateMenuSeparator("Grouping.Separator", string.Empty);
                xlSplitButtonHierarchy.AddControl(groupSearator);
            }

            var xlButtonExpand = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CrCommandExpandHierNode", "Expand", TranslationKeyBase.TranslationTextType.Label,xlButtonExpand);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.expandHierNode",new RibbonEntry(xlButtonExpand));
            xlSplitButtonHierarchy.AddControl(xlButtonExpand);

            var xlButtonExpandDimension = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_DIMENSION);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExpandNodeDimensionTitle", "Expand Dimension", TranslationKeyBase.TranslationTextType.Label,xlButtonExpandDimension);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.expandHierNodeDimension", new RibbonEntry(xlButtonExpandDimension));
            xlSplitButtonHierarchy.AddControl(xlButtonExpandDimension);

            var xlButtonContract = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_HIERARCHY_COLLAPSE);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CrCommandCollapseHierNode", "Collapse", TranslationKeyBase.TranslationTextType.Label,xlButtonContract);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.collapseHierNode",new RibbonEntry(xlButtonContract));
            xlSplitButtonHierarchy.AddControl(xlButtonContract);

            // Both expand-to menus are dynamic and start disabled; their commands are registered
            // without explicit flags.
            var xlMenuExpandToLevel = _ribbonFactory.CreateDynamicMenu(GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_TO_LEVEL);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CrExpandToLevelHeader", "Expand To Level", TranslationKeyBase.TranslationTextType.Label,xlMenuExpandToLevel);
            xlMenuExpandToLevel.Enabled = false;

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.expandToHierLevel", new RibbonEntry(xlMenuExpandToLevel));
            xlSplitButtonHierarchy.AddControl(xlMenuExpandToLevel);

            var xlMenuExpandToDimensions = _ribbonFactory.CreateDynamicMenu(GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_TO_DIMENSION);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExpandToDimensionTitle", "Expand to Dimension", TranslationKeyBase.TranslationTextType.Label,xlMenuExpandToDimensions);
            xlMenuExpandToDimensions.Enabled = false;

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.expandToDimension",new RibbonEntry(xlMenuExpandToDimensions));
            xlSplitButtonHierarchy.AddControl(xlMenuExpandToDimensions);


            // Show Levels is registered under a command id in the dramevel.ip.bi.et.excel
            // namespace, like Number Format in the Measures menu; the other entries of this menu
            // use pioneer core commands.
            var xlButtonShowLevels = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_HIERARCHY_SHOW_LEVELS);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.showLevelDialog", "Show Levels...", TranslationKeyBase.TranslationTextType.Label,xlButtonShowLevels);
            AddControlToDictionary("dramevel.ip.bi.et.excel.cmd.showLevelsDialog", new RibbonEntry(xlButtonShowLevels));
            xlSplitButtonHierarchy.AddControl(xlButtonShowLevels);
            

            var separatorCompactDisplay = _ribbonFactory.CreateMenuSeparator(GROUP_DATA_ANALYSIS_HIERARCHY_COMPACT_DISPLAY_ROWS + ".Seperator", string.Empty);
            xlSplitButtonHierarchy.AddControl(separatorCompactDisplay);

            // Compact display toggles for rows and columns, each registered with Text, Enabled,
            // Visible and ToggleState.
            var xlToggleCompactDisplayInRows = _ribbonFactory.CreateToggleButton(GROUP_DATA_ANALYSIS_HIERARCHY_COMPACT_DISPLAY_ROWS);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ToggleCompactRows", "Compact Display on Rows", TranslationKeyBase.TranslationTextType.Label,xlToggleCompactDisplayInRows);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.toggleCompactHierarchyRows", new RibbonEntry(xlToggleCompactDisplayInRows, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
            xlSplitButtonHierarchy.AddControl(xlToggleCompactDisplayInRows);

            var xlToggleCompactDisplayInColumns = _ribbonFactory.CreateToggleButton(GROUP_DATA_ANALYSIS_HIERARCHY_COMPACT_DISPLAY_COLS);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ToggleCompactCols", "Compact Display on Columns", TranslationKeyBase.TranslationTextType.Label,xlToggleCompactDisplayInColumns);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.toggleCompactHierarchyColumns", new RibbonEntry(xlToggleCompactDisplayInColumns, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
            xlSplitButtonHierarchy.AddControl(xlToggleCompactDisplayInColumns);


            var separatorHierarchyExpand = _ribbonFactory.CreateMenuSeparator(GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_UP + ".Separator", string.Empty);
            xlSplitButtonHierarchy.AddControl(separatorHierarchyExpand);


            // Parent-position toggles: Expand Upwards runs toggleParentMembersBelow and Expand to
            // Left runs toggleParentRightOfDetail.
            var xlToggleExpandUp = _ribbonFactory.CreateToggleButton(GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_UP);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CrCmdToggleParentBelowMemb", "Expand Upwards (Rows)", TranslationKeyBase.TranslationTextType.Label,xlToggleExpandUp);

            AddControlToDictionary
                ("dramevel.ip.bi.pioneer.core.command.toggleParentMembersBelow", new RibbonEntry(xlToggleExpandUp, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
            xlSplitButtonHierarchy.AddControl(xlToggleExpandUp);

            var xlToggleExpandLeft = _ribbonFactory.CreateToggleButton(GROUP_DATA_ANALYSIS_HIERARCHY_EXPAND_LEFT);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ToggleParentRight", "Expand to Left (Columns)", TranslationKeyBase.TranslationTextType.Label,xlToggleExpandLeft);
            AddControlToDictionary
                ("dramevel.ip.bi.pioneer.core.command.toggleParentRightOfDetail", new RibbonEntry(xlToggleExpandLeft, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
            xlSplitButtonHierarchy.AddControl(xlToggleExpandLeft);

            iGroup.AddControl(xlSplitButtonHierarchy);

            // AppendToGroup runs after the Hierarchy menu, so subclass additions come after all
            // four built-in controls.
            AppendToGroup(iGroup);
            return iGroup;
        }

        /// <summary>
        /// Builds the Display group from three dynamic menus, Members, Measures and Totals, added
        /// in that order between the prepend and append hooks.
        /// </summary>
        protected IRibbonGroupControl CreateDisplayGroup()
        {
            var iGroup = _ribbonFactory.CreateGroup(GROUP_DISPLAY);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dis.grp.lbl", "Display", TranslationKeyBase.TranslationTextType.Label,iGroup);
            iGroup.Image = GetImage(CoSharedImageList.RibbonEnum.Member_display.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);

            PrependToGroup(iGroup);

            iGroup.AddControl(CreateMemberDisplayMenu());
            iGroup.AddControl(CreateMeasureMemberMenu());
            iGroup.AddControl(CreateTotalsMenu());

            AppendToGroup(iGroup);
            return iGroup;
        }

        /// <summary>
        /// Creates a labelled Insert group with AutoScale but no controls of its own; anything
        /// inside it comes from PrependToGroup and AppendToGroup.
        /// </summary>
        protected IRibbonGroupControl CreateInsertComponentGroup()
        {
            var iGroup = _ribbonFactory.CreateGroup(GROUP_INSERT_COMPONENT);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.ins.grp.lblsh", "Insert", TranslationKeyBase.TranslationTextType.Label, iGroup);
            iGroup.AutoScale = true;

            PrependToGroup(iGroup);

            AppendToGroup(iGroup);
            return iGroup;
        }

        /// <summary>
        /// Like the Insert group: a labelled group whose only content comes from the two hooks.
        /// </summary>
        protected IRibbonGroupControl CreateToolsGroup()
        {
            var iGroup = _ribbonFactory.CreateGroup(GROUP_TOOLS);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.tools.grp.lbl", "Tools", TranslationKeyBase.TranslationTextType.Label, iGroup);

            PrependToGroup(iGroup);

            AppendToGroup(iGroup);
            return iGroup;
        }







        /// <summary>
        /// Builds the Workspaces group for the advanced tab. Its labels are fixed English strings
        /// set directly rather than registered for translation, and it does not call
        /// PrependToGroup.
        /// </summary>
        protected IRibbonGroupControl CreateWorkspaceGroup()
        {
            var iGroup = _ribbonFactory.CreateGroup(GROUP_WORKSPACES);
            iGroup.Label = "Workspaces";

            var iButton = _ribbonFactory.CreateButton(GROUP_WORKSPACES_DELETE_CURRENT_PROVIDER);
            iButton.Label = "Delete current provider";
            iButton.Enabled = true;

            iGroup.AddControl(iButton);

            // Each button is registered after it has been added to the group; iButton is then
            // reused for the next button.
            AddControlToDictionary(
                "dramevel.ip.bi.pioneer.core.commands.workspaces.deleteProviderFromWorkspace", new RibbonEntry(iButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            iButton = _ribbonFactory.CreateButton(GROUP_WORKSPACES_SHARE_AXIS);
            iButton.Label = "Share axis for first 2 queries";
            iButton.Enabled = true;

            iGroup.AddControl(iButton);

            AddControlToDictionary(
                "dramevel.ip.bi.pioneer.core.commands.SharedAxis.ShareAxis", new RibbonEntry(iButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            AppendToGroup(iGroup);
            return iGroup;
        }

        /// <summary>
        /// Launch from file group with a single enabled Launch button registered under
        /// launchWithFile; its texts are English literals only.
        /// </summary>
        protected IRibbonGroupControl CreateLauncherFileGroup()
        {
            var iGroup = _ribbonFactory.CreateGroup(GROUP_LAUNCH_FROM_FILE);
            iGroup.Label = "Launch from file";

            var iButton = _ribbonFactory.CreateButton(GROUP_LAUNCH_FROM_FILE_LAUNCH);
            iButton.Label = "Launch";
            iButton.Description = "Launch with file";
            iButton.Enabled = true;

            iGroup.AddControl(iButton);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.launchWithFile", new RibbonEntry(iButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            AppendToGroup(iGroup);
            return iGroup;
        }

        /// <summary>
        /// Support group: enabled buttons with fixed English labels, each registered under its own
        /// command. It also holds a label-only button and a Create Comments button that starts
        /// disabled.
        /// </summary>
        protected IRibbonGroupControl CreateSupportGroup()
        {
            var iGroup = _ribbonFactory.CreateGroup(GROUP_SUPPORT);
            iGroup.Label = "Support";

            // The first button runs ShowFullWbXml, and the second is registered under showwbxml;
            // button labels and command ids do not use matching names.
            var iButton = _ribbonFactory.CreateButton(GROUP_SUPPORT + ".FullWbXml");
            iButton.Label = "Show Full WB Xml";
            iButton.Enabled = true;

            iGroup.AddControl(iButton);
            AddControlToDictionary(
                "dramevel.ip.bi.pioneer.core.commands.ShowFullWbXml", new RibbonEntry(iButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            iButton = _ribbonFactory.CreateButton(GROUP_SUPPORT + ".BicsXml");
            iButton.Label = "Show BICS Xml";
            iButton.Enabled = true;
            iGroup.AddControl(iButton);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.showwbxml", new RibbonEntry(iButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            iButton = _ribbonFactory.CreateButton(GROUP_SUPPORT + ".ApplyBicsXml");
            iButton.Label = "Apply BICS Xml";
            iButton.Enabled = true;
            iGroup.AddControl(iButton);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.applybicsxml", new RibbonEntry(iButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            iButton = _ribbonFactory.CreateButton(GROUP_SUPPORT + ".AdvancedConfigurationBrowser");
            iButton.Label = "Settings Browser";
            iButton.Enabled = true;
            iGroup.AddControl(iButton);
            AddControlToDictionary("dramevel.ip.bi.pioneer.controls.commands.advancedconfigurationbrowser", new RibbonEntry(iButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            // This button only shows a fixed label. Enabled is not set and it is not registered,
            // so no command updates it.
            iButton = _ribbonFactory.CreateButton(GROUP_SUPPORT + ".AddinVersion");
            
            iButton.Label = "v. 2.8.2301.1605";
           
            iGroup.AddControl(iButton);

            // Create Comments starts disabled. Its command id, like that of Analyze Comments,
            // comes from CoSharedConstants rather than a string literal.
            iButton = _ribbonFactory.CreateButton(GROUP_SUPPORT + ".CreateComments");
            iButton.Label = "Create Comments";
            iButton.Enabled = false;
            iGroup.AddControl(iButton);
            AddControlToDictionary(CoSharedConstants.COMMAND_CREATE_COMMENTS, new RibbonEntry(iButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            iButton = _ribbonFactory.CreateButton(GROUP_SUPPORT + ".AnalyzeComments");
            iButton.Label = "Analyze Comments";
            iButton.Enabled = true;
            iGroup.AddControl(iButton);
            AddControlToDictionary(CoSharedConstants.COMMAND_ANALYZE_COMMENTS, new RibbonEntry(iButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            
            iButton = _ribbonFactory.CreateButton(GROUP_SUPPORT + ".CopySacRefreshTokenToClipboard");
            iButton.Label = "Copy SAC Refresh Token";
            iButton.Enabled = true;
            iGroup.AddControl(iButton);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.CopySacRefreshTokenToClipboard", new RibbonEntry(iButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            // AppendToGroup is the last step here as in every other group builder.
            AppendToGroup(iGroup);
            return iGroup;
        }

        /// <summary>
        /// Builds the Members dynamic menu: a change-presentation container, a separator and an
        /// Access Mode dynamic menu. EnablementDependsOnChildren is set on the outer menu.
        /// </summary>
        private IRibbonDynamicMenuControl CreateMemberDisplayMenu()
        {
            var iMenu = _ribbonFactory.CreateDynamicMenu(GROUP_DISPLAY_MEMBERS);
            iMenu.EnablementDependsOnChildren = true;
            iMenu.Image = GetImage(CoSharedImageList.RibbonEnum.Member_display.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
            
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dis.msrdis.lbl", "Members", TranslationKeyBase.TranslationTextType.Label,iMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dis.msrdis.lbl", "Members", TranslationKeyBase.TranslationTextType.Screentip,iMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dis.msrdis.sTip", "Members", TranslationKeyBase.TranslationTextType.Supertip,iMenu);
            iMenu.KeyTip = "MB";

            // The helper container has IgnoreSize set and is registered with Values only, so the
            // changePresentation command supplies its contents.
            var iChangePresentationContainer = _ribbonFactory.CreateControlContainerHelperControl(GROUP_DISPLAY_MEMBERS_CHANGE_PRESENTATION);
            iChangePresentationContainer.IgnoreSize = true;

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.changePresentation",
                new RibbonEntry(iChangePresentationContainer, RibbonEntry.UpdatePropertyFlags.Values));
            iMenu.AddControl(iChangePresentationContainer);

            var separatorMemberDisplay = _ribbonFactory.CreateSeparator(GROUP_DISPLAY_MEMBERS_ACCESSMODE + ".Separator");
            iMenu.AddControl(separatorMemberDisplay);

            // Access Mode starts disabled and is registered with Text, Enabled, Visible and
            // Values, so its command can update all four of those properties.
            var iDynAccessMode = _ribbonFactory.CreateDynamicMenu(GROUP_DISPLAY_MEMBERS_ACCESSMODE);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ReadModeResultSetAcess", "Access Mode", TranslationKeyBase.TranslationTextType.Label,iDynAccessMode);
            iDynAccessMode.Enabled = false;
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.readModeResultSetAccess",
                new RibbonEntry(iDynAccessMode,
                RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible
                | RibbonEntry.UpdatePropertyFlags.Values));
            iMenu.AddControl(iDynAccessMode);

            return iMenu;
        }

        /// <summary>
        /// Builds the Measures dynamic menu: Number Format, a separator, a scaling factor toggle,
        /// Currency Conversion and General Format. Like the other two display menus, it sets
        /// EnablementDependsOnChildren.
        /// </summary>
        private IRibbonDynamicMenuControl CreateMeasureMemberMenu()
        {
            var iMenu = _ribbonFactory.CreateDynamicMenu(GROUP_DISPLAY_MEASURES);

            iMenu.EnablementDependsOnChildren = true;
            iMenu.Image = GetImage(CoSharedImageList.RibbonEnum.Number_format.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
           
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dis.msrfor.lbl", "Measures", TranslationKeyBase.TranslationTextType.Label, iMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dis.msrfor.lbl", "Measures", TranslationKeyBase.TranslationTextType.Screentip, iMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.dis.msrfor.sTip", "Define display options for measures such as decimal places, scaling factors and display currency", TranslationKeyBase.TranslationTextType.Supertip, iMenu);
            iMenu.KeyTip = "MS";

            // Number Format is registered under the et.excel dialog command; the other entries of
            // this menu use pioneer core commands.
            var iNumberFormat = _ribbonFactory.CreateButton(GROUP_DISPLAY_MEASURES_NUMBER_FORMAT);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.cmd.NumFt.Txt", "Number Format...", TranslationKeyBase.TranslationTextType.Label,iNumberFormat);
            iNumberFormat.Size = SizePropertyEnum.normal;

            AddControlToDictionary(
                "dramevel.ip.bi.et.excel.cmd.showNumberFormatDialog", new RibbonEntry(iNumberFormat, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            iMenu.AddControl(iNumberFormat);


            var separatorMeasureCurrency = _ribbonFactory.CreateSeparator(GROUP_DISPLAY_MEASURES_NUMBER_FORMAT + ".Separator");
            iMenu.AddControl(separatorMeasureCurrency);

            // The scaling toggle is the only entry of this menu whose flags include ToggleState.
            var iScalingFactors = _ribbonFactory.CreateToggleButton(GROUP_DISPLAY_MEASURES_SCALINGFACTOR);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ScalingFactor", "Show Scaling Factors", TranslationKeyBase.TranslationTextType.Label,iScalingFactors);

            AddControlToDictionary(
                "dramevel.ip.bi.pioneer.core.command.toggleScalingInHeader",
                new RibbonEntry(iScalingFactors,
                RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible
                | RibbonEntry.UpdatePropertyFlags.ToggleState));
            iMenu.AddControl(iScalingFactors);

            var iCurrencyTranslation = _ribbonFactory.CreateButton(GROUP_DISPLAY_MEASURES_CURRENCY_TRANSLATION);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CurrencyTranslation", "Currency Conversion", TranslationKeyBase.TranslationTextType.Label,iCurrencyTranslation);

            AddControlToDictionary(
                "dramevel.ip.bi.pioneer.core.command.CurrencyTranslation", new RibbonEntry(iCurrencyTranslation, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            iMenu.AddControl(iCurrencyTranslation);

            var iFormatCells = _ribbonFactory.CreateButton(GROUP_DISPLAY_MEASURES_GENERAL_FORMAT);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.MeasureDisplay", "General Format...", TranslationKeyBase.TranslationTextType.Label,iFormatCells);

            AddControlToDictionary(
                "dramevel.ip.bi.pioneer.core.command.MeasureDisplay", new RibbonEntry(iFormatCells, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            iMenu.AddControl(iFormatCells);

            return iMenu;
        }              

        /// <summary>
        /// Builds the Totals dynamic menu: a visibility container, Calculate Totals As and two
        /// position toggles, split by two separators.
        /// </summary>
        private IRibbonDynamicMenuControl CreateTotalsMenu()
        {
            var xlMenuTotals = _ribbonFactory.CreateDynamicMenu(GROUP_DISPLAY_TOTALS);
            xlMenuTotals.EnablementDependsOnChildren = true;
            xlMenuTotals.Image = GetImage(CoSharedImageList.RibbonEnum.Totals.ToString(), CoSharedImageList.ImageSizesEnum.Image16x16);
          
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dis.totals.lbl", "Totals", TranslationKeyBase.TranslationTextType.Label,xlMenuTotals);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.dis.totals.lbl", "Totals", TranslationKeyBase.TranslationTextType.Screentip,xlMenuTotals);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.dis.totals.sTip", "Define display, position and calculation of totals", TranslationKeyBase.TranslationTextType.Supertip,xlMenuTotals);
            xlMenuTotals.KeyTip = "TO";

            // Like the members container, this helper has IgnoreSize set and is registered with
            // Values only, here under suppressTotals.
            var xlContainerVisibilityToggle = _ribbonFactory.CreateControlContainerHelperControl(GROUP_DISPLAY_TOTALS_VISIBILITY);
            xlContainerVisibilityToggle.IgnoreSize = true;

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.suppressTotals",new RibbonEntry(xlContainerVisibilityToggle, RibbonEntry.UpdatePropertyFlags.Values));
            xlMenuTotals.AddControl(xlContainerVisibilityToggle);

            var separatorTotalVisibility = _ribbonFactory.CreateSeparator(GROUP_DISPLAY_TOTALS_VISIBILITY + ".Separator");
            xlMenuTotals.AddControl(separatorTotalVisibility);

            // Calculate Totals As starts disabled. As a dynamic menu it is registered with Values
            // in addition to Text, Enabled and Visible.
            var xlMenuTotalsCalculation = _ribbonFactory.CreateDynamicMenu(GROUP_DISPLAY_TOTALS_CALCULATEAS);
            xlMenuTotalsCalculation.Enabled = false;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CalcTotalsCalculation", "Calculate Totals As", TranslationKeyBase.TranslationTextType.Label,xlMenuTotalsCalculation);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.CalcTotalsCalculation",new RibbonEntry(xlMenuTotalsCalculation, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));
            xlMenuTotals.AddControl(xlMenuTotalsCalculation);

            var separatorTotal = _ribbonFactory.CreateSeparator(GROUP_DISPLAY_TOTALS_CALCULATEAS + ".Separator");
            xlMenuTotals.AddControl(separatorTotal);

            // Position toggles for total rows above members and total columns left of members,
            // each registered with ToggleState.
            var xlButtonTotalsPositionAboveMembers = _ribbonFactory.CreateToggleButton(GROUP_DISPLAY_TOTALS_ABOVE_MEMBERS);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CalcTotalsPositionTopBottom", "Total Rows above Members", TranslationKeyBase.TranslationTextType.Label,xlButtonTotalsPositionAboveMembers);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.CalcTotalsPositionTopBottom",new RibbonEntry(xlButtonTotalsPositionAboveMembers, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
            xlMenuTotals.AddControl(xlButtonTotalsPositionAboveMembers);

            var xlButtonTotalsPositionLeftOfMembers = _ribbonFactory.CreateToggleButton(GROUP_DISPLAY_TOTALS_LEFT_OF_MEMBERS);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CalcTotalsPositionLeftRight", "Total Columns left of Members", TranslationKeyBase.TranslationTextType.Label,xlButtonTotalsPositionLeftOfMembers);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.CalcTotalsPositionLeftRight",new RibbonEntry(xlButtonTotalsPositionLeftOfMembers, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));
            xlMenuTotals.AddControl(xlButtonTotalsPositionLeftOfMembers);

            return xlMenuTotals;
        }
    }
}
