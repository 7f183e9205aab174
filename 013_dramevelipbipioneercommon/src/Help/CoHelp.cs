/*
 * Maps F1 presses and formula names to online help topics for an add-in that runs inside a host
 * application with a ribbon and a design panel. The static constructor builds a single instance,
 * which fills a formula-to-URL table and a second table from ribbon element ids or design panel
 * control paths to topic ids; a restricted-version flag decides which of two topic sets fills that
 * second table. StartF1Hook creates the command processor and registers a keyboard hook handler.
 * On F1, the code walks up the window chain under the mouse cursor, using accessibility objects
 * for ribbon buttons and WinForms control names for panel windows, and runs a ShowHelp command
 * with the resolved topic id. SetRibbonItemTexts2IdsMap supplies the caption-to-id map that lets
 * ribbon button captions become element ids.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Accessibility;
using DrameVel.Cof.Core.Help;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Office.Hooks;
using DrameVel.Cof.Framework.Office.Hooks.EventArgs;
using DrameVel.Cof.Framework.Utilities;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;

namespace dramevel.ip.bi.pioneer.common.Help
{
	/// <summary>
	/// Help class to display online help.
	/// </summary>
	public sealed class CoHelp
	{
		/// <summary>
		/// The name of the ribbon "Analysis" tab.
		/// </summary>
		private const string ANALYSIS_TAB = "Analysis";

		/// <summary>
		/// The name of the ribbon "Analysis Design" tab.
		/// </summary>
		private const string ANALYSIS_DESIGN_TAB = "Analysis Design";

		#region DesignPanelTabs

		/// <summary>
		/// The "Analysis" tab of the design panel.
		/// </summary>
		private const string ANALYSIS_DESIGN_PANEL_TAB = "CnTaskpaneControl2007Sh.mMasterTabControl.CnNavigationPane";

		/// <summary>
		/// The "Information" tab of the design panel.
		/// </summary>
		private const string INFORMATION_DESIGN_PANEL_TAB = "CnTaskpaneControl2007Sh.mMasterTabControl.EaInformationPane";

		/// <summary>
		/// The "Components" tab of the design panel.
		/// </summary>
		private const string COMPONENTS_DESIGN_PANEL_TAB = "CnTaskpaneControl2007Sh.mMasterTabControl.EaStructurePane";

		/// <summary>
		/// The "Design Rules" tab of the design panel.
		/// </summary>
		private const string DESIGN_RULES_DESIGN_PANEL_TAB = "CnTaskpaneControl2007Sh.mMasterTabControl.DesignRulesPane";

		/// <summary>
		/// The "Comments" tab of the design panel.
		/// </summary>
		private const string COMMENTS_DESIGN_PANEL_TAB = "CnTaskpaneControl2007Sh.mMasterTabControl.CommentsPane";

		/// <summary>
		/// The "Versions" tab of the design panel.
		/// </summary>
		private const string VERSIONS_DESIGN_PANEL_TAB = "CnTaskpaneControl2007Sh.mMasterTabControl.VersionsPane";

		/// <summary>
		/// The control of the property view on the "Analysis" tab of the design panel.
		/// </summary>
		private const string ANALYSIS_PROPERTIES_DESIGN_PANEL_TAB = "CnTaskpaneControl2007Sh.mMasterTabControl.CnNavigationPane.SplitContainer_Trees_Properties._propertiesControl";

		/// <summary>
		/// The tab control of the design panel.
		/// </summary>
		private const string DESIGN_PANEL_TAB = "CnTaskpaneControl2007Sh.mMasterTabControl";

		#endregion

		/// <summary>
		/// The singleton instance.
		/// </summary>
		private static readonly CoHelp _singleton;

		/// <summary>
		/// True if the help topic mapping is initialized.
		/// </summary>
		private bool _helpControlAndTopicMappingInitialized;

		/// <summary>
		/// Last control on which F1 key was pressed.
		/// </summary>
		private Control _lastF1ParentControl;
		/// <summary>
		/// Key of the catch-all formula page. GetFormulaOnlineHelpUrl falls back to it for unknown
		/// names, so InitializeFormulaeAndUrls must register this key, or the fallback indexer
		/// throws KeyNotFoundException.
		/// </summary>
		private const string FALLBACK = "Formulas.AllFormulas";

		/// <summary>
		/// Stays null until StartF1Hook calls CreateCommandProcessor. Both F1 paths fetch the
		/// ShowHelp command from it by id, so StartF1Hook must have run before any F1 press can be
		/// served.
		/// </summary>
		private CoCommandProcessor _commandProcessor;
		/// <summary>
		/// Maps a formula id to its finished help URL. It is filled once in the constructor and
		/// read only through GetFormulaOnlineHelpUrl.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, string> _formulaUrls = new System.Collections.Generic.Dictionary<string, string>();
		/// <summary>
		/// Shared lookup from ribbon element ids and design panel control paths to topic ids.
		/// Exactly one of the two Initialize...HelpTopicIds methods fills it, because both add the
		/// same keys and Dictionary.Add rejects duplicates.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, string> _ribbonButtonsHelpIds = new System.Collections.Generic.Dictionary<string, string>();

		/// <summary>
		/// Contains ribbon element IDs to text mapping.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, string> _mapRibbonItemTexts2Ids;

		/// <summary>
		/// Creates the singleton instance.
		/// </summary>
		static CoHelp()
		{
			// Runs once, before the first use of Instance. Both tables are built at that moment,
			// so the restricted-version check in InitializeHelpTopicMapping sees the application
			// state of that time and later changes to it do not switch the topic set.
			_singleton = new CoHelp();
		}

		/// <summary>
		/// Constructor of CoHelp singleton.
		/// </summary>
		private CoHelp()
		{
			// Field initializers have already created both dictionaries when these calls run. The
			// two calls fill separate tables, so their order does not matter.
			InitializeFormulaeAndUrls();
			InitializeHelpTopicMapping();
		}

		/// <summary>
		/// Singleton instance of help singleton class.
		/// </summary>
		public static CoHelp Instance => _singleton;

		/// <summary>
		/// Indicates the state of map between ribbon item texts to ids.
		/// </summary>
		public bool RibbonItemTexts2IdsMapInitialized { get; set; }

		#region COM Index interface methods STARTS

		/// <summary>
		/// Start the F1 hook.
		/// </summary>
		public void StartF1Hook() => StartF1HookIntern();

		/// <summary>
		/// Stop the F1 hook.
		/// </summary>
		public void StopF1Hook() => StopF1HookIntern();
		#endregion

		/// <summary>
		/// Sets the be the map between ribbon item texts to its ids.
		/// </summary>
		/// <param name="mapRibbonItemTexts2Ids">Map containing ribbon item texts to ids.</param>
		public void SetRibbonItemTexts2IdsMap(System.Collections.Generic.Dictionary<string, string> mapRibbonItemTexts2Ids)
		{
			// The dictionary is kept by reference, so later changes made by the caller are visible
			// here. The flag is set even when null is passed; NavigateToSpecificHelp then uses its
			// name-based path.
			_mapRibbonItemTexts2Ids = mapRibbonItemTexts2Ids;
			RibbonItemTexts2IdsMapInitialized = true;
		}

		/// <summary>
		/// Displays the online help.
		/// </summary>
		/// <returns>Always true.</returns>
		public bool DisplayOnlineHelp()
		{
			// Unlike DisplayOnlineHelpTopic, no exception is caught here, so true only means that
			// ShowHelp returned.
			OnlineHelp.ShowHelp();
			return true;
		}

		/// <summary>
		/// Create a new command processor in case the order remained null due to some reason.
		/// </summary>
		/// <returns>Returns false if the command processor creation failed.</returns>
		private bool CreateCommandProcessor()
		{
			try
			{
				// The processor gets one ShowHelp command before EndInit. NavigateToSpecificHelp
				// and HandleF1KeyForPioneerWindow later fetch that command by its id. Any
				// exception from these three steps is logged and reported as false.
				_commandProcessor = CoCommandProcessor.Create(CoSession.Instance.CommandManager, false, "Help");
				_commandProcessor.AddCommand(new CoCommandShowHelp(_commandProcessor));
				_commandProcessor.EndInit();
			}
			catch (Exception exception)
			{
				CoLogger.Write("Exception when trying to create F1HelpCommandProcessor", exception, CoLogger.Severity.Error, null, false);
				return false;
			}
			return true;
		}

		/// <summary>
		/// To load topic ids, control names and its parent ids.
		/// </summary>
		/// <returns>True if the help topic mapping is initialized.</returns>
		private bool InitializeHelpTopicMapping()
		{
			// The guard fills the table at most once. Later calls from GetTopicId only return the
			// flag.
			if (!_helpControlAndTopicMappingInitialized)
			{
				// A null application object counts as not restricted, so the regular topic set is
				// chosen.
				if (FrameworkGlobals.CofOfficeApplication?.IsSacRestrictedVersion ?? false)
				{
					InitializeSacAoAnalysisTabHelpTopicIds();
				}
				else
				{
					InitializeRegularAoAnalysisTabHelpTopicIds();
				}
				// This flag keeps later calls from adding the same keys again, which
				// Dictionary.Add would reject with an ArgumentException.
				_helpControlAndTopicMappingInitialized = true;
			}

			return _helpControlAndTopicMappingInitialized;
		}

		/// <summary>
		/// Regular topic set: ribbon ids of the Analysis and Analysis Design tabs, then design
		/// panel control paths, all mapped to TopicId constants or literal ids. Several buttons
		/// share one topic; for example, the four comment buttons all lead to CommentingDataCells.
		/// </summary>
		private void InitializeRegularAoAnalysisTabHelpTopicIds()
		{
			//analysis and constraints tab files
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataSource.InsertDataSource", TopicId.ToInsertADataSourceInAWorkbook);
			// RefreshAll_Main points to the components tab topic here, while the restricted set
			// points it to its Analysis ribbon topic.
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataSource.RefreshAll_Main", TopicId.TheComponentsTab);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Actions.Undo", TopicId.AnalysisRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Actions.Redo", TopicId.AnalysisRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Actions.Messages.Messages_Main", TopicId.AnalysisRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.Prompts_Main", TopicId.Prompting);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.Filter_Main", TopicId.FilteringData);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.Sort", TopicId.SortingData);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.Hierarchy", TopicId.WorkingWithHierarchies);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.Calculations", TopicId.CalculatingNewMeasures);
			// This key has no counterpart in the restricted set, so there GetTopicId returns null
			// for the DeleteCalculation button.
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.DeleteCalculation", TopicId.CalculatingNewMeasures);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Display.Members", TopicId.ToDefineTheMembersDisplay);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Display.Measures", TopicId.DefinigTheMeasuresDisplay);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Display.Totals", TopicId.DefiningTheTotalsDisplay);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Comments.SaveComments", TopicId.CommentingDataCells);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Comments.CreateComment", TopicId.CommentingDataCells);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Comments.DeleteComment", TopicId.CommentingDataCells);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Comments.ShowHideComment", TopicId.CommentingDataCells);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.Save", TopicId.ToSavePlanningData);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.Recalculate", TopicId.ToRecalculatePlanningData);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.LockCells", TopicId.LockingCells);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.WorkStatus", TopicId.SettingTheWorkStatus);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Display", TopicId.SwitchBetweenDisplayAndChangeMode);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.WorkbookChange", TopicId.SwitchBetweenDisplayAndChangeMode);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.Back", TopicId.ToUndoChangesWhilePlanningData);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.TaskPane.DisplayBtn", TopicId.AnalyzingDataWithTheDesignPanel);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.TaskPane.PauseRefresh", TopicId.PausingRefresh);
			// Each tab's Help button is mapped directly to a topic id string rather than to a
			// named constant.
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Help", "ebf198667aa54740b9049d9da804a901");

			//analysis design tab files
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Insert.ChartMain", TopicId.ToInsertADynamicChart);
			// This key is not a Ribbon.AOPlugin id. It has the shape NavigateToSpecificHelp builds
			// when a caption is missing from the caption map: tab name without spaces, a dot, then
			// the caption.
			_ribbonButtonsHelpIds.Add("AnalysisDesign.Insert chart", TopicId.ToInsertADynamicChart);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Insert.InfoField", TopicId.ToInsertAnInfoField);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.DataAnalysis.Filter_Main", TopicId.ToInsertAFilter);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Insert.FilterComponent", TopicId.ToInsertAFilter);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Actions.Undo", TopicId.AnalysisDesignRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Actions.Redo", TopicId.AnalysisDesignRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Actions.Messages.Messages_Main", TopicId.AnalysisDesignRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Format.ConditionalFormatting", TopicId.DefiningConditionalFormatting);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Format.NewCells", TopicId.ToAddNewLines);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Format.FormatCells", TopicId.ToApplyFormats);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Format.Crosstab", TopicId.AnalysisDesignRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Format.Styles", TopicId.DefiningStyleSetsForCrosstabs);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Compose.Combine", TopicId.GroupingCrosstabs);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.DataSource.Create", TopicId.ToCreateALocalProvider);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.DataSource.Reload", TopicId.ToReloadDataInALocalProvider);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.DataSource.Add", TopicId.ToCreateACompositeProvider);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.ConvertToFormula", TopicId.ConvertingCrosstabCellsToFormula);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.ExportToDesignstudio", TopicId.CreatingWebApplications);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.LaunchQueryDesignerSingleInstallation", TopicId.LaunchingTheQueryDesignerForEditingADataSource);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.SmartCopy", TopicId.ToSmartCopyPasteADataSource);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.SmartPaste", TopicId.ToSmartCopyPasteADataSource);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.SaveQueryView", TopicId.ToSaveAQueryView);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Display", TopicId.AnalyzingDataWithTheDesignPanel);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.TaskPane.DisplayBtn", TopicId.AnalyzingDataWithTheDesignPanel);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.TaskPane.PauseRefresh", TopicId.PausingRefresh);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Help", "f270cb8a6c9b1014bf2c9a7eb0e91070");

			// design panel tab files
			_ribbonButtonsHelpIds.Add(ANALYSIS_DESIGN_PANEL_TAB, TopicId.TheAnalysisTab);
			// These keys are the dotted control paths that GetParentElementId returns, so they
			// share the table with the ribbon ids. The bare tab control path maps to the general
			// design panel topic.
			_ribbonButtonsHelpIds.Add(INFORMATION_DESIGN_PANEL_TAB, TopicId.TheInformationTab);
			_ribbonButtonsHelpIds.Add(COMPONENTS_DESIGN_PANEL_TAB, TopicId.TheComponentsTab);
			_ribbonButtonsHelpIds.Add(DESIGN_RULES_DESIGN_PANEL_TAB, TopicId.TheDesignRulesTab);
			_ribbonButtonsHelpIds.Add(COMMENTS_DESIGN_PANEL_TAB, TopicId.TheCommentsTab);
			_ribbonButtonsHelpIds.Add(VERSIONS_DESIGN_PANEL_TAB, TopicId.TheVersionsTab);
			_ribbonButtonsHelpIds.Add(ANALYSIS_PROPERTIES_DESIGN_PANEL_TAB, TopicId.ThePropertyViewOnTheAnalysisTab);
			_ribbonButtonsHelpIds.Add(DESIGN_PANEL_TAB, TopicId.AnalyzingDataWithTheDesignPanel);
		}



		/// <summary>
		/// Restricted topic set: the same keys as the regular set except DeleteCalculation, with
		/// SacTopicId values for some entries and TopicId values for the rest.
		/// </summary>
		private void InitializeSacAoAnalysisTabHelpTopicIds()
		{
			//analysis and constraints tab files
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataSource.InsertDataSource", SacTopicId.ToInsertADataSourceInAWorkbook);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataSource.RefreshAll_Main", SacTopicId.AnalysisRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Actions.Undo", SacTopicId.AnalysisRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Actions.Redo", SacTopicId.AnalysisRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Actions.Messages.Messages_Main", SacTopicId.AnalysisRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.Prompts_Main", SacTopicId.Prompting);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.Filter_Main", TopicId.FilteringData);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.Sort", TopicId.SortingData);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.Hierarchy", SacTopicId.WorkingWithHierarchies);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.DataAnalysis.Calculations", SacTopicId.CalculatingNewMeasures);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Display.Members", SacTopicId.DefineTheMembersDisplay);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Display.Measures", TopicId.DefinigTheMeasuresDisplay);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Display.Totals", TopicId.DefiningTheTotalsDisplay);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Comments.SaveComments", SacTopicId.CommentingDataCells);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Comments.CreateComment", SacTopicId.CommentingDataCells);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Comments.DeleteComment", SacTopicId.CommentingDataCells);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Comments.ShowHideComment", SacTopicId.CommentingDataCells);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.Save", TopicId.ToSavePlanningData);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.Recalculate", TopicId.ToRecalculatePlanningData);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.LockCells", SacTopicId.LockingCells);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.WorkStatus", TopicId.SettingTheWorkStatus);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Display", TopicId.SwitchBetweenDisplayAndChangeMode);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.WorkbookChange", TopicId.SwitchBetweenDisplayAndChangeMode);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Planning.Back", TopicId.ToUndoChangesWhilePlanningData);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.TaskPane.DisplayBtn", TopicId.AnalyzingDataWithTheDesignPanel);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.TaskPane.PauseRefresh", TopicId.PausingRefresh);
			// The Analysis tab Help button gets a different literal id in this set, while the
			// Analysis Design Help button below keeps the same id as the regular set.
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis.Help", "b8845aebf9a94360b39cf969a8a00c0d");

			//analysis design tab files
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Insert.ChartMain", TopicId.ToInsertADynamicChart);
			_ribbonButtonsHelpIds.Add("AnalysisDesign.Insert chart", TopicId.ToInsertADynamicChart);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Insert.InfoField", TopicId.ToInsertAnInfoField);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.DataAnalysis.Filter_Main", TopicId.ToInsertAFilter);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Insert.FilterComponent", TopicId.ToInsertAFilter);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Actions.Undo", SacTopicId.AnalysisDesignRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Actions.Redo", SacTopicId.AnalysisDesignRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Actions.Messages.Messages_Main", SacTopicId.AnalysisDesignRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Format.ConditionalFormatting", TopicId.DefiningConditionalFormatting);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Format.NewCells", TopicId.ToAddNewLines);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Format.FormatCells", TopicId.ToApplyFormats);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Format.Crosstab", SacTopicId.AnalysisDesignRibbon);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Format.Styles", TopicId.DefiningStyleSetsForCrosstabs);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Compose.Combine", TopicId.GroupingCrosstabs);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.DataSource.Create", TopicId.ToCreateALocalProvider);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.DataSource.Reload", TopicId.ToReloadDataInALocalProvider);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.DataSource.Add", TopicId.ToCreateACompositeProvider);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.ConvertToFormula", TopicId.ConvertingCrosstabCellsToFormula);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.ExportToDesignstudio", TopicId.CreatingWebApplications);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.LaunchQueryDesignerSingleInstallation", TopicId.LaunchingTheQueryDesignerForEditingADataSource);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.SmartCopy", SacTopicId.ToSmartCopyPasteADataSource);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.SmartPaste", SacTopicId.ToSmartCopyPasteADataSource);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Tools.SaveQueryView", TopicId.ToSaveAQueryView);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Display", TopicId.AnalyzingDataWithTheDesignPanel);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.TaskPane.DisplayBtn", TopicId.AnalyzingDataWithTheDesignPanel);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.TaskPane.PauseRefresh", TopicId.PausingRefresh);
			_ribbonButtonsHelpIds.Add("Ribbon.AOPlugin.Analysis Design.Help", "f270cb8a6c9b1014bf2c9a7eb0e91070");

			// design panel tab files
			_ribbonButtonsHelpIds.Add(ANALYSIS_DESIGN_PANEL_TAB, TopicId.TheAnalysisTab);
			_ribbonButtonsHelpIds.Add(INFORMATION_DESIGN_PANEL_TAB, TopicId.TheInformationTab);
			_ribbonButtonsHelpIds.Add(COMPONENTS_DESIGN_PANEL_TAB, TopicId.TheComponentsTab);
			_ribbonButtonsHelpIds.Add(DESIGN_RULES_DESIGN_PANEL_TAB, TopicId.TheDesignRulesTab);
			_ribbonButtonsHelpIds.Add(COMMENTS_DESIGN_PANEL_TAB, TopicId.TheCommentsTab);
			// Among the design panel entries, only the versions tab uses a different topic in this
			// set.
			_ribbonButtonsHelpIds.Add(VERSIONS_DESIGN_PANEL_TAB, SacTopicId.TheVersionsTab);
			_ribbonButtonsHelpIds.Add(ANALYSIS_PROPERTIES_DESIGN_PANEL_TAB, TopicId.ThePropertyViewOnTheAnalysisTab);
			_ribbonButtonsHelpIds.Add(DESIGN_PANEL_TAB, TopicId.AnalyzingDataWithTheDesignPanel);
		}



		/// <summary>
		/// Initialize formulae and their urls.
		/// </summary>
		private void InitializeFormulaeAndUrls()
		{
			// Each formula's full URL is built once here, so later lookups only read the
			// dictionary.
			AddFormulaToDictionary("Formulas.SAPGetData", "f27041166c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetDimensionDynamicFilter", "f270467e6c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetDimensionEffectiveFilter", "f2704be96c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetDimensionInfo", "f270513b6c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetDimensionStaticFilter", "f27058506c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetDisplayedMeasures", "f2705e556c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetInfoLabel", "f27063916c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetMeasureFilter", "f27068f46c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetMeasureInfo", "8a3a1a35d5b74138aa89d63ae549db3b");
			AddFormulaToDictionary("Formulas.SAPGetMember", "f2706e816c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetSourceInfo", "f27074376c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetUniformScaling", "c59005baccb944f2b5b216bd4517244b");
			AddFormulaToDictionary("Formulas.SAPGetVariable", "f27079746c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPGetWorkbookInfo", "f2707ef86c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPListOf", "f27084506c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPListOfDesignRules", "848553567aff4c959a25195d17956c12");
			AddFormulaToDictionary("Formulas.SAPListOfDimensions", "f2708a156c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPListOfDynamicFilters", "f2708f666c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPListOfEffectiveFilters", "f27094b46c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPListOfMeasureFilters", "b666022c9743467baf629daa9c1d0420");
			AddFormulaToDictionary("Formulas.SAPListOfMembers", "f2709a3c6c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPListOfMessages", "f2709f8f6c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPListOfStaticFilters", "f270a5506c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPListOfVariables", "f270ab186c9b1014bf2c9a7eb0e91070");
			AddFormulaToDictionary("Formulas.SAPSelectMember", "9a9aee1b166f4580b17f08b62231ec39");
			AddFormulaToDictionary("Formulas.SAPSetData", "de75c2133111499ba1f45f9ae9bc7f0f");
			AddFormulaToDictionary("Formulas.SAPSetFilterComponent", "f270b0616c9b1014bf2c9a7eb0e91070");
			// The fallback entry must stay registered, because GetFormulaOnlineHelpUrl indexes it
			// directly for unknown names.
			AddFormulaToDictionary(FALLBACK, "f2724b0e6c9b1014bf2c9a7eb0e91070");
		}

		/// <summary>
		/// Add a formula entry to the formulas dictionary.
		/// </summary>
		/// <param name="formulaId">Formula id.</param>
		/// <param name="topicId">Help topic id of the formula.</param>
		private void AddFormulaToDictionary(string formulaId, string topicId)
		{

			// Builds the URL from the topic id through OnlineHelp.BuildHelpUrl and appends "!0". A
			// repeated formula id makes Add throw ArgumentException while the singleton is being
			// constructed.
			_formulaUrls.Add(formulaId, OnlineHelp.BuildHelpUrl(new FormulaOnlineHelpParams(topicId)) + "!0");
		}

		/// <summary>
		/// Returns help formula url for a given formula.
		/// </summary>
		/// <param name="formulaName">formula name</param>
		/// <returns>help formula url</returns>
		public string GetFormulaOnlineHelpUrl(string formulaName)
		{
			string url;

			// Unknown names are logged at error level and get the general formulas page instead of
			// failing. A null name makes TryGetValue throw ArgumentNullException.
			if (!_formulaUrls.TryGetValue(formulaName, out url))
			{
				CoLogger.Write($"Online help url is not found for the formula : {formulaName}", CoLogger.Severity.Error);
				url = _formulaUrls[FALLBACK];
			}

			return url;
		}

		/// <summary>
		/// Displays a help topic.
		/// </summary>
		///<param name="helpTopicId">HelpTopicId</param>
		///<returns>false if call to the OnlineHelp.ShowHelp throws an exception otherwise true.</returns>
		public bool DisplayOnlineHelpTopic(string helpTopicId)
		{
			// The IsLogged check skips the verbose write when verbose logging is off. The same
			// pattern wraps the leave message here and in StartF1HookIntern and StopF1HookIntern.
			if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
			{
				CoLogger.Write("Enter DisplayHelpTopic", CoLogger.Severity.Verbose);
			}
			try
			{
				// AoHelpParamsProvider turns the raw topic id into help parameters. Any exception
				// from that step or from ShowHelp yields false, and the leave message is then not
				// written.
				OnlineHelp.ShowHelp(AoHelpParamsProvider.FromTopicId(helpTopicId));
			}
			catch (Exception exception)
			{
				CoLogger.Write("Exception calling ShowHelp", exception, CoLogger.Severity.Error, null, false);
				return false;
			}

			if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
			{
				CoLogger.Write("Leave DisplayHelpTopic", CoLogger.Severity.Verbose);
			}

			return true;
		}

		/// <summary>
		/// Returns topic id for the given element id.
		/// </summary>
		/// <param name="elementId">Element id</param>
		/// <returns>topic id</returns>
		private string GetTopicId(string elementId)
		{
			string topicId;

			// A null or empty id means no control name could be resolved; it is logged and
			// answered with null.
			if (string.IsNullOrEmpty(elementId))
			{
				CoLogger.Write("ElementId is empty. The expected control name which was focused is not returned.", CoLogger.Severity.Error);
				return null;
			}

			// After the constructor's call, this only reads the flag and does not refill the
			// table.
			if (!InitializeHelpTopicMapping())
			{
				CoLogger.Write("LoadTopicMappingFromResource failed, no context sensitive help will be available", CoLogger.Severity.Error);
			}

			// An id missing from the table yields null rather than an exception.
			return _ribbonButtonsHelpIds.TryGetValue(elementId, out topicId) ? topicId : null;
		}

		/// <summary>
		/// Imports the AccessibleObjectFromPoint function from the DLL oleacc.dll.
		/// </summary>
		/// <param name="ptScreen">Screen point to examine.</param>
		/// <param name="ppvObject">Accessible object at the given point.</param>
		/// <param name="variant">Represents the child at the given point.</param>
		/// <returns>The HRESULT of the call.</returns>
		[DllImport("oleacc.dll", EntryPoint = "AccessibleObjectFromPoint", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern int AccessibleObjectFromPoint([In] System.Drawing.Point ptScreen, out IAccessible ppvObject, out object variant);

		/// <summary>
		/// Handler for Hotkeys.
		/// </summary>
		/// <returns>True, if the context-specific help was shown.</returns>
		private bool HandleF1Key()
		{
			IAccessible accessible;
			object variant;
			// The cursor position decides the context, not the keyboard focus. Both the window
			// search and the accessibility lookup start from this screen point.
			var ptScreen = System.Windows.Forms.Cursor.Position;
			try
			{
				// Starts at the innermost window under the cursor. The outer loop climbs through
				// GetParent until a zero handle ends the chain, so a window that yields no help
				// passes the search to its parents.
				var hWndCurrent = WindowsApi.WindowFromPoint(ptScreen);
				// Both buffers are reused for every window in the chain and hold at most 256
				// characters, the same size passed to GetWindowText and GetClassName.
				var windowText = new StringBuilder(256);
				var className = new StringBuilder(256);
				do
				{
					//Check the window for which F1 getting pressed
					try
					{
						// A failure reading either name ends the whole search with false instead
						// of moving on to the parent window.
						WindowsApi.GetWindowText(hWndCurrent, windowText, 256);
						WindowsApi.GetClassName(hWndCurrent, className, 256);
					}
					catch (Exception exception)
					{
						CoLogger.Write("Exception when calling GetWindowText / GetClassName", exception, CoLogger.Severity.Error, null, false);
						return false;
					}

					var sClassName = className.ToString();
					var sWindowName = windowText.ToString();
					// Command bar and work pane class names mark the host's ribbon windows, which
					// are examined through accessibility. Inside them, only windows whose text
					// contains "Ribbon" are inspected; others are skipped and the parent is tried.
					// Every other window is tried as a WinForms control.
					if (sClassName.Contains("MsoCommandBar") || sClassName.Contains("MsoWorkPane"))
					{
						//Workaround/fix for Ribbon hotkeys (Excel can't distinguish from standard window OK hotkey)
						if (sWindowName.Contains("Ribbon"))
						{
							//Check the control for which F1 comes, the parentchain needs to be traversed in order to find the context
							try
							{
								// Returns the innermost accessible element at the cursor, such as
								// a single ribbon button.
								AccessibleObjectFromPoint(ptScreen, out accessible, out variant);
							}
							catch (Exception exception)
							{
								CoLogger.Write("Exception when calling AccessibleObjectFromPoint", exception, CoLogger.Severity.Error, null, false);
								return false;
							}
							// The name and value of the element actually under the cursor are
							// captured once here, before the loop replaces accessible with its
							// ancestors. They become the label handed to NavigateToSpecificHelp.
							// Child id 0 refers to the element itself.
							var accessibleName = accessible.get_accName(0);
							var accessibleValue = accessible.get_accValue(0);
							// Climbs accParent from the hit element until it reaches an element
							// whose value is "Ribbon Tab", which tells which ribbon tab the button
							// belongs to.
							do
							{
								var accvalue = accessible.get_accValue(0);
								var accessibleObjectTabLevelName = accessible.get_accName(0);

								// Only the first tab-level ancestor is considered. If it is any
								// other tab, the break ends this accessible walk and the outer
								// loop continues with the parent window.
								if (accvalue == "Ribbon Tab")
								{
									// Tab names are compared ignoring case, so only the Analysis
									// and Analysis Design tabs lead to help.
									if (String.Compare(accessibleObjectTabLevelName, ANALYSIS_TAB, true) == 0
										|| String.Compare(accessibleObjectTabLevelName, ANALYSIS_DESIGN_TAB, true) == 0)
									{
										// The button's value is preferred and its name is the
										// fallback. For example, a button with an empty value and
										// the name "Sort" gives the label "Sort". A null name
										// becomes an empty string.
										var value = string.IsNullOrEmpty(accessibleValue) ? (accessibleName ?? string.Empty) : accessibleValue;
										return NavigateToSpecificHelp(value, accessibleObjectTabLevelName);
									}

									break;
								}

								// Moves one level up. The loop ends when no parent is left and no
								// tab-level element was found.
								accessible = (IAccessible)accessible.accParent;
							} while (accessible != null);
						}
					}
					else
					{
						// A true result ends the search; false sends it on to the parent window.
						if (HandleF1KeyForPioneerWindow(hWndCurrent))
						{
							return true;
						}
					}

					hWndCurrent = WindowsApi.GetParent(hWndCurrent);
				} while (hWndCurrent.ToInt32() != 0);
			}
			catch (Exception exception)
			{
				// Any other exception, including those from accessibility calls inside the walk,
				// is logged, and the method falls through to return false.
				CoLogger.Write("Exception in KeyboardHookProcedure", exception, CoLogger.Severity.Error, null, false);
			}

			// Reached when no window in the chain produced a successful help command.
			return false;
		}

		/// <summary>
		/// Create and execute command to show the context specific help.
		/// </summary>
		/// <param name="focusedControlLabel">Control label to uniquely identify the focused element from where help is intitated.</param>
		/// <param name="ribbonTabName">Ribbon tab name for the given element.</param>
		private bool NavigateToSpecificHelp(string focusedControlLabel, string ribbonTabName)
		{
			// Needs _commandProcessor, which StartF1Hook creates through CreateCommandProcessor,
			// because the ShowHelp command is fetched from it by id.
			var showHelpCommand = (CoCommandShowHelp)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.ShowHelp");
			string target;
			// The caption-to-id map from SetRibbonItemTexts2IdsMap is tried first. A missing map,
			// a missing caption or an empty mapped id all fall through to the name-based path.
			if ((_mapRibbonItemTexts2Ids != null)
				&& _mapRibbonItemTexts2Ids.TryGetValue(focusedControlLabel, out var mappedControlItemText)
				&& !string.IsNullOrEmpty(mappedControlItemText))
			{
				target = mappedControlItemText;
				if (ribbonTabName == ANALYSIS_DESIGN_TAB)
				{
					// For the Analysis Design tab, every "Analysis." in the mapped id is
					// rewritten. For example, "Ribbon.AOPlugin.Analysis.DataAnalysis.Filter_Main"
					// becomes "Ribbon.AOPlugin.Analysis Design.DataAnalysis.Filter_Main", which is
					// a key in the topic table.
					target = target.Replace("Analysis.", "Analysis Design.");
				}
			}
			else
			{
				CoLogger.Write("Ribbon object with object value '" + focusedControlLabel + "' not found in m_mapRibbonItemTexts2Ids. Trying object name.", CoLogger.Severity.Information);
				// Builds the tab name without spaces, a dot, then the caption. For example, the
				// label "Insert chart" on the tab "Analysis Design" gives "AnalysisDesign.Insert
				// chart", one of the keys added to the topic table.
				target = ribbonTabName.Trim().Replace(" ", "") + "." + focusedControlLabel;
			}

			//Execute the commanc which shall display the help topic.
			showHelpCommand.TopicId = GetTopicId(target);
			showHelpCommand.IsForcingExecution = true;
			_commandProcessor.DoExecuteCommand(showHelpCommand);
			// The command's result flows back through HandleF1Key into the keyboard event's
			// Handled flag.
			return showHelpCommand.ExecutionResult;
		}

		/// <summary>
		/// To handle F1 key on all pioneer windows than ribbon items.
		/// </summary>
		/// <param name="hWndCurrent">Current window handle.</param>
		/// <returns>True/False based on the execution result of pioneer help</returns>
		private bool HandleF1KeyForPioneerWindow(IntPtr hWndCurrent)
		{
			var ret = false;
			// Control.FromHandle finds only WinForms controls of this process. Any other window
			// yields null, so the method returns false and the search moves on to the parent
			// window.
			var ctrl = Control.FromHandle(hWndCurrent);
			if (ctrl != null)
			{
				string fullControlName;
				// The versions and design rules panes are recognised by the type of the control's
				// parent, not by names, and take the matching path constant directly.
				if (!IsDesignRuleOrVersionTabFocused(ctrl.Parent, out fullControlName))
				{
					fullControlName = ctrl.Name;
					Control parent = ctrl;
					// Otherwise, the dotted path is built by prefixing each named ancestor and
					// skipping unnamed ones. For example, a control "tree" inside
					// CnNavigationPane, mMasterTabControl and CnTaskpaneControl2007Sh gives
					// "CnTaskpaneControl2007Sh.mMasterTabControl.CnNavigationPane.tree".
					while ((parent = parent.Parent) != null)
					{
						if (parent.Name.Length > 0)
						{
							fullControlName = parent.Name + "." + fullControlName;
						}
					}
				}

				if (fullControlName.Length == 0)
				{
					// A nameless control whose ancestors are also nameless gets a name only when
					// it is its own top-level form. Then the first child's name is used, so the
					// form must have at least one child control here.
					if ((ctrl is Form form) && (form == ctrl.FindForm()))
					{
						fullControlName = ctrl.Controls[0].Name;
					}
				}

				var showHelpCommand = (CoCommandShowHelp)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.ShowHelp");
				// Every path, even an unknown or empty one, is reduced to some design panel key. A
				// WinForms control therefore always produces a help request, at worst for the
				// general design panel topic.
				var parentElementId = GetParentElementId(fullControlName);
				showHelpCommand.TopicId = GetTopicId(parentElementId);
				showHelpCommand.IsForcingExecution = true;
				// The pressed control is held in _lastF1ParentControl only while the command runs
				// and is cleared right after it returns.
				_lastF1ParentControl = ctrl;
				_commandProcessor.DoExecuteCommand(showHelpCommand);
				_lastF1ParentControl = null;
				if (showHelpCommand.ExecutionResult)
				{
					ret = true;
				}
			}

			return ret;
		}

		/// <summary>
		/// To check if the F1 is pressed on design rules or version panel tab.
		/// </summary>
		/// <param name="control">Control object.</param>
		/// <param name="fullControlName">Full control name.</param>
		/// <returns>True if the F1 is pressed on design rules or version panel tab.</returns>
		private bool IsDesignRuleOrVersionTabFocused(Control control, out string fullControlName)
		{
			var isDesignRuleTabFocused = false;
			fullControlName = string.Empty;
			// A control without a parent gives a null type name, so the method returns false with
			// an empty name.
			var typeOfControl = control?.GetType().FullName;
			if (!string.IsNullOrWhiteSpace(typeOfControl))
			{
				// Full type names are compared exactly, so only these two pane types match, and
				// subclasses of them do not.
				if (typeOfControl == "BiExcelBase.controls.SACVersionsPane.SacVersionsPane")
				{
					isDesignRuleTabFocused = true;
					fullControlName = VERSIONS_DESIGN_PANEL_TAB;
				}
				else if (typeOfControl == "BiExcelBase.controls.SAPTableDesign.DesignRulesPane.DesignRulesPane")
				{
					isDesignRuleTabFocused = true;
					fullControlName = DESIGN_RULES_DESIGN_PANEL_TAB;
				}
			}

			return isDesignRuleTabFocused;
		}

		/// <summary>
		/// Returns the id of the design panel element that contains the given control.
		/// </summary>
		/// <param name="strFullControlName">Full name of the control.</param>
		/// <returns>The parent element id.</returns>
		private string GetParentElementId(string strFullControlName)
		{
			if (!string.IsNullOrWhiteSpace(strFullControlName))
			{
				// Order matters, because the property view path begins with the Analysis tab path.
				// A path such as
				// "...CnNavigationPane.SplitContainer_Trees_Properties._propertiesControl.x"
				// contains both, and checking the property view first keeps it from being reported
				// as the Analysis tab.
				if (strFullControlName.Contains(ANALYSIS_PROPERTIES_DESIGN_PANEL_TAB))
				{
					return ANALYSIS_PROPERTIES_DESIGN_PANEL_TAB;
				}

				if (strFullControlName.Contains(ANALYSIS_DESIGN_PANEL_TAB))
				{
					return ANALYSIS_DESIGN_PANEL_TAB;
				}

				if (strFullControlName.Contains(INFORMATION_DESIGN_PANEL_TAB))
				{
					return INFORMATION_DESIGN_PANEL_TAB;
				}

				if (strFullControlName.Contains(COMPONENTS_DESIGN_PANEL_TAB))
				{
					return COMPONENTS_DESIGN_PANEL_TAB;
				}

				if (strFullControlName.Contains(DESIGN_RULES_DESIGN_PANEL_TAB))
				{
					return DESIGN_RULES_DESIGN_PANEL_TAB;
				}

				if (strFullControlName.Contains(COMMENTS_DESIGN_PANEL_TAB))
				{
					return COMMENTS_DESIGN_PANEL_TAB;
				}

				if (strFullControlName.Contains(VERSIONS_DESIGN_PANEL_TAB))
				{
					return VERSIONS_DESIGN_PANEL_TAB;
				}

				// A non-empty path outside the seven known paths maps to the tab control itself,
				// whose topic is the general design panel topic.
				return DESIGN_PANEL_TAB;
			}

			// An empty or blank path gets the same general design panel key.
			return DESIGN_PANEL_TAB;
		}

		/// <summary>
		/// Checks if the hotkey was typped to get context-specific help.
		/// </summary>
		/// <param name="args">Keyboard event occured. </param>
		/// <returns>True, if F1 is the hotkey. </returns>
		private bool CanExecuteKeyboardHookEventHandler(KeyHookEventArgs args) =>
			args != null ? args.KeyCode == Keys.F1 : false;

		/// <summary>
		/// Execute keyboard hook event.
		/// </summary>
		/// <param name="args">Key press event args.</param>

		private void ExecuteKeyboardHookEventHandler(KeyHookEventArgs args)
		{
			// The F1 test repeats the check in CanExecuteKeyboardHookEventHandler, so any other
			// key leaves Handled untouched.
			if (args.KeyCode == Keys.F1)
			{
				// Handled becomes true only when a help command ran and reported success.
				args.Handled = HandleF1Key();
			}
		}

		/// <summary>
		/// Start F1 hook.
		/// </summary>
		private void StartF1HookIntern()
		{
			if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
			{
				CoLogger.Write("Enter StartF1HookIntern", CoLogger.Severity.Verbose);
			}

			// The processor is created on the first start and reused by later starts. Both F1
			// paths depend on it.
			if (_commandProcessor == null)
			{
				CreateCommandProcessor();
			}

			// CanExecuteKeyboardHookEventHandler is registered together with the execute handler
			// as its check. It returns false for null arguments and for every key other than F1.
			KeyboardHookHandler.Instance.RegisterEventHandler(ExecuteKeyboardHookEventHandler, CanExecuteKeyboardHookEventHandler);

			if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
			{
				CoLogger.Write("Leave StartF1HookIntern", CoLogger.Severity.Verbose);
			}
		}

		/// <summary>
		/// Stop F1 hook.
		/// </summary>
		private void StopF1HookIntern()
		{
			if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
			{
				CoLogger.Write("Enter StopF1HookIntern", CoLogger.Severity.Verbose);
			}

			// Only the execute delegate is named for deregistration. The command processor stays
			// in place, so a later StartF1Hook reuses it.
			KeyboardHookHandler.Instance.DeregisterEventHandler(ExecuteKeyboardHookEventHandler);

			if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
			{
				CoLogger.Write("Leave StopF1HookIntern", CoLogger.Severity.Verbose);
			}
		}

		/// <summary>
		/// Represents all topic ids of BiPioneer Excel Add-In help.
		/// </summary>
		private class TopicId
		{
			/// <summary>
			/// Topic id strings of the regular set. InitializeSacAoAnalysisTabHelpTopicIds also
			/// uses many of them for entries it does not override.
			/// </summary>
			public const string CommentingDataCells = "922ae486b1c5403e8092e626aee0f03c";
			public const string ToInsertADataSourceInAWorkbook = "f270d13e6c9b1014bf2c9a7eb0e91070";
			public const string TheComponentsTab = "f26f97ce6c9b1014bf2c9a7eb0e91070";
			public const string AnalysisRibbon = "dd7f344ca5554d6e8c7031cd46ade182";
			public const string Prompting = "f27190746c9b1014bf2c9a7eb0e91070";
			public const string FilteringData = "f27016306c9b1014bf2c9a7eb0e91070";
			public const string SortingData = "f271d7216c9b1014bf2c9a7eb0e91070";
			public const string WorkingWithHierarchies = "f270c63a6c9b1014bf2c9a7eb0e91070";
			public const string CalculatingNewMeasures = "f26f4ba16c9b1014bf2c9a7eb0e91070";
			public const string ToDefineTheMembersDisplay = "f26fc3ae6c9b1014bf2c9a7eb0e91070";
			public const string DefinigTheMeasuresDisplay = "f26fbe5d6c9b1014bf2c9a7eb0e91070";
			public const string DefiningTheTotalsDisplay = "f26fde656c9b1014bf2c9a7eb0e91070";
			public const string ToSavePlanningData = "f271652d6c9b1014bf2c9a7eb0e91070";
			public const string ToRecalculatePlanningData = "f27170406c9b1014bf2c9a7eb0e91070";
			public const string LockingCells = "47bf5d9d6c88476eb17c7b46dafb3074";
			public const string SettingTheWorkStatus = "392e25de285f4e42b118e84c13c580c2";
			public const string SwitchBetweenDisplayAndChangeMode = "f2716a956c9b1014bf2c9a7eb0e91070";
			public const string ToUndoChangesWhilePlanningData = "f27175996c9b1014bf2c9a7eb0e91070";
			public const string AnalyzingDataWithTheDesignPanel = "f26f8d126c9b1014bf2c9a7eb0e91070";
			public const string PausingRefresh = "f26fa8c66c9b1014bf2c9a7eb0e91070";
			public const string ToInsertADynamicChart = "f270d6786c9b1014bf2c9a7eb0e91070";
			public const string ToInsertAnInfoField = "f270e2156c9b1014bf2c9a7eb0e91070";
			public const string ToInsertAFilter = "f270dcd86c9b1014bf2c9a7eb0e91070";
			public const string AnalysisDesignRibbon = "38cb4afdccc447cdba9d72a8c1f07355";
			public const string DefiningConditionalFormatting = "f26f67526c9b1014bf2c9a7eb0e91070";
			public const string ToAddNewLines = "0a9608c613884c0cb295232f24a483a8";
			public const string ToApplyFormats = "7a22643c654e49a197a009eb8728cb7c";
			public const string DefiningStyleSetsForCrosstabs = "f271f2906c9b1014bf2c9a7eb0e91070";
			public const string GroupingCrosstabs = "89c8977513bd489fb98e077095f75297";
			public const string ToCreateALocalProvider = "f272608d6c9b1014bf2c9a7eb0e91070";
			public const string ToReloadDataInALocalProvider = "f2726b636c9b1014bf2c9a7eb0e91070";
			public const string ToCreateACompositeProvider = "f2725b346c9b1014bf2c9a7eb0e91070";
			public const string ConvertingCrosstabCellsToFormula = "f26f72876c9b1014bf2c9a7eb0e91070";
			public const string CreatingWebApplications = "0be22d62b07e4e95b85db3b7c871d30f";
			public const string LaunchingTheQueryDesignerForEditingADataSource = "f68ee1a40ae949a7bc32a4d7245a516b";
			public const string ToSmartCopyPasteADataSource = "ee019ba27c35462f97366a1d05073087";
			public const string ToSaveAQueryView = "344b2b6269e04b3f8182e36d26e9d520";
			public const string TheAnalysisTab = "f26f92676c9b1014bf2c9a7eb0e91070";
			public const string TheInformationTab = "f26f9dfa6c9b1014bf2c9a7eb0e91070";
			public const string TheDesignRulesTab = "7a362e4d3c2f48fe90519c3f76f9d3bc";
			public const string TheCommentsTab = "06295d29f19247919b2fea14cd00dc90";
			public const string TheVersionsTab = "c3e1feef1fff4473963eb0787a3580c1";
			public const string ThePropertyViewOnTheAnalysisTab = "73ae3bdbcf4a4da08107a313938cef50";

		}

		/// <summary>
		/// Represents all SAC topic ids of BiPioneer Excel Add-In help.
		/// </summary>
		private class SacTopicId
		{
			/// <summary>
			/// Topic ids that replace regular ones in the restricted set; every other restricted
			/// entry reuses a TopicId value.
			/// </summary>
			public const string ToInsertADataSourceInAWorkbook = "b871108c1d79455cb1a0d4d155ecccbd";
			public const string AnalysisRibbon = "178ce19bc4964aa1b0e5ca6605174485";
			public const string Prompting = "2bec5425ee17431a8bdfcac3fc584c11";
			public const string WorkingWithHierarchies = "dcbb20b5ceef4438aee4db6830c697be";
			public const string CalculatingNewMeasures = "a88e7c6e58cd4b9399ee7e19ca264b9a";
			public const string DefineTheMembersDisplay = "231888566da64305828d48bd64b08391";
			public const string CommentingDataCells = "ce0d672891b746c395c7f360ba495dae";
			public const string LockingCells = "92e3de38cafd464cb0cb14e1f7b29ec7";
			public const string AnalysisDesignRibbon = "0b92dd16af564dda88a76fe71a7f36ef";
			public const string ToSmartCopyPasteADataSource = "2a9356dc907846b9a2d727a82cc52b9c";
			public const string TheVersionsTab = "cf60a923265f4ea3b36b17e998975910";
		}

		/// <summary>
		/// Adds nothing to AoHelpParams. It only passes a formula topic id to the base constructor
		/// so that OnlineHelp.BuildHelpUrl can build the formula URL.
		/// </summary>
		private class FormulaOnlineHelpParams : AoHelpParams
		{
			public FormulaOnlineHelpParams(string topicId) : base(topicId)
			{
			}
		}

	}
}
