/*
 * Builds the Excel add-in's ribbon tabs and a map from command keys to the ribbon controls
 * recorded for them. CreateRibbon adds an analysis tab, a design tab and, when a configuration
 * flag is set, an advanced tab, and fills each through group builder methods. These builders
 * create controls with the shared ribbon factory, mostly attach translation keys for their texts,
 * and record controls under command keys through AddControlToDictionary. The factory's RibbionId
 * is shared state: CreateRibbon switches it between the analysis and design ids around certain
 * groups and clears it at the end, and AppendToGroup strips it from group ids before matching
 * suffixes.
 */
using DrameVel.Cof.Core.Localisation;
using static DrameVel.Cof.Core.Localisation.TranslationKeyBase;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig
{
    /// <summary>
    /// Excel subclass of OfficeRibbonConfigurator. It overrides CreateRibbon to pick and order the
    /// groups on each tab, and overrides AppendToGroup to add Excel controls to three groups whose
    /// suffixes come from the base class. It also returns fixed values for the base class's
    /// abstract properties. It declares no instance fields and works entirely through the inherited
    /// _ribbonFactory, mCustomUiLanguageUpdateService and mControls members, so a new builder
    /// method only has to create controls, register them, and return them in the right order.
    /// </summary>
    public class ExcelRibbonConfigurator : OfficeRibbonConfigurator
    {

        #region Ribbon group names
        /// <summary>
        /// Group and control id suffixes. Each one starts with a dot and is passed to a factory
        /// Create method instead of being used as a full id. AppendToGroup matches group ids
        /// against suffixes of this form after removing the factory's RibbionId. A suffix therefore
        /// has to stay distinct from the others that are created under the same ribbon id;
        /// otherwise two controls would end up with the same id.
        /// </summary>
        protected const string GROUP_DATA_SOURCE_CREATE                          = ".DataSource.Create";
        protected const string GROUP_DATA_SOURCE_ADD                             = ".DataSource.Add";
        protected const string GROUP_DATA_SOURCE_ADD_DIMENSIONS                  = ".DataSource.AddDimensions";
        protected const string GROUP_DATA_SOURCE_ADD_DATARECORDS                 = ".DataSource.AddDataRecords";
        protected const string GROUP_DATA_SOURCE_RELOAD                          = ".DataSource.Reload";

        /// <summary>
        /// protected internal makes these constants visible to other types in the same assembly as
        /// well as to subclasses. Changing one of their values therefore also affects any code in
        /// the assembly that refers to it, not only this class hierarchy.
        /// </summary>
        protected internal const string GROUP_DATA_ANALYSIS_CALCULATION            = ".DataAnalysis.Calculations";
        protected const string GROUP_DATA_ANALYSIS_CALCULATION_ADD_DYNAMIC       = ".DataAnalysis.AddDynamicCalculation";
        protected const string GROUP_DATA_ANALYSIS_CALCULATION_ADD               = ".DataAnalysis.AddCalculation";
        protected internal const string GROUP_DATA_ANALYSIS_CALCULATION_EDIT       = ".DataAnalysis.EditCalculation";
        protected internal const string GROUP_DATA_ANALYSIS_CALCULATION_EDIT_NAME  = ".DataAnalysis.EditCalculationName";
        protected internal const string GROUP_DATA_ANALYSIS_CALCULATION_DELETE     = ".DataAnalysis.DeleteCalculation";
        protected const string GROUP_DATA_ANALYSIS_CALCULATION_ADVANCED          = ".DataAnalysis.AddAdvancedCalculations";
        protected const string GROUP_DATA_ANALYSIS_RESTRICTION_ADD               = ".DataAnalysis.AddRestrictions";
        protected internal const string GROUP_DATA_ANALYSIS_RESTRICTION_EDIT       = ".DataAnalysis.EditRestrictions";
        protected internal const string GROUP_DATA_ANALYSIS_RESTRICTION_DELETE     = ".DataAnalysis.DeleteRestrictions";

        /// <summary>
        /// Suffixes for the Format group on the design tab. The conditional-formatting, new-cells
        /// and format-cells entries each name a dynamic menu and the containers placed inside it.
        /// The crosstab and styles entries name a menu and each checkbox or button inside it.
        /// </summary>
        protected const string GROUP_FORMAT                                    = ".Format";
        protected const string GROUP_FORMAT_CONDITIONAL_FORMATTING               = ".Format.ConditionalFormatting";
        protected const string GROUP_FORMAT_CONDITIONAL_FORMATTING_NEW           = ".Format.ConditionalFormattingNew";
        protected const string GROUP_FORMAT_CONDITIONAL_FORMATTING_LIST          = ".Format.ConditionalFormattingListAll";
        protected const string GROUP_FORMAT_NEW_CELLS                            = ".Format.NewCells";
        protected const string GROUP_FORMAT_NEW_CELLS_INSERT                     = ".Format.NewCellsInsert";
        protected const string GROUP_FORMAT_NEW_CELLS_DELETE                     = ".Format.NewCellsDelete";
        protected const string GROUP_FORMAT_NEW_CELLS_CELL_SIZE                  = ".Format.NewCellsCellSize";
        protected const string GROUP_FORMAT_FORMAT_CELLS                         = ".Format.FormatCells";
        protected const string GROUP_FORMAT_FORMAT_CELLS_NEW_FORMAT              = ".Format.FormatCellsNew";
        protected const string GROUP_FORMAT_FORMAT_CELLS_LIST                    = ".Format.FormatCellsList";
        protected const string GROUP_FORMAT_CROSSTAB                             = ".Format.Crosstab";
        protected const string GROUP_FORMAT_CROSSTAB_APPLY_DEFAULT_FORMAT        = ".Format.CrosstabApplyDefaultFormat";
        /// <summary>
        /// Despite the similar name, this suffix is the Apply Default Formats checkbox and the one
        /// above it is the Apply Number Formats checkbox. Both checkboxes sit in the same crosstab
        /// menu, so their ids must stay different.
        /// </summary>
        protected const string GROUP_FORMAT_CROSSTAB_APPLY_DEFAULT_FORMAT_1      = ".Format.CrosstabApplyDefaultFormat_1";
        protected const string GROUP_FORMAT_CROSSTAB_DISPLAY_SYMBOLS             = ".Format.CrosstabDisplaySymbols";
        protected const string GROUP_FORMAT_CROSSTAB_OPTIMUM_CELL_SIZE           = ".Format.CrosstabOptimumCellWidthHeight";
        protected const string GROUP_FORMAT_CROSSTAB_REPEAT_MEMBERS              = ".Format.CrosstabRepeatMembers";
        protected const string GROUP_FORMAT_CROSSTAB_REPEAT_TITLES               = ".Format.CrosstabRepeatTitles";
        protected const string GROUP_FORMAT_STYLES                               = ".Format.Styles";
        protected const string GROUP_FORMAT_STYLES_SAVE                          = ".Format.StylesSave";
        protected const string GROUP_FORMAT_STYLES_APPLY                         = ".Format.StylesApply";
        protected const string GROUP_FORMAT_STYLES_IMPORT                        = ".Format.StylesImport";
        protected const string GROUP_FORMAT_STYLES_EXPORT                        = ".Format.StylesExport";
        protected const string GROUP_FORMAT_STYLES_DELETE                        = ".Format.StylesDelete";

        /// <summary>
        /// Insert suffixes. The chart entries make up one split button: its main button, a chart
        /// menu item and two waterfall items. The info-field and filter entries are single-column
        /// galleries created in FillInsertComponentGroup.
        /// </summary>
        protected const string GROUP_INSERT_COMPONENT_FILTER                     = ".Insert.FilterComponent";
        protected const string GROUP_INSERT_INFO_FIELD                           = ".Insert.InfoField";
        protected const string GROUP_INSERT_CHART                                = ".Insert.Chart";
        protected const string GROUP_INSERT_CHART_MAIN                           = ".Insert.ChartMain";
        protected const string GROUP_INSERT_CHART_BTN                            = ".Insert.Chart_Btn";
        protected const string GROUP_INSERT_CHART_WATERFALL                      = ".Insert.WaterfallChart";
        protected const string GROUP_INSERT_CHART_WATERFALL_PIVOT                = ".Insert.PivotedWaterfallChart";

        /// <summary>
        /// Tools suffixes used by FillToolsGroup. The three query-designer entries are a single
        /// launch button, a dynamic split button, and that split button's main button. All three
        /// controls are placed in the same tools group.
        /// </summary>
        protected internal const string GROUP_TOOLS_CONVERT_TO_FORMULA             = ".Tools.ConvertToFormula";
        /// <summary>
        /// This one is public, so code outside this class hierarchy and outside the assembly can
        /// refer to the export button's id suffix.
        /// </summary>
        public const string GROUP_TOOLS_EXPORT_TO_ZEN                              = ".Tools.ExportToDesignstudio";
        protected internal const string GROUP_TOOLS_LAUNCH_QUERY_DESIGNER             = ".Tools.LaunchQueryDesigner";
        protected internal const string GROUP_TOOLS_LAUNCH_QUERY_DESIGNER_MAIN        = ".Tools.LaunchQueryDesignerMain";
        protected internal const string GROUP_TOOLS_LAUNCH_QUERY_DESIGNER_SINGLE_INSTALLATION = ".Tools.LaunchQueryDesignerSingleInstallation";
        /// <summary>
        /// Although they are named for Tools, the smart copy, smart paste and save-view suffixes
        /// are used by FillViewGroup, which places those buttons in the View group.
        /// </summary>
        protected const string GROUP_TOOLS_SMART_COPY                            = ".Tools.SmartCopy";
        protected const string GROUP_TOOLS_SMART_PASTE                           = ".Tools.SmartPaste";
        protected const string GROUP_TOOLS_SAVE_QUERY_VIEW                       = ".Tools.SaveQueryView";

        /// <summary>
        /// Suffixes for the Build group's contents. CreateCombineMenu uses the combine, share-axis
        /// and sync-dimension entries. The group itself is created from the inherited GROUP_COMBINE
        /// suffix.
        /// </summary>
        protected const string GROUP_COMBINE_COMBINE                             = ".Compose.Combine";
        protected const string GROUP_COMBINE_SHARE_AXIS                          = ".Compose.ShareAxis";
        protected const string GROUP_COMBINE_UNSHARE_AXIS                        = ".Compose.UnshareAxis";
        protected const string GROUP_COMBINE_SYNC_DIMENSION                      = ".Compose.SyncDimension";
        protected const string GROUP_COMBINE_UNSYNC_DIMENSION                    = ".Compose.UnsyncDimension";

        protected const string GROUP_COMMENTS                                    = ".Comments";
        protected const string GROUP_COMMENTS_SAVE_COMMENTS                      = ".Comments.SaveComments";
        protected const string GROUP_COMMENTS_EDIT_COMMENT                       = ".Comments.CreateComment";
        protected const string GROUP_COMMENTS_DELETE_COMMENT                     = ".Comments.DeleteComment";
        protected const string GROUP_COMMENTS_SHOWHIDE_COMMENT                   = ".Comments.ShowHideComment";

        /// <summary>
        /// The planning group suffix is protected internal. CreatePlanningGroup registers the group
        /// control itself under a command key, with only the Visible flag, in addition to
        /// registering its buttons.
        /// </summary>
        protected internal const string GROUP_PLANNING                             = ".Planning";
        protected const string GROUP_PLANNING_SAVE                               = ".Planning.Save";
        protected const string GROUP_PLANNING_RECALC                             = ".Planning.Recalculate";
        protected const string GROUP_PLANNING_CELLS_LOCK                         = ".Planning.LockCells";
        protected const string GROUP_PLANNING_CELLS_UNLOCK                       = ".Planning.UnLockCells";
        protected const string GROUP_PLANNING_WORKBOOK_DISPLAY                   = ".Planning.WorkbookDisplay";
        protected const string GROUP_PLANNING_WORKBOOK_CHANGE                    = ".Planning.WorkbookChange";
        protected const string GROUP_PLANNING_BACK                               = ".Planning.Back";
        protected const string GROUP_PLANNING_BACK_LAST_SAVE                     = ".Planning.BackToLastSave";
        protected const string GROUP_PLANNING_BACK_CLIENT_STATE                  = ".Planning.BackToLastClientState";
        protected const string GROUP_PLANNING_WORKSTATUS                         = ".Planning.WorkStatus";
        protected const string GROUP_PLANNING_WORKSTATUS_AVAILABLE               = ".Planning.WorkStatusAvailable";
        protected const string GROUP_PLANNING_WORKSTATUS_DETAILS                 = ".Planning.WorkStatusDetails";
        protected const string GROUP_PLANNING_WORKSTATUS_SET_HIERARCHY           = ".Planning.WorkStatusSetHierarchy";
        protected const string GROUP_PLANNING_WORKSTATUS_INCL_DESCENDENTS        = ".Planning.WorkStatusIncludeDescendents";

        /// <summary>
        /// Design Panel suffixes. DisplayMain is the split button's main toggle and DisplayBtn is
        /// its first menu toggle. The three Show entries follow a separator inside the same split
        /// button. PauseRefresh is a separate toggle placed directly in the group.
        /// </summary>
        protected const string GROUP_TASK_PANE                                   = ".TaskPane";
        protected const string GROUP_TASK_PANE_DISPLAY                           = ".TaskPane.Display";
        protected const string GROUP_TASK_PANE_DISPLAY_MAIN                      = ".TaskPane.DisplayMain";
        protected const string GROUP_TASK_PANE_DISPLAY_BTN                       = ".TaskPane.DisplayBtn";
        protected const string GROUP_TASK_PANE_DISPLAY_DESIGN_PANEL              = ".TaskPane.DisplayDesignPanel";
        protected const string GROUP_TASK_PANE_DISPLAY_PROPERTY_VIEW             = ".TaskPane.ShowPropertyView";
        protected const string GROUP_TASK_PANE_DISPLAY_TECHNICAL_NAME            = ".TaskPane.ShowTechnicalName";
        protected const string GROUP_TASK_PANE_DISPLAY_GROUPED_DIMENSIONS        = ".TaskPane.ShowGroupedDimensions";
        protected const string GROUP_TASK_PANE_PAUSE_REFRESH                     = ".TaskPane.PauseRefresh";

        #endregion Ribbon group names

        #region Task pane tab names
        /// <summary>
        /// Task pane tab ids. These are full dotted ids, not dot suffixes, and they are public so
        /// code outside this class can refer to the tabs by these exact strings.
        /// </summary>
        public const string SIDE_PANEL_ANALYSIS =           "Ribbon.AOPlugin.Analysis.TaskPaneAnalysisTab";
        public const string SIDE_PANEL_INFORMATION =        "Ribbon.AOPlugin.Analysis.TaskPaneInformationTab";
        public const string SIDE_PANEL_COMPONENTS =         "Ribbon.AOPlugin.Analysis.TaskPaneComponentsTab";
        public const string SIDE_PANEL_DESIGN_RULES_TAB =   "Ribbon.AOPlugin.Analysis.TaskPaneDesignRulesTab";
        public const string SIDE_PANEL_SAC_VERSIONS   =     "Ribbon.AOPlugin.Analysis.TaskPaneSACVersions";
        public const string SIDE_PANEL_COMMENTS =           "Ribbon.AOPlugin.Analysis.TaskPaneComments";
        #endregion Task pane tab names

        #region Advanced Tab
        /// <summary>
        /// Unlike the dot suffixes above, these advanced-tab group ids are full dotted paths.
        /// CreateDpiGroup and CreateSacEditionGroup pass them to CreateGroup, and the buttons in
        /// those groups use literal ids built on the same path.
        /// </summary>
        protected const string GROUP_DPI = "Ribbon.AOPlugin.AdvancedFeatures.Dpi";
        protected const string GROUP_SAC_EDITION = "Ribbon.AOPlugin.AdvancedFeatures.SacEdition";
        #endregion Advanced Tab

        /// <summary>
        /// Hands the factory and the translation update service straight to the base class. Every
        /// builder below reaches both through the inherited members.
        /// </summary>
        public ExcelRibbonConfigurator(IRibbonFactory iFactory, CustomUiLanguageUpdateService iCustomUiLanguageUpdateService) : base(iFactory, iCustomUiLanguageUpdateService) {}

        #region Implementation of abstract members
        /// <summary>
        /// Fixed answers to the base class's abstract members: the command key for inserting a
        /// query from the recent list, the tab's key tip XAO, the translation key for the prompts
        /// button text, and two flags that both return true. How the base class reads these values
        /// is decided there.
        /// </summary>
        protected override string InsertQueryFromRecentListCommand => CoSharedConstants.InsertQueryFromRecentList;
        protected override string RibbonTabKeytip => "XAO";
        protected override string PromptsForDocumentTextKey => "btn.rbn.prompts.wb";
        protected override bool AddGroupMembersEntries => true;
        protected override bool AddInsertFormulaDataSource => true;
        #endregion

        /// <summary>
        /// Builds every tab in one pass and returns the filled control map. The order of the Add
        /// calls is the order of the groups on each tab. CreateActionsGroup, CreateDesignPanelGroup
        /// and CreateHelpGroup run once per tab. The design-panel builder registers the same
        /// command keys on both runs, so those keys end up recorded for controls on both tabs.
        /// </summary>
        protected override Dictionary<string, List<RibbonEntry>> CreateRibbon() {
            // The analysis id must be set before the first group is created. Group ids carry the
            // current RibbionId, which AppendToGroup later strips off to recover a suffix.
            _ribbonFactory.RibbionId = AO_Ribbon_Analysis;

            IRibbonTabControl analysisTab = CreateAnalysisTab();

            // The groups in this call sequence come from the base class, except Comments,
            // Planning, Design Panel and Help, which are built in this class. Base-class builders
            // may call back into AppendToGroup; for example, the data analysis group receives its
            // calculations menu that way when its suffix matches.
            analysisTab.Add(CreateDataSourceGroup());
            analysisTab.Add(CreateActionsGroup());
            analysisTab.Add(CreateDataAnalysisGroup());
            analysisTab.Add(CreateDisplayGroup());
            analysisTab.Add(CreateCommentsGroup());
            analysisTab.Add(CreatePlanningGroup());
            analysisTab.Add(CreateDesignPanelGroup());
            // Each tab's help button is registered under its own launch command key, which is
            // passed to CreateHelpGroup. This keeps the two help buttons apart in the control map.
            analysisTab.Add(CreateHelpGroup("dramevel.ip.bi.pioneer.core.command.AnalysisHelpLaunch"));

            IRibbonTabControl analysisDesignTab = CreateAnalysisDesignTab();

            analysisDesignTab.Add(CreateInsertComponentGroup());
            // Switches to the design id only around the second Actions group, so its controls get
            // ids different from the analysis-tab copy. The id is restored right afterwards, so
            // Format, Build, Tools and View are created under the analysis id.
            _ribbonFactory.RibbionId = AO_Ribbon_Design;
            analysisDesignTab.Add(CreateActionsGroup());
            _ribbonFactory.RibbionId = AO_Ribbon_Analysis;
            analysisDesignTab.Add(CreateFormatGroup());
            analysisDesignTab.Add(CreateCombineGroup());
            analysisDesignTab.Add(CreateToolsGroup());
            analysisDesignTab.Add(CreateViewGroup());
            // The same switch applies to the design tab's Design Panel and Help groups. They are
            // built under the design id, so their ids do not clash with the analysis-tab copies
            // created earlier under the analysis id.
            _ribbonFactory.RibbionId = AO_Ribbon_Design;
            analysisDesignTab.Add(CreateDesignPanelGroup());
            analysisDesignTab.Add(CreateHelpGroup("dramevel.ip.bi.pioneer.core.command.AnalysisDesignHelpLaunch"));

            // Restores the analysis id before the optional advanced tab, so the DPI and licensing
            // groups and any AppendToGroup calls they make run under the analysis id.
            _ribbonFactory.RibbionId = AO_Ribbon_Analysis;

            // Reads the advanced-tab setting on every CreateRibbon call through a fresh
            // configuration object and logs the value. The log then shows which way the tab
            // decision went for this ribbon build.
            bool showAdvTab = new TraceFrameworkConfiguration().DisplayAdvancedTab.Value;
            TraceLog.Info(LoaderLogCategory.Default, "Value of DisplayAdvancedTab setting: " + showAdvTab, System.Array.Empty<object>());
            // When the setting is false, none of the five advanced groups are created. The
            // workspace, launcher, support, DPI and licensing command keys are then absent from
            // the returned map.
            if (showAdvTab)
            {
                IRibbonTabControl advancedTab = CreateAdvancedTab();

                advancedTab.Add(CreateWorkspaceGroup());
                advancedTab.Add(CreateLauncherFileGroup());
                advancedTab.Add(CreateSupportGroup());
                advancedTab.Add(CreateDpiGroup());
                advancedTab.Add(CreateSacEditionGroup());
            }

            // Clears the ribbon id so later factory calls do not inherit it. After this point
            // AppendToGroup must not run, because String.Replace throws ArgumentException when the
            // value to replace is an empty string.
            _ribbonFactory.RibbionId = string.Empty;

            // Returns the inherited map that every AddControlToDictionary call above has filled.
            // Its value type holds a list of entries per command key, so a key registered for two
            // controls can keep both entries. In this class that happens for the chart insert,
            // task pane and query-designer launch keys.
            return mControls;
        }

        protected override void PrependToGroup(IRibbonGroupControl iGroup) {
            string iGroupname = iGroup.Id.Replace(_ribbonFactory.RibbionId, string.Empty);

            switch (iGroupname) {
            }
        }

        /// <summary>
        /// Adds Excel controls to three groups that the base class creates. The data analysis group
        /// gets the calculations menu, the insert component group gets charts and galleries, and
        /// the tools group gets the tools buttons. Groups with any other suffix are left as they
        /// are. The advanced-tab builders also call this method directly.
        /// </summary>
        protected override void AppendToGroup(IRibbonGroupControl iGroup) {
            // Removes every occurrence of the current RibbionId from the group id, leaving a
            // suffix to match against the constants. For example, an id made of the ribbon id
            // followed by .Format yields .Format. RibbionId must be non-null and non-empty here,
            // or String.Replace throws.
            string iGroupname = iGroup.Id.Replace(_ribbonFactory.RibbionId, string.Empty);

            switch (iGroupname) {
                case GROUP_DATA_ANALYSIS:
                    iGroup.AddControl(CreateCalculationsMenu());
                    break;
                case GROUP_INSERT_COMPONENT:
                    FillInsertComponentGroup(iGroup);
                    break;
                case GROUP_TOOLS:
                    FillToolsGroup(iGroup);
                    break;
            }
        }

        /// <summary>
        /// Workspace dynamic dropdown
        /// </summary>
        private IRibbonButtonControl CreateWorkspaceUploadMenu() {
            // Builds the data source Create button for the Build group. It is normal size, has a
            // 16x16 image and key tip DC, and starts disabled. Its entry carries the Visible,
            // Enabled and Text flags, so later updates to that entry can change its state and
            // label.
            var createWorkspace = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_CREATE);

            // Each button gets three translation keys, one each for label, screentip and supertip,
            // and each key is paired with English text. The same pattern repeats for most controls
            // in this class.
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.WorkspaceCreate",     "Create",                   TranslationTextType.Label, createWorkspace);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.WspCreateDS",         "Create Data Source",       TranslationTextType.Screentip, createWorkspace);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.WspCreateDSSupertip", "Create a data source based on a selected range in the sheet", TranslationTextType.Supertip, createWorkspace);

            createWorkspace.Size = SizePropertyEnum.normal;
            createWorkspace.Image = GetImage("workspace_create", CoSharedImageList.ImageSizesEnum.Image16x16);
            createWorkspace.KeyTip = "DC";
            createWorkspace.Enabled = false;

            // The command key is a literal workspace upload name, while the control id comes from
            // GROUP_DATA_SOURCE_CREATE. The two names are independent, so renaming one does not
            // rename the other.
            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.workspaces.upload", new RibbonEntry(createWorkspace, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            return createWorkspace;
        }

        private IRibbonButtonControl CreateWorkspaceReloadMenu() {
            // Same shape as the Create button: normal size, a 16x16 image, key tip DR, disabled at
            // start, and an entry with the Visible, Enabled and Text flags under the workspace
            // reload command key.
            var reloadWorkspace = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_RELOAD);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.WorkspaceReload",     "RibbonConfigurator_Reload",      TranslationTextType.Label, reloadWorkspace);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.WspReloadDS",         "Reload Data Source",             TranslationTextType.Screentip, reloadWorkspace);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.WspReloadDSSupertip", "Reload a data source based on a selected range in the sheet", TranslationTextType.Supertip, reloadWorkspace);

            reloadWorkspace.Size = SizePropertyEnum.normal;
            reloadWorkspace.Image = GetImage("workspace_reload", CoSharedImageList.ImageSizesEnum.Image16x16);
            reloadWorkspace.KeyTip = "DR";
            reloadWorkspace.Enabled = false;

            AddControlToDictionary("dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspacereload", new RibbonEntry(reloadWorkspace, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));
            return reloadWorkspace;
        }

        private IRibbonDynamicMenuControl CreateWorkspaceEnrichMenu()
        {
            // Builds the Add dynamic menu with two buttons, one for adding dimensions and one for
            // adding data records. The menu and each button are registered under separate command
            // keys, so each item's state is tracked on its own entry rather than through the menu.
            IRibbonDynamicMenuControl workspaceEnrichMenu = _ribbonFactory.CreateDynamicMenu(GROUP_DATA_SOURCE_ADD);

            workspaceEnrichMenu.Visible = true;
            workspaceEnrichMenu.Enabled = true;
            // The menu starts enabled, but EnablementDependsOnChildren is set, so its enablement
            // is tied to its two buttons. The explicit Enabled = true is only the starting value.
            workspaceEnrichMenu.EnablementDependsOnChildren = true;

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.WorkspaceEnrichAdd", "Add", TranslationTextType.Label, workspaceEnrichMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.WspAddDimDataRecord", "Add Dimensions or Data Records", TranslationTextType.Screentip, workspaceEnrichMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.WspAddDDRSupertip", "Add dimensions or data records to an existing data source", TranslationTextType.Supertip, workspaceEnrichMenu);

            workspaceEnrichMenu.Image = GetImage("workspace_add", CoSharedImageList.ImageSizesEnum.Image16x16);
            workspaceEnrichMenu.KeyTip = "DA";

            AddControlToDictionary("dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspaceenrich", new RibbonEntry(workspaceEnrichMenu, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            // The dimensions button is registered under the enrich-join command key, and the
            // data-records button further down under enrich-union. Both buttons carry the Visible,
            // Enabled and Text flags and are added to the menu in that order.
            IRibbonButtonControl button = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_ADD_DIMENSIONS);

            button.Size = SizePropertyEnum.normal;

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.WorkspaceEnrichAdd", "Add", TranslationTextType.Label, workspaceEnrichMenu);
            button.Image = GetImage("workspace_add_dimensions", CoSharedImageList.ImageSizesEnum.Image16x16);

            AddControlToDictionary("dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspaceenrichjoin", new RibbonEntry(button, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            workspaceEnrichMenu.AddControl(button);

            // Reuses the variable for the second button. The first button has already been added
            // to the menu, so reassigning the variable does not remove it.
            button = _ribbonFactory.CreateButton(GROUP_DATA_SOURCE_ADD_DATARECORDS);

            button.Size = SizePropertyEnum.normal;

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.WorkspaceEnrichAdd", "Add", TranslationTextType.Label, workspaceEnrichMenu);
            button.Image = GetImage("workspace_add_data_records", CoSharedImageList.ImageSizesEnum.Image16x16);

            AddControlToDictionary("dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspaceenrichunion", new RibbonEntry(button, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            workspaceEnrichMenu.AddControl(button);

            return workspaceEnrichMenu;
        }


        /// <summary>
        /// Calculations dynamic dropdown
        /// </summary>
        protected IRibbonMenuControl CreateCalculationsMenu() {
            // Builds the large Calculations menu that AppendToGroup adds to the data analysis
            // group. The order inside the menu is: edit name, edit, edit restriction, delete,
            // delete restriction, a separator, two dynamic add menus, then add advanced
            // calculation and add restriction. The method is protected so derived classes can
            // reuse it.
            IRibbonMenuControl calcMenu = _ribbonFactory.CreateMenu(GROUP_DATA_ANALYSIS_CALCULATION);

            calcMenu.Size = SizePropertyEnum.large;

            // One key, btn.xl.rb.da.calc.lbl, serves both the label and the screentip, so
            // translating it changes both texts together.
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.calc.lbl",     "Calculations",                                                                                                                                  TranslationTextType.Label, calcMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.da.calc.lbl",     "Calculations",                                                                                                                                  TranslationTextType.Screentip, calcMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("msl.xl.rb.da.calc.sTip",    "Define simple calculations (+, - , *, /), dynamic calculations (such as ranking, cumulation) or free-form calculations (by using the calculation editor).", TranslationTextType.Supertip, calcMenu);
            calcMenu.KeyTip = "CL";
            calcMenu.Image = GetImage("calculations", CoSharedImageList.ImageSizesEnum.Image32x32);

            // The variable calcSubMenu is reused for each button. Every button is added to the
            // menu right after it is registered, so the menu order follows the statement order.
            var calcSubMenu = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_CALCULATION_EDIT_NAME);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CalcChangeName", "Edit Name...", TranslationTextType.Label, calcSubMenu);

            // Registered with the single-argument RibbonEntry constructor, unlike most of its
            // neighbours, so no update flags are listed here. The formula delete button further
            // down is registered the same way.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.CalcEditName", new RibbonEntry(calcSubMenu));

            calcMenu.AddControl(calcSubMenu);

            calcSubMenu = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_CALCULATION_EDIT);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FormulaEdit", "Edit...", TranslationTextType.Label, calcSubMenu);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FormulaEdit", new RibbonEntry(calcSubMenu, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            calcMenu.AddControl(calcSubMenu);

            calcSubMenu = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_RESTRICTION_EDIT);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.RestrictionEdit", "Edit", TranslationTextType.Label, calcSubMenu);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.RestrictionEdit", new RibbonEntry(calcSubMenu, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            calcMenu.AddControl(calcSubMenu);

            calcSubMenu = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_CALCULATION_DELETE);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FormulaDelete", "Delete", TranslationTextType.Label, calcSubMenu);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FormulaDelete", new RibbonEntry(calcSubMenu));

            calcMenu.AddControl(calcSubMenu);

            calcSubMenu = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_RESTRICTION_DELETE);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.RestrictionDelete", "Delete", TranslationTextType.Label, calcSubMenu);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.RestrictionDelete", new RibbonEntry(calcSubMenu, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            calcMenu.AddControl(calcSubMenu);

            // The separator id is a literal rather than a constant. It only needs to differ from
            // the other control ids created under the current ribbon id.
            IRibbonMenuSeparatorControl calcSeparator = _ribbonFactory.CreateMenuSeparator(".DataAnalysis.AddDynamicCalculation.Separator", string.Empty);

            calcMenu.AddControl(calcSeparator);

            // Both dynamic add menus start disabled. Their entries add the Values flag to Visible,
            // Enabled and Text, which the plain buttons in this menu do not have.
            IRibbonDynamicMenuControl calcDynamicMenu = _ribbonFactory.CreateDynamicMenu(GROUP_DATA_ANALYSIS_CALCULATION_ADD_DYNAMIC);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CalcListCalcNewMember", "Add Dynamic Calculation", TranslationTextType.Label, calcDynamicMenu);

            calcDynamicMenu.Enabled = false;

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.CalcListCalcNewMember", new RibbonEntry(calcDynamicMenu, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Values));

            calcMenu.AddControl(calcDynamicMenu);

            // The variable is reused for the second dynamic menu. The first one is already inside
            // calcMenu, so reassigning the variable does not drop it.
            calcDynamicMenu = _ribbonFactory.CreateDynamicMenu(GROUP_DATA_ANALYSIS_CALCULATION_ADD);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.CalcQuickCalc", "Add Calculation", TranslationTextType.Label, calcDynamicMenu);

            calcDynamicMenu.Enabled = false;

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.CalcQuickCalc", new RibbonEntry(calcDynamicMenu, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Values));

            calcMenu.AddControl(calcDynamicMenu);

            // The two last items go back to plain buttons. They are registered under the advanced
            // formula and new restriction command keys with Visible, Enabled and Text, and are
            // added after the dynamic menus, so they appear at the bottom.
            calcSubMenu = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_CALCULATION_ADVANCED);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.FormulaNew", "Add Advanced Calculation...", TranslationTextType.Label, calcSubMenu);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.FormulaNew", new RibbonEntry(calcSubMenu, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            calcMenu.AddControl(calcSubMenu);

            calcSubMenu = _ribbonFactory.CreateButton(GROUP_DATA_ANALYSIS_RESTRICTION_ADD);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.RestrictionNew", "Add Restriction...", TranslationTextType.Label, calcSubMenu);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.RestrictionNew", new RibbonEntry(calcSubMenu, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            calcMenu.AddControl(calcSubMenu);

            return calcMenu;
        }

        /// <summary>
        /// Fills the insert component group. It sets the group image, adds the chart split button,
        /// then the info-field gallery and the filter gallery. Both galleries are large,
        /// single-column and disabled at first, and their entries carry Values along with Visible
        /// and Enabled.
        /// </summary>
        private void FillInsertComponentGroup(IRibbonGroupControl iGroup) {
            iGroup.Image = GetImage("insert_chart", CoSharedImageList.ImageSizesEnum.Image32x32);

            iGroup.AddControl(CreateChartMenu());

            // Despite the variable name, this is a gallery. The same variable is reused for the
            // filter gallery after this one has been added to the group.
            IRibbonGalleryControl dynamicChartButton = _ribbonFactory.CreateGallery(GROUP_INSERT_INFO_FIELD);

            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.rb.inffld.lbl", "Info Field", TranslationTextType.Label, dynamicChartButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.rb.inffld.scTip", "Insert Info Field", TranslationTextType.Screentip, dynamicChartButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.rb.inffld.sTip", "Insert information about data sources such as name and last data update", TranslationTextType.Supertip, dynamicChartButton);
            dynamicChartButton.KeyTip = "II";
            dynamicChartButton.Size = SizePropertyEnum.large;
            dynamicChartButton.Image = GetImage("info_field", CoSharedImageList.ImageSizesEnum.Image32x32);
            dynamicChartButton.Columns = 1;
            dynamicChartButton.Enabled = false;

            // The entry is keyed by the shared InsertInfoField constant rather than a literal
            // string, so the command name is defined outside this class.
            AddControlToDictionary(CoSharedConstants.InsertInfoField, new RibbonEntry(dynamicChartButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Values));

            iGroup.AddControl(dynamicChartButton);

            dynamicChartButton = _ribbonFactory.CreateGallery(GROUP_INSERT_COMPONENT_FILTER);

            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.rb.filter.lbl", "Filter", TranslationTextType.Label, dynamicChartButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.rb.filter.scTip", "Insert Filter Component", TranslationTextType.Screentip, dynamicChartButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.rb.filter.sTip", "Insert component for simple data filtering", TranslationTextType.Supertip, dynamicChartButton);
            dynamicChartButton.KeyTip = "IF";
            dynamicChartButton.Size = SizePropertyEnum.large;
            dynamicChartButton.Image = GetImage("insert_filter", CoSharedImageList.ImageSizesEnum.Image32x32);
            dynamicChartButton.Columns = 1;
            dynamicChartButton.Enabled = false;

            // The filter gallery is registered under InsertFDDFormula, so code that updates this
            // gallery finds it through that constant, not through a filter-named key.
            AddControlToDictionary(CoSharedConstants.InsertFDDFormula, new RibbonEntry(dynamicChartButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Values));

            iGroup.AddControl(dynamicChartButton);
        }

        /// <summary>
        /// Builds the Insert Chart split button: a large main button, then menu items for a dynamic
        /// chart, a waterfall chart and a pivoted waterfall chart. The main button and the first
        /// menu item are both registered under InsertChart, so that command has two recorded
        /// controls.
        /// </summary>
        private IRibbonSplitButtonControl CreateChartMenu() {
            // The main button must exist before the split button, because CreateSplitButton takes
            // it as an argument. This differs from FillToolsGroup, which assigns the main button
            // through a property afterwards.
            IRibbonButtonControl splitButtonChartButton = _ribbonFactory.CreateButton(GROUP_INSERT_CHART_MAIN);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.RibbonInsertChartsh", "Insert Chart", TranslationTextType.Label, splitButtonChartButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.RibbonInsertChart.scTip", "Insert Chart",              TranslationTextType.Screentip,  splitButtonChartButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.RibbonInsertChart.sTip",   "Insert dynamic chart",      TranslationTextType.Supertip, splitButtonChartButton);
            splitButtonChartButton.Size = SizePropertyEnum.large;
            splitButtonChartButton.KeyTip = "IC";
            splitButtonChartButton.Image = GetImage("insert_chart", CoSharedImageList.ImageSizesEnum.Image32x32);

            AddControlToDictionary(CoSharedConstants.InsertChart, new RibbonEntry(splitButtonChartButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            IRibbonSplitButtonControl chartSplittButton = _ribbonFactory.CreateSplitButton(GROUP_INSERT_CHART, splitButtonChartButton);

            // Key tip IC is set on both the main button and the split button.
            chartSplittButton.KeyTip = "IC";
            chartSplittButton.Size = SizePropertyEnum.large;

            // Split Button button: Dynamic chart
            splitButtonChartButton = _ribbonFactory.CreateButton(GROUP_INSERT_CHART_BTN);

            // The menu item uses the label key btn.RibbonInsertChart, while the main button uses
            // btn.RibbonInsertChartsh. The screentip and supertip keys are the same as the main
            // button's.
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.RibbonInsertChart",      "Chart",                     TranslationTextType.Label, splitButtonChartButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.RibbonInsertChart.scTip", "Insert Chart",              TranslationTextType.Screentip,  splitButtonChartButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.RibbonInsertChart.sTip",   "Insert dynamic chart",      TranslationTextType.Supertip, splitButtonChartButton);

            // Second registration under InsertChart. Together with the main button, this command
            // now has two entries, both with only the Visible and Enabled flags.
            AddControlToDictionary(CoSharedConstants.InsertChart, new RibbonEntry(splitButtonChartButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            chartSplittButton.AddControl(splitButtonChartButton);

            // Split Button button: Waterfall chart
            splitButtonChartButton = _ribbonFactory.CreateButton(GROUP_INSERT_CHART_WATERFALL);

            // This item has no tooltip key, only a label and a screentip.
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.RibbonInsertWChart",     "Insert Waterfall Chart",    TranslationTextType.Label, splitButtonChartButton);
            // Both texts come from the same key, so the label and the screentip stay identical
            // whenever that key is translated.
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.RibbonInsertWChart",     "Insert Waterfall Chart",    TranslationTextType.Screentip,  splitButtonChartButton);

            AddControlToDictionary(CoSharedConstants.InsertWaterfallChart, new RibbonEntry(splitButtonChartButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            chartSplittButton.AddControl(splitButtonChartButton);

            // Split Button button: Pivoted waterfall chart
            splitButtonChartButton = _ribbonFactory.CreateButton(GROUP_INSERT_CHART_WATERFALL_PIVOT);

            // The pivoted waterfall item registers only a label key, with no screentip or
            // supertip.
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.RibbonInsertPWChart",    "Insert Pivoted Waterfall Chart", TranslationTextType.Label, splitButtonChartButton);

            // Each waterfall item has its own command constant, so unlike the two chart controls,
            // each one is tracked under a separate key.
            AddControlToDictionary(CoSharedConstants.InsertPivotedWaterfallChart, new RibbonEntry(splitButtonChartButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            chartSplittButton.AddControl(splitButtonChartButton);

            return chartSplittButton;
        }

        /// <summary>
        /// Fills the tools group. It is virtual so a derived class can replace the contents. It
        /// adds convert-to-formula, the export button, a single query-designer button, and a
        /// dynamic split button for the query designer. Both query-designer controls are put into
        /// the group, and their entries carry the Visible flag.
        /// </summary>
        protected virtual void FillToolsGroup(IRibbonGroupControl iGroup) {
            iGroup.Image = GetImage("convert_to_formula", CoSharedImageList.ImageSizesEnum.Image32x32);
            var toolsButton = _ribbonFactory.CreateButton(GROUP_TOOLS_CONVERT_TO_FORMULA);

            toolsButton.Size = SizePropertyEnum.large;
            // The same key lbl.xl.rbn.ConvToformula provides both the label and the screentip. The
            // supertip uses its own key.
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.rbn.ConvToformula",    "Convert to formula",                     TranslationTextType.Label, toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.rbn.ConvToformula",    "Convert to formula", TranslationTextType.Screentip, toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rbn.ConvToFrm.sTip",   "Convert a crosstab into Excel formulas to retrieve the data", TranslationTextType.Supertip, toolsButton);
            toolsButton.KeyTip = "CF";
            toolsButton.Image = GetImage("convert_to_formula", CoSharedImageList.ImageSizesEnum.Image32x32);

            AddControlToDictionary(CoSharedConstants.ConvertToFormula, new RibbonEntry(toolsButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            iGroup.AddControl(toolsButton);

            //Creates Button
            toolsButton = _ribbonFactory.CreateButton(GROUP_TOOLS_EXPORT_TO_ZEN);

            // The export button is large, has key tip CW, and is registered under a literal export
            // command key with Visible and Enabled. The control id is GROUP_TOOLS_EXPORT_TO_ZEN,
            // the one public suffix constant.
            toolsButton.Size = SizePropertyEnum.large;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExportToZen",           "Create Web App", TranslationTextType.Label, toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExportToZen",           "Create Web App",                               TranslationTextType.Screentip, toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExportToZen.sTip",        "Open SAP Business Objects Design Studio with the actual workbook transferred to a corresponding Design Studio Application.", TranslationTextType.Supertip, toolsButton);
            toolsButton.KeyTip = "CW";
            toolsButton.Image = GetImage("export_zen", CoSharedImageList.ImageSizesEnum.Image32x32);

            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.exportToZen", new RibbonEntry(toolsButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            iGroup.AddControl(toolsButton);

            //Button Query Designer
            toolsButton = _ribbonFactory.CreateButton(GROUP_TOOLS_LAUNCH_QUERY_DESIGNER_SINGLE_INSTALLATION);

            // The single launch button is large and uses the same three translation keys, image
            // and key tip LQ as the split button created below. At build time, the visible state
            // is what tells the two apart.
            toolsButton.Size = SizePropertyEnum.large; 
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchQueryDesigner",   "Call Query Designer",       TranslationTextType.Label, toolsButton);
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchQueryDesigner",   "Call Query Designer",       TranslationTextType.Screentip,  toolsButton);
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchQDCommon.sTip",     "Open the selected data source in Query Designer.", TranslationTextType.Supertip, toolsButton);
            toolsButton.KeyTip = "LQ";
            toolsButton.Image = GetImage("launch_all_query_designer", CoSharedImageList.ImageSizesEnum.Image32x32);
            // The single button carries Tag 0, and the split button's main button carries Tag -1,
            // so the two launch buttons can be told apart by Tag.
            toolsButton.Tag = 0;

            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.launchUniqueQueryDesigner", new RibbonEntry(toolsButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            iGroup.AddControl(toolsButton);

            //SplitButton Query Designer
            IRibbonDynamicSplitButtonControl toolsSplittButton = _ribbonFactory.CreateDynamicSplitButton(GROUP_TOOLS_LAUNCH_QUERY_DESIGNER, 5);

            // CreateDynamicSplitButton receives 5 as its second argument, passed through
            // unchanged. The split button starts hidden, so at first only the single launch button
            // is visible.
            toolsSplittButton.Size = SizePropertyEnum.large;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchQueryDesigner",   "Call Query Designer",       TranslationTextType.Label, toolsSplittButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchQueryDesigner",   "Call Query Designer",       TranslationTextType.Screentip,  toolsSplittButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchQDCommon.sTip",     "Open the selected data source in Query Designer.", TranslationTextType.Supertip, toolsSplittButton);
            toolsSplittButton.KeyTip = "LQ";
            toolsSplittButton.Image = GetImage("launch_all_query_designer", CoSharedImageList.ImageSizesEnum.Image32x32);
            toolsSplittButton.Visible = false;

            // The split button and, below, its main button are both registered under
            // launchQueryDesigner. The main button's entry uses UpdatePropertyFlags.None, so only
            // the split button's entry lists properties to update.
            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.launchQueryDesigner", new RibbonEntry(toolsSplittButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Values));

            toolsButton = _ribbonFactory.CreateButton(GROUP_TOOLS_LAUNCH_QUERY_DESIGNER_MAIN);

            toolsButton.Size = SizePropertyEnum.large;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchQueryDesigner",   "Call Query Designer",       TranslationTextType.Label, toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchQueryDesigner",   "Call Query Designer",       TranslationTextType.Screentip,  toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchQDCommon.sTip",     "Open the selected data source in Query Designer.", TranslationTextType.Supertip, toolsButton);
            toolsButton.KeyTip = "LQ";
            toolsButton.Image = GetImage("launch_all_query_designer", CoSharedImageList.ImageSizesEnum.Image32x32);
            toolsButton.Enabled = true;
            toolsButton.Tag = -1;

            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.launchQueryDesigner", new RibbonEntry(toolsButton, RibbonEntry.UpdatePropertyFlags.None));

            // The main button is attached through the Button property. The split button is added
            // to the group only after it is complete.
            toolsSplittButton.Button = toolsButton;

            iGroup.AddControl(toolsSplittButton);
        }

        /// <summary>
        /// Fills the View group with the smart copy, smart paste and save view buttons, in that
        /// order, each added straight after registration. It is virtual, so a derived class can
        /// supply other controls. Smart paste sets no Size and keeps whatever size the factory
        /// gives it.
        /// </summary>
        protected virtual void FillViewGroup(IRibbonGroupControl iGroup) {
            IRibbonButtonControl toolsButton = _ribbonFactory.CreateButton(GROUP_TOOLS_SMART_COPY);

            toolsButton.Size = SizePropertyEnum.normal;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExportDPToClipboard",   "Smart Copy",                       TranslationTextType.Label, toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExportDPToClipboard",   "Smart Copy",                       TranslationTextType.Screentip,  toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExportDPToClipboard.sTip", "Copy data source to clipboard.", TranslationTextType.Supertip, toolsButton);
            toolsButton.KeyTip = "SC";
            toolsButton.Image = GetImage("smart_copy", CoSharedImageList.ImageSizesEnum.Image16x16);

            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.fillClipboard", new RibbonEntry(toolsButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            iGroup.AddControl(toolsButton);

            toolsButton = _ribbonFactory.CreateButton(GROUP_TOOLS_SMART_PASTE);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.smartPaste",            "Smart Paste",                      TranslationTextType.Label, toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.smartpaste.table.ttp",  "Smart Paste",                      TranslationTextType.Screentip,  toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.smartpaste.table.sTtp", "Paste data source from clipboard as table.", TranslationTextType.Supertip, toolsButton);
            toolsButton.KeyTip = "SP";
            toolsButton.Image = GetImage("smart_paste", CoSharedImageList.ImageSizesEnum.Image16x16);

            // Smart paste is keyed by the shared COMMAND_SMART_PASTE_TABLE constant, while smart
            // copy and save view use literal command strings.
            AddControlToDictionary(CoSharedConstants.COMMAND_SMART_PASTE_TABLE, new RibbonEntry(toolsButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            iGroup.AddControl(toolsButton);

            toolsButton = _ribbonFactory.CreateButton(GROUP_TOOLS_SAVE_QUERY_VIEW);

            toolsButton.Size = SizePropertyEnum.normal;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.saveView",             "Save View",                     TranslationTextType.Label, toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.saveView",             "Save View",                     TranslationTextType.Screentip,  toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.saveView.sTip",          "Save data source as view",     TranslationTextType.Supertip, toolsButton);
            toolsButton.KeyTip = "SV";
            toolsButton.Image = GetImage("save_view", CoSharedImageList.ImageSizesEnum.Image16x16);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.saveView", new RibbonEntry(toolsButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            iGroup.AddControl(toolsButton);
        }

        /// <summary>
        /// Builds the Build group. The Combine menu comes first, then the data source Create
        /// button, Reload button and Add menu. AutoScale is set on the group, and the group image
        /// reuses the combine picture.
        /// </summary>
        protected ICustomUiElement CreateCombineGroup() {
            IRibbonGroupControl combineGroup = _ribbonFactory.CreateGroup(GROUP_COMBINE);

            mCustomUiLanguageUpdateService.AddTranslationKey("mnh.xl.rbn.Combine", "Build", TranslationTextType.Label, combineGroup);
            combineGroup.Image = GetImage("combine", CoSharedImageList.ImageSizesEnum.Image32x32);
            combineGroup.AutoScale = true;

            combineGroup.AddControl(CreateCombineMenu());

            combineGroup.AddControl(CreateWorkspaceUploadMenu());

            combineGroup.AddControl(CreateWorkspaceReloadMenu());

            combineGroup.AddControl(CreateWorkspaceEnrichMenu());

            return combineGroup;        
        }

        /// <summary>
        /// Builds the View group frame, meaning the label, image and AutoScale. The controls come
        /// from the virtual FillViewGroup, so overriding that method changes the contents without
        /// touching the frame.
        /// </summary>
        protected ICustomUiElement CreateViewGroup() {
            IRibbonGroupControl viewGroup = _ribbonFactory.CreateGroup(GROUP_VIEW);

            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.rbn.View", "View", TranslationTextType.Label, viewGroup);
            viewGroup.Image = GetImage("smart_copy", CoSharedImageList.ImageSizesEnum.Image32x32);
            viewGroup.AutoScale = true;

            // create group controls
            FillViewGroup(viewGroup);

            return viewGroup;
        }

        /// <summary>
        /// Builds the Format group in this order: a conditional formatting menu, then two table
        /// design menus if that setting is on, then the crosstab menu and the styles menu.
        /// </summary>
        protected IRibbonGroupControl CreateFormatGroup() {
            IRibbonGroupControl formatGroup = _ribbonFactory.CreateGroup(GROUP_FORMAT);

            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.TableFormat.Title", "Format", TranslationTextType.Label, formatGroup);
            formatGroup.Image = GetImage("conditional_formatting", CoSharedImageList.ImageSizesEnum.Image32x32);
            formatGroup.AutoScale = true;

            // Format Command - Dropdown
            IRibbonDynamicMenuControl cmdCondFormatting = _ribbonFactory.CreateDynamicMenu(GROUP_FORMAT_CONDITIONAL_FORMATTING);

            // The conditional formatting menu holds a New button, a separator, and a container.
            // The container's entry carries only Values, so the list of formatting commands is not
            // built here.
            cmdCondFormatting.EnablementDependsOnChildren = true;
            cmdCondFormatting.Size = SizePropertyEnum.large;
            cmdCondFormatting.Image = GetImage("conditional_formatting", CoSharedImageList.ImageSizesEnum.Image32x32);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExceptionCommands", "Conditional Formatting", TranslationTextType.Label, cmdCondFormatting);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExceptionCommands", "Conditional Formatting",       TranslationTextType.Screentip,  cmdCondFormatting);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExceptionCommands.sTip", "Define rules for highlighting values using colors and symbols", TranslationTextType.Supertip, cmdCondFormatting);
            cmdCondFormatting.KeyTip = "O";

            // Format Command - Menu New
            IRibbonButtonControl cmdCondFormattingNew = _ribbonFactory.CreateButton(GROUP_FORMAT_CONDITIONAL_FORMATTING_NEW);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.ExceptionNew", "New...", TranslationTextType.Label, cmdCondFormattingNew);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.ExceptionNew", new RibbonEntry(cmdCondFormattingNew, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            cmdCondFormatting.AddControl(cmdCondFormattingNew);

            // The menu is added to the group before its separator and list are added to it.
            // Because it is the same object, later AddControl calls still place those items inside
            // the menu.
            formatGroup.AddControl(cmdCondFormatting);

            // Format Command - Separator between New and menu list
            IRibbonSeparatorControl sepCondFormattingNew = _ribbonFactory.CreateSeparator(".Format.ConditionalFormattingNew.Separator");

            cmdCondFormatting.AddControl(sepCondFormattingNew);

            // Format Command - List
            IRibbonControlContainerHelperControl cmdCondFormattingCommands = _ribbonFactory.CreateControlContainerHelperControl(GROUP_FORMAT_CONDITIONAL_FORMATTING_LIST);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.ExceptionCommands", new RibbonEntry(cmdCondFormattingCommands, RibbonEntry.UpdatePropertyFlags.Values));

            cmdCondFormatting.AddControl(cmdCondFormattingCommands);

            // The table design menus exist only when TableDesignActive is true at the time the
            // ribbon is built. When it is false, neither menu and none of the five tabledesign
            // command keys are created.
            if (new DataSourceConfiguration().TableDesignActive.Value) {
                // Format Command - Table Design / New Cells
                IRibbonDynamicMenuControl cmdFormatNewCells = _ribbonFactory.CreateDynamicMenu(GROUP_FORMAT_NEW_CELLS);

                // These two menus set both EnablementDependsOnChildren and
                // VisibilityDependsOnChildren. The other menus in this group set only the
                // enablement flag.
                cmdFormatNewCells.EnablementDependsOnChildren = true;
                cmdFormatNewCells.VisibilityDependsOnChildren = true;
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.TableDesign.InsertNewLines", "New Lines", TranslationTextType.Label, cmdFormatNewCells);
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.TableDesign.InsertNewLines", "New Lines",       TranslationTextType.Screentip,  cmdFormatNewCells);
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.TableDesign.Insert.sTip", "Insert and delete new rows or new columns.", TranslationTextType.Supertip, cmdFormatNewCells);
                cmdFormatNewCells.Image = GetImage("TableDesign_Insert", CoSharedImageList.ImageSizesEnum.Image32x32);
                cmdFormatNewCells.Size = SizePropertyEnum.large;
                cmdFormatNewCells.KeyTip = "NL";

                formatGroup.AddControl(cmdFormatNewCells);

                // Format Command - Table Design / New Cells / Deletes
                IRibbonControlContainerHelperControl cmdFormatNewCellsDelete = _ribbonFactory.CreateControlContainerHelperControl(GROUP_FORMAT_NEW_CELLS_DELETE);

                // The New Lines menu holds three containers in order: delete entries, a separator,
                // insert entries, a separator, then cell size entries. Each container is
                // registered with Values only.
                AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.tabledesign.DeleteNewLines", new RibbonEntry(cmdFormatNewCellsDelete, RibbonEntry.UpdatePropertyFlags.Values));

                cmdFormatNewCells.AddControl(cmdFormatNewCellsDelete);

                // Format Command - Table Design / New Cells / Separator after deletes
                IRibbonSeparatorControl sepFormatNewCellsInsert = _ribbonFactory.CreateSeparator(".Format.NewCellsInsert.Separator");

                cmdFormatNewCells.AddControl(sepFormatNewCellsInsert);

                // Format Command - Table Design / New Cells / Inserts
                IRibbonControlContainerHelperControl cmdFormatNewCellsInsert = _ribbonFactory.CreateControlContainerHelperControl(GROUP_FORMAT_NEW_CELLS_INSERT);

                AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.tabledesign.Insert", new RibbonEntry(cmdFormatNewCellsInsert, RibbonEntry.UpdatePropertyFlags.Values));

                cmdFormatNewCells.AddControl(cmdFormatNewCellsInsert);

                // Format Command - Table Design / New Cells / Separator after inserts
                IRibbonSeparatorControl sepFormatNewCellSize = _ribbonFactory.CreateSeparator(".Format.NewCellsCellSize.Separator");

                cmdFormatNewCells.AddControl(sepFormatNewCellSize);

                // Format Command - Table Design / New Cells / Cell Size
                IRibbonControlContainerHelperControl cmdFormatNewCellsCellSize = _ribbonFactory.CreateControlContainerHelperControl(GROUP_FORMAT_NEW_CELLS_CELL_SIZE);

                AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.tabledesign.ChangeCellSize", new RibbonEntry(cmdFormatNewCellsCellSize, RibbonEntry.UpdatePropertyFlags.Values));

                cmdFormatNewCells.AddControl(cmdFormatNewCellsCellSize);

                // Format Command - Table Design / Different Formats
                IRibbonDynamicMenuControl cmdFormatFormatCells = _ribbonFactory.CreateDynamicMenu(GROUP_FORMAT_FORMAT_CELLS);

                cmdFormatFormatCells.EnablementDependsOnChildren = true;
                cmdFormatFormatCells.VisibilityDependsOnChildren = true;
                cmdFormatFormatCells.Size = SizePropertyEnum.large;
                cmdFormatFormatCells.Image = GetImage("TableDesign_Format", CoSharedImageList.ImageSizesEnum.Image32x32);
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.TableDesign.FormatCells", "Format Cells", TranslationTextType.Label, cmdFormatFormatCells);
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.TableDesign.FormatCells", "Format Cells", TranslationTextType.Screentip, cmdFormatFormatCells);
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.TableDesign.FormatCells.sTip", "Format new or existing cells.", TranslationTextType.Supertip, cmdFormatFormatCells);
                cmdFormatFormatCells.KeyTip = "FC";

                formatGroup.AddControl(cmdFormatFormatCells);

                // Format Command - Table Design / Different Formats / New
                IRibbonControlContainerHelperControl cmdFormatFormatCellsNewFormat = _ribbonFactory.CreateControlContainerHelperControl(GROUP_FORMAT_FORMAT_CELLS_NEW_FORMAT);

                // The Format Cells menu follows the same pattern: a new-format container, a
                // separator, then a list container, both containers registered with Values only.
                AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.tabledesign.NewStyle", new RibbonEntry(cmdFormatFormatCellsNewFormat, RibbonEntry.UpdatePropertyFlags.Values));

                cmdFormatFormatCells.AddControl(cmdFormatFormatCellsNewFormat);

                // Format Command - Table Design / Different Formats / Separator
                IRibbonSeparatorControl sepFormatFormatCellsList = _ribbonFactory.CreateSeparator(".Format.FormatCellsList.Separator");

                cmdFormatFormatCells.AddControl(sepFormatFormatCellsList);

                // Format Command - Table Design / Different Formats / List
                IRibbonControlContainerHelperControl cmdFormatFormatCellsList = _ribbonFactory.CreateControlContainerHelperControl(GROUP_FORMAT_FORMAT_CELLS_LIST);

                AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.tabledesign.CellFormats", new RibbonEntry(cmdFormatFormatCellsList, RibbonEntry.UpdatePropertyFlags.Values));

                cmdFormatFormatCells.AddControl(cmdFormatFormatCellsList);
            }

            // Format - Crosstab Main Options
            formatGroup.AddControl(CreateCrosstabMenu());

            // Format - Style Set main
            formatGroup.AddControl(CreateStylesMenu());

            // The crosstab and styles menus are added after the optional table design menus, so
            // their position in the group depends on the setting.
            return formatGroup;
        }

        /// <summary>
        /// Builds the Crosstab dynamic menu with six checkboxes: number formats, default formats,
        /// parent symbols, optimum cell size, repeat members and repeat titles. Every checkbox
        /// entry carries ToggleState in addition to Visible, Enabled and Text.
        /// </summary>
        private IRibbonDynamicMenuControl CreateCrosstabMenu() {
            IRibbonDynamicMenuControl crosstabCommand = _ribbonFactory.CreateDynamicMenu(GROUP_FORMAT_CROSSTAB);

            mCustomUiLanguageUpdateService.AddTranslationKey("mnh.xl.rbn.crosstab", "Crosstab", TranslationTextType.Label, crosstabCommand);
            mCustomUiLanguageUpdateService.AddTranslationKey("mnh.xl.rbn.crosstab", "Crosstab", TranslationTextType.Screentip, crosstabCommand);
            mCustomUiLanguageUpdateService.AddTranslationKey("mnh.xl.rbn.crosstab.sTip", "Define display options for the crosstab (for example default formats and repeated members).", TranslationTextType.Supertip, crosstabCommand);
            crosstabCommand.EnablementDependsOnChildren = true;
            // The image comes from CoSharedImageList by enum value, instead of the GetImage name
            // lookup used elsewhere in this class.
            crosstabCommand.Image = CoSharedImageList.GetImage(CoSharedImageList.RibbonEnum.Crosstab_properties, CoSharedImageList.ImageSizesEnum.Image16x16);
            crosstabCommand.KeyTip = "CR";

            // Format Command - Crosstab Main Options Checkbox- Apply Number Formats
            IRibbonCheckBoxControl checkboxNumformat1 = _ribbonFactory.CreateCheckBox(GROUP_FORMAT_CROSSTAB_APPLY_DEFAULT_FORMAT);

            mCustomUiLanguageUpdateService.AddTranslationKey("chk.ApplyNumberFormats", "Apply Number Formats", TranslationTextType.Label, checkboxNumformat1);
            mCustomUiLanguageUpdateService.AddTranslationKey("chk.ApplyNumberFormats", "Apply Number Formats", TranslationTextType.Screentip, checkboxNumformat1);
            // Visibility of the number format checkbox is read from configuration once, when the
            // ribbon is built. The entry also carries the Visible flag.
            checkboxNumformat1.Visible = NumberFormatConfiguration.Instance.ShowApplyNumberFormatsToggleButton.Value;

            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.applyNumberFormats", new RibbonEntry(checkboxNumformat1, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.ToggleState));

            crosstabCommand.AddControl(checkboxNumformat1);

            // Format Command - Crosstab Main Options Checkbox- Apply Default Formats
            checkboxNumformat1 = _ribbonFactory.CreateCheckBox(GROUP_FORMAT_CROSSTAB_APPLY_DEFAULT_FORMAT_1);

            // The second checkbox uses the _1 suffix. Reusing the plain suffix would give it the
            // same id as the first checkbox in this menu.
            mCustomUiLanguageUpdateService.AddTranslationKey("chk.ApplyFormatting", "Apply Default Formats", TranslationTextType.Label, checkboxNumformat1);
            mCustomUiLanguageUpdateService.AddTranslationKey("chk.ApplyFormatting", "Apply Default Formats", TranslationTextType.Screentip, checkboxNumformat1);

            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.applyDefaultFormats", new RibbonEntry(checkboxNumformat1, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.ToggleState));

            crosstabCommand.AddControl(checkboxNumformat1);

            // Format Command - Crosstab Main Options Checkbox- Show Symbols for Parents
            checkboxNumformat1 = _ribbonFactory.CreateCheckBox(GROUP_FORMAT_CROSSTAB_DISPLAY_SYMBOLS);

            mCustomUiLanguageUpdateService.AddTranslationKey("chk.HierarchyDisplayType", "Display Symbols for Parent Members", TranslationTextType.Label, checkboxNumformat1);
            mCustomUiLanguageUpdateService.AddTranslationKey("chk.HierarchyDisplayType", "Display Symbols for Parent Members", TranslationTextType.Screentip, checkboxNumformat1);

            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.displaySymbolsForParents", new RibbonEntry(checkboxNumformat1, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.ToggleState));

            crosstabCommand.AddControl(checkboxNumformat1);

            // Format Command - Crosstab Main Options Checkbox- Autofit
            checkboxNumformat1 = _ribbonFactory.CreateCheckBox(GROUP_FORMAT_CROSSTAB_OPTIMUM_CELL_SIZE);

            mCustomUiLanguageUpdateService.AddTranslationKey("chk.Autofit", "Optimum Cell Width/Height", TranslationTextType.Label, checkboxNumformat1);
            mCustomUiLanguageUpdateService.AddTranslationKey("chk.Autofit", "Optimum Cell Width/Height", TranslationTextType.Screentip, checkboxNumformat1);

            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.applyOptimumCellWidthAndHeight", new RibbonEntry(checkboxNumformat1, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.ToggleState));

            crosstabCommand.AddControl(checkboxNumformat1);

            // Format Command - Crosstab Main Options Checkbox- Repeated Members
            checkboxNumformat1 = _ribbonFactory.CreateCheckBox(GROUP_FORMAT_CROSSTAB_REPEAT_MEMBERS);

            mCustomUiLanguageUpdateService.AddTranslationKey("chk.RepeatHeaderText", "Repeat Members", TranslationTextType.Label, checkboxNumformat1);
            mCustomUiLanguageUpdateService.AddTranslationKey("chk.RepeatHeaderText", "Repeat Members", TranslationTextType.Screentip, checkboxNumformat1);

            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.repeatMembers", new RibbonEntry(checkboxNumformat1, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.ToggleState));

            crosstabCommand.AddControl(checkboxNumformat1);

            // Format Command - Crosstab Main Options Checkbox- Repeated Titles
            checkboxNumformat1 = _ribbonFactory.CreateCheckBox(GROUP_FORMAT_CROSSTAB_REPEAT_TITLES);

            mCustomUiLanguageUpdateService.AddTranslationKey("chk.RepeatTitleText", "Repeat Titles", TranslationTextType.Label, checkboxNumformat1);
            mCustomUiLanguageUpdateService.AddTranslationKey("chk.RepeatTitleText", "Repeat Titles", TranslationTextType.Screentip, checkboxNumformat1);

            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.repeatTitles", new RibbonEntry(checkboxNumformat1, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.ToggleState));

            crosstabCommand.AddControl(checkboxNumformat1);

            return crosstabCommand;
        }

        /// <summary>
        /// Builds the Styles menu with five buttons: save, apply, export, import and delete. Each
        /// button is enabled when created and keyed by a CoSharedConstants command constant with
        /// Visible, Enabled and Text. Because EnablementDependsOnChildren is set on the menu, its
        /// enablement is tied to those buttons.
        /// </summary>
        private IRibbonDynamicMenuControl CreateStylesMenu() {
            IRibbonDynamicMenuControl stylesDropdown = _ribbonFactory.CreateDynamicMenu(GROUP_FORMAT_STYLES);

            stylesDropdown.KeyTip = "ST";
            mCustomUiLanguageUpdateService.AddTranslationKey("mnh.xl.rbn.styles",    "Styles", TranslationTextType.Label, stylesDropdown);
            mCustomUiLanguageUpdateService.AddTranslationKey("mnh.xl.rbn.styles",    "Styles",       TranslationTextType.Screentip,  stylesDropdown);
            mCustomUiLanguageUpdateService.AddTranslationKey("mnh.xl.rbn.styles.sTip", "Manage crosstab styles", TranslationTextType.Supertip, stylesDropdown);
            stylesDropdown.EnablementDependsOnChildren = true;
            stylesDropdown.Image = GetImage("styles", CoSharedImageList.ImageSizesEnum.Image16x16);

            // Styles Button - Save Style Set To Excel
            IRibbonButtonControl stylesButton = _ribbonFactory.CreateButton(GROUP_FORMAT_STYLES_SAVE);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.saveStyleSet",    "Save Style Set...", TranslationTextType.Label, stylesButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.saveStyleSet",    "Save Style Set...",       TranslationTextType.Screentip,  stylesButton);
            stylesButton.Enabled = true;

            AddControlToDictionary(CoSharedConstants.SaveStyleSetFromWorkbook, new RibbonEntry(stylesButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            stylesDropdown.AddControl(stylesButton);

            // Styles Button - Apply Style Set
            stylesButton = _ribbonFactory.CreateButton(GROUP_FORMAT_STYLES_APPLY);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.applyStyleSet",    "Apply Style Set...", TranslationTextType.Label, stylesButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.applyStyleSet",    "Apply Style Set...",       TranslationTextType.Screentip,  stylesButton);
            stylesButton.Enabled = true;

            AddControlToDictionary(CoSharedConstants.ApplyStyleSet, new RibbonEntry(stylesButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            stylesDropdown.AddControl(stylesButton);

            // Styles Button - Export Style Set
            stylesButton = _ribbonFactory.CreateButton(GROUP_FORMAT_STYLES_EXPORT);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.expStyleSet",    "Export Style Set...", TranslationTextType.Label, stylesButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.expStyleSet",    "Export Style Set...",       TranslationTextType.Screentip,  stylesButton);
            stylesButton.Enabled = true;

            AddControlToDictionary(CoSharedConstants.ExportStyles, new RibbonEntry(stylesButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            stylesDropdown.AddControl(stylesButton);

            // Styles Button - Import Style Set
            stylesButton = _ribbonFactory.CreateButton(GROUP_FORMAT_STYLES_IMPORT);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.impStyleSet",    "Import Style Set...", TranslationTextType.Label, stylesButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.impStyleSet",    "Import Style Set...",       TranslationTextType.Screentip,  stylesButton);
            stylesButton.Enabled = true;

            AddControlToDictionary(CoSharedConstants.ImportStyles, new RibbonEntry(stylesButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            stylesDropdown.AddControl(stylesButton);

            // Styles Button - Delete Style Set
            stylesButton = _ribbonFactory.CreateButton(GROUP_FORMAT_STYLES_DELETE);

            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.styles.delete",    "Delete User Style Set", TranslationTextType.Label, stylesButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.xl.styles.delete",    "Delete User Style Set",       TranslationTextType.Screentip,  stylesButton);
            stylesButton.Enabled = true;

            AddControlToDictionary(CoSharedConstants.DeleteStyleSet, new RibbonEntry(stylesButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Text));

            stylesDropdown.AddControl(stylesButton);

            return stylesDropdown;
        }

        /// <summary>
        /// Builds the Comments group. It holds an optional Save Comments button, followed by the
        /// Create/Edit, Delete and Show/Hide buttons. The Save button is large; the other three are
        /// normal size with 16x16 images.
        /// </summary>
        protected IRibbonGroupControl CreateCommentsGroup() {
            IRibbonGroupControl group = _ribbonFactory.CreateGroup(GROUP_COMMENTS);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.grp.lbl", "Comments", TranslationTextType.Label, group);
            group.Image = GetImage("plan_save", CoSharedImageList.ImageSizesEnum.Image32x32);
            group.AutoScale = true;

            // Save Comments is only built when the preferred document storage setting differs from
            // CommentStorage.None. Comparing through an int cast means the setting stores the
            // enum's numeric value.
            if (DocumentConfiguration.Instance.PreferredDocumentStorage.Value != (int)dramevel.ip.bi.pioneer.common.commands.CommentStorage.None) {
                // Save Comments
                IRibbonButtonControl saveCommentsButton = _ribbonFactory.CreateButton(GROUP_COMMENTS_SAVE_COMMENTS);

                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.save", "Save Comments", TranslationTextType.Label, saveCommentsButton);
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.save", "Save Comments", TranslationTextType.Screentip, saveCommentsButton);
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.save.sTip", "Save Comments to Platform", TranslationTextType.Supertip, saveCommentsButton);
                saveCommentsButton.KeyTip = "CS";
                saveCommentsButton.Size = SizePropertyEnum.large;
                saveCommentsButton.Image = GetImage("save_comments", CoSharedImageList.ImageSizesEnum.Image32x32);

                AddControlToDictionary(CoSharedConstants.COMMAND_SAVE_COMMENTS, new RibbonEntry(saveCommentsButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

                group.AddControl(saveCommentsButton);
            }

            // Edit Comment
            IRibbonButtonControl editCommentButton = _ribbonFactory.CreateButton(GROUP_COMMENTS_EDIT_COMMENT);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.edit",    "Create/Edit Comment", TranslationTextType.Label, editCommentButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.edit",    "Create/Edit Comment",       TranslationTextType.Screentip,  editCommentButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.edit.sTip", "Create/Edit Comment", TranslationTextType.Supertip, editCommentButton);
            editCommentButton.KeyTip = "CS";
            editCommentButton.Size = SizePropertyEnum.normal;
            editCommentButton.Image = GetImage("Edit_Comment", CoSharedImageList.ImageSizesEnum.Image16x16);

            AddControlToDictionary(CoSharedConstants.COMMAND_EDIT_COMMENT, new RibbonEntry(editCommentButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            group.AddControl(editCommentButton);

            // Delete Comment
            IRibbonButtonControl deleteCommentButton = _ribbonFactory.CreateButton(GROUP_COMMENTS_DELETE_COMMENT);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.delete",    "Delete Comment", TranslationTextType.Label, deleteCommentButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.delete",    "Delete Comment",       TranslationTextType.Screentip,  deleteCommentButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.delete.sTip", "Delete Comment", TranslationTextType.Supertip, deleteCommentButton);
            deleteCommentButton.KeyTip = "CS";
            deleteCommentButton.Size = SizePropertyEnum.normal;
            deleteCommentButton.Image = GetImage("Delete_Comment", CoSharedImageList.ImageSizesEnum.Image16x16);

            AddControlToDictionary(CoSharedConstants.COMMAND_DELETE_COMMENT, new RibbonEntry(deleteCommentButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            group.AddControl(deleteCommentButton);

            // Show/Hide Comment
            IRibbonButtonControl showhideCommentButton = _ribbonFactory.CreateButton(GROUP_COMMENTS_SHOWHIDE_COMMENT);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.showhide",    "Show/Hide Comment", TranslationTextType.Label, showhideCommentButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.showhide",    "Show/Hide Comment",       TranslationTextType.Screentip,  showhideCommentButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.cmts.showhide.sTip", "Show/Hide Comment", TranslationTextType.Supertip, showhideCommentButton);
            showhideCommentButton.KeyTip = "CS";
            showhideCommentButton.Size = SizePropertyEnum.normal;
            showhideCommentButton.Image = GetImage("Showhide_Comment", CoSharedImageList.ImageSizesEnum.Image16x16);

            AddControlToDictionary(CoSharedConstants.COMMAND_SHOWHIDE_COMMENT, new RibbonEntry(showhideCommentButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            group.AddControl(showhideCommentButton);

            return group;
        }

        /// <summary>
        /// Builds the Planning group in this order: Save, Recalculate, the Lock Cells toggle, the
        /// Work Status menu, the Display and Change mode buttons, and the Back menu.
        /// </summary>
        protected IRibbonGroupControl CreatePlanningGroup() {
            IRibbonGroupControl group = _ribbonFactory.CreateGroup(GROUP_PLANNING);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.planning.grp.lbl", "Planning", TranslationTextType.Label, group);
            group.Image = GetImage("plan_save", CoSharedImageList.ImageSizesEnum.Image32x32);
            group.AutoScale = true;

            // The group itself is registered under ShowPlanningGroup with only the Visible flag,
            // so the visibility of the whole group is tracked as one entry.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.ShowPlanningGroup", new RibbonEntry(@group, RibbonEntry.UpdatePropertyFlags.Visible));

            // Save
            IRibbonButtonControl btnSaveButton = _ribbonFactory.CreateButton(GROUP_PLANNING_SAVE);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.save.lbl",    "Save", TranslationTextType.Label, btnSaveButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.save.lbl",    "Save",       TranslationTextType.Screentip,  btnSaveButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.save.sTip",     "Save Plan Values to Data Cube",    TranslationTextType.Supertip, btnSaveButton);
            btnSaveButton.KeyTip = "PS";
            btnSaveButton.Size = SizePropertyEnum.large;
            btnSaveButton.Image = GetImage("plan_save", CoSharedImageList.ImageSizesEnum.Image32x32);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.savePlanValues", new RibbonEntry(btnSaveButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            group.AddControl(btnSaveButton);

            // Transfer
            var btnTransferButton = _ribbonFactory.CreateButton(GROUP_PLANNING_RECALC);

            // Despite the variable name, this is the Recalculate button. It is registered under
            // the transferPlanValues command key.
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.transfer.lbl",    "Recalculate", TranslationTextType.Label, btnTransferButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.transfer.lbl",    "Recalculate",       TranslationTextType.Screentip,  btnTransferButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.transfer.sTip", "Recalculate Plan Values", TranslationTextType.Supertip, btnTransferButton);
            btnTransferButton.KeyTip = "PR";
            btnTransferButton.Size = SizePropertyEnum.large;
            btnTransferButton.Image = GetImage("plan_transfer", CoSharedImageList.ImageSizesEnum.Image32x32);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.transferPlanValues", new RibbonEntry(btnTransferButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            group.AddControl(btnTransferButton);

            // Lock Unlock
            IRibbonToggleButtonControl btnLockButton = _ribbonFactory.CreateToggleButton(GROUP_PLANNING_CELLS_LOCK);

            // Lock Cells is a toggle button. Its entry carries Text and ToggleState as well as
            // Enabled and Visible, so both its label and its pressed state are tracked.
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.LockCells", "Lock Cells", TranslationTextType.Label, btnLockButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.LockCells",    "Lock Cells",       TranslationTextType.Screentip,  btnLockButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.LockCells",    "Lock Cells",       TranslationTextType.Supertip, btnLockButton);
            btnLockButton.KeyTip = "PL";
            btnLockButton.Size = SizePropertyEnum.large;
            btnLockButton.Image = GetImage("lock", CoSharedImageList.ImageSizesEnum.Image32x32);

            AddControlToDictionary("dramevel.ip.bi.et.excel.cmd.cell_lock", new RibbonEntry(btnLockButton, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));

            group.AddControl(btnLockButton);

            // The work status menu is added at this point, so it sits between Lock Cells and the
            // Display button.
            CreateWorkStatusGroupPart(group);

            // Display Mode
            btnSaveButton = _ribbonFactory.CreateButton(GROUP_PLANNING_WORKBOOK_DISPLAY);

            // btnSaveButton and btnTransferButton are reused for the Display and Change mode
            // buttons. These are normal-size buttons with 16x16 images.
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.display.lbl", "Display", TranslationTextType.Label, btnSaveButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.display.lbl",   "Display",       TranslationTextType.Screentip,  btnSaveButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.display.sTip",     "Switch all queries to display mode",        TranslationTextType.Supertip, btnSaveButton);
            btnSaveButton.KeyTip = "PD";
            btnSaveButton.Size = SizePropertyEnum.normal;
            btnSaveButton.Image = GetImage("plan_display", CoSharedImageList.ImageSizesEnum.Image16x16);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.setPlanningDisplayMode", new RibbonEntry(btnSaveButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            group.AddControl(btnSaveButton);

            //change
            btnTransferButton = _ribbonFactory.CreateButton(GROUP_PLANNING_WORKBOOK_CHANGE);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.change.lbl", "Change", TranslationTextType.Label, btnTransferButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.change.lbl",    "Change",       TranslationTextType.Screentip,  btnTransferButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.change.sTip", "Switch all queries to change mode",       TranslationTextType.Supertip, btnTransferButton);
            btnTransferButton.KeyTip = "PC";
            btnTransferButton.Size = SizePropertyEnum.normal;
            btnTransferButton.Image = GetImage("plan_change", CoSharedImageList.ImageSizesEnum.Image16x16);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.setPlanningChangeMode", new RibbonEntry(btnTransferButton, RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Enabled));

            group.AddControl(btnTransferButton);

            // The Back menu is added last, after both mode buttons.
            group.AddControl(CreatePlanningBackMenu());

            return group;
        }

        /// <summary>
        /// Adds the Work Status dynamic menu to the given group. The menu contains a container of
        /// available statuses, a separator, the Include All Descendants checkbox, the Set Hierarchy
        /// button, a separator, and the criteria button. The method is protected so derived
        /// builders can reuse it.
        /// </summary>
        protected void CreateWorkStatusGroupPart(IRibbonGroupControl group) {

            var controlsContainer = _ribbonFactory.CreateDynamicMenu(GROUP_PLANNING_WORKSTATUS);

            controlsContainer.Visible = true;
            controlsContainer.EnablementDependsOnChildren = true;
            controlsContainer.Size = SizePropertyEnum.large;
            controlsContainer.Image = GetImage("change_workstatus", CoSharedImageList.ImageSizesEnum.Image32x32);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.wschange.lbl", "Work Status",         TranslationTextType.Label, controlsContainer);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.wschange.scTip", "Change Work Status", TranslationTextType.Screentip, controlsContainer);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.wschange.sTip", "Change the work status of the data source respectively selected cells", TranslationTextType.Supertip, controlsContainer);
            controlsContainer.KeyTip = "PW";
            // InvalidateContentOnDrop makes Office rebuild the menu's content each time it is
            // opened, rather than reusing earlier content.
            controlsContainer.InvalidateContentOnDrop = true;

            // The menu is registered with UpdatePropertyFlags.None. The list of statuses comes
            // through the container registered next, which carries Values.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.setPlanningWorkStatusMenu", new RibbonEntry(controlsContainer, RibbonEntry.UpdatePropertyFlags.None));

            group.AddControl(controlsContainer);

            var wsEntriesContainer = _ribbonFactory.CreateControlContainerHelperControl(GROUP_PLANNING_WORKSTATUS_AVAILABLE);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.setPlanningWorkStatus", new RibbonEntry(wsEntriesContainer, RibbonEntry.UpdatePropertyFlags.Values));

            controlsContainer.AddControl(wsEntriesContainer);

            var separator = _ribbonFactory.CreateSeparator(".Planning.WorkStatusIncludeDescendents.Separator");

            controlsContainer.AddControl(separator);

            var wsDescendentsCmdContainer = _ribbonFactory.CreateCheckBox(GROUP_PLANNING_WORKSTATUS_INCL_DESCENDENTS);

            mCustomUiLanguageUpdateService.AddTranslationKey("chk.xl.rb.plan.WsDescendants", "Include All Descendants", TranslationTextType.Label, wsDescendentsCmdContainer);
            mCustomUiLanguageUpdateService.AddTranslationKey("chk.xl.rb.plan.WsDescendants", "Include All Descendants", TranslationTextType.Screentip, wsDescendentsCmdContainer);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.WsDescendants", "Include All Descendants", TranslationTextType.Supertip, wsDescendentsCmdContainer);
            wsDescendentsCmdContainer.Visible = true;
            // The checkbox starts visible but disabled. Its entry carries Enabled, Visible and
            // ToggleState.
            wsDescendentsCmdContainer.Enabled = false;

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.IncludeDescendants", new RibbonEntry(wsDescendentsCmdContainer, RibbonEntry.UpdatePropertyFlags.Enabled |RibbonEntry.UpdatePropertyFlags.Visible |RibbonEntry.UpdatePropertyFlags.ToggleState));

            controlsContainer.AddControl(wsDescendentsCmdContainer);

            var wsHierarchyCommand = _ribbonFactory.CreateButton(GROUP_PLANNING_WORKSTATUS_SET_HIERARCHY);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.plan.WsInfo.SetHierarchy", "Set WorkStatus Hierarchy", TranslationTextType.Label, wsHierarchyCommand);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.plan.WsInfo.SetHierarchy", "Set WorkStatus Hierarchy", TranslationTextType.Screentip, wsHierarchyCommand);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.plan.WsInfo.SetHierarchy", "Set WorkStatus Hierarchy", TranslationTextType.Supertip, wsHierarchyCommand);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.SetHierarchy", new RibbonEntry(wsHierarchyCommand, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            controlsContainer.AddControl(wsHierarchyCommand);

            // The separator variable is reused. The first separator is already inside the menu, so
            // it stays in place.
            separator = _ribbonFactory.CreateSeparator(".Planning.WorkStatusDetails.Separator");

            controlsContainer.AddControl(separator);

            var wsInfoCommand = _ribbonFactory.CreateButton(GROUP_PLANNING_WORKSTATUS_DETAILS);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.WsInfo.lbl",    "Work Status Criteria", TranslationTextType.Label, wsInfoCommand);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.WsInfo.lbl",    "Work Status Criteria",       TranslationTextType.Screentip,  wsInfoCommand);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.WsInfo.lbl",    "Work Status Criteria",       TranslationTextType.Supertip, wsInfoCommand);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.OpenWorkStatusInfoDialog", new RibbonEntry(wsInfoCommand, RibbonEntry.UpdatePropertyFlags.Enabled |RibbonEntry.UpdatePropertyFlags.Visible));

            controlsContainer.AddControl(wsInfoCommand);
        }


        /// <summary>
        /// Builds the Back menu with two buttons, one to go back to the last saved state and one to
        /// go back to the last consistent client state. Each button is registered with Enabled and
        /// Visible, and the menu's enablement depends on them.
        /// </summary>
        private IRibbonDynamicMenuControl CreatePlanningBackMenu() {
            var backPlanningMenu = _ribbonFactory.CreateDynamicMenu(GROUP_PLANNING_BACK);

            backPlanningMenu.EnablementDependsOnChildren = true;
            backPlanningMenu.Size = SizePropertyEnum.normal;
            backPlanningMenu.Image = GetImage("plan_back", CoSharedImageList.ImageSizesEnum.Image16x16);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.back.lbl",    "Back", TranslationTextType.Label, backPlanningMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.plan.back.lbl",    "Back",       TranslationTextType.Screentip,  backPlanningMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("ttp.xl.rb.plan.back.sTip",     "Revert edited cells",    TranslationTextType.Supertip, backPlanningMenu);
            backPlanningMenu.KeyTip = "PB";

            // Back to the last save point
            var backLastSaveButton = _ribbonFactory.CreateButton(GROUP_PLANNING_BACK_LAST_SAVE);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.cmd.resetPlanValues", "To last Saved State", TranslationTextType.Label, backLastSaveButton);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.resetPlanValues", new RibbonEntry(backLastSaveButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            backPlanningMenu.AddControl(backLastSaveButton);

            // Back to the last client state
            var backClientButton = _ribbonFactory.CreateButton(GROUP_PLANNING_BACK_CLIENT_STATE);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.cmd.discardClientValues",     "To last Consistent Client State", TranslationTextType.Label, backClientButton);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.discardClientPlanValues", new RibbonEntry(backClientButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            backPlanningMenu.AddControl(backClientButton);

            return backPlanningMenu;
        }

        /// <summary>
        /// Builds a Help group with one large button. The command key is a parameter because the
        /// two tabs register their help buttons under different launch commands. CreateRibbon calls
        /// this under different RibbionId values, which keeps the ids of the two groups apart.
        /// </summary>
        protected IRibbonGroupControl CreateHelpGroup(string commandName) {
            IRibbonGroupControl controls = _ribbonFactory.CreateGroup(GROUP_HELP);

            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.Help.grp.lbl", "Help", TranslationTextType.Label, controls);
            controls.Image = GetImage("help", CoSharedImageList.ImageSizesEnum.Image32x32);

            IRibbonButtonControl toolsButton = _ribbonFactory.CreateButton(GROUP_HELP_ONLINE_HELP);

            toolsButton.Size = SizePropertyEnum.large;
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.LaunchOnlineHelp",   "Help", TranslationTextType.Label, toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchOnlineHelp",       "Help",       TranslationTextType.Screentip,  toolsButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.LaunchOnlineHelp.sTip", "Get help on how to use analysis.", TranslationTextType.Supertip, toolsButton);
            toolsButton.KeyTip = "H";
            toolsButton.Image = GetImage("help", CoSharedImageList.ImageSizesEnum.Image32x32);
            toolsButton.Enabled = true;

            // This is the only place where the command key comes from the caller. Every other
            // registration in this class uses a fixed key.
            AddControlToDictionary(commandName, new RibbonEntry(toolsButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            controls.AddControl(toolsButton);

            return controls;
        }

        /// <summary>
        /// Builds the Design Panel group. It holds a split button, whose main toggle shows or hides
        /// the panel and whose menu holds a display toggle and three Show toggles after a
        /// separator, plus a Pause Refresh toggle placed directly in the group.
        /// </summary>
        protected IRibbonGroupControl CreateDesignPanelGroup() {

            IRibbonGroupControl group = _ribbonFactory.CreateGroup(GROUP_TASK_PANE);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.tskpnl.grp.lbl", "Design Panel", TranslationTextType.Label, group);
            group.Image = GetImage("displaytask_panel", CoSharedImageList.ImageSizesEnum.Image32x32);

            IRibbonToggleButtonControl taskPaneToggleButton = _ribbonFactory.CreateToggleButton(GROUP_TASK_PANE_DISPLAY_MAIN);

            taskPaneToggleButton.Size = SizePropertyEnum.large;
            taskPaneToggleButton.Enabled = true;
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.tskpnl.dsp.lbl", "Display", TranslationTextType.Label, taskPaneToggleButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.tskpnl.dsp.scTip", "Display Design Panel", TranslationTextType.Screentip, taskPaneToggleButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.tskpnl.dsp.sTip", "Show / hide Design Panel",                  TranslationTextType.Supertip, taskPaneToggleButton);
            taskPaneToggleButton.Image = GetImage("displaytask_panel", CoSharedImageList.ImageSizesEnum.Image32x32);

            // The main toggle and the first menu toggle are both registered under ShowTaskpane.
            // Both entries carry ToggleState, so the pressed state of each control is tracked.
            AddControlToDictionary(CoSharedConstants.ShowTaskpane, new RibbonEntry(taskPaneToggleButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));

            // The split button is built around the main toggle, which must exist first. Key tip DP
            // is set on the split button.
            IRibbonSplitButtonControl taskPaneDisplay = _ribbonFactory.CreateSplitButton(GROUP_TASK_PANE_DISPLAY, taskPaneToggleButton);

            taskPaneDisplay.Size = SizePropertyEnum.large;
            taskPaneDisplay.KeyTip = "DP";
            group.AddControl(taskPaneDisplay);

            // Split Button button: Display Design Panel
            IRibbonToggleButtonControl taskPaneDisplayButton = _ribbonFactory.CreateToggleButton(GROUP_TASK_PANE_DISPLAY_BTN);

            taskPaneDisplayButton.Size = SizePropertyEnum.large;
            taskPaneDisplayButton.Enabled = true;
            // One key, btn.xl.rb.tskpnl.dsp.scTip, provides both the label and the screentip of
            // this menu toggle, so it reads "Display Design Panel" where the main toggle reads
            // "Display".
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.tskpnl.dsp.scTip", "Display Design Panel", TranslationTextType.Label, taskPaneDisplayButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.tskpnl.dsp.scTip", "Display Design Panel", TranslationTextType.Screentip, taskPaneDisplayButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.tskpnl.dsp.sTip", "Show / hide Design Panel",                  TranslationTextType.Supertip, taskPaneDisplayButton);

            AddControlToDictionary(CoSharedConstants.ShowTaskpane, new RibbonEntry(taskPaneDisplayButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));

            taskPaneDisplay.AddControl(taskPaneDisplayButton);

            IRibbonSeparatorControl taskPaneSeparator = _ribbonFactory.CreateSeparator(".TaskPane.DisplayBtn.separator");

            taskPaneDisplay.AddControl(taskPaneSeparator);

            IRibbonToggleButtonControl taskPaneShowPropButton = null;

            // Split Button button: Show Properties
            taskPaneShowPropButton = _ribbonFactory.CreateToggleButton(GROUP_TASK_PANE_DISPLAY_PROPERTY_VIEW);

            taskPaneShowPropButton.Size = SizePropertyEnum.large;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.NavShowProperties", "Show Property View", TranslationTextType.Label, taskPaneShowPropButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.NavShowProperties", "Show Property View", TranslationTextType.Screentip, taskPaneShowPropButton);

            AddControlToDictionary("dramevel.ip.bi.pioneer.controls.command.NavShowProperties", new RibbonEntry(taskPaneShowPropButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));

            taskPaneDisplay.AddControl(taskPaneShowPropButton);

            taskPaneShowPropButton = _ribbonFactory.CreateToggleButton(GROUP_TASK_PANE_DISPLAY_TECHNICAL_NAME);

            taskPaneShowPropButton.Size = SizePropertyEnum.large;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.NavShowTechnialNames", "Show Technical Names", TranslationTextType.Label, taskPaneShowPropButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.NavShowTechnialNames", "Show Technical Names", TranslationTextType.Screentip, taskPaneShowPropButton);

            AddControlToDictionary("dramevel.ip.bi.pioneer.controls.command.NavShowTechnicalNames", new RibbonEntry(taskPaneShowPropButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));

            taskPaneDisplay.AddControl(taskPaneShowPropButton);

            taskPaneShowPropButton = _ribbonFactory.CreateToggleButton(GROUP_TASK_PANE_DISPLAY_GROUPED_DIMENSIONS);

            taskPaneShowPropButton.Size = SizePropertyEnum.large;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.NavShowGroupedDimensions", "Show Dimension Grouping", TranslationTextType.Label, taskPaneShowPropButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.NavShowGroupedDimensions", "Show Dimension Grouping", TranslationTextType.Screentip, taskPaneShowPropButton);


            AddControlToDictionary("dramevel.ip.bi.pioneer.controls.command.NavShowGroupedDimensions", new RibbonEntry(taskPaneShowPropButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));

            taskPaneDisplay.AddControl(taskPaneShowPropButton);

            // Pause Refresh is added to the group rather than to the split button, so it appears
            // as its own large toggle next to the split button.
            IRibbonToggleButtonControl taskPanePauseRefreshButton = _ribbonFactory.CreateToggleButton(GROUP_TASK_PANE_PAUSE_REFRESH);

            taskPanePauseRefreshButton.Size = SizePropertyEnum.large;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.PauseAutorefresh", "Pause Refresh", TranslationTextType.Label, taskPanePauseRefreshButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.PauseAutorefresh", "Pause Refresh", TranslationTextType.Screentip, taskPanePauseRefreshButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.PauseAutorefresh.sTip", "Activate / deactivate automatic refresh after each navigation step in Design Panel",                  TranslationTextType.Supertip, taskPanePauseRefreshButton);
            taskPanePauseRefreshButton.KeyTip = "PA";
            taskPanePauseRefreshButton.Image = GetImage("pause_auto_refresh", CoSharedImageList.ImageSizesEnum.Image32x32);
            taskPanePauseRefreshButton.Enabled = true;

            // Its entry includes Text as well as Enabled, Visible and ToggleState.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.togglePauseAutoRefresh", new RibbonEntry(taskPanePauseRefreshButton, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.ToggleState));

            group.AddControl(taskPanePauseRefreshButton);

            return group;
        }

        /// <summary>
        /// Builds the Combine menu with four items: share axis and sync dimension as dynamic menus,
        /// and unshare and unsync as plain buttons. Each item is added to the menu before it is
        /// registered, which is fine because registration does not change the menu.
        /// </summary>
        private IRibbonMenuControl CreateCombineMenu() {
            IRibbonMenuControl combineMenu = _ribbonFactory.CreateMenu(GROUP_COMBINE_COMBINE);

            combineMenu.Size = SizePropertyEnum.large;
            combineMenu.EnablementDependsOnChildren = true;
            combineMenu.Image = GetImage("combine", CoSharedImageList.ImageSizesEnum.Image32x32);
            mCustomUiLanguageUpdateService.AddTranslationKey("mnh.xl.bt.Combine",   "Combine",                                                                                                         TranslationTextType.Label, combineMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("mnh.xl.bt.Combine",   "Combine",                                                                                                         TranslationTextType.Screentip,  combineMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("mnh.xl.bt.Combine.sTip", "Combine",                                                                                         TranslationTextType.Supertip, combineMenu);
            combineMenu.KeyTip = "CO";

            // Button Sharing
            IRibbonDynamicMenuControl cbtnSharing = _ribbonFactory.CreateDynamicMenu(GROUP_COMBINE_SHARE_AXIS);

            // Both dynamic menus start disabled and carry Values. The plain unshare and unsync
            // buttons leave Enabled as created.
            cbtnSharing.Enabled = false;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.AxisSharing.ShareAxis", "Group Crosstab", TranslationTextType.Label, cbtnSharing);
            combineMenu.AddControl(cbtnSharing);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.SharedAxis.ShareAxis", new RibbonEntry(cbtnSharing, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));

            // Button unSharing
            IRibbonButtonControl cbtnUnSharing = _ribbonFactory.CreateButton(GROUP_COMBINE_UNSHARE_AXIS);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.AxisSharing.UnshareAxis", "Ungroup Crosstab", TranslationTextType.Label, cbtnUnSharing);
            combineMenu.AddControl(cbtnUnSharing);

            // The unshare button is registered under the UnshareSingelSlave command key with Text,
            // Enabled and Visible.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.SharedAxis.UnshareSingelSlave", new RibbonEntry(cbtnUnSharing, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            // Button Dimension syncing
            IRibbonDynamicMenuControl cbtnSync = _ribbonFactory.CreateDynamicMenu(GROUP_COMBINE_SYNC_DIMENSION);

            cbtnSync.Enabled = false;
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.DimensionSync.SyncDim", "Link Dimension", TranslationTextType.Label, cbtnSync);
            combineMenu.AddControl(cbtnSync);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.syncDimension", new RibbonEntry(cbtnSync, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));

            // Unsync dimensions button Broken Sharing
            IRibbonButtonControl cbtnUnSync = _ribbonFactory.CreateButton(GROUP_COMBINE_UNSYNC_DIMENSION);

            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.DimensionSync.UnsyncDim", "Separate Dimension", TranslationTextType.Label, cbtnUnSync);
            combineMenu.AddControl(cbtnUnSync);

            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.unsyncDimension", new RibbonEntry(cbtnUnSync, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            return combineMenu;
        }

        // Advanced Tab
        protected ICustomUiElement CreateDpiGroup()
        {
            // Builds the DPI group, which exists only when the advanced tab is shown. Labels are
            // set as literal English strings and no translation keys are registered for them. Each
            // of the four buttons is registered with the single-argument RibbonEntry constructor.
            var dpiGroup = _ribbonFactory.CreateGroup(GROUP_DPI);

            dpiGroup.Label = "DPI";

            // Button ids are full literal paths under the DPI group id. Each one is added to the
            // group before being registered under its own command key.
            var dpiInfoDialogV2uiWindowOwner = _ribbonFactory.CreateButton("Ribbon.AOPlugin.AdvancedFeatures.Dpi.DpiInfoDialogV2Owner");
            dpiInfoDialogV2uiWindowOwner.Label = "DPI Info Dialog V2 with Owner";
            dpiInfoDialogV2uiWindowOwner.Enabled = true;

            dpiGroup.AddControl(dpiInfoDialogV2uiWindowOwner);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogV2WithOwner", new RibbonEntry(dpiInfoDialogV2uiWindowOwner));

            var dpiInfoDialogV2uiWindowNoOwner = _ribbonFactory.CreateButton("Ribbon.AOPlugin.AdvancedFeatures.Dpi.DpiInfoDialogV2WoOwner");
            dpiInfoDialogV2uiWindowNoOwner.Label = "DPI Info Dialog V2 without Owner";
            dpiInfoDialogV2uiWindowNoOwner.Enabled = true;

            dpiGroup.AddControl(dpiInfoDialogV2uiWindowNoOwner);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogV2WithoutOwner", new RibbonEntry(dpiInfoDialogV2uiWindowNoOwner));

            var dpiInfoDialogLegacyWindowOwner = _ribbonFactory.CreateButton("Ribbon.AOPlugin.AdvancedFeatures.Dpi.DpiInfoDialogSaWOwner");
            dpiInfoDialogLegacyWindowOwner.Label = "DPI Info Dialog SA with Owner";
            dpiInfoDialogLegacyWindowOwner.Enabled = true;

            dpiGroup.AddControl(dpiInfoDialogLegacyWindowOwner);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogSaWithOwner", new RibbonEntry(dpiInfoDialogLegacyWindowOwner));

            var dpiInfoDialogLegacyWindowNoOwner = _ribbonFactory.CreateButton("Ribbon.AOPlugin.AdvancedFeatures.Dpi.DpiInfoDialogSaWoOwner");
            dpiInfoDialogLegacyWindowNoOwner.Label = "DPI Info Dialog SA without Owner";
            dpiInfoDialogLegacyWindowNoOwner.Enabled = true;

            dpiGroup.AddControl(dpiInfoDialogLegacyWindowNoOwner);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogSaWithoutOwner", new RibbonEntry(dpiInfoDialogLegacyWindowNoOwner));

            // Calls AppendToGroup directly. This must happen while RibbionId is still set, before
            // CreateRibbon clears it, or the Replace inside AppendToGroup throws.
            AppendToGroup(dpiGroup);

            return dpiGroup;
        }

        /// <summary>
        /// Builds a one-button group for clearing licensing settings. Like the DPI group, it uses a
        /// literal label with no translation key and is created only on the advanced tab.
        /// </summary>
        protected ICustomUiElement CreateSacEditionGroup()
        {
            var sacEditionGroup = _ribbonFactory.CreateGroup(GROUP_SAC_EDITION);

            sacEditionGroup.Label = "SAC Edition";

            // The button's literal id sits under the Dpi path and differs from the four DPI button
            // ids.
            var clearSacLicenseSettingsButton = _ribbonFactory.CreateButton("Ribbon.AOPlugin.AdvancedFeatures.Dpi.ClearLicenseSettings");

            clearSacLicenseSettingsButton.Label = "Clear licensing settings";
            clearSacLicenseSettingsButton.Enabled = true;

            sacEditionGroup.AddControl(clearSacLicenseSettingsButton);
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.commands.SupClearSacEditionLicensingSettings", new RibbonEntry(clearSacLicenseSettingsButton));

            // Same direct AppendToGroup call as in the DPI group, with the same requirement that
            // RibbionId is non-empty at this point.
            AppendToGroup(sacEditionGroup);

            return sacEditionGroup;
        }
    }
}
