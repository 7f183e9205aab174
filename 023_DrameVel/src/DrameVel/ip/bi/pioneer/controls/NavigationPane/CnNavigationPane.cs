/*
 * Hosts a navigation task pane with four trees: available items of a query view, its rows axis,
 * its columns axis and its background filter, together with an optional properties panel, a data
 * source combo box and a search box. Init hands one shared command processor to the trees,
 * registers the pane's commands and builds three context menus from command IDs; it has to run
 * before context or model events arrive. Context changes, BICS state events and data provider
 * model events do not repaint directly: they swap the displayed query view through
 * SetNewQueryViewAndUpdateControls and set RedrawNecessary flags, and Redraw later repaints only
 * the flagged parts. Settings are read from NavPaneConfiguration in the constructor and read again
 * in full on every ValueChanged, and a search highlights text in all four trees while an
 * autocomplete list is rebuilt on a background thread after redraws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BiControls.NavigationPane;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Configuration;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.DragDropPane;
using dramevel.ip.bi.pioneer.controls.ExtensionMethods;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.menu;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.commands.restriction;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.Images;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane {
    /// <summary>
    /// Implements IEventListener so the BICS query view assigned through QueryView can report
    /// STATE_CHANGED events to onEvent, which only marks the axis, filter and properties views as
    /// stale.
    /// </summary>
    public class CnNavigationPane : CnBaseControl, IEventListener {

        #region declarations

        /// <summary>
        /// Menu IDs passed as both arguments of each CnMenu; they only name the three menu models
        /// built in InitContextMenuAvailables, InitContextMenuRowsCols and InitContextMenuFilter.
        /// </summary>
        private const string MENU_AVAILABLES = "NavigationPaneAvailables";
        private const string MENU_ROWS_COLS = "NavigationPaneRowsCols";
        private const string MENU_FILTER = "NavigationPaneFilter";

        /// <summary>
        /// Tree IDs set in Init and used as keys of _treeControls, so RecreateContext can map the
        /// Tree name stored in a CnNavigationPaneView back to a control; ROWS and COLUMNS also
        /// serve as fallback header text for the localized labels.
        /// </summary>
        public const string AVAILABLES = "Availables";
        public const string ROWS = "Rows";
        public const string COLUMNS = "Columns";
        public const string FILTER = "Filter";

        ////  commandContext menus
        private CnMenu _contextMenuAvailables;
        /// <summary>
        /// Menu models hold the command items; the CnContextMenu strips actually shown are refilled
        /// from them on every command context change.
        /// </summary>
        private CnMenu _contextMenuRowsCols;
        private CnMenu _contextMenuFilter;

        /// MODEL ELEMENTS
        private CrModelApplication _modelApp;

        /// BICS ELEMENTS
        private IQueryView _queryView;
        /// <summary>
        /// Factory taken from the session in Init; its setter passes the same instance to all four
        /// trees.
        /// </summary>
        private CrBicsFactory _maBicsFactory;

        /// MA ELEMENTS
        private CrQueryView _maQueryView;

        /// <summary>
        /// Optional drop zone registered from outside; while it is null, starting and stopping a
        /// drag leaves nothing to show or hide.
        /// </summary>
        private CnDragDropPane _dragDropPane;

        /// <summary>
        /// Display flags cached from configuration; the constructor reads them and Init and
        /// SettingsChanged push them down to the tree controls.
        /// </summary>
        private bool _simpleMode;
        private bool _showSeparators;

        /// <summary>
        /// Key/text display mode taken from CoDisplayUtils at construction and on every settings
        /// change, and applied to all four trees.
        /// </summary>
        private CoeKeyTextDisplay _keyTextDisplay;
        /// <summary>
        /// Starts at 5 but is overwritten in the constructor from ValuesLimit; only the availables
        /// tree receives it, together with _valuesFetchedLimited.
        /// </summary>
        private int _limitValuesFetched = 5;

        private bool _showSearch;
        private bool _showProperties;
        private bool _showGroupedDimensions;
        private bool _valuesFetchedLimited;
        private bool _loadOnDemand;
        /// <summary>
        /// While true, ShowSearch is never read, so _showSearch keeps its default false and the
        /// search box stays hidden.
        /// </summary>
        private bool _neverShowSearchControl;
        private bool _showAllHierarchies;
        /// <summary>
        /// Both configuration objects are created in the constructor, which subscribes
        /// SettingsChanged to their ValueChanged events; DeregisterEventHandlers removes the same
        /// subscriptions.
        /// </summary>
        private NavPaneConfiguration _navPaneConfiguration;
        private UiCommonConfiguration _uiCommonConfiguration;
        /// <summary>
        /// One-shot request consumed in Redraw: after the availables tree is rebuilt, its first
        /// root node is selected if nothing is selected, then the flag is cleared.
        /// </summary>
        private bool _reselectFirstNodeInAvailablesTreeViewAfterRedraw;

        /// <summary>
        /// Starts true so the first Redraw lays out the properties split; RedrawLayout clears it
        /// and SettingsChanged sets it again only when ShowProperties flips.
        /// </summary>
        private bool _redrawNecessary = true;

        /// <summary>
        /// Worker thread that fills the search autocomplete list; each new request aborts the
        /// thread stored here before replacing it.
        /// </summary>
        private Thread _updateAutoCompleteThread;

        /// <summary>
        /// Filled once in Init with the four trees keyed by their IDs; Dictionary.Add would throw
        /// ArgumentException if Init ran a second time on the same instance.
        /// </summary>
        private readonly Dictionary<string, CnTreeControl> _treeControls = new Dictionary<string, CnTreeControl>();

        #endregion
        
        /// <summary>
        /// InitializeComponent has to run first because every tree, label and the search control
        /// used below are created there.
        /// </summary>
        public CnNavigationPane() {
            InitializeComponent();
            _navPaneConfiguration = new NavPaneConfiguration();
            _uiCommonConfiguration = new UiCommonConfiguration();
            // The header icons and the shared 16x16 image list come from CoSharedImageList, and
            // all four trees draw their node icons from that one list.
            _columnsTreeControl.LabelHeaderIcon.Image = CoSharedImageList.GetImage(CoSharedImageList.NavigationPaneEnum.Columns, CoSharedImageList.ImageSizesEnum.Image16x16);
            _rowsTreeControl.LabelHeaderIcon.Image = CoSharedImageList.GetImage(CoSharedImageList.NavigationPaneEnum.Rows, CoSharedImageList.ImageSizesEnum.Image16x16);

            _rowsTreeControl.ShowSwapAxesButton = true;
            _rowsTreeControl.HeaderText = CoLanguageOptions.GetLocalizedText("lbl.Rows", ROWS);
            _rowsTreeControl.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.Rows", ROWS);
            _columnsTreeControl.HeaderText = CoLanguageOptions.GetLocalizedText("lbl.Columns", COLUMNS);
            _columnsTreeControl.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.Columns", COLUMNS);
            _filterTreeControl.HeaderText = CoLanguageOptions.GetLocalizedText("lbl.Filter", "Background Filter");
            _filterTreeControl.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.Filter", "Background Filter");

            var tempImageList = CoSharedImageList.GetImageList(CoSharedImageList.ImageSizesEnum.Image16x16);
            _availablesTreeControl.Tree.LeftImageList = tempImageList;
            _rowsTreeControl.Tree.LeftImageList = tempImageList;
            _columnsTreeControl.Tree.LeftImageList = tempImageList;
            _filterTreeControl.Tree.LeftImageList = tempImageList;

            // CofApplication is checked for null first, so without a host application the headers
            // keep their localized casing; with an Office2013 host they are upper-cased after
            // localization.
            if (CrCofGlobals.CofApplication != null && CrCofGlobals.CofApplication.OfficeVersion == DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013) {
                _rowsTreeControl.HeaderText = _rowsTreeControl.HeaderText.ToUpperInvariant();
                _columnsTreeControl.HeaderText = _columnsTreeControl.HeaderText.ToUpperInvariant();
                _filterTreeControl.HeaderText = _filterTreeControl.HeaderText.ToUpperInvariant();
            }

            /// Consumer vom Config-Index registrieren, um über Änderungen in der Config informiert zu werden
            _navPaneConfiguration.SimpleMode.ValueChanged += SettingsChanged;
            _navPaneConfiguration.ShowSeparators.ValueChanged += SettingsChanged;
            _navPaneConfiguration.ShowSearch.ValueChanged += SettingsChanged;
            _navPaneConfiguration.ValuesLimit.ValueChanged += SettingsChanged;
            _navPaneConfiguration.IsValuesLimited.ValueChanged += SettingsChanged;
            _navPaneConfiguration.LoadOnDemand.ValueChanged += SettingsChanged;
            _navPaneConfiguration.ShowAllHierarchies.ValueChanged += SettingsChanged;
            _navPaneConfiguration.ShowProperties.ValueChanged += SettingsChanged;
            _navPaneConfiguration.ShowGroupedDimensions.ValueChanged += SettingsChanged;
            // Every one of these settings funnels into SettingsChanged, which ignores the sender
            // and re-reads all values from a fresh NavPaneConfiguration.
            _uiCommonConfiguration.TextKeyDisplay.ValueChanged += SettingsChanged;
                                                                                          

            /// und auslesen
            _simpleMode = _navPaneConfiguration.SimpleMode.Value;
            _showAllHierarchies = _navPaneConfiguration.ShowAllHierarchies.Value;
            // The search box visibility depends on _neverShowSearchControl as well as on the
            // setting; the same guard is repeated in SettingsChanged.
            if (!_neverShowSearchControl) {
                _showSearch = _navPaneConfiguration.ShowSearch.Value;
            }
            _valuesFetchedLimited = _navPaneConfiguration.IsValuesLimited.Value;
            _limitValuesFetched = _navPaneConfiguration.ValuesLimit.Value;
            _loadOnDemand = _navPaneConfiguration.LoadOnDemand.Value;
            _keyTextDisplay = CoDisplayUtils.CurrentKeyTextDisplay;

            /// Suchfenster
            _searchControl.Visible = _showSearch;
            // Search and ClearSearch only change highlight text and node styles in the four trees;
            // they never query data.
            _searchControl.Search += SearchControl_Search;
            _searchControl.ClearSearch += SearchControl_ClearSearch;

            // ShowAllHierarchies drives two things: which hierarchies the availables tree lists
            // and whether all four trees append valid-to text to hierarchy names.
            _availablesTreeControl.ShowAllHierarchies = _showAllHierarchies;
            _availablesTreeControl.ShowValidToInHierarchyText = _showAllHierarchies;  
            _rowsTreeControl.ShowValidToInHierarchyText = _showAllHierarchies;
            _columnsTreeControl.ShowValidToInHierarchyText = _showAllHierarchies;
            _filterTreeControl.ShowValidToInHierarchyText = _showAllHierarchies;           

            // ShowProperties is stored here but only applied to the split container by
            // RedrawLayout, which runs on the first Redraw because _redrawNecessary starts true.
            _showProperties = _navPaneConfiguration.ShowProperties.Value;
            _showGroupedDimensions = _navPaneConfiguration.ShowGroupedDimensions.Value;

            // for resizing on different Windows appearance scaling forms
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }//ctr

        /// <summary>
        /// When the pane is shown again with an existing command context and a query view, it makes
        /// sure the availables tree has a selection by picking its first root node; without a
        /// context or query view it does nothing beyond the base call.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);

            // Switch to another task pane, but same context
            if (ControlCommandProcessor?.CommandContext == null || _availablesTreeControl.QueryView == null) {
                return;
            }

            if (_availablesTreeControl.Tree.SelectedNode == null && _availablesTreeControl.Tree.Nodes != null && _availablesTreeControl.Tree.Nodes.Count > 0) {
                _availablesTreeControl.Tree.SelectedNode = _availablesTreeControl.Tree.Nodes[0];
            }
        }

        /// <summary>
        /// Finishes setup once a command context is available: sets the factory, IDs and header
        /// flags, applies cached settings, wires drag, keyboard and data source events, registers
        /// commands and menus, and finally shows the first view's query view if one can be found.
        /// </summary>
        public override void Init(CoCommandContext commandContext) {
            MaBicsFactory = CrSession.Instance.BicsFactory;

            /// Fensternamen für Register setzen
            _availablesTreeControl.ID = AVAILABLES;
            _rowsTreeControl.ID = ROWS;
            _columnsTreeControl.ID = COLUMNS;
            _filterTreeControl.ID = FILTER;

            _availablesTreeControl.IconHeaderLeftVisible = true;
            _rowsTreeControl.IconHeaderLeftVisible = true;
            _columnsTreeControl.IconHeaderLeftVisible = true;
            _filterTreeControl.IconHeaderLeftVisible = true;
            _availablesTreeControl.TextHeaderVisible = true;
            _rowsTreeControl.TextHeaderVisible = true;
            _columnsTreeControl.TextHeaderVisible = true;
            _filterTreeControl.TextHeaderVisible = true;

            /// set property parameters to TreeControls
            _availablesTreeControl.SimpleMode = _simpleMode;
            _rowsTreeControl.SimpleMode = _simpleMode;
            _columnsTreeControl.SimpleMode = _simpleMode;
            _filterTreeControl.SimpleMode = _simpleMode;

            _availablesTreeControl.KeyTextDisplay = _keyTextDisplay;
            _filterTreeControl.KeyTextDisplay = _keyTextDisplay;
            _rowsTreeControl.KeyTextDisplay = _keyTextDisplay;
            _columnsTreeControl.KeyTextDisplay = _keyTextDisplay;

            _availablesTreeControl.LoadOnDemand = _loadOnDemand;
            _availablesTreeControl.LimitValuesFetched = _limitValuesFetched;
            _availablesTreeControl.ValuesFetchedLimited = _valuesFetchedLimited;

            // All four trees start flagged so the first Redraw after Init rebuilds each of them.
            _availablesTreeControl.RedrawNecessary = true;
            _filterTreeControl.RedrawNecessary = true;
            _rowsTreeControl.RedrawNecessary = true;
            _columnsTreeControl.RedrawNecessary = true;

            // Separators and grouped dimensions only affect the availables tree; the axis and
            // filter trees never receive these values.
            _availablesTreeControl.ShowSeparators = this._showSeparators;
            _availablesTreeControl.ShowGroupedDimensions = this._showGroupedDimensions;

            // The dictionary is keyed by the IDs just assigned above, so the ID assignments must
            // stay ahead of these Add calls.
            _treeControls.Add(_availablesTreeControl.ID, _availablesTreeControl);
            _treeControls.Add(_rowsTreeControl.ID, _rowsTreeControl);
            _treeControls.Add(_columnsTreeControl.ID, _columnsTreeControl);
            _treeControls.Add(_filterTreeControl.ID, _filterTreeControl);

            //DragEvents..........
            _availablesTreeControl.DragStarted += TreeControl_DragStarted;
            _rowsTreeControl.DragStarted += TreeControl_DragStarted;
            _columnsTreeControl.DragStarted += TreeControl_DragStarted;
            _filterTreeControl.DragStarted += TreeControl_DragStarted;

            _availablesTreeControl.DragStopped += TreeControl_DragStopped;
            _rowsTreeControl.DragStopped += TreeControl_DragStopped;
            _columnsTreeControl.DragStopped += TreeControl_DragStopped;
            _filterTreeControl.DragStopped += TreeControl_DragStopped;
            //.......DragEvents

            _availablesTreeControl.Tree.PreviewKeyDown += NavigationPane_PreviewKeyDown;
            _availablesTreeControl.Tree.KeyDown += NavigationPane_KeyDown;

            _columnsTreeControl.Tree.PreviewKeyDown += NavigationPane_PreviewKeyDown;
            _columnsTreeControl.Tree.KeyDown += NavigationPane_KeyDown;

            _rowsTreeControl.Tree.PreviewKeyDown += NavigationPane_PreviewKeyDown;
            _rowsTreeControl.Tree.KeyDown += NavigationPane_KeyDown;

            _filterTreeControl.Tree.PreviewKeyDown += NavigationPane_PreviewKeyDown;
            _filterTreeControl.Tree.KeyDown += NavigationPane_KeyDown;

            _propertiesControl.PreviewKeyDown += NavigationPane_PreviewKeyDown;
            _propertiesControl.KeyDown += NavigationPane_KeyDown;


            _dataSourceComboBox.PreviewKeyDown += NavigationPane_PreviewKeyDown;
            _dataSourceComboBox.KeyDown += NavigationPane_KeyDown;

            _searchControl.PreviewKeyDown += NavigationPane_PreviewKeyDown;
            _searchControl.KeyDown += NavigationPane_KeyDown;
            // The split button inside the search control is found by name, searching nested
            // controls; when found it joins the Tab handling, where KeyDown treats any CnButton
            // sender as the step between the search box and the availables tree.
            var searchListSplitButton = _searchControl.Controls.Find("mFindMembersSplitButton", true).FirstOrDefault();
            if (searchListSplitButton != null) {
                searchListSplitButton.PreviewKeyDown += NavigationPane_PreviewKeyDown;
                searchListSplitButton.KeyDown += NavigationPane_KeyDown;
            }

            /// DataSource
            _dataSourceComboBox.SelectedDataSourceChanged += DataSourceComboBox_SelectedDataSourceChanged;
            // The combo box raises SelectedDataSourceChanged when the user picks another data
            // provider, and the availables tree shows the data source itself as a node.
            _availablesTreeControl.ShowDataSourceAsNode = true;

            // Commands are registered and EndInit is called before the menus are built, because
            // each menu runs InitCommands against ControlCommandProcessor.
            InitCommandInfrastructure();
            InitContextMenu();

            // Without a first view the pane stays empty until a ContextChanged event arrives; the
            // data provider is taken from the view's own query view, otherwise from the first
            // provider of the model application's DataProviderManager.
            if (commandContext?.FirstView != null) {
                // Assigning ModelApp also subscribes the pane to model and data provider events
                // and hands the model to the data source combo box.
                ModelApp = CrTypes.Instance.TryGetCrModelApplication(commandContext.FirstView.ModelObject);
                var dataProvider =
                    CnTypes.Instance.TryGetCrQueryView(commandContext.FirstView.ModelObject) ??
                    ModelApp?.DataProviderManager.FirstOrDefault()?.CrQueryView;

                if (dataProvider != null) {
                    // SetNewQueryViewAndUpdateControls only stores the view and sets flags; the
                    // Redraw that follows does the actual painting.
                    SetNewQueryViewAndUpdateControls(dataProvider);
                    Redraw();
                }
            }
        }//Init

        /// <summary>
        /// Registers every command the pane's menus and trees can run on the pane's own command
        /// processor, closes registration with EndInit and then hands the same processor to the
        /// four trees and the properties control so they all act on one command context.
        /// </summary>
        private void InitCommandInfrastructure() {
            ControlCommandProcessor.AddCommand(new CoCommandDrag(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CoCommandDrop(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CoCommandPaste(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CoCommandPasteBefore(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CoCommandPasteAfter(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CoCommandPasteOn(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CoCommandCopy(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CoCommandCut(ControlCommandProcessor));

            //Navigation Commands..........
            ControlCommandProcessor.AddCommand(new CrCommandGetMembers(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandGetAttributes(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandGetHierarchies(ControlCommandProcessor));

            ControlCommandProcessor.AddCommand(new CnCommandShowSelector(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandShowRangeSelector(ControlCommandProcessor));

            ControlCommandProcessor.AddCommand(new CnCommandFilterByValue(ControlCommandProcessor));

            ControlCommandProcessor.AddCommand(new CnCommandFilterMeasureFilters(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandFilterClearMeasureFilters(ControlCommandProcessor));

            ControlCommandProcessor.AddCommand(new CrCommandFilterClearFilters(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandFilterKeepAxis(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandFilterMoveMember(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandFilterDrillDownBy(ControlCommandProcessor));

            ControlCommandProcessor.AddCommand(new CnCommandDisconnectTaskpane(ControlCommandProcessor));

            ControlCommandProcessor.AddCommand(new CrCommandNavAddMeasures(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavAddAttributes(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavAdd(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandNavAddToFilter(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandNavAddToFilterByRange(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavAddToRows(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavAddToColumns(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavMoveToColumns(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavMoveToRows(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavMoveToFilter(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavMoveBefore(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavRemove(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavDelete(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandCalcListCalcNewMember(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandCalcEditName(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandCalcTotalsCalculation(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CoCommandSequence(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandSwapAxes(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandMultiPropertyChange(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandCalcListCalcNewMember(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandCalcQuickCalc(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandFormulaNew(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandFormulaEdit(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandCalcEditName(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandFormulaDelete(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandRestrictionNew(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandRestrictionEdit(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandRestrictionDelete(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavChangePresentation(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavTotals(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandNavShowNumberFormatDialog(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandNavCalcTotalsCalculation(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandToggleHierarchy(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnPropertiesControlCharacteristic.CnCommandChangePresentation(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnPropertiesControlCharacteristic.CnCommandChangeTextPresentation(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnPropertiesControlCharacteristic.CnCommandChangeOrRemovePresentation(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnPropertiesControlCharacteristic.CnCommandChangeOrRemoveTextPresentation(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandChangeResultSorting(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandSortAscending(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandSortDescending(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandFilterSuppressZerosRows(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandFilterSuppressZerosColumns(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandValueListReadModeResultSetAccess(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandValueListReadModeMemberAccess(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandToggleCompactHierarchyRows(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandToggleCompactHierarchyColumns(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandCalcTotalsPositionLeftRight(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandCalcTotalsPositionTopBottom(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandValueListScalingFactor(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandValueListDecimalPlaces(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandCurrencyTranslation(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandToggleHierarchyShowPostedNodes(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandToggleHierarchyParentsWithOnlyOneChild(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandToggleHierarchyParent(ControlCommandProcessor));

            ControlCommandProcessor.AddCommand(new CnCommandFormulaEdit(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandSetCustomText(ControlCommandProcessor));

            ControlCommandProcessor.AddCommand(new CnCommandSynchronizeDimension(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandUnsynchronizeDimension(ControlCommandProcessor));

            // EndInit comes after the last AddCommand; commands added after it would come after
            // the processor was told registration is complete.
            ControlCommandProcessor.EndInit();

            // The trees and the properties control receive the processor only after registration,
            // so they see the complete command set.
            _availablesTreeControl.CommandProcessor = ControlCommandProcessor;
            _rowsTreeControl.CommandProcessor = ControlCommandProcessor;
            _columnsTreeControl.CommandProcessor = ControlCommandProcessor;
            _filterTreeControl.CommandProcessor = ControlCommandProcessor;
            _propertiesControl.CommandProcessor = ControlCommandProcessor;
        }

        /// <summary>
        /// Builds the three menu models in a fixed order; each fills its CnContextMenu strip and
        /// attaches it to the matching tree.
        /// </summary>
        private void InitContextMenu() {
            InitContextMenuAvailables();
            InitContextMenuRowsCols();
            InitContextMenuFilter();
        }//InitiateContextMenu

        /// <summary>
        /// init the availables commandContext menu
        /// </summary>
        private void InitContextMenuAvailables() {

            _contextMenuAvailables = new CnMenu(MENU_AVAILABLES, MENU_AVAILABLES);

            //Add commands to _contextMenuAvailables.
            CnMenuItem menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavAddMeasures", true); //Add Measures
            // Item order matters: ControlCommandProcessor_ContextChanged inserts separators into
            // the availables strip at fixed positions 6 and 7 of the built items.
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavAdd", true); //Add Dimension
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavAddToRows", true); //Add to Rows
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavAddToColumns", true); //Add to Columns
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.controls.command.NavAddToFilter", true); //Add to Filter
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.controls.command.NavAddToFilterByRange", true); //Add to Filter by range
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavAddAttributes", true); //Add Attributes
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.common.command.Copy", true); //Copy command
            _contextMenuAvailables.AddItem(menuItem);
            
            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.CalcListCalcNewMember", true); //Insert Calculated Measure
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.CalcQuickCalc", true); //Quick Calculation
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.FormulaNew", true);  //Add Formula
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.FormulaEdit", true);  //Edit Formula
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.CalcEditName", true);  //Rename Calculated Measure
            _contextMenuAvailables.AddItem(menuItem);
            
            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.FormulaDelete", true);  //Remove Formula
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.RestrictionNew", true); //Add Restricted Measure
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.RestrictionEdit", true); //Edit Restricted Measure
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.RestrictionDelete", true); //Delete Restricted Measure
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.syncDimension", true); //Add dimension to synchronization list
            _contextMenuAvailables.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.unsyncDimension", true); //Remove dimension from synchronization list
            _contextMenuAvailables.AddItem(menuItem);


            // InitCommands binds the items to the processor's commands; each item is then turned
            // into a WinForms menu entry in the strip by the session.
            _contextMenuAvailables.InitCommands(ControlCommandProcessor);

            foreach (CnMenuItem aAMenuItem in _contextMenuAvailables.Items) {
                CnSession.Instance.CreateMenuItem(aAMenuItem, _contextMenuStripAvailables);
            }//foreach availables menu items

            // The finished strip becomes the availables tree's context menu; later context changes
            // clear and refill the same strip object, so this assignment stays valid.
            _availablesTreeControl.Tree.ContextMenu = _contextMenuStripAvailables;
        }//InitContextMenuAvailables

        /// <summary>
        /// init the rows and cols commandContext menu
        /// </summary>
        private void InitContextMenuRowsCols() {

            _contextMenuRowsCols = new CnMenu(MENU_ROWS_COLS, MENU_ROWS_COLS);

            //Add commands to _contextMenuRowsCols.
            CnMenuItem menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.controls.command.showSelector", true); //Member Selection
            // Rows and columns share this menu; the context change handler inserts separators into
            // its strip at positions 4, 13 and 21.
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.controls.command.showRangeSelector", true); //Member Selection by range
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.FilterClearFilters", true); //Remove Member Filter
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.toggleHierarchicalView", true); //Toggle Hierarchical view
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavChangePresentation", true); //Change Presentation
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavTotals", true); //Change Totals Display
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.CalcListCalcNewMember", true); //Insert Calculated Measure
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.CalcQuickCalc", true); //Quick Calculation
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.FormulaNew", true);  //Add Formula
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.FormulaEdit", true);  //Edit Formula
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.CalcEditName", true);  //Rename Calculated Measure
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.FormulaDelete", true);  //Remove Formula
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.RestrictionNew", true); //Add Restricted Measure
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.RestrictionEdit", true); //Edit Restricted Measure
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.RestrictionDelete", true); //Delete Restricted Measure
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.et.excel.cmd.navShowNumberFormatDialog", true); //Number format dialog
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavCalcTotalsCalculation", true); //Calc Totals
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavMoveBefore", true); //Move
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavMoveToRows", true);   //Move
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavMoveToColumns", true);   //Move
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavMoveToFilter", true);   //Move
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavRemove", true);
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.common.command.Cut", true);
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.syncDimension", true); //Add dimension to synchronization list
            _contextMenuRowsCols.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.unsyncDimension", true); //Remove dimension from synchronization list
            _contextMenuRowsCols.AddItem(menuItem);

            /// Paste
            CnMenuItem paste = new CnMenuItem();
            // Paste is a plain CnMenuItem carrying only localized text, with the before, on and
            // after commands as children, and it is appended as the last entry of the rows/columns
            // menu.
            paste.Text = CoLanguageOptions.GetLocalizedText("cmd.CoCommandPaste", "Paste");

            CnMenuItem subMenuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.common.command.PasteBefore", true);  //Paste before
            paste.AddItem(subMenuItem);

            subMenuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.common.command.PasteOn", true);  //Paste on
            paste.AddItem(subMenuItem);

            subMenuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.common.command.PasteAfter", true);   //Paste after
            paste.AddItem(subMenuItem);

            _contextMenuRowsCols.AddItem(paste);
            // InitCommands runs after the Paste submenu is added so its three child commands are
            // bound as well.
            _contextMenuRowsCols.InitCommands(ControlCommandProcessor);

            foreach (CnMenuItem aRCMenuItem in _contextMenuRowsCols.Items) {
                CnSession.Instance.CreateMenuItem(aRCMenuItem, _contextMenuStripRowsCols);
            }//foreach aRCMenuItem menu items

            // Rows and columns trees use the very same strip, so rebuilding it once on a context
            // change updates both trees.
            Rows.Tree.ContextMenu = _contextMenuStripRowsCols;

            Columns.Tree.ContextMenu = _contextMenuStripRowsCols;
        }//InitContextMenuRowsCols

        /// <summary>
        /// init the filter commandContext menu
        /// </summary>
        private void InitContextMenuFilter() {

            _contextMenuFilter = new CnMenu(MENU_FILTER, MENU_FILTER);

            //Add commands to _contextMenuFilter.
            CnMenuItem menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.controls.command.showSelector", true); //Value Selection
            // The filter menu uses the single Paste command instead of the before/on/after
            // submenu, and its strip gets separators at positions 2 and 6 on each context change.
            _contextMenuFilter.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.controls.command.showRangeSelector", true); //Member Selection by range
            _contextMenuFilter.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.FilterClearFilters", true); //Remove Member Filter
            _contextMenuFilter.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavMoveToRows", true); //Move
            _contextMenuFilter.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavMoveToColumns", true); //Move
            _contextMenuFilter.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavMoveToFilter", true); //Move
            _contextMenuFilter.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.NavRemove", true); //Remove from Filter
            _contextMenuFilter.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.common.command.Cut", true);
            _contextMenuFilter.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.common.command.Paste", true);
            _contextMenuFilter.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.syncDimension", true); //Add dimension to synchronization list
            _contextMenuFilter.AddItem(menuItem);

            menuItem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.unsyncDimension", true); //Remove dimension from synchronization list
            _contextMenuFilter.AddItem(menuItem);

            _contextMenuFilter.InitCommands(ControlCommandProcessor);

            foreach (CnMenuItem aFMenuItem in _contextMenuFilter.Items) {
                CnSession.Instance.CreateMenuItem(aFMenuItem, _contextMenuStripMenuFilter);
            }//foreach aFMenuItem menu items

            // The finished strip is attached to the filter tree; it is cleared and refilled on
            // every context change.
            Filter.Tree.ContextMenu = _contextMenuStripMenuFilter;

        }//InitContextMenuFilter

        /// <summary>
        /// Deregister all event handlers.
        /// </summary>
        [SuppressMessage("Low Risk", "ERP_CSE_MEMORY_LEAKTOOL:ERP_CS_CODE_ANALYSIS", Justification =
             "No new instance is created by calling \"CnSession.Instance\". The event handlers which are deregistered are only dummy " +
             "instances (Adapter classes) and have no affect on the program flow. The control is also still referenced but it's not a " +
             "big leak as no new instance is created")]
        private void DeregisterEventHandlers() {

            // Called from Dispose(true); it undoes the constructor's configuration subscriptions,
            // the processor subscriptions made by the ControlCommandProcessor setter and the model
            // subscriptions made by the ModelApp setter, and the configuration part is skipped
            // when CnSession.Instance is null.
            if (CnSession.Instance != null) {
                _navPaneConfiguration.SimpleMode.ValueChanged -= SettingsChanged;
                _navPaneConfiguration.ShowSeparators.ValueChanged -= SettingsChanged;
                _navPaneConfiguration.ShowSearch.ValueChanged -= SettingsChanged;
                _navPaneConfiguration.ValuesLimit.ValueChanged -= SettingsChanged;
                _navPaneConfiguration.IsValuesLimited.ValueChanged -= SettingsChanged;
                _navPaneConfiguration.LoadOnDemand.ValueChanged -= SettingsChanged;
                _navPaneConfiguration.ShowAllHierarchies.ValueChanged -= SettingsChanged; 
                _navPaneConfiguration.ShowProperties.ValueChanged -= SettingsChanged;
                _navPaneConfiguration.ShowGroupedDimensions.ValueChanged -= SettingsChanged;
                _uiCommonConfiguration.TextKeyDisplay.ValueChanged -= SettingsChanged;
            }

            // Mirrors the subscriptions made in the ControlCommandProcessor setter; removing a
            // handler that was never added has no effect.
            if (ControlCommandProcessor != null) {
                ControlCommandProcessor.ContextChanged -= ControlCommandProcessor_ContextChanged;
                ControlCommandProcessor.ProcessingStarted -= ControlCommandProcessor_ProcessingStarted;
                ControlCommandProcessor.ProcessingFinished -= ControlCommandProcessor_ProcessingFinished;
                ControlCommandProcessor.CommandDeserialized -= CommandDeserializedEventHandler;
                ControlCommandProcessor.ContextDeserialized -= ContextDeserializedEventHandler;
            }

            // The data provider manager is checked separately because the model application may
            // have none.
            if (_modelApp != null) {
                _modelApp.ModelChangedEvent -= ModelApp_ModelChanged;
                if (_modelApp.DataProviderManager != null) {
                    _modelApp.DataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChanged;
                }
            }
        }

        /// <summary>
        /// Keeps event subscriptions in step with the current model application: handlers are
        /// removed from the old one before the field changes and added to the new one afterwards,
        /// so assigning the same instance again leaves exactly one subscription; the combo box is
        /// updated on every assignment, including null.
        /// </summary>
        private CrModelApplication ModelApp {
            get { return _modelApp; }
            set {
                if (_modelApp != null) {
                    _modelApp.ModelChangedEvent -= ModelApp_ModelChanged;
                    if (_modelApp.DataProviderManager != null) {
                        _modelApp.DataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChanged;
                    }
                }
                _modelApp = value;
                if (_modelApp != null) {
                    _modelApp.ModelChangedEvent += ModelApp_ModelChanged;
                    if (_modelApp.DataProviderManager != null) {
                        _modelApp.DataProviderManager.ModelChangedEvent += DataProviderManager_ModelChanged;
                    }
                }
                _dataSourceComboBox.ModelApplication = value;
            }
        }


        #region commandprocessor event handling
        /// <summary>
        /// Same swap pattern as ModelApp: the five processor events are detached from the old
        /// processor through the base getter before the base setter runs, then attached to the new
        /// one, so at most one processor drives the pane at a time.
        /// </summary>
        public override CoCommandProcessor ControlCommandProcessor {
            get { return base.ControlCommandProcessor; }
            set {
                if (ControlCommandProcessor != null) {
                    ControlCommandProcessor.ContextChanged -= ControlCommandProcessor_ContextChanged;
                    ControlCommandProcessor.ProcessingStarted -= ControlCommandProcessor_ProcessingStarted;
                    ControlCommandProcessor.ProcessingFinished -= ControlCommandProcessor_ProcessingFinished;
                    ControlCommandProcessor.CommandDeserialized -= CommandDeserializedEventHandler;
                    ControlCommandProcessor.ContextDeserialized -= ContextDeserializedEventHandler;
                }
                base.ControlCommandProcessor = value;
                if (ControlCommandProcessor != null) {
                    ControlCommandProcessor.ContextChanged += ControlCommandProcessor_ContextChanged;
                    ControlCommandProcessor.ProcessingStarted += ControlCommandProcessor_ProcessingStarted;
                    ControlCommandProcessor.ProcessingFinished += ControlCommandProcessor_ProcessingFinished;
                    ControlCommandProcessor.CommandDeserialized += CommandDeserializedEventHandler;
                    ControlCommandProcessor.ContextDeserialized += ContextDeserializedEventHandler;
                }
            }
        }
        #endregion

        //BICS
        public IQueryView QueryView {
            get { return _queryView; }
            // The STATE_CHANGED listener is removed from the old view before the swap, so only the
            // current view can flag redraws through onEvent; availables and filter take the whole
            // view, rows and columns take its axes, and null clears both axes.
            set {
                if (_queryView != null) {
                    _queryView.unregisterEventListener(EventTypes.STATE_CHANGED, this);
                }
                _queryView = value;
                _availablesTreeControl.QueryView = _queryView;
                _filterTreeControl.QueryView = _queryView;
                if (_queryView != null) {
                    _rowsTreeControl.QvAxis = _queryView.getRowsAxis();
                    _columnsTreeControl.QvAxis = _queryView.getColumnsAxis();
                    _queryView.registerEventListener(EventTypes.STATE_CHANGED, this);
                } else {
                    _rowsTreeControl.QvAxis = null;
                    _columnsTreeControl.QvAxis = null;
                }
            }
        }

        //MA
        public CrQueryView MaQueryView {
            get { return _maQueryView; }
            set {
                // Besides updating all four trees, the setter points the shared CrFilter instance
                // at the new view's data provider, or at null when the view is null, so switching
                // the pane's view changes that global state too.
                _maQueryView = value;
                _availablesTreeControl.MaQueryView = _maQueryView;
                _rowsTreeControl.MaQueryView = _maQueryView;
                _columnsTreeControl.MaQueryView = _maQueryView;
                _filterTreeControl.MaQueryView = _maQueryView;
                CrFilter.Instance.DataProvider = _maQueryView?.DataProvider;
            }
        }

        /// <summary>
        /// Availables
        /// </summary>
        public CnTreeControl Availables {
            // Exposes the tree controls; InitContextMenuRowsCols and InitContextMenuFilter use
            // Rows, Columns and Filter to attach the menus.
            get { return _availablesTreeControl; }
        }

        /// <summary>
        /// Rows
        /// </summary> 
        public CnTreeControl Rows {
            get { return _rowsTreeControl; }
        }

        /// <summary>
        /// Columns
        /// </summary>
        public CnTreeControl Columns {
            get { return _columnsTreeControl; }
        }

        /// <summary>
        /// Filter
        /// </summary>
        public CnTreeControl Filter {
            get { return _filterTreeControl; }
        }

        /// <summary>
        /// Setting the factory pushes it into all four trees, so replacing it later affects them
        /// together.
        /// </summary>
        public CrBicsFactory MaBicsFactory {
            get {
                return _maBicsFactory;
            }
            set {
                _maBicsFactory = value;
                _availablesTreeControl.BicsFactory = _maBicsFactory;
                _rowsTreeControl.BicsFactory = _maBicsFactory;
                _columnsTreeControl.BicsFactory = _maBicsFactory;
                _filterTreeControl.BicsFactory = _maBicsFactory;
            }
        }

        /// <summary>
        /// Only sets the flag; the properties control is repainted on the next Redraw while
        /// properties are shown, or by the processor's ProcessingFinished handler.
        /// </summary>
        public void ForceRedrawOfPropertiesControl() {
            _propertiesControl.RedrawNecessary = true;
        }

        /// <summary>
        /// Register a DropZone pane where a drag and drop task pane can display itself as selected by the consumer
        /// </summary>
        /// <param name="dropZonePane"></param>
        public void RegisterDropZonePane(CnDragDropPane dropZonePane) {
            // Only one drop zone is kept; registering another replaces the previous one.
            _dragDropPane = dropZonePane;
        }

        /// <summary>
        /// Drag handlers do nothing until RegisterDropZonePane has supplied a pane.
        /// </summary>
        void TreeControl_DragStarted() {
            if (_dragDropPane != null) {
                _dragDropPane.Show();
            }
        }
        void TreeControl_DragStopped() {
            if (_dragDropPane != null) {
                _dragDropPane.Hide();
            }
        }

        /// <summary>
        /// BICS event handling
        /// </summary>
        /// <param name="ie"></param>
        public void onEvent(IEvent ie) {
            // Ignores the event's contents because the pane registers only for STATE_CHANGED; it
            // flags filter, axes and properties, not availables, and leaves repainting to the next
            // Redraw.
            _filterTreeControl.RedrawNecessary = true;
            _rowsTreeControl.RedrawNecessary = true;
            _columnsTreeControl.RedrawNecessary = true;
            _propertiesControl.RedrawNecessary = true;
        }

        #region ***** public methods ********

        /// <summary>
        /// Lets each tree and the properties control finish its own processing for the command
        /// first, then runs Redraw once so every flag set along the way is handled in a single
        /// pass.
        /// </summary>
        public override void ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs) {
            Availables.ProcessingFinished(sender, eventArgs);
            Filter.ProcessingFinished(sender, eventArgs);
            Rows.ProcessingFinished(sender, eventArgs);
            Columns.ProcessingFinished(sender, eventArgs);
            _propertiesControl.ProcessingFinished(sender, eventArgs);
            Redraw();
        }

        /// <summary>
        /// The CommandContext has changed
        /// </summary>
        /// <param name="eventArgs"></param>
        public override void ContextChanged(object sender, CoContextChangedEventArgs eventArgs) {
            // Returns early on a null context or when Views is null or empty; the lifted
            // comparison null > 0 is false, so a null Views list also returns.
            if (eventArgs.CommandContext == null) return;
            if (!(eventArgs.CommandContext.Views?.Count > 0)) return;

            // The model application is replaced only when it differs, which avoids needless
            // unsubscribe and resubscribe cycles on every selection change.
            CrModelApplication modelApp = CrTypes.Instance.TryGetCrModelApplication(eventArgs.CommandContext.FirstView.ModelObject);
            if (modelApp != ModelApp) {
                ModelApp = modelApp;
            }

            // The swap axes button is disabled for a grid that is part of a grid container and
            // enabled otherwise; when no grid is found the button keeps its previous state.
            CrModelItemGrid aMIGrid = CrTypes.Instance.TryGetModelItemGrid(eventArgs.CommandContext.FirstView.ModelObject);
            if (aMIGrid != null) {
                if (aMIGrid.IsPartOfGridContainer) {
                    _rowsTreeControl.EnableSwapAxisButton = false;
                } else {
                    _rowsTreeControl.EnableSwapAxisButton = true;
                }
            }

            // Contexts whose first view has no query view leave the pane unchanged after the model
            // and swap button updates above.
            CrQueryView queryView = CnTypes.Instance.TryGetCrQueryView(eventArgs.CommandContext.FirstView.ModelObject);
            if (queryView == null) return;

            // When the BICS query view is already displayed, nothing else happens, so selecting
            // cells of the same query does not reset the trees or re-select their first node.
            if (QueryView != null && QueryView.Equals(queryView.QueryView)) return;
                

            // The combo box is moved to the new provider before the view is swapped, so the Redraw
            // below finds the displayed provider already selected.
            _dataSourceComboBox.SelectDataSource(queryView.DataProvider);

            SetNewQueryViewAndUpdateControls(queryView);            

            Redraw();
        }//ContextChanged

        /// <summary>
        /// Rebuilds the three context menu strips from their models on every command context
        /// change, because only items visible in the new context are created, then inserts
        /// separators at fixed positions when enough items exist and refreshes the properties panel
        /// if it is shown.
        /// </summary>
        private void ControlCommandProcessor_ContextChanged(object sender, CoContextChangedEventArgs eventArgs) {
            // Timing is measured only while performance logging is enabled; the start and end keys
            // must match for CoTicker to pair them.
            if (CoLogger.IsLogged(CoLogger.Severity.Performance)) {
                CoTicker.StartTime("CnNavigationPane.ControlCommandProcessor_ContextChanged");
            }

            _contextMenuStripAvailables.MenuItems.Clear();
            foreach (var item in _contextMenuAvailables.Items) {
                CnSession.Instance.CreateMenuItem(item, _contextMenuStripAvailables);
            }

            // Adding separator cannot occur in any case of the loop because only visible command context menu items are
            // initialized in the contextmenu.
            if (_contextMenuStripAvailables.MenuItems.Count > 6) {
                // Each position counts built items plus separators already inserted, and each
                // check uses the count after earlier insertions.
                _contextMenuStripAvailables.MenuItems.Add(6, new MenuItem("-")); //separator new Add
            }

            if (_contextMenuStripAvailables.MenuItems.Count > 7) {
                _contextMenuStripAvailables.MenuItems.Add(7, new MenuItem("-")); //separator new Formula
            }

            _contextMenuStripMenuFilter.MenuItems.Clear();
            foreach (var item in _contextMenuFilter.Items) {
                CnSession.Instance.CreateMenuItem(item, _contextMenuStripMenuFilter);
            }

            // The filter strip follows the same rule with positions 2 and 6.
            if (_contextMenuStripMenuFilter.MenuItems.Count > 2) {
                _contextMenuStripMenuFilter.MenuItems.Add(2, new MenuItem("-")); //separator delete value filter
            }

            if (_contextMenuStripMenuFilter.MenuItems.Count > 6) {
                _contextMenuStripMenuFilter.MenuItems.Add(6, new MenuItem("-")); //separator new Formula
            }

            _contextMenuStripRowsCols.MenuItems.Clear();
            foreach (var item in _contextMenuRowsCols.Items) {
                CnSession.Instance.CreateMenuItem(item, _contextMenuStripRowsCols);
            }

            // Example for the rows/columns strip: with 15 built items, 15 > 4 puts a separator at
            // 4 (16 items), 16 > 13 puts one at 13 (17 items), and 17 > 21 fails, so no third
            // separator is added.
            if (_contextMenuStripRowsCols.MenuItems.Count > 4) {
                _contextMenuStripRowsCols.MenuItems.Add(4, new MenuItem("-")); //separator 
            }

            if (_contextMenuStripRowsCols.MenuItems.Count > 13) {
                _contextMenuStripRowsCols.MenuItems.Add(13, new MenuItem("-")); //separator new Formula
            }

            if (_contextMenuStripRowsCols.MenuItems.Count > 21) {
                _contextMenuStripRowsCols.MenuItems.Add(21, new MenuItem("-")); //separator new Formula
            }

            // The properties panel follows the context only while it is shown; when hidden it is
            // updated later through its RedrawNecessary flag.
            if (eventArgs != null && _showProperties) {                
                _propertiesControl.Display(eventArgs.CommandContext);
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Performance)) {
                CoLogger.Write(CoTicker.EndTime("CnNavigationPane.ControlCommandProcessor_ContextChanged") + ": CnNavigationPane.ControlCommandProcessor_ContextChanged", CoLogger.Severity.Performance);
            }
        }//ControlCommandProcessor_ContextChanged

        /// <summary>
        /// Accepts a context only when it has at least one view and the first view's model object
        /// resolves to a CrQueryView; a null or empty Views list gives false.
        /// </summary>
        public override Boolean CanIWorkWithContext(CoCommandContext context) {
            //NavigationPane can work with all contexts with ModelObjektType CrQueryView
            if (context.Views == null || context.Views.Count <= 0) {
                return false;
            }

            ICoSelectable selectable = context.Views[0];
            return CnTypes.Instance.TryGetCrQueryView(((ICoSelectable)selectable).ModelObject) != null;
        }//CanIWorkWithContext

        /// <summary>
        /// Clears the command context by calculating an empty one, then drops the displayed view,
        /// which unregisters the BICS listener, clears the axes, shows the rows and columns panels
        /// again and flags every tree before the final Redraw.
        /// </summary>
        public override void Reset() {
            base.Reset();

            ControlCommandProcessor.CalculateContext(new CoCommandContext());
            SetNewQueryViewAndUpdateControls(null);

            Redraw();
        }

        #endregion

        #region Redraw and AutoCompleted

        /// <summary>
        /// Repaints only what is flagged, in this order: layout, a data source switch requested by
        /// the combo box, the availables tree (or only its styles and sync icons when it is not
        /// flagged), columns, rows, filter, properties, and lastly the autocomplete list if any
        /// tree was rebuilt.
        /// </summary>
        protected void Redraw() {
            Boolean changed = false;

            if (_redrawNecessary) {
                RedrawLayout();
            }

            // The combo box can switch the view only while a view is already displayed and its
            // selected provider differs from the displayed one and has a query view; an empty pane
            // is not filled from here.
            if (_dataSourceComboBox.SelectedItem is DataSourceComboBoxItem item &&
                    item.Model is ICrDataProvider dataProvider &&
                    HasDataProviderChanged(dataProvider) &&
                    dataProvider.CrQueryView != null &&
                    MaQueryView != null) {
                SetNewQueryViewAndUpdateControls(dataProvider.CrQueryView);
            }

            // A rebuild of the availables tree also refreshes the header label with the data
            // source text; otherwise only node styles and the dimension synchronization icons of
            // all four trees are updated.
            if (_availablesTreeControl.RedrawNecessary) {
                _availablesTreeControl.Redraw();
                LabelHeaderText.Text = _availablesTreeControl.DataSourceText;
                _availablesTreeControl.RedrawNecessary = false;

                // The first root node is selected only when requested, the tree exists and is not
                // disposed, nothing is selected and at least one node exists; a failure is logged
                // and the request is cleared in any case.
                if (_reselectFirstNodeInAvailablesTreeViewAfterRedraw && _availablesTreeControl.Tree != null && !_availablesTreeControl.Tree.IsDisposed && _availablesTreeControl.Tree.SelectedNode == null && _availablesTreeControl.Tree.Nodes != null && _availablesTreeControl.Tree.Nodes.Count > 0) {
                    try {
                        _availablesTreeControl.Tree.SelectedNode = _availablesTreeControl.Tree.Nodes[0];
                    } catch (Exception ex) {
                        CoLogger.Write("Exception when trying to set _availablesTreeControl.Tree.SelectedNode", ex, CoLogger.Severity.Error, null, false);
                    }
                    _reselectFirstNodeInAvailablesTreeViewAfterRedraw = false;
                }
                // changed records that at least one tree was rebuilt; only then is the
                // autocomplete list refreshed.
                changed = true;
            } else {
                _availablesTreeControl.UpdateNodeStyles();
                _availablesTreeControl.UpdateDimensionSynchronizationIcons();
                _columnsTreeControl.UpdateDimensionSynchronizationIcons();
                _rowsTreeControl.UpdateDimensionSynchronizationIcons();
                _filterTreeControl.UpdateDimensionSynchronizationIcons();
            }

            if (_columnsTreeControl.RedrawNecessary) {
                _columnsTreeControl.Redraw();
                _columnsTreeControl.RedrawNecessary = false;
                changed = true;
            }

            if (_rowsTreeControl.RedrawNecessary) {
                _rowsTreeControl.Redraw();
                _rowsTreeControl.RedrawNecessary = false;
                changed = true;
            }

            if (_filterTreeControl.RedrawNecessary) {
                _filterTreeControl.Redraw();
                _filterTreeControl.RedrawNecessary = false;
                changed = true;
            }

            // The properties control is refreshed only while properties are shown; otherwise its
            // flag stays set until they are shown again, and without a query view it displays
            // null.
            if (_propertiesControl.RedrawNecessary && _showProperties) {
                if (QueryView == null) {
                    _propertiesControl.Display(null);
                } else {
                    _propertiesControl.Display(ControlCommandProcessor.CommandContext);
                }
                _propertiesControl.RedrawNecessary = false;
            }

            // Reads ShowSearch from a fresh configuration instead of _showSearch, so the
            // autocomplete list is built whenever the setting is on, even if
            // _neverShowSearchControl hides the box.
            if (new NavPaneConfiguration().ShowSearch.Value) {
                if (changed) {
                UpdateAutoComplete();
            }
        }
        }

        private delegate void dRedraw();

        /// <summary>
        /// Applies the ShowProperties setting to the outer split: when shown, the trees get two
        /// thirds of the width, e.g. Width 598 gives 598 / 3 = 199 by integer division, times 2 =
        /// 398, and their right padding drops to 0; when hidden the properties panel collapses and
        /// the trees keep 5 pixels of right padding.
        /// </summary>
        private void RedrawLayout() {
            if (!_redrawNecessary) {
                return;
            }

            if (_showProperties) {
                SplitContainer_Trees_Properties.Panel2Collapsed = false;
                SplitContainer_Trees_Properties.SplitterDistance = (Width / 3) * 2;
                SplitContainer_Trees_Properties.Panel1.Padding = new Padding(SplitContainer_Trees_Properties.Panel1.Padding.Left, SplitContainer_Trees_Properties.Panel1.Padding.Top, 0, SplitContainer_Trees_Properties.Panel1.Padding.Bottom);
            } else {
                SplitContainer_Trees_Properties.Panel2Collapsed = true;
                SplitContainer_Trees_Properties.Panel1.Padding = new Padding(SplitContainer_Trees_Properties.Panel1.Padding.Left, SplitContainer_Trees_Properties.Panel1.Padding.Top, 5, SplitContainer_Trees_Properties.Panel1.Padding.Bottom);
            }
            // Clearing the flag makes later Redraw calls skip the layout until SettingsChanged
            // sees ShowProperties change.
            _redrawNecessary = false;
        }

        /// <summary>
        /// Aborts the autocomplete worker from the previous request, if any; ThreadAbortException
        /// reaches this catch only when the thread being aborted is the calling thread itself.
        /// </summary>
        private void CheckAbortUpdateAutoComplete() {
            if (_updateAutoCompleteThread != null) {
                try {
                    _updateAutoCompleteThread.Abort();
                } catch (ThreadAbortException) {
                    Thread.ResetAbort();
                }
            }
        }

        /// <summary>
        /// Replaces any running worker with a new below-normal priority thread, because collecting
        /// node texts from all trees can take long and would otherwise slow down selection;
        /// Thread.Sleep(0) gives up the rest of the time slice so the worker can get started.
        /// </summary>
        public void UpdateAutoComplete() {
            CheckAbortUpdateAutoComplete();

            // It is mandatory to do this 'in den hintergrund', because the List<string>'s can be huge. It slows down the selection.
            _updateAutoCompleteThread = new Thread(LocalUpdateAutoComplete) {
                Name = "Update Auto Complete List Analysis Pane",
                Priority = ThreadPriority.BelowNormal
            };
            _updateAutoCompleteThread.Start();

            Thread.Sleep(0);
        }

        /// <summary>
        /// Runs on the worker thread: skips the update if the search control is being or has been
        /// disposed, and on abort calls ResetAbort so the exception is not raised again at the end
        /// of the catch block.
        /// </summary>
        private void LocalUpdateAutoComplete() {
            try {
                if (!_searchControl.IsDisposed && !_searchControl.Disposing) {
                    _searchControl.SetAutoCompleteList(GetAutoCompleteList().ToArray());
                }
            } catch (ThreadAbortException) {
                Thread.ResetAbort();
            }
        }

        /// <summary>
        /// Collects the text of every node in availables, rows, columns and filter, in that order,
        /// keeping only the first occurrence of each text; e.g. nodes Sales, Region, Sales give
        /// [Sales, Region], and the check is case-sensitive and linear per node.
        /// </summary>
        private List<string> GetAutoCompleteList() {
            var result = new List<string>();
            List<Syncfusion.Windows.Forms.Tools.TreeNodeAdv> allNodes = new List<Syncfusion.Windows.Forms.Tools.TreeNodeAdv>();
            allNodes.AddRange(_availablesTreeControl.GetNodes());
            allNodes.AddRange(_rowsTreeControl.GetNodes());
            allNodes.AddRange(_columnsTreeControl.GetNodes());
            allNodes.AddRange(_filterTreeControl.GetNodes());

            foreach (var item in allNodes) {
                if (!result.Contains(item.Text)) {
                    result.Add(item.Text);
                }
            }

            return result;
        }

        /// <summary>
        /// Empties the highlight text in all four trees and restyles them so earlier matches lose
        /// their highlighting.
        /// </summary>
        private void SearchControl_ClearSearch() {
            _availablesTreeControl.HighlightText = string.Empty;
            _rowsTreeControl.HighlightText = string.Empty;
            _columnsTreeControl.HighlightText = string.Empty;
            _filterTreeControl.HighlightText = string.Empty;

            _availablesTreeControl.UpdateNodeStyles();
            _rowsTreeControl.UpdateNodeStyles();
            _columnsTreeControl.UpdateNodeStyles();
            _filterTreeControl.UpdateNodeStyles();
        }

        /// <summary>
        /// Lower-cases the search text with the current culture and sets it as highlight in all
        /// four trees, e.g. "Sales" becomes "sales"; auto-expand is switched on only for the
        /// restyling call and switched off afterwards, so matches are expanded once and later style
        /// updates do not expand nodes again.
        /// </summary>
        private void SearchControl_Search(string searchString) {
            var search = searchString.ToLower();

            _availablesTreeControl.HighlightText = search;
            _rowsTreeControl.HighlightText = search;
            _columnsTreeControl.HighlightText = search;
            _filterTreeControl.HighlightText = search;

            _availablesTreeControl.HighlightTextAutoExpand = true;
            _rowsTreeControl.HighlightTextAutoExpand = true;
            _columnsTreeControl.HighlightTextAutoExpand = true;
            _filterTreeControl.HighlightTextAutoExpand = true;

            // it's faster to update all treecontrols, do not update only the control where the result comes from.
            _availablesTreeControl.UpdateNodeStyles();
            _rowsTreeControl.UpdateNodeStyles();
            _columnsTreeControl.UpdateNodeStyles();
            _filterTreeControl.UpdateNodeStyles();

            _availablesTreeControl.HighlightTextAutoExpand = false;
            _rowsTreeControl.HighlightTextAutoExpand = false;
            _columnsTreeControl.HighlightTextAutoExpand = false;
            _filterTreeControl.HighlightTextAutoExpand = false;
        }

        #endregion

        /// <summary>
        /// Reacts only to commands replayed on the pane's own processor and carrying a context, and
        /// restores the tree selection that context describes.
        /// </summary>
        public void CommandDeserializedEventHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs eventArgs) {
            if (commandProcessor != ControlCommandProcessor) return;
            if (eventArgs.Command?.CommandContext == null) return;
            RecreateContext(eventArgs.Command.CommandContext);
        }

        /// <summary>
        /// Same as the command case, but for a context restored on its own; a null context is
        /// ignored inside RecreateContext.
        /// </summary>
        public void ContextDeserializedEventHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs eventArgs) {
            if (commandProcessor != ControlCommandProcessor) return;
            RecreateContext(eventArgs.Context);
        }

        /// <summary>
        /// Restores tree selections from the views of a context: each CnNavigationPaneView names a
        /// tree ID and a node path key, the tree's selection is cleared once no matter how many
        /// views point at it, ancestors along the path are expanded, the node is selected if found,
        /// and the tree is told a selection happened.
        /// </summary>
        private void RecreateContext(CoCommandContext commandContext) {
            if (commandContext == null) return;

            ArrayList touchedTreeControls = new ArrayList();

            foreach (ICoSelectable selectable in commandContext.Views) {
                if (selectable is CnNavigationPaneView navigationPaneView && _treeControls.ContainsKey(navigationPaneView.Tree)) {
                    var treeControl = _treeControls[navigationPaneView.Tree];
                    if (!touchedTreeControls.Contains(treeControl)) {
                        treeControl.Tree.SelectedNodes.Clear();
                        touchedTreeControls.Add(treeControl);
                    }
                    // The key is split on every character of the tree's path separator; e.g. with
                    // separator "/" the key "A/B/C" gives [A, B, C], and the loop visits only A
                    // and A/B, leaving C for the final lookup.
                    string[] nodePositionKeys = navigationPaneView.Key.Split(treeControl.Tree.PathSeparator.ToCharArray());
                    var path = "";
                    var urlEncodedPath = "";
                    string pathSeparator = treeControl.Tree.PathSeparator;
                    for (int i = 0; i < nodePositionKeys.Length - 1; i++) {
                        var node = nodePositionKeys[i];
                        path += node;
                        urlEncodedPath += node.UrlEncode();
                        // Each prefix is looked up both as written and with every segment
                        // URL-encoded while separators stay plain, so nodes stored under either
                        // form can be found.
                        var treeNode = treeControl.Tree.GetNodeFromPaths(path, urlEncodedPath);
                        // Only nodes never expanded before are expanded, giving the deeper path
                        // segment a chance to be found while nodes the user already opened or
                        // closed stay as they are.
                        if (treeNode != null && !treeNode.ExpandedOnce) {
                            treeNode.Expand();
                        }
                        path += pathSeparator;
                        urlEncodedPath += pathSeparator;
                    }
                    var urlEncodedSearchPath = navigationPaneView.Key.UrlEncode();
                    var selectedTreeNode = treeControl.Tree.GetNodeFromPaths(navigationPaneView.Key, urlEncodedSearchPath);
                    if (selectedTreeNode != null) {
                        treeControl.SelectedNodesAdd(selectedTreeNode);
                    }
                    // OnAfterSelect runs even when no node matched, so the tree reports its
                    // current, possibly empty, selection.
                    treeControl.OnAfterSelect(this, EventArgs.Empty);
                }
            }
        }

        #region MotionControllHandling

        /// <summary>
        /// Returns the first structure that contains key figures; if none does, the loop ends on
        /// the last structure and returns it, e.g. three structures without key figures return
        /// structure 2, and a view with no structures returns null.
        /// </summary>
        private IQvStructure GetKeyFigureStructure(IQueryView qv) {
            IQvStructure resultStructure = null;

            if (qv == null) return null;

            for (int structureIndex = 0; structureIndex < qv.countStructures(); structureIndex++) {
                resultStructure = qv.getStructure(structureIndex);
                if (resultStructure.containsKeyfigures()) {
                    break;
                }
            }
            return resultStructure;
        }//getKeyFigureStructure

        /// <summary>
        /// True only when a view is displayed and its data provider equals the given one; with no
        /// displayed view the result is false.
        /// </summary>
        private bool IsDisplayedDataProvider(ICrDataProvider otherDataProvider) {
            var currentDataProvider = MaQueryView?.DataProvider;
            return currentDataProvider != null && currentDataProvider.Equals(otherDataProvider);
        }

        /// <summary>
        /// Select and then Focus are both called on each focus target, so the control becomes the
        /// active control and also receives keyboard focus.
        /// </summary>
        private void FocusPropertiesPaneControl() {
            _propertiesControl.Select();
            _propertiesControl.Focus();
        }

        /// <summary>
        /// When the properties panel is visible, focusing a tree also raises its after-select
        /// handling so the panel shows that tree's selection.
        /// </summary>
        private void FocusRowTreeControl() {
            _rowsTreeControl.Select();
            _rowsTreeControl.Focus();
            if (_propertiesControl.Visible) {
                _rowsTreeControl.OnAfterSelect(this, EventArgs.Empty);
            }
        }

        private void FocusColumnTreeControl() {
            _columnsTreeControl.Select();
            _columnsTreeControl.Focus();
            if (_propertiesControl.Visible) {
                _columnsTreeControl.OnAfterSelect(this, EventArgs.Empty);
            }
        }

        private void FocusFilterTreeControl() {
            _filterTreeControl.Select();
            _filterTreeControl.Focus();
            if (_propertiesControl.Visible) {
                _filterTreeControl.OnAfterSelect(this, EventArgs.Empty);
            }
        }

        private void FocusDataSourceTreeControl() {
            _availablesTreeControl.Select();
            _availablesTreeControl.Focus();
            if (_propertiesControl.Visible) {
                _availablesTreeControl.OnAfterSelect(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Turns the properties panel on by running the NavShowProperties command on the main
        /// processor when the setting is off, then shows the selection of the tree that raised the
        /// key and moves focus into the panel.
        /// </summary>
        private void OpenAndUpdatePropertiesPane(Object sender) {
            if (!new NavPaneConfiguration().ShowProperties.Value) {
                var commandShowNavigationPaneProperties = CnSession.Instance.CommandManager.MainCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.controls.command.NavShowProperties");
                CnSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(commandShowNavigationPaneProperties);
            }
            UpdatePropertiesPane(sender);
            FocusPropertiesPaneControl();
        }

        private void FocusSearchControl() {
            _searchControl.Select();
            _searchControl.Focus();
        }

        /// <summary>
        /// Inside a TabPageAdv the given control is ignored and focus moves to the tab page's
        /// parent, which takes Tab focus out of the pane; otherwise the given control is focused.
        /// </summary>
        private void SetFocusOnSelectedTab(Control nextControl) {
            if (this.Parent is Syncfusion.Windows.Forms.Tools.TabPageAdv parent) {
                nextControl = parent.Parent;
            }
            nextControl.Select();
            nextControl.Focus();
        }

        /// <summary>
        /// Maps the key event's sender to the tree that owns it; senders that are not one of the
        /// four Tree controls leave the panel unchanged.
        /// </summary>
        private void UpdatePropertiesPane(Object sender) {
            if (sender == _availablesTreeControl.Tree) {
                _availablesTreeControl.OnAfterSelect(this, EventArgs.Empty);
            } else if (sender == _columnsTreeControl.Tree) {
                _columnsTreeControl.OnAfterSelect(this, EventArgs.Empty);
            } else if (sender == _rowsTreeControl.Tree) {
                _rowsTreeControl.OnAfterSelect(this, EventArgs.Empty);
            } else if (sender == _filterTreeControl.Tree) {
                _filterTreeControl.OnAfterSelect(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Control loaded, redraw the TaskPane
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CnNavigationPane_Load(object sender, EventArgs e) {
            // Load runs a full Redraw so the layout and any trees flagged by Init are painted once
            // the control is created.
            Redraw();
        }

        /// <summary>
        /// Re-reads every setting from a new NavPaneConfiguration, whatever the sender, and pushes
        /// the values to the trees; only a change of ShowProperties requests a layout pass, and the
        /// trees' RedrawNecessary flags are not set here, so Redraw rebuilds only trees that were
        /// already flagged.
        /// </summary>
        protected void SettingsChanged(Object sender, EventArgs e) {
            /// SimpleMode
            var navPaneConfig = new NavPaneConfiguration();
            _simpleMode = navPaneConfig.SimpleMode.Value;
            if (_showProperties != navPaneConfig.ShowProperties.Value) {
                _showProperties = navPaneConfig.ShowProperties.Value;
                _redrawNecessary = true;
            }

            _keyTextDisplay = CoDisplayUtils.CurrentKeyTextDisplay;
            if (!_neverShowSearchControl) {
                _showSearch = navPaneConfig.ShowSearch.Value;
            }

            _valuesFetchedLimited = navPaneConfig.IsValuesLimited.Value;
            _limitValuesFetched = navPaneConfig.ValuesLimit.Value;
            _loadOnDemand = navPaneConfig.LoadOnDemand.Value;
            _showAllHierarchies = navPaneConfig.ShowAllHierarchies.Value;
            _showGroupedDimensions = navPaneConfig.ShowGroupedDimensions.Value;

            _availablesTreeControl.SimpleMode = _simpleMode;
            _rowsTreeControl.SimpleMode = _simpleMode;
            _columnsTreeControl.SimpleMode = _simpleMode;
            _filterTreeControl.SimpleMode = _simpleMode;

            _availablesTreeControl.KeyTextDisplay = _keyTextDisplay;
            _rowsTreeControl.KeyTextDisplay = _keyTextDisplay;
            _columnsTreeControl.KeyTextDisplay = _keyTextDisplay;
            _filterTreeControl.KeyTextDisplay = _keyTextDisplay;

            _availablesTreeControl.ShowSeparators = this._showSeparators;
            _availablesTreeControl.LoadOnDemand = _loadOnDemand;
            _availablesTreeControl.ValuesFetchedLimited = _valuesFetchedLimited;
            _availablesTreeControl.LimitValuesFetched = _limitValuesFetched;
            _availablesTreeControl.ShowGroupedDimensions = _showGroupedDimensions;

            /// Suchfenster
            _searchControl.Visible = _showSearch;

            _availablesTreeControl.ShowAllHierarchies = _showAllHierarchies;
            _availablesTreeControl.ShowValidToInHierarchyText = _showAllHierarchies;
            
            _rowsTreeControl.ShowValidToInHierarchyText = _showAllHierarchies;
            _columnsTreeControl.ShowValidToInHierarchyText = _showAllHierarchies;
            _filterTreeControl.ShowValidToInHierarchyText = _showAllHierarchies;

            Redraw();
        }

        /// <summary>
        /// Double-clicking a tree runs the first entry of that tree's strip that is a visible,
        /// enabled command item; separators and plain items such as the Paste submenu are skipped,
        /// and the strip's content reflects the last context change.
        /// </summary>
        private void TreeControl_DoubleClicked(Object sender, EventArgs e) {
            CnContextMenu myContextMenu = null;
            if (sender.Equals(_availablesTreeControl)) {
                myContextMenu = _contextMenuStripAvailables;
            } else if (sender.Equals(_rowsTreeControl)) {
                myContextMenu = _contextMenuStripRowsCols;
            } else if (sender.Equals(_columnsTreeControl)) {
                myContextMenu = _contextMenuStripRowsCols;
            } else if (sender.Equals(_filterTreeControl)) {
                myContextMenu = _contextMenuStripMenuFilter;
            }
            if (myContextMenu != null) {
                foreach (var menuItem in myContextMenu.MenuItems) {
                    if (menuItem is CnCommandContextMenuMenuItem) {
                        var commandContextMenuItem = menuItem as CnCommandContextMenuMenuItem;
                        if (commandContextMenuItem.Visible && commandContextMenuItem.Enabled) {
                            commandContextMenuItem.PerformClick();
                            return;
                        }
                    }
                }//foreach
            }
        }

        /// <summary>
        /// Event fired when ever the NavigationPane nodes were updated.
        /// </summary>
        /// <param name="sender"></param>
        private void TreeControl_NodesUpdated(Object sender, EventArgs e) {
            // Only the availables tree raises NodesUpdated here; the list is refreshed only while
            // ShowSearch is on, as read from a fresh configuration.
            if (new NavPaneConfiguration().ShowSearch.Value) { // Only update if Search field is visible
                UpdateAutoComplete();
            }
        }

        /// <summary>
        /// Decides from a model event which query view should be displayed: clearing the manager or
        /// removing a query view means none, assigning a view or a redisplay on a provider means
        /// that provider's view, a redisplay after variables were submitted clears the command
        /// context and refreshes, other query view redisplays refresh without re-selecting, and an
        /// IsFormulaDriven change refreshes so the panels are collapsed or shown again; any other
        /// event is ignored.
        /// </summary>
        private void DataProviderManager_ModelChanged(CoEventArgs eventArgs) {
            var newQueryView = MaQueryView;
            bool qvExchanged = false;
            bool qvChanged = false;
            bool reselectFirstNodeInAvailablesTree = true;
            switch (eventArgs) {
                // A clear of the data provider manager and a pending query view removal both lead
                // to Reset below.
                case CrDataProviderManager.EventArgs meArgs when meArgs.Type == CrDataProviderManager.EventType.Clear:
                    newQueryView = null;
                    break;
                case CrDataProviderEventArgs dpArgs when dpArgs.Type == CrDataProviderEventType.BeforeQueryViewRemove:
                    newQueryView = null;
                    break;
                // A new or redisplayed provider view also asks Redraw to select the first
                // availables node again.
                case CrDataProviderEventArgs dpArgs when
                    dpArgs.Type == CrDataProviderEventType.QueryViewAssigned
                    || dpArgs.Type == CrDataProviderEventType.RedisplayNecessary:
                    _reselectFirstNodeInAvailablesTreeViewAfterRedraw = true;
                    newQueryView = dpArgs.DataProvider.CrQueryView;
                    break;
                // Query view event types other than these two fall through with the displayed view
                // unchanged and no flags set, so the check after the switch returns.
                case CrQueryView.EventArgs qvArgs:
                    switch (qvArgs.Type) {
                        case CrQueryView.EventType.CrRedisplayNecessary when
                            qvArgs.BicsEvent?.getType() == dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLES_SUBMITTED:
                            ControlCommandProcessor.CalculateContext(new CoCommandContext());
                            // Avoid getting an empty availables treeview by restoting the
                            // selected 'node' on redraw
                            _reselectFirstNodeInAvailablesTreeViewAfterRedraw = true;
                            // Apply ContextMenu changes on current context
                            if (qvArgs.CrQueryView != null) {
                                newQueryView = qvArgs.CrQueryView;
                                // Submitting variables on the displayed view sets qvExchanged so
                                // the view is refreshed even though it is the same object.
                                if (newQueryView == MaQueryView) {
                                    qvExchanged = true;
                                }
                            }
                            break;
                        case CrQueryView.EventType.CrRedisplayNecessary when qvArgs.CrQueryView != null:
                            newQueryView = qvArgs.CrQueryView;
                            qvChanged = true;
                            reselectFirstNodeInAvailablesTree = false;
                            break;
                    }
                    break;
                // Switching formula-driven mode changes which panels
                // SetNewQueryViewAndUpdateControls collapses, so qvChanged forces that call even
                // for the same view.
                case CoPropertyBase.EventArgs eventArgsProperty when eventArgsProperty.Property.Name == "IsFormulaDriven":
                    qvChanged = true;
                    if (eventArgsProperty.Property.Owner is ICrDataProvider dataProvider) {
                        newQueryView = dataProvider?.CrQueryView;
                    }
                    break;
                default:
                    return;
            }

            // Nothing to do when the view stays the same and neither flag asks for a refresh.
            if (newQueryView == MaQueryView && !qvExchanged && !qvChanged) {
                return;
            }

            // A null target clears the whole pane through Reset rather than just setting a null
            // view.
            if (newQueryView == null) {
                Reset();
                return;
            }

            // The reselect argument is false only for a plain redisplay of a view, so the user's
            // place in the availables tree is kept.
            SetNewQueryViewAndUpdateControls(newQueryView, reselectFirstNodeInAvailablesTree);
        }

        /// <summary>
        /// A cleared model application is dropped, which also unsubscribes its events, and the
        /// command context is emptied; removing a grid whose data provider is the one displayed
        /// resets the pane.
        /// </summary>
        private void ModelApp_ModelChanged(CoEventArgs eventArgs) {
            switch (eventArgs) {
                case ModelAppEventArgs aETArgs:
                    switch (aETArgs.Type) {
                        case AppEvents.Clear:
                            ModelApp = null;
                            ControlCommandProcessor.CalculateContext(new CoCommandContext());
                            break;
                    }
                    break;
                case CrItemManager.EventArgs itemManagerArgs when itemManagerArgs.Type == CrItemManager.EventType.BeforeItemRemove:
                    if (itemManagerArgs.Item is CrModelItemGrid item && IsDisplayedDataProvider(item.DataProvider)) {
                        Reset();
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the wait cursor while the processor works.
        /// </summary>
        private void ControlCommandProcessor_ProcessingStarted(Object sender, CoProcessingStartedEventArgs eventArgs) {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// If something marked the properties control stale during processing, command states are
        /// refreshed first so the panel then displays the current context with up-to-date command
        /// states.
        /// </summary>
        private void ControlCommandProcessor_ProcessingFinished(Object sender, CoProcessingFinishedEventArgs eventArgs) {
            if (_propertiesControl.RedrawNecessary) {
                ControlCommandProcessor.UpdateAllCommandStates();
                _propertiesControl.Display(ControlCommandProcessor.CommandContext);
                _propertiesControl.RedrawNecessary = false;
            }
        }

        /// <summary>
        /// Without marking Tab as an input key, Windows Forms would move focus itself and KeyDown
        /// would never see Tab.
        /// </summary>
        private void NavigationPane_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e) {
            Keys key = e.KeyCode;
            if (key == Keys.Tab) {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Tab moves focus in the order combo box, search box, search button, availables, columns,
        /// rows, filter (skipped when empty), properties (only if visible) and then out to the
        /// hosting tab; Shift+Tab walks back, and Ctrl+Shift+Alt+P opens the properties panel for
        /// the tree that has focus.
        /// </summary>
        private void NavigationPane_KeyDown(Object sender, KeyEventArgs e) {
            Keys key = e.KeyCode;
            switch (key) {
                case Keys.Tab: {
                        if (sender == _dataSourceComboBox) {
                            if (e.Shift) {
                                SetFocusOnSelectedTab(_dataSourceComboBox);
                                break;
                            }
                            FocusSearchControl();
                            break;
                        }
                        // Tab from the search control itself matches none of these branches, so
                        // only its split button, as a CnButton, moves focus on to the availables
                        // tree.
                        if (sender is CnButton) {
                            if (e.Shift) {
                                FocusSearchControl();
                                break;
                            }
                            FocusDataSourceTreeControl();
                            break;
                        }
                        else if (sender == _availablesTreeControl.Tree) {
                            if (e.Shift) {
                                FocusSearchControl();
                                break;
                            }
                            FocusColumnTreeControl();
                            break;
                        } else if (sender == _columnsTreeControl.Tree) {
                            if (e.Shift) {
                                FocusDataSourceTreeControl();
                                break;
                            }
                            FocusRowTreeControl();
                            break;
                        } else if (sender == _rowsTreeControl.Tree) {
                            if (e.Shift) {
                                FocusColumnTreeControl();
                                break;
                            }
                            // The filter tree is part of the cycle only when it contains nodes.
                            if (_filterTreeControl.GetNodes().Count > 0) {
                                FocusFilterTreeControl();
                                break;
                            }
                            if (_propertiesControl.Visible) {
                                FocusPropertiesPaneControl();
                                break;
                            }
                            SetFocusOnSelectedTab(_rowsTreeControl);
                            break;
                        } else if (sender == _filterTreeControl.Tree) {
                            if (e.Shift) {
                                FocusRowTreeControl();
                                break;
                            }
                            if (_propertiesControl.Visible) {
                                FocusPropertiesPaneControl();
                                break;
                            }
                            SetFocusOnSelectedTab(_rowsTreeControl);
                            break;
                        } else if (sender == _propertiesControl) {
                            if (e.Shift) {
                                FocusFilterTreeControl();
                                break;
                            }
                            SetFocusOnSelectedTab(_propertiesControl);
                            break;
                        }
                        break;
                    }
                case Keys.P:
                    if (e.Control && e.Shift && e.Alt) {
                        OpenAndUpdatePropertiesPane(sender);
                    }
                    break;
            }
        }

        /// <summary>
        /// True when the given provider is not the displayed one, or when it is but its query view
        /// differs from the displayed view; with no displayed view the first test is already true,
        /// so MaQueryView is not dereferenced, and a null argument throws.
        /// </summary>
        private bool HasDataProviderChanged(ICrDataProvider dataProvider) {
            if (dataProvider == null)
                throw new ArgumentNullException(nameof(dataProvider));
            return !IsDisplayedDataProvider(dataProvider) || !MaQueryView.Equals(dataProvider.CrQueryView);
        }

        /// <summary>
        /// Ignores combo entries whose model is not a data provider and selections of the provider
        /// already shown; otherwise shows that provider's view and repaints at once.
        /// </summary>
        private void DataSourceComboBox_SelectedDataSourceChanged(Object sender, DataSourceComboBoxItem eventArgs) {
            if (!(eventArgs.Model is ICrDataProvider dataProvider) || !HasDataProviderChanged(dataProvider)) return;
            SetNewQueryViewAndUpdateControls(dataProvider.CrQueryView);
            Redraw();
        }

        /// <summary>
        /// Sets MaQueryView first, which also retargets the shared CrFilter, then the BICS view,
        /// which moves the STATE_CHANGED listener; in formula-driven mode the columns and rows
        /// panels collapse, leaving availables and filter, and a null view counts as not
        /// formula-driven so both are shown; every part is flagged and the first-node reselect is
        /// requested unless the caller passes false.
        /// </summary>
        private void SetNewQueryViewAndUpdateControls(CrQueryView newQueryView, bool reselectFirstNodeInAvailablesTree = true) {
            MaQueryView = newQueryView;
            QueryView = newQueryView?.QueryView;
            bool isFormulaDrivenMode = newQueryView?.IsFormulaDriven ?? false;
            SplitContainerRightTrees.Panel1Collapsed = isFormulaDrivenMode;
            SplitContainerRowsFilter.Panel1Collapsed = isFormulaDrivenMode;
            _availablesTreeControl.RedrawNecessary = true;
            _rowsTreeControl.RedrawNecessary = true;
            _columnsTreeControl.RedrawNecessary = true;
            _filterTreeControl.RedrawNecessary = true;
            _propertiesControl.RedrawNecessary = true;
            if (reselectFirstNodeInAvailablesTree)
            {
                _reselectFirstNodeInAvailablesTreeViewAfterRedraw = true;
            }
        }

        /// <summary>
        /// Ueberschriebende Methode, um die Handler "zu entsorgen"
        /// </summary>
        /// <param name="disposing"></param>
        [SuppressMessage("Low Risk", "ERP_CSE_MEMORY_LEAKTOOL:ERP_CS_CODE_ANALYSIS", Justification =
             "No new instance is created by calling \"navPaneConfig.*.Value\". The event handlers which are deregistered are only dummy " +
             "instances (Adapter classes) and have no affect on the program flow. The control is also still referenced but it's not a " +
             "big leak as no new instance is created")]
        protected override void Dispose(bool disposing) {
            // Designer components and event subscriptions are released only on explicit disposal;
            // the autocomplete worker is aborted on both paths before the base class disposes.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }

                DeregisterEventHandlers();
            }

            CheckAbortUpdateAutoComplete();

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Container for designer components, disposed in Dispose(true).
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Nesting of the layout: the outer split has the trees in Panel1 and properties in Panel2;
        /// the trees split puts availables beside a vertical stack of columns over a rows/filter
        /// split, and SetNewQueryViewAndUpdateControls collapses Panel1 of the right and
        /// rows/filter splits in formula-driven mode.
        /// </summary>
        private System.Windows.Forms.SplitContainer SplitContainer_Trees_Properties;
        private System.Windows.Forms.SplitContainer SplitContainerRightTrees;
        private System.Windows.Forms.SplitContainer SplitContainerRowsFilter;
        private CnQvTreeControl _availablesTreeControl;
        private CnQvAxisTreeControl _rowsTreeControl;
        private CnQvAxisTreeControl _columnsTreeControl;
        private CnFilterTreeControl _filterTreeControl;
        private CnNavigationPaneSearchControl _searchControl;
        private CnProperties _propertiesControl;
        private System.Windows.Forms.SplitContainer SplitContainer_Trees;
        /// <summary>
        /// The header panel starts hidden, but Redraw still writes the data source text into
        /// LabelHeaderText.
        /// </summary>
        protected CnPanel mPanelHeader;
        protected CnLabel LabelHeaderText;
        protected CnLabel mLabelHeaderIcon;
        /// <summary>
        /// WinForms strips attached to the trees; the menu models are turned into their entries,
        /// and ControlCommandProcessor_ContextChanged refills them.
        /// </summary>
        private CnContextMenu _contextMenuStripAvailables;
        private CnContextMenu _contextMenuStripRowsCols;
        private CnContextMenu _contextMenuStripMenuFilter;
        /// <summary>
        /// Data source combo box; the ModelApp setter gives it the model application and
        /// ContextChanged selects the provider being displayed.
        /// </summary>
        private CnDataSourceComboBox _dataSourceComboBox;
        private CnPanel sourceSelectionPanel;
        private CnLabel _dataSourceComboBoxLabel;
        /// <summary>
        /// Two-column layout: the first row holds the label and the data source combo box, the
        /// second the find label and the search control, with the right column taking all remaining
        /// width.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CnLabel findLabel;

        /// <summary>
        /// Creates and arranges the controls; of the event wiring, all four trees forward double
        /// clicks to TreeControl_DoubleClicked, only availables raises NodesUpdated to the pane,
        /// and Load runs Redraw, while the constructor later overrides the localized header texts
        /// and the rows swap axes button set here.
        /// </summary>
        private void InitializeComponent() {
            this.SplitContainer_Trees_Properties = new System.Windows.Forms.SplitContainer();
            this.SplitContainer_Trees = new System.Windows.Forms.SplitContainer();
            this._availablesTreeControl = new CnQvTreeControl();
            this.SplitContainerRightTrees = new System.Windows.Forms.SplitContainer();
            this._columnsTreeControl = new CnQvAxisTreeControl();
            this.SplitContainerRowsFilter = new System.Windows.Forms.SplitContainer();
            this._rowsTreeControl = new CnQvAxisTreeControl();
            this._filterTreeControl = new CnFilterTreeControl();
            this._propertiesControl = new CnProperties();
            this._searchControl = new CnNavigationPaneSearchControl();
            this.mPanelHeader = new CnPanel();
            this.LabelHeaderText = new CnLabel();
            this.mLabelHeaderIcon = new CnLabel();
            this._contextMenuStripAvailables = new CnContextMenu();
            this._contextMenuStripRowsCols = new CnContextMenu();
            this._contextMenuStripMenuFilter = new CnContextMenu();
            this.sourceSelectionPanel = new CnPanel();
            this._dataSourceComboBox = new CnDataSourceComboBox();
            this._dataSourceComboBoxLabel = new CnLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.findLabel = new CnLabel();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer_Trees_Properties)).BeginInit();
            this.SplitContainer_Trees_Properties.Panel1.SuspendLayout();
            this.SplitContainer_Trees_Properties.Panel2.SuspendLayout();
            this.SplitContainer_Trees_Properties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer_Trees)).BeginInit();
            this.SplitContainer_Trees.Panel1.SuspendLayout();
            this.SplitContainer_Trees.Panel2.SuspendLayout();
            this.SplitContainer_Trees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerRightTrees)).BeginInit();
            this.SplitContainerRightTrees.Panel1.SuspendLayout();
            this.SplitContainerRightTrees.Panel2.SuspendLayout();
            this.SplitContainerRightTrees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerRowsFilter)).BeginInit();
            this.SplitContainerRowsFilter.Panel1.SuspendLayout();
            this.SplitContainerRowsFilter.Panel2.SuspendLayout();
            this.SplitContainerRowsFilter.SuspendLayout();
            this.mPanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataSourceComboBox)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainer_Trees_Properties
            // 
            this.SplitContainer_Trees_Properties.BackColor = System.Drawing.Color.Transparent;
            this.SplitContainer_Trees_Properties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer_Trees_Properties.Location = new System.Drawing.Point(0, 86);
            this.SplitContainer_Trees_Properties.MinimumSize = new System.Drawing.Size(200, 200);
            this.SplitContainer_Trees_Properties.Name = "SplitContainer_Trees_Properties";
            // 
            // SplitContainer_Trees_Properties.Panel1
            // 
            this.SplitContainer_Trees_Properties.Panel1.AccessibleName = "";
            this.SplitContainer_Trees_Properties.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.SplitContainer_Trees_Properties.Panel1.Controls.Add(this.SplitContainer_Trees);
            this.SplitContainer_Trees_Properties.Panel1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 3);
            this.SplitContainer_Trees_Properties.Panel1MinSize = 50;
            // 
            // SplitContainer_Trees_Properties.Panel2
            // 
            this.SplitContainer_Trees_Properties.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.SplitContainer_Trees_Properties.Panel2.Controls.Add(this._propertiesControl);
            this.SplitContainer_Trees_Properties.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.SplitContainer_Trees_Properties.Panel2MinSize = 50;
            this.SplitContainer_Trees_Properties.Size = new System.Drawing.Size(598, 425);
            this.SplitContainer_Trees_Properties.SplitterDistance = 418;
            this.SplitContainer_Trees_Properties.TabIndex = 2;
            // 
            // SplitContainer_Trees
            // 
            this.SplitContainer_Trees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer_Trees.Location = new System.Drawing.Point(5, 0);
            this.SplitContainer_Trees.Name = "SplitContainer_Trees";
            // 
            // SplitContainer_Trees.Panel1
            // 
            this.SplitContainer_Trees.Panel1.Controls.Add(this._availablesTreeControl);
            // 
            // SplitContainer_Trees.Panel2
            // 
            this.SplitContainer_Trees.Panel2.Controls.Add(this.SplitContainerRightTrees);
            this.SplitContainer_Trees.Size = new System.Drawing.Size(408, 422);
            this.SplitContainer_Trees.SplitterDistance = 202;
            this.SplitContainer_Trees.TabIndex = 0;
            // 
            // _availablesTreeControl
            // 
            this._availablesTreeControl.BicsFactory = null;
            this._availablesTreeControl.CommandProcessor = null;
            this._availablesTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._availablesTreeControl.HeaderBackColor = System.Drawing.Color.Transparent;
            this._availablesTreeControl.HeaderText = "Availables";
            this._availablesTreeControl.HighlightText = "";
            this._availablesTreeControl.HighlightTextAutoExpand = false;
            this._availablesTreeControl.IconHeaderLeftVisible = true;
            this._availablesTreeControl.ID = null;
            this._availablesTreeControl.KeyTextDisplay = default(CoeKeyTextDisplay);
            this._availablesTreeControl.LimitValuesFetched = 5;
            this._availablesTreeControl.LoadOnDemand = false;
            this._availablesTreeControl.Location = new System.Drawing.Point(0, 0);
            this._availablesTreeControl.MaQueryView = null;
            this._availablesTreeControl.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._availablesTreeControl.Name = "_availablesTreeControl";
            this._availablesTreeControl.QueryView = null;
            this._availablesTreeControl.RedrawNecessary = false;
            this._availablesTreeControl.ShowAllHierarchies = false;
            this._availablesTreeControl.ShowDataSourceAsNode = false;
            this._availablesTreeControl.ShowSeparators = false;
            this._availablesTreeControl.ShowValidToInHierarchyText = false;
            this._availablesTreeControl.SimpleMode = false;
            this._availablesTreeControl.Size = new System.Drawing.Size(202, 422);
            this._availablesTreeControl.TabIndex = 0;
            this._availablesTreeControl.TextHeaderVisible = false;
            this._availablesTreeControl.ValuesFetchedLimited = false;
            this._availablesTreeControl.TreeDoubleClicked += new CnTreeControl.TreeDoubleClickDelegate(this.TreeControl_DoubleClicked);
            this._availablesTreeControl.NodesUpdated += new CnTreeControl.NodesUpdatedDelegate(this.TreeControl_NodesUpdated);
            // 
            // SplitContainerRightTrees
            // 
            this.SplitContainerRightTrees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerRightTrees.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerRightTrees.Name = "SplitContainerRightTrees";
            this.SplitContainerRightTrees.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainerRightTrees.Panel1
            // 
            this.SplitContainerRightTrees.Panel1.Controls.Add(this._columnsTreeControl);
            // 
            // SplitContainerRightTrees.Panel2
            // 
            this.SplitContainerRightTrees.Panel2.Controls.Add(this.SplitContainerRowsFilter);
            this.SplitContainerRightTrees.Size = new System.Drawing.Size(202, 422);
            this.SplitContainerRightTrees.SplitterDistance = 123;
            this.SplitContainerRightTrees.TabIndex = 0;
            // 
            // _columnsTreeControl
            // 
            this._columnsTreeControl.BicsFactory = null;
            this._columnsTreeControl.CommandProcessor = null;
            this._columnsTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._columnsTreeControl.EnableSwapAxisButton = false;
            this._columnsTreeControl.HeaderBackColor = System.Drawing.Color.Transparent;
            this._columnsTreeControl.HeaderText = "Columns";
            this._columnsTreeControl.HighlightText = "";
            this._columnsTreeControl.HighlightTextAutoExpand = false;
            this._columnsTreeControl.IconHeaderLeftVisible = true;
            this._columnsTreeControl.ID = null;
            this._columnsTreeControl.KeyTextDisplay = default(CoeKeyTextDisplay);
            this._columnsTreeControl.LimitValuesFetched = 5;
            this._columnsTreeControl.LoadOnDemand = false;
            this._columnsTreeControl.Location = new System.Drawing.Point(0, 0);
            this._columnsTreeControl.MaQueryView = null;
            this._columnsTreeControl.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._columnsTreeControl.Name = "_columnsTreeControl";
            this._columnsTreeControl.QvAxis = null;
            this._columnsTreeControl.RedrawNecessary = false;
            this._columnsTreeControl.ShowSwapAxesButton = false;
            this._columnsTreeControl.ShowValidToInHierarchyText = false;
            this._columnsTreeControl.SimpleMode = false;
            this._columnsTreeControl.Size = new System.Drawing.Size(202, 123);
            this._columnsTreeControl.TabIndex = 0;
            this._columnsTreeControl.TextHeaderVisible = false;
            this._columnsTreeControl.ValuesFetchedLimited = false;
            this._columnsTreeControl.TreeDoubleClicked += new CnTreeControl.TreeDoubleClickDelegate(this.TreeControl_DoubleClicked);
            // 
            // SplitContainerRowsFilter
            // 
            this.SplitContainerRowsFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SplitContainerRowsFilter.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerRowsFilter.Name = "SplitContainerRowsFilter";
            this.SplitContainerRowsFilter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainerRowsFilter.Panel1
            // 
            this.SplitContainerRowsFilter.Panel1.Controls.Add(this._rowsTreeControl);
            // 
            // SplitContainerRowsFilter.Panel2
            // 
            this.SplitContainerRowsFilter.Panel2.Controls.Add(this._filterTreeControl);
            this.SplitContainerRowsFilter.Size = new System.Drawing.Size(202, 295);
            this.SplitContainerRowsFilter.SplitterDistance = 131;
            this.SplitContainerRowsFilter.TabIndex = 0;
            // 
            // _rowsTreeControl
            // 
            this._rowsTreeControl.BicsFactory = null;
            this._rowsTreeControl.CommandProcessor = null;
            this._rowsTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rowsTreeControl.EnableSwapAxisButton = false;
            this._rowsTreeControl.HeaderBackColor = System.Drawing.Color.Transparent;
            this._rowsTreeControl.HeaderText = "Rows";
            this._rowsTreeControl.HighlightText = "";
            this._rowsTreeControl.HighlightTextAutoExpand = false;
            this._rowsTreeControl.IconHeaderLeftVisible = true;
            this._rowsTreeControl.ID = null;
            this._rowsTreeControl.KeyTextDisplay = default(CoeKeyTextDisplay);
            this._rowsTreeControl.LimitValuesFetched = 5;
            this._rowsTreeControl.LoadOnDemand = false;
            this._rowsTreeControl.Location = new System.Drawing.Point(0, 0);
            this._rowsTreeControl.MaQueryView = null;
            this._rowsTreeControl.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._rowsTreeControl.Name = "_rowsTreeControl";
            this._rowsTreeControl.QvAxis = null;
            this._rowsTreeControl.RedrawNecessary = false;
            this._rowsTreeControl.ShowSwapAxesButton = false;
            this._rowsTreeControl.ShowValidToInHierarchyText = false;
            this._rowsTreeControl.SimpleMode = false;
            this._rowsTreeControl.Size = new System.Drawing.Size(202, 131);
            this._rowsTreeControl.TabIndex = 0;
            this._rowsTreeControl.TextHeaderVisible = false;
            this._rowsTreeControl.ValuesFetchedLimited = false;
            this._rowsTreeControl.TreeDoubleClicked += new CnTreeControl.TreeDoubleClickDelegate(this.TreeControl_DoubleClicked);
            // 
            // _filterTreeControl
            // 
            this._filterTreeControl.BicsFactory = null;
            this._filterTreeControl.CommandProcessor = null;
            this._filterTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._filterTreeControl.HeaderBackColor = System.Drawing.Color.Transparent;
            this._filterTreeControl.HeaderText = "Filter";
            this._filterTreeControl.HighlightText = "";
            this._filterTreeControl.HighlightTextAutoExpand = false;
            this._filterTreeControl.IconHeaderLeftVisible = true;
            this._filterTreeControl.ID = null;
            this._filterTreeControl.KeyTextDisplay = default(CoeKeyTextDisplay);
            this._filterTreeControl.LimitValuesFetched = 5;
            this._filterTreeControl.LoadOnDemand = false;
            this._filterTreeControl.Location = new System.Drawing.Point(0, 0);
            this._filterTreeControl.MaQueryView = null;
            this._filterTreeControl.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._filterTreeControl.Name = "_filterTreeControl";
            this._filterTreeControl.QueryView = null;
            this._filterTreeControl.RedrawNecessary = false;
            this._filterTreeControl.ShowValidToInHierarchyText = false;
            this._filterTreeControl.SimpleMode = false;
            this._filterTreeControl.Size = new System.Drawing.Size(202, 160);
            this._filterTreeControl.TabIndex = 0;
            this._filterTreeControl.TextHeaderVisible = false;
            this._filterTreeControl.ValuesFetchedLimited = false;
            this._filterTreeControl.TreeDoubleClicked += new CnTreeControl.TreeDoubleClickDelegate(this.TreeControl_DoubleClicked);
            // 
            // _propertiesControl
            // 
            this._propertiesControl.BackColor = System.Drawing.Color.Transparent;
            this._propertiesControl.CommandProcessor = null;
            this._propertiesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._propertiesControl.Location = new System.Drawing.Point(0, 0);
            this._propertiesControl.Margin = new System.Windows.Forms.Padding(0);
            this._propertiesControl.Name = "_propertiesControl";
            this._propertiesControl.RedrawNecessary = false;
            this._propertiesControl.Size = new System.Drawing.Size(171, 422);
            this._propertiesControl.TabIndex = 0;
            // 
            // _searchControl
            // 
            this._searchControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._searchControl.BackColor = System.Drawing.Color.Transparent;
            this._searchControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._searchControl.Location = new System.Drawing.Point(59, 30);
            this._searchControl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this._searchControl.MinimumSize = new System.Drawing.Size(80, 0);
            this._searchControl.Name = "_searchControl";
            this._searchControl.Size = new System.Drawing.Size(534, 24);
            this._searchControl.TabIndex = 5;
            // 
            // mPanelHeader
            // 
            this.mPanelHeader.Controls.Add(this.LabelHeaderText);
            this.mPanelHeader.Controls.Add(this.mLabelHeaderIcon);
            this.mPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.mPanelHeader.Name = "mPanelHeader";
            this.mPanelHeader.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.mPanelHeader.Size = new System.Drawing.Size(598, 29);
            this.mPanelHeader.TabIndex = 0;
            this.mPanelHeader.Visible = false;
            // 
            // LabelHeaderText
            // 
            this.LabelHeaderText.BackColor = System.Drawing.Color.Transparent;
            this.LabelHeaderText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelHeaderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelHeaderText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelHeaderText.ImageListKey = "";
            this.LabelHeaderText.Location = new System.Drawing.Point(29, 0);
            this.LabelHeaderText.Name = "LabelHeaderText";
            this.LabelHeaderText.Size = new System.Drawing.Size(569, 29);
            this.LabelHeaderText.TabIndex = 1;
            this.LabelHeaderText.Text = "Header";
            this.LabelHeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelHeaderText.TextKey = "";
            // 
            // mLabelHeaderIcon
            // 
            this.mLabelHeaderIcon.BackColor = System.Drawing.Color.Transparent;
            this.mLabelHeaderIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.mLabelHeaderIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelHeaderIcon.ImageListKey = "General.bobj16";
            this.mLabelHeaderIcon.Location = new System.Drawing.Point(5, 0);
            this.mLabelHeaderIcon.Margin = new System.Windows.Forms.Padding(0);
            this.mLabelHeaderIcon.Name = "mLabelHeaderIcon";
            this.mLabelHeaderIcon.Size = new System.Drawing.Size(24, 29);
            this.mLabelHeaderIcon.TabIndex = 0;
            this.mLabelHeaderIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelHeaderIcon.TextKey = "";
            this.mLabelHeaderIcon.Visible = false;
            // 
            // sourceSelectionPanel
            // 
            this.sourceSelectionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.sourceSelectionPanel.Location = new System.Drawing.Point(0, 29);
            this.sourceSelectionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sourceSelectionPanel.Name = "sourceSelectionPanel";
            this.sourceSelectionPanel.Padding = new System.Windows.Forms.Padding(5);
            this.sourceSelectionPanel.Size = new System.Drawing.Size(598, 31);
            this.sourceSelectionPanel.TabIndex = 2;
            // 
            // _dataSourceComboBox
            // 
            this._dataSourceComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this._dataSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._dataSourceComboBox.AutoCompleteMode = dramevel.ip.bi.pioneer.controls.CommonControls.AutoCompleteMode.None;
            this._dataSourceComboBox.ControlCommandProcessor = null;
            this._dataSourceComboBox.DisableCommand = false;
            this._dataSourceComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dataSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._dataSourceComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dataSourceComboBox.Location = new System.Drawing.Point(59, 3);
            this._dataSourceComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this._dataSourceComboBox.MinimumSize = new System.Drawing.Size(80, 21);
            this._dataSourceComboBox.ModelApplication = null;
            this._dataSourceComboBox.Name = "_dataSourceComboBox";
            this._dataSourceComboBox.Size = new System.Drawing.Size(534, 21);
            this._dataSourceComboBox.TabIndex = 3;
            this._dataSourceComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // _dataSourceComboBoxLabel
            // 
            this._dataSourceComboBoxLabel.AutoSize = true;
            this._dataSourceComboBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dataSourceComboBoxLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this._dataSourceComboBoxLabel.ImageListKey = "";
            this._dataSourceComboBoxLabel.Location = new System.Drawing.Point(5, 0);
            this._dataSourceComboBoxLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this._dataSourceComboBoxLabel.MinimumSize = new System.Drawing.Size(0, 21);
            this._dataSourceComboBoxLabel.Name = "_dataSourceComboBoxLabel";
            this._dataSourceComboBoxLabel.Size = new System.Drawing.Size(48, 27);
            this._dataSourceComboBoxLabel.TabIndex = 2;
            this._dataSourceComboBoxLabel.Text = "View for:";
            this._dataSourceComboBoxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._dataSourceComboBoxLabel.TextKey = "lbl.selector.ViewFor";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._dataSourceComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._searchControl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this._dataSourceComboBoxLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.findLabel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(598, 57);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // findLabel
            // 
            this.findLabel.AutoSize = true;
            this.findLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.findLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.findLabel.ImageListKey = "";
            this.findLabel.Location = new System.Drawing.Point(5, 27);
            this.findLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.findLabel.Name = "findLabel";
            this.findLabel.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.findLabel.Size = new System.Drawing.Size(48, 30);
            this.findLabel.TabIndex = 4;
            this.findLabel.Text = "Find:";
            this.findLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.findLabel.TextKey = "lbl.selector.Find2";
            // 
            // CnNavigationPane
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.SplitContainer_Trees_Properties);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.mPanelHeader);
            this.MinimumSize = new System.Drawing.Size(200, 2);
            this.Name = "CnNavigationPane";
            this.Size = new System.Drawing.Size(598, 511);
            this.Load += new System.EventHandler(this.CnNavigationPane_Load);
            this.SplitContainer_Trees_Properties.Panel1.ResumeLayout(false);
            this.SplitContainer_Trees_Properties.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer_Trees_Properties)).EndInit();
            this.SplitContainer_Trees_Properties.ResumeLayout(false);
            this.SplitContainer_Trees.Panel1.ResumeLayout(false);
            this.SplitContainer_Trees.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer_Trees)).EndInit();
            this.SplitContainer_Trees.ResumeLayout(false);
            this.SplitContainerRightTrees.Panel1.ResumeLayout(false);
            this.SplitContainerRightTrees.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerRightTrees)).EndInit();
            this.SplitContainerRightTrees.ResumeLayout(false);
            this.SplitContainerRowsFilter.Panel1.ResumeLayout(false);
            this.SplitContainerRowsFilter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerRowsFilter)).EndInit();
            this.SplitContainerRowsFilter.ResumeLayout(false);
            this.mPanelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataSourceComboBox)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
