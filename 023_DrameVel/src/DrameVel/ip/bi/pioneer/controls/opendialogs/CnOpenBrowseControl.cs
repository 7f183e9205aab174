/*
 * Provides a WinForms browse-and-search panel for an open or save dialog. It has a search tab and
 * one tab per object view that the browsing model supports, plus an optional leaf-type filter
 * strip. Most user actions are not handled in place: search, sort, tab switches and filter changes
 * become a CnOpenDialogsCommand run through ControlCommandProcessor, which calls
 * ProcessingFinishedHandler, and that method dispatches to the real handlers. Assigning
 * BrowsingModel sets _modelChanged and re-runs the load routine, which rebuilds tabs, column
 * headers and key hooks. Selections in the result list or a tree are passed outward through
 * SelectionChanged, and Enter or Escape become EnterPressed or EscPressed.
 * ContextDeserializedHandler restores a list or tree selection from a CnOpenView context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BiControls.OpenDialogs;
using BiControls.OpenDialogs.BrowsingModel;
using BiControls.Utils;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.selector;
using DrameVel.Cof.Interfaces.Logging;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    /// <summary>
    /// The public handlers near the end receive command results and deserialized commands or
    /// contexts from the command processor and turn them back into UI changes.
    /// </summary>
    public class CnOpenBrowseControl : CnBaseControl, ICnCommandEnabledControl
    {
        /// <summary>
        /// Assigned once in the constructor; the search panel is used through this interface to
        /// read and set search arguments, to focus its text box and to refresh from a new model.
        /// </summary>
        private readonly ICnSearchPanel _searchPanel;
        /// <summary>
        /// -1 means no tab index has been processed yet. DataSourceTabControl_TabIndexChanged drops
        /// an index equal to this value, so the load routine resets it to make the next selection
        /// send a command even if the index number is the same.
        /// </summary>
        private int _lastSelectedTabIndex = -1;
        /// <summary>
        /// Set by the BrowsingModel setter and cleared by the load routine once it has rebuilt the
        /// layout. Later Load calls with no new model therefore only refresh the current tab.
        /// </summary>
        private bool _modelChanged = false;
        
        /// <summary>
        /// Height returned by _leafTypeFilter.Render. ProcessTabIndexChange reuses it when it shows
        /// the filter again. It stays 0 until Render has run.
        /// </summary>
        private int _radioButtonPanelHeight;

        #region events

        /// <summary>
        /// Carries the selected CoOpenTreeNode, or a null node when the selection is cleared;
        /// SearchResultSelectionChangedHandler passes null instead of an args object when the
        /// result list has no selection.
        /// </summary>
        public event EventHandler<EventArgs<CoOpenTreeNode>> SelectionChanged;

        /// <summary>
        /// Raised for Return from child key handlers and for double clicks, which are turned into a
        /// synthetic Return key event.
        /// </summary>
        public event EventHandler<KeyEventArgs> EnterPressed;

        public event EventHandler<KeyEventArgs> EscPressed;

        #endregion

        #region constructor

        /// <summary>
        /// The model is passed only to the search panel; the BrowsingModel property is not set
        /// here, so tabs and columns are built once a caller assigns it.
        /// </summary>
        public CnOpenBrowseControl(IBrowsingModel model)
        {
            InitializeComponent();

            var searchPanel = new CnSearchPanelVersion2(model)
            {
                SearchLabelText = CoLanguageOptions.GetLocalizedText("lbl.openDsSearch", "Search for"),
                Dock = DockStyle.Fill,
                AutoSize = true
            };

            // The container has a fixed height and the panel fills it.
            _searchPanelContainer.Height = 26;
            _searchPanelContainer.Controls.Add(searchPanel);
            _searchPanel = searchPanel;
            // A search click goes through SearchButton_Click, which wraps the arguments in a
            // Search command rather than searching directly.
            _searchPanel.SearchButtonClicked += SearchButton_Click;
            // Escape from the search panel reuses the key handler, which maps the key code to
            // EscPressed.
            _searchPanel.EscapeButtonClicked += ChildControl_KeyDown;

            _searchResultListView.SmallImageList = CoSharedImageList.GetImageList(CoSharedImageList.ImageSizesEnum.Image16x16);
            // SearchHandler, SearchResultSortHandler and NextHandler cast this sorter to
            // CnListViewColumnSorterBase, so any replacement must derive from it.
            _searchResultListView.ListViewItemSorter = new CnListViewCurrentCultureIgnoreCaseColumnSorter();
            SizeChanged += CnOpenBrowseControl_SizeChanged;
            // Subscribes through WeakEventManager, so the panel does not keep a strong reference
            // to this control through the handler. The event is looked up by the name string,
            // which must match the panel's event exactly.
            System.Windows.WeakEventManager<CnSearchPanelVersion2, EventArgs>.AddHandler(searchPanel, "DeleteClicked", SearchPanelOnDeleteClicked);
        }

        /// <summary>
        /// The delete button empties the result list and reports a null node so listeners drop the
        /// previous selection.
        /// </summary>
        private void SearchPanelOnDeleteClicked(object sender, EventArgs e)
        {
            _searchResultListView.Items.Clear();
            SelectionChanged?.Invoke(this, new EventArgs<CoOpenTreeNode>(null));
        }

        /// <summary>
        /// Delete and F2 act only when a model is set and allows modification. Each menu handler
        /// reads the list selection itself, so null event args are enough. SearchHandler attaches
        /// this handler only for models that can modify objects.
        /// </summary>
        private void SearchResultListView_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete) && BrowsingModel != null && BrowsingModel.CanModifyObjects())
            {
                DeleteMenuItem_Click(sender, null);
                e.Handled = true;
            }
            if ((e.KeyCode == Keys.F2) && BrowsingModel != null && BrowsingModel.CanModifyObjects())
            {
                RenameMenuItem_Click(sender, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Column resizing needs no model, so the helper is created with null.
        /// </summary>
        private void CnOpenBrowseControl_SizeChanged(object sender, EventArgs e)
        {
            new CnOpenControlsHelper(null).ResizeListViewColumns(_searchResultListView);
        }
        #endregion

        #region initialisation

        /// <summary>
        /// The value is stored on _treeFilterControl, not in a field of this class.
        /// </summary>
        public IBrowsingModel BrowsingModel
        {
            get { return _treeFilterControl.BrowsingModel; }
            set
            {
                // Assigning the same instance returns early, so no rebuild runs.
                if (ReferenceEquals(_treeFilterControl.BrowsingModel, value)) return;
                if (value != null)
                    BrowsingModelHelper.SetRuntimeId(value.SystemInfo);
                // For a non-null model the runtime id is pushed from its SystemInfo before the
                // change is logged and stored.
                TraceLog.Debug($"BM: Changed to new value: {value}");
                // The flag makes the load routine below do a full rebuild instead of just
                // refreshing the current tab.
                _modelChanged = true;
                _treeFilterControl.BrowsingModel = value;
                if (value != null)
                {
                    var dialog = ParentForm as CnOpenBrowseDialog;
                    // The Equals check skips the assignment when the parent dialog already holds
                    // an equal model.
                    if (dialog != null && !Equals(value, dialog.CurrentBrowsingModel))
                        dialog.CurrentBrowsingModel = value;
                }

                // Called directly so a new model takes effect at once, even after the Load event
                // has already fired.
                CnOpenBrowseControl_Load(null, null);
            }
        }

        /// <summary>
        /// Runs on Load and after each model change. Outside the designer it first refreshes a
        /// dirty current tab. The full rebuild runs only when the model changed and has a
        /// SystemInfo. A model with a BrowsingObjectView gets the tabbed layout; any other model
        /// gets a bare result list under the search panel.
        /// </summary>
        private void CnOpenBrowseControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                RefreshCurrentTab();
            }
            if (DesignMode ||
                !_modelChanged ||
                BrowsingModel?.SystemInfo == null)
                return;

            // The flag is cleared before rebuilding, so another call during the rebuild will not
            // start a second one.
            _modelChanged = false;
            _lastSelectedTabIndex = -1;
            var openControlsHelper = new CnOpenControlsHelper(BrowsingModel);
            openControlsHelper.InitListViewColumns(_searchResultListView);

            _searchPanel.UpdateFromBrowsingModel(BrowsingModel);

            // Tabbed layout: Clear removes the designer's Folders page, and the search tab is
            // re-added first so it sits at index 0, which CnOpenBrowseControl_VisibleChanged
            // relies on.
            if (!string.IsNullOrEmpty(BrowsingModel.BrowsingObjectView))
            {
                _datasourceTabControl.SelectedIndexChanged += DataSourceTabControl_TabIndexChanged;
                _datasourceTabControl.TabPages.Clear();
                _datasourceTabControl.TabPages.Add(_searchTabPage);
                foreach (var objectView in
                    BrowsingModel.GetSupportedObjectViews(BrowsingModes.OpenDocument))
                {
                    // The view key goes into Tag and Name. ProcessTabIndexChange reads Tag when
                    // the tab is first opened to pick the tree's object view.
                    var objectView_KeyDisplayText = new CnKeyDisplayText(objectView);
                    var tabPage = new TabPage(objectView_KeyDisplayText.ToString())
                    {
                        BackColor = SystemColors.Window, Padding = new Padding(2, 3, 3, 3), Tag = objectView_KeyDisplayText.Key, Name = objectView_KeyDisplayText.Key
                    };

                    // Trees are created empty. They get a model and an object view the first time
                    // their tab is selected, when ObjectView is still null.
                    var openTreeControl = new CnOpenTreeControl
                    {
                        Dock = DockStyle.Fill
                    };
                    openTreeControl.TreeView.DoubleClick += OpenTreeControl_DoubleClick;
                    openTreeControl.TreeView.KeyDown += ChildControl_KeyDown;

                    openTreeControl.SelectionChanged += TreeFilterControl_SelectionChanged;
                    tabPage.Controls.Add(openTreeControl);
                    _datasourceTabControl.TabPages.Add(tabPage);
                    // Each tree and its multi-column view share this control's command processor,
                    // so their commands come back through the same processor.
                    openTreeControl.InitializeCommandsHandler(ControlCommandProcessor);
                    openTreeControl.MultiColumnTreeView.InitializeCommandsHandler(ControlCommandProcessor);
                    openTreeControl.ControlCommandProcessor = ControlCommandProcessor;
                    openTreeControl.MultiColumnTreeView.ControlCommandProcessor = ControlCommandProcessor;

                    // The direct parent is checked here (not ParentForm), and only a CnBaseDialog
                    // parent gets the tree registered.
                    if (Parent is CnBaseDialog dialog)
                        dialog.RegisterCommandEnabledControls(openTreeControl);
                }

                // The filter strip appears only when the model supports leaf filtering with more
                // than one leaf type. For example, Height 512 and a rendered strip of 45 leave the
                // tab control 512 - (45 + 10) = 457 high.
                if (BrowsingModel.SupportsLeafTypeFilter() && BrowsingModel.GetSupportedLeafTypes().Length > 1)
                {
                    _leafTypeFilterContainer.Visible = true;
                    _radioButtonPanelHeight = _leafTypeFilter.Render(BrowsingModel);
                    _datasourceTabControl.Height = Height - (_radioButtonPanelHeight + 10);
                    // The filter's initial selection is applied to the model before any tree
                    // loads.
                    BrowsingModel.SetFilterLeafTypes(_leafTypeFilter.GetSelectedLeafTypes());
                    // Removing before adding keeps a single subscription across repeated rebuilds.
                    _leafTypeFilter.SelectionChanged -= LeafTypeFilter_SelectionChanged;
                    _leafTypeFilter.KeyDown -= LeafTypeFilter_KeyDown;
                    _leafTypeFilter.SelectionChanged += LeafTypeFilter_SelectionChanged;
                    _leafTypeFilter.KeyDown += LeafTypeFilter_KeyDown;
                }
                else
                {
                    _leafTypeFilterContainer.Visible = false;
                    _datasourceTabControl.Height = Height;
                }

                // The localized title is set on the search tab, which is found by reference.
                _datasourceTabControl.TabPages[_datasourceTabControl.TabPages.IndexOf(_searchTabPage)].Text = CoLanguageOptions.GetLocalizedText("ttt.openDsSearchTab", "Search");

                // PropertyNames must have at least two entries, because indexes 0 and 1 are read
                // without a check; a third name fills the technical column. The width is split
                // evenly after 25 pixels are reserved: a 572-pixel list with three names gives
                // (572 - 25) / 3 = 182 per column, truncated.
                List<string> searchResultNames = BrowsingModel.PropertyNames;
                var columnWidth = (int)((double)(_searchResultListView.Width - 25) / searchResultNames.Count);
                nameColumnHeader.Text = searchResultNames[0];
                nameColumnHeader.Width = columnWidth;
                typeColumnHeader.Text = searchResultNames[1];
                typeColumnHeader.Width = columnWidth;
                if (searchResultNames.Count > 2)
                {
                    techColumnHeader.Text = searchResultNames[2];
                    techColumnHeader.Width = columnWidth;
                }
            }
            else
            {
                // Layout without tabs: the tab container is removed and the list and search panel
                // sit directly on this control. The list is 40 pixels shorter than the control, so
                // 512 gives 472, leaving room for the panel docked at the top.
                Controls.Clear();
                Controls.Add(_searchResultListView);
                _searchResultListView.Dock = DockStyle.None;
                _searchResultListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;;
                _searchResultListView.Height = Height - 40;
                _searchResultListView.Width = Width - 4;
                _searchResultListView.Margin = new Padding(3, 3, 3, 3);
                Controls.Add(_searchPanelContainer);
                _searchPanelContainer.Dock = DockStyle.Top;
            }

            // KeyDown is re-hooked on every direct child. Removing first means repeated loads
            // leave one weak subscription per control rather than several.
            foreach (var errorLabel in Controls)
            {
                System.Windows.WeakEventManager<Control, KeyEventArgs>.RemoveHandler((Control)errorLabel, "KeyDown", ChildControl_KeyDown);
                System.Windows.WeakEventManager<Control, KeyEventArgs>.AddHandler((Control)errorLabel, "KeyDown", ChildControl_KeyDown);
            }

            // The same remove-then-add hook is applied to the controls nested inside the result
            // list.
            foreach (var errorLabel in _searchResultListView.Controls)
            {
                System.Windows.WeakEventManager<Control, KeyEventArgs>.RemoveHandler((Control)errorLabel, "KeyDown", ChildControl_KeyDown);
                System.Windows.WeakEventManager<Control, KeyEventArgs>.AddHandler((Control)errorLabel, "KeyDown", ChildControl_KeyDown);
            }

            // The control itself and the result list are re-hooked in the same remove-then-add
            // way.
            System.Windows.WeakEventManager<CnOpenBrowseControl, KeyEventArgs>.RemoveHandler(this, "KeyDown", ChildControl_KeyDown);
            System.Windows.WeakEventManager<CnListView, KeyEventArgs>.RemoveHandler(_searchResultListView, "KeyDown", ChildControl_KeyDown);
            System.Windows.WeakEventManager<CnOpenBrowseControl, KeyEventArgs>.AddHandler(this, "KeyDown", ChildControl_KeyDown);
            System.Windows.WeakEventManager<CnListView, KeyEventArgs>.AddHandler(_searchResultListView, "KeyDown", ChildControl_KeyDown);

        }
  


        /// <summary>
        /// Leaf types travel in the command as a List&lt;string&gt; of names, which
        /// ProcessingFinishedHandler casts back and ProcessLeafFilterSelection resolves again.
        /// </summary>
        private void LeafTypeFilter_SelectionChanged(OsNodeTypeLeaf[] selectedNodeTypes)
        {
            var nodeTypeStrings = selectedNodeTypes.Select(leaf => leaf.getName()).ToList();

            ExecuteCommand(CnOpenDialogsCommand.ActionEnum.LeafFilterSelectionChanged, nodeTypeStrings);
        }

        /// <summary>
        /// Only Return reacts. The Enter action ignores the names it carries and re-runs a search
        /// with the panel's current arguments.
        /// </summary>
        private void LeafTypeFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            
            var nodeTypeStrings = _leafTypeFilter.GetSelectedLeafTypes().Select(leaf => leaf.getName()).ToList();

            ExecuteCommand(CnOpenDialogsCommand.ActionEnum.LeafFilterEnterPressed, nodeTypeStrings);
        }

        /// <summary>
        /// Turns the names back into leaf types through OsNodeType.get. Models that are not
        /// IBicsObjectsBrowsingModel are left alone. An unchanged selection returns early so the
        /// trees are not reloaded.
        /// </summary>
        private void ProcessLeafFilterSelection(IReadOnlyList<string> selectedNodeTypesAsStrings)
        {
            var numberOfStrings = selectedNodeTypesAsStrings.Count;
            var selectedNodeTypes = new OsNodeTypeLeaf[numberOfStrings];

            for (var i = 0; i < numberOfStrings; i++)
            {
                selectedNodeTypes[i] = (OsNodeTypeLeaf)OsNodeType.get(selectedNodeTypesAsStrings[i]);
            }

            if (!(BrowsingModel is IBicsObjectsBrowsingModel bicsBrowsingModel))
            {
                return;
            }

            var oldLeafSelection = bicsBrowsingModel.GetFilterLeafTypes(true);
            if (bicsBrowsingModel.SameLeafSelection(oldLeafSelection, selectedNodeTypes))
            {
                return;
            }
            
            BrowsingModel.SetFilterLeafTypes(selectedNodeTypes);

            // Each tab whose first control is a tree gets the new selection. On the search tab the
            // first control is the search panel container, so that tab is skipped.
            foreach (var tabPageControl in _datasourceTabControl.TabPages)
            {
                if (!(((TabPage) tabPageControl).Controls[0] is CnOpenTreeControl tabPageTreeControl))
                    continue;
                
                tabPageTreeControl.UpdateLeafTypeSelection(selectedNodeTypes);
            }
        }

        /// <summary>
        /// -1 appears while RefreshCurrentTab clears the selection and is ignored, as is an index
        /// already handled. A new index is sent as a TabSelectionChanged command rather than
        /// processed here.
        /// </summary>
        private void DataSourceTabControl_TabIndexChanged(object sender, EventArgs e)
        {
            if (_datasourceTabControl.SelectedIndex == -1) return;
            if (_lastSelectedTabIndex == _datasourceTabControl.SelectedIndex) return;
            _lastSelectedTabIndex = _datasourceTabControl.SelectedIndex;
            ExecuteCommand(CnOpenDialogsCommand.ActionEnum.TabSelectionChanged, _lastSelectedTabIndex);
        }

        /// <summary>
        /// Returns the first tree on the selected tab, or null for the search tab or when no tab is
        /// selected.
        /// </summary>
        private CnOpenTreeControl GetSelectedTreeControl()
        {
            
            var selectedTab = _datasourceTabControl.SelectedTab;
            return selectedTab?.Controls.OfType<CnOpenTreeControl>().FirstOrDefault();

        }

        /// <summary>
        /// An index beyond the current tab count is logged at verbose level and ignored.
        /// </summary>
        private void ProcessTabIndexChange(int selectedIndex)
        {
            if (selectedIndex >= _datasourceTabControl.TabPages.Count)
            {
                CoLogger.Write(
               $"Cannot process tab index changed as selected index {selectedIndex} is out of range. Tab count: {_datasourceTabControl.TabPages.Count}",
               CoLogger.Severity.Verbose);

                return;
            }

            var tabPage = _datasourceTabControl.TabPages[selectedIndex];
            _datasourceTabControl.SelectedTab = tabPage;
            // Null for the search tab, whose first control is the search panel container.
            var treeControl = tabPage.Controls[0] as CnOpenTreeControl;
            if (selectedIndex != _datasourceTabControl.TabPages.IndexOf(_searchTabPage))
            {
                if (treeControl != null)
                {
                    // First visit: the tree gets this model and the view named by the tab's Tag,
                    // and then loads. A "Role" tab inside a CnSaveDialog uses the "RoleSave" view.
                    // Later visits only update the existing tree.
                    if (treeControl.ObjectView == null)
                    {

                        var tabObject = _datasourceTabControl.SelectedTab.Tag.ToString();
                        treeControl.BrowsingModel = BrowsingModel;
                        if (tabObject == "Role" && ParentForm is CnSaveDialog)
                        {
                            treeControl.SetObjectView("RoleSave");
                        }
                        else
                        {
                            treeControl.SetObjectView(tabObject);
                        }
                        treeControl.DoRefresh();

                   }
                    else
                    {
                        treeControl.UpdateTreeControl();
                    }
                }
            }

            // Listeners are told about whatever is selected on the newly active tab, whether a
            // list item or a tree node.
            TriggerSelectionChangedForActiveTab();

            // Filter visibility is recomputed for each tab. On a BW_SYSTEM the filter is hidden
            // for the "Workspaces" and "Area" views. On the search tab treeControl is null, so the
            // filter stays visible.
            if (BrowsingModel != null && BrowsingModel.SupportsLeafTypeFilter() &&
                BrowsingModel.GetSupportedLeafTypes().Length > 1)
            {
                bool showLeafTypeFilter = true;
                if (BrowsingModel?.SystemInfo?.SystemType == SystemType.BW_SYSTEM)
                {
                    if (treeControl is CnOpenTreeControl CnTreeControl)
                    {
                        if (CnTreeControl.ObjectView == "Workspaces" 
                            || (CnTreeControl.ObjectView == "Area"))
                        {
                            showLeafTypeFilter = false;
                        }
                    }
                }
                if (showLeafTypeFilter)
                {
                    _leafTypeFilterContainer.Visible = true;
                    _datasourceTabControl.Height = Height - (_radioButtonPanelHeight + 10);
                }
                else
                {
                    _leafTypeFilterContainer.Visible = false;
                    _datasourceTabControl.Height = Height;
                }
            }

        }

        /// <summary>
        /// Chooses the search-list or tree path by comparing the selected index with the search
        /// tab's index.
        /// </summary>
        internal void TriggerSelectionChangedForActiveTab()
        {
            var selectedTabIsSearchTab =
                _datasourceTabControl.SelectedIndex == _datasourceTabControl.TabPages.IndexOf(_searchTabPage);

            if (selectedTabIsSearchTab)
            {
                SearchResultSelectionChangedHandler();
            }
            else
            {
                TriggerSelectionChangedForActiveTreeControl();
            }
        }

        /// <summary>
        /// Reads the Tag of the tree's selected node, or null when nothing is selected. It goes
        /// through TreeFilterControl_SelectionChanged, so the event is raised inside a session user
        /// action with the wait cursor, as a real tree selection would be.
        /// </summary>
        private void TriggerSelectionChangedForActiveTreeControl()
        {
            var openTreeControl = _datasourceTabControl?.SelectedTab?.Controls[0] as CnOpenTreeControl;
            if (openTreeControl == null)
            {
                return;
            }

            var selectedNode = openTreeControl.MultiColumnTreeView?.SelectedNode?.Tag as CoOpenTreeNode;
            TreeFilterControl_SelectionChanged(this, new EventArgs<CoOpenTreeNode>(selectedNode));
        }

        /// <summary>
        /// Acts only when a tab is selected and the model is an IBicsObjectsBrowsingModel flagged
        /// dirty. Every tree has its model data, nodes and object view cleared, so each reloads
        /// lazily on its next visit.
        /// </summary>
        private void RefreshCurrentTab()
        {
            if (_datasourceTabControl.SelectedIndex < 0) return;

            var model = BrowsingModel as IBicsObjectsBrowsingModel;
            if (model == null || !model.IsDirty) return;

            foreach (var tabPage in _datasourceTabControl.TabPages.OfType<TabPage>())
            {
                var treeControl = tabPage.Controls.OfType<CnOpenTreeControl>().FirstOrDefault();
                if (treeControl != null)
                {
                    treeControl.BrowsingModel?.Clear();
                    treeControl.MultiColumnTreeView?.Nodes?.Clear();
                    treeControl.SetObjectView(null);
                }
            }

            try
            {
                // Setting SelectedIndex to -1 makes the SelectedTab assignment in
                // ProcessTabIndexChange a real change. Its SelectedIndexChanged event hits the -1
                // guard or the repeated-index guard, so the tab is not processed twice.
                var index = _datasourceTabControl.SelectedIndex;
                GetSelectedTreeControl()?.SetObjectView(null);
                _datasourceTabControl.SelectedIndex = -1;
                ProcessTabIndexChange(index);
            }
            finally
            {
                // IsDirty is cleared in finally, so a failed reload is not retried on every later
                // Load.
                model.IsDirty = false;
            }
        }

        /// <summary>
        /// When the control becomes visible with tab 0 (the search tab in the tabbed layout)
        /// selected, focus moves to the search text box. Nothing happens in the designer or without
        /// a session.
        /// </summary>
        private void CnOpenBrowseControl_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignMode || CnSession.Instance == null) return;
            CnSession.Instance.DoControlUserAction(this,
                                                   () =>
                                                   {
                                                       if (Visible && _datasourceTabControl.SelectedIndex == 0)
                                                           _searchPanel.SelectTextBox();

                                                   });
        }

        /// <summary>
        /// Return maps to EnterPressed and Escape to EscPressed; other keys, or keys with no
        /// subscriber, fall through unhandled. The subscriber is read when the key arrives, and the
        /// key is marked handled inside the session action.
        /// </summary>
        private void ChildControl_KeyDown(object sender, KeyEventArgs e)
        {
            var receiver = (e.KeyCode == Keys.Return) ? EnterPressed : (e.KeyCode == Keys.Escape) ? EscPressed : null;
            if (receiver == null) return;
            CnSession.Instance.DoControlUserAction(this,
                                                () =>
                                                {
                                                    receiver(sender, e);
                                                    e.Handled = true;
                                                });
        }

        /// <summary>
        /// A tree double click arrives as plain EventArgs, so a synthetic Return key event is built
        /// and EnterPressed is raised directly, with no session action.
        /// </summary>
        private void OpenTreeControl_DoubleClick(object sender, EventArgs e)
        {
            var keyEventArgs = e as KeyEventArgs ?? new KeyEventArgs(Keys.Return);

            EnterPressed?.Invoke(sender, keyEventArgs);
        }

        #endregion

        #region search

        /// <summary>
        /// The arguments are boxed as object so the ref overload can hand back the command's
        /// Parameter after execution. HasResults is then copied from that object onto the caller's
        /// instance.
        /// </summary>
        public void SearchButton_Click(object sender, CrSearchArguments args)
        {
            object parameter = args;
            ExecuteCommand(CnOpenDialogsCommand.ActionEnum.Search, ref parameter, updateParametersBack: true);
            args.HasResults = ((CrSearchArguments)parameter).HasResults;
        }

        /// <summary>
        /// Runs when a Search command finishes. An empty search string skips the model call and
        /// leaves HasResults unchanged, so only the "No results" entry is shown. Null items from
        /// the helper are skipped.
        /// </summary>
        private void SearchHandler(CrSearchArguments searchArgs)
        {
            List<CoOpenTreeNode> searchResult = null;
            if (!string.IsNullOrEmpty(searchArgs.SearchString))
            {
                searchResult = BrowsingModel.Search(searchArgs);
                searchArgs.HasResults = searchResult.Count > 0;
                _searchResultListView.Items.Clear();

                ((CnListViewColumnSorterBase)_searchResultListView.ListViewItemSorter).Order = SortOrder.None;
                List <CnListViewItem> searchResultItems = new List<CnListViewItem>();
                foreach (CoOpenTreeNode searchResultEntry in searchResult)
                {
                    CnListViewItem listViewItem = new CnOpenControlsHelper(BrowsingModel).BuildListViewItem(searchResultEntry);
                    if (listViewItem != null)
                    {
                        searchResultItems.Add(listViewItem);
                    }
                }

                CnListViewItem[] searchResultArray = searchResultItems.ToArray();
                _searchResultListView.BeginUpdate();

                _searchResultListView.Items.AddRange(searchResultArray);
                SearchResultSortHandler(0);

                // The first result is selected and focused, so Enter can open it at once.
                if (_searchResultListView.Items.Count > 0)
                {
                    _searchResultListView.Focus();
                    _searchResultListView.Select();
                    _searchResultListView.Items[0].Selected = true;
                    _searchResultListView.Items[0].Focused = true;
                }

                _searchResultListView.EndUpdate();
            }

            // The placeholder is a plain text item with no Tag, so the selection handler below
            // reports a null node for it.
            if (searchResult == null || searchResult.Count == 0)
            {
                _searchResultListView.Items.Clear();
                _searchResultListView.Items.Add(CoLanguageOptions.GetLocalizedText("msg.OpenDsEmptySearchRes", "No results"));
                SearchResultSelectionChangedHandler();
                return;
            }

            //enable/disable inline editing and context menu depending on the browsing model
            ContextMenu searchResultListViewContextMenu = _searchResultListView.ContextMenu;
            // For modifiable models, inline editing is switched on. The context menu and its
            // handlers are created once, while the menu is still null, so later searches do not
            // attach them again. For other models they are taken down only when the two-item menu
            // exists.
            if (BrowsingModel.CanModifyObjects())
            {
                _searchResultListView.LabelEdit = true;

                if (searchResultListViewContextMenu == null)
                {
                    _searchResultListView.ContextMenu = new ContextMenu();
                    _searchResultListView.ContextMenu.MenuItems.Add(CoLanguageOptions.GetLocalizedText("mni.OpenRename", "Rename")).Click += RenameMenuItem_Click;
                    _searchResultListView.ContextMenu.MenuItems.Add(CoLanguageOptions.GetLocalizedText("mni.OpenDelete", "Delete")).Click += DeleteMenuItem_Click;
                    _searchResultListView.AfterLabelEdit += SearchResultListViewAfterLabelEdit;
                    _searchResultListView.KeyUp += SearchResultListView_KeyUp;
                    _searchResultListView.ContextMenu.Popup += ContextMenu_Popup;
                    _searchResultListView.BeforeLabelEdit += SearchResultListView_BeforeLabelEdit;
                }
            }
            else
            {
                if (searchResultListViewContextMenu == null ||
                    searchResultListViewContextMenu.MenuItems.Count != 2) return;
                _searchResultListView.LabelEdit = false;
                searchResultListViewContextMenu.MenuItems[0].Click -= RenameMenuItem_Click;
                searchResultListViewContextMenu.MenuItems[1].Click -= DeleteMenuItem_Click;
                _searchResultListView.ContextMenu = null;
                _searchResultListView.AfterLabelEdit -= SearchResultListViewAfterLabelEdit;
                _searchResultListView.KeyUp -= SearchResultListView_KeyUp;
                if (_searchResultListView.ContextMenu != null)
                {
                    _searchResultListView.ContextMenu.Popup -= ContextMenu_Popup;
                }
                _searchResultListView.BeforeLabelEdit -= SearchResultListView_BeforeLabelEdit;
            }
        }

        /// <summary>
        /// BeginEdit raises BeforeLabelEdit, which cancels the edit if renaming is not allowed for
        /// the node.
        /// </summary>
        private void RenameMenuItem_Click(object sender, EventArgs e)
        {
            if (_searchResultListView.SelectedItems.Count == 0) return;
            _searchResultListView.SelectedItems[0].BeginEdit();
        }

        /// <summary>
        /// Inside a wait-cursor user action the handler checks the selection and delete permission,
        /// asks Yes/No, then deletes. On success it drops the list item and the matching
        /// recent-document entries. A failure queues an error message carrying the exception text
        /// and is rethrown. The message UI is shown and cleared after every call, whether or not
        /// anything was deleted.
        /// </summary>
        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
            {
                if (_searchResultListView.SelectedItems.Count == 0) return;
                var node = _searchResultListView.SelectedItems[0].Tag as CoOpenTreeNode;
                if (node == null || !CnOpenControlsHelper.CheckDelete(node)) return;
                var confirmationDialogMessage = BrowsingModel.GetOpenDeleteConfirmationDialogText(node);
                string confirmationDialogTitle = CoLanguageOptions.GetLocalizedText("mni.OpenDelete", "Delete");

                if (MessageBox.Show(@confirmationDialogMessage, @confirmationDialogTitle, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                try
                {
                    if (BrowsingModel.DeleteNode(node))
                    {
                        _searchResultListView.Items.Remove(_searchResultListView.SelectedItems[0]);
                        RecentDocumentsListHelper.RemoveRecentDocumentsListEntries(node, BrowsingModel);
                    }
                }
                catch (Exception ex)
                {
                    var messengerConfig = new CoMessengerConfig(CoeMessageType.Error, ex, 114206);
                    messengerConfig.Var1 = ex.Message;
                    CnSession.Instance.Messenger.Add(messengerConfig);
                    throw;
                }
                finally
                {
                    _searchResultListView.Refresh();
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
            CnSession.Instance.MessageUi.Show();
            CnSession.Instance.MessageUi.ClearMessages();
        }

        /// <summary>
        /// Does nothing when the selected item has no node, the edit was cancelled (Label null), or
        /// the text is unchanged. Property 0 is set before UpdateNode so the model stores the new
        /// name. On failure the old value is restored and the edit cancelled, so the list keeps the
        /// old text. On success the recent-documents update receives both old and new names.
        /// </summary>
        private void SearchResultListViewAfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
            {
                if (!(_searchResultListView.SelectedItems[0].Tag is CoOpenTreeNode node) || e.Label == null || node.GetPropertyValue(0).ToString() == e.Label)
                {
                    return;
                }

                var propertyValue = node.GetPropertyValue(0);
                node.SetPropertyValue(0, e.Label);
                try
                {
                    BrowsingModel.UpdateNode(node);
                    _searchResultListView.SelectedItems[0].Text = e.Label;
                    RecentDocumentsListHelper.UpdateRecentDocumentsListEntries(node, propertyValue as string, e.Label, BrowsingModel);
                }
                catch (Exception ex)
                {
                    var messengerConfig = new CoMessengerConfig(CoeMessageType.Error, ex, 114205);
                    messengerConfig.Var1 = ex.Message;
                    CnSession.Instance.Messenger.Add(messengerConfig);
                    node.SetPropertyValue(0, propertyValue);
                    e.CancelEdit = true;
                    throw;
                }
                finally
                {
                    _searchResultListView.Refresh();
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
            CnSession.Instance.MessageUi.Show();
            CnSession.Instance.MessageUi.ClearMessages();
        }

        /// <summary>
        /// Menu items are addressed by position: 0 is Rename and 1 is Delete, the order
        /// SearchHandler adds them in. With no selection both are hidden.
        /// </summary>
        private void ContextMenu_Popup(object sender, EventArgs e)
        {
            bool enableDelete = false, enableRename = false;
            if (_searchResultListView.SelectedItems.Count > 0)
            {
                var coOpenNode = _searchResultListView.SelectedItems[0].Tag as CoOpenTreeNode;
                enableDelete = CnOpenControlsHelper.CheckDelete(coOpenNode);
                enableRename = CnOpenControlsHelper.CheckRename(coOpenNode);
            }

            _searchResultListView.ContextMenu.MenuItems[1].Visible = enableDelete;
            _searchResultListView.ContextMenu.MenuItems[0].Visible = enableRename;
        }

        /// <summary>
        /// The edit is cancelled unless CheckRename allows it for the selected node; with nothing
        /// selected it is always cancelled.
        /// </summary>
        private void SearchResultListView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            bool enableRename = false;
            if (_searchResultListView.SelectedItems.Count > 0)
            {
                enableRename = CnOpenControlsHelper.CheckRename(_searchResultListView.SelectedItems[0].Tag as CoOpenTreeNode);
            }
            e.CancelEdit = !enableRename;
        }

        /// <summary>
        /// Records the list selection as a CnOpenView context tagged DsSearchList, holding the
        /// GetListItemId string or null when nothing is selected. ContextDeserializedHandler reads
        /// the same shape back. Listeners are then notified.
        /// </summary>
        private void SearchResultListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this,
                                                () =>
                                                {
                                                    var openViewParam =
                                                        new CnOpenView
                                                        {
                                                            SenderControl =
                                                                CnOpenView.SenderControlEnum.DsSearchList,
                                                            Parameter = null
                                                        };

                                                    if (_searchResultListView.SelectedIndices.Count > 0)
                                                    {
                                                        openViewParam.Parameter =
                                                            GetListItemId(_searchResultListView.SelectedItems[0]);
                                                    }

                                                    var contextView = new List<ICoSelectable> { openViewParam };
                                                    ControlCommandProcessor.CalculateContext(contextView);
                                                    SearchResultSelectionChangedHandler();
                                                }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// A null Tag, such as on the "No results" item, gives an empty string. Service-info nodes
        /// give BrowsingType + "/" + Id, so type T with id 5 gives "T/5". Wrapped info objects give
        /// their Cuid. Any other InfoObject type throws.
        /// </summary>
        private static string GetListItemId(ListViewItem item)
        {
            string id = string.Empty;

            var node = (CoOpenTreeNode)item.Tag;
            if (node == null)
            {
                return id;
            }

            var info = node.InfoObject as ICoObjectServiceInfo;
            if (info != null)
            {
                id = info.BrowsingType + "/" + info.Id;
            }
            else
            {
                var objectWrap = node.InfoObject as ICrInfoObjectWrap;
                if (objectWrap != null)
                {
                    id = objectWrap.Cuid;
                }
                else
                {
                    throw new Exception("Unsupported List Item Type");
                }
            }

            return id;
        }


        /// <summary>
        /// With no subscribers nothing happens, not even a focus change. With a selection the node
        /// is reported and the list takes focus. Without one, null args are raised and focus ends
        /// in the search text box, because SelectTextBox runs last.
        /// </summary>
        private void SearchResultSelectionChangedHandler()
        {
            if (SelectionChanged == null) return;
            if(_searchResultListView.SelectedItems.Count > 0) { 
                SelectionChanged.Invoke(
                    this,
                    new EventArgs<CoOpenTreeNode>((CoOpenTreeNode)_searchResultListView.SelectedItems[0].Tag));

                _searchResultListView.Focus();
                _searchResultListView.Select();
            }
            else
            {
                SelectionChanged.Invoke(
                    this,
                    null);

                _searchResultListView.Focus();
                _searchResultListView.Select();
                _searchPanel.SelectTextBox();
            }
        }

        #endregion

        /// <summary>
        /// A list double click counts as Enter; unlike a tree double click, it raises the event
        /// inside a session user action.
        /// </summary>
        private void SearchResultListView_DoubleClick(object sender, EventArgs e)
        {
            var keyEventArgs = e as KeyEventArgs ?? new KeyEventArgs(Keys.Return);
            CnSession.Instance.DoControlUserAction(this,
                                                   () =>
                                                   {
                                                       EnterPressed?.Invoke(sender, keyEventArgs);
                                                   });
        }

        #region execute command

        /// <summary>
        /// Ignores other command types and commands from another processor. Each case casts
        /// Parameter to what its sender stored: a boxed column index for sorting (hence
        /// Convert.ToInt32), a List&lt;string&gt; for the leaf filter and a boxed int for tab
        /// changes. DialogLoad and Next are not issued by this control; Next must carry an
        /// ISystemInfo.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            var openDialogsCommand = eventArgs.Command as CnOpenDialogsCommand;
            if (openDialogsCommand == null || !sender.Equals(ControlCommandProcessor)) return;

            switch (openDialogsCommand.Action)
            {
                case CnOpenDialogsCommand.ActionEnum.DialogLoad:
                    RefreshCurrentTab();
                    break;
                case CnOpenDialogsCommand.ActionEnum.Search:
                    SearchHandler((CrSearchArguments)openDialogsCommand.Parameter);
                    break;
                case CnOpenDialogsCommand.ActionEnum.SearchList_Sort:
                    SearchResultSortHandler(Convert.ToInt32(openDialogsCommand.Parameter));
                    break;
                case CnOpenDialogsCommand.ActionEnum.Next:
                    NextHandler((ISystemInfo)openDialogsCommand.Parameter);
                    break;
                case CnOpenDialogsCommand.ActionEnum.LeafFilterSelectionChanged:
                    ProcessLeafFilterSelection((List<string>)openDialogsCommand.Parameter);
                    break;
                case CnOpenDialogsCommand.ActionEnum.LeafFilterEnterPressed:
                    SearchButton_Click(this, _searchPanel.GetSearchArguments());
                    break;
                case CnOpenDialogsCommand.ActionEnum.TabSelectionChanged:
                    ProcessTabIndexChange((int)openDialogsCommand.Parameter);
                    break;
            }
        }

        /// <summary>
        /// When a Search command is deserialized, its arguments are written into the search panel
        /// so the panel shows what that command searched for.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs eventArgs)
        {
            var openDialogsCommand = eventArgs.Command as CnOpenDialogsCommand;
            if (openDialogsCommand == null) return;

            if (openDialogsCommand.Action == CnOpenDialogsCommand.ActionEnum.Search)
            {
                _searchPanel.SetSearchArguments((CrSearchArguments)openDialogsCommand.Parameter);
            }
        }

        /// <summary>
        /// Acts only on a CnOpenView context from this control's processor. DsSearchList scans the
        /// list for the first item whose id matches and selects it; a null parameter deselects.
        /// DsFolderTree resolves the parameter as a path in the current tab's tree, selects that
        /// node, and clears the list selection. On the search tab the first control is not a tree,
        /// so nothing happens there.
        /// </summary>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs eventArgs)
        {
            var openView = eventArgs.Context?.FirstView as CnOpenView;
            if (openView == null || !commandProcessor.Equals(ControlCommandProcessor)) return;

            switch (openView.SenderControl)
            {
                case CnOpenView.SenderControlEnum.DsSearchList:
                    if (openView.Parameter != null)
                    {
                        int listItemFound = -1;
                        string id = (string)openView.Parameter;

                        foreach (ListViewItem listItem in _searchResultListView.Items)
                        {
                            if (id.Equals(GetListItemId(listItem)))
                            {
                                listItemFound = listItem.Index;
                                break;
                            }
                        }
                        if (listItemFound >= 0)
                        {
                            _searchResultListView.Items[listItemFound].Selected = true;
                        }
                    }
                    else
                    {
                        if (_searchResultListView.SelectedItems.Count > 0)
                        {
                            _searchResultListView.SelectedItems[0].Selected = false;
                        }
                    }

                    SearchResultSelectionChangedHandler();
                    break;
                case CnOpenView.SenderControlEnum.DsFolderTree:
                    if (openView.Parameter != null)
                    {
                        var tabPage = _datasourceTabControl.SelectedTab;
                        if (tabPage != null)
                        {
                            if (tabPage.Controls.Count != 0)
                            {
                                if (tabPage.Controls[0] is CnOpenTreeControl folderTreeControl)
                                {
                                    var folderTreeView = folderTreeControl.TreeView;
                                    if ((openView.Parameter != null) && (ControlCommandProcessor != null))
                                    {
                                        openView.SenderControl = CnOpenView.SenderControlEnum.DsFolderTree;
                          
                                        var path = openView.Parameter.ToString();
                                        var treeNodeFromPath = folderTreeView.GetNodeFromPath(path);

                                        if (treeNodeFromPath != null)
                                        {
                                            folderTreeControl.FolderTreeSelectionChangeHandler(treeNodeFromPath);
                                        }
                                    }

                                    _searchResultListView.SelectedItems.Clear();
                                }
                            }
                        }
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Does nothing; ExecuteCommand takes commands from ControlCommandProcessor when it needs
        /// them.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        /// <summary>
        /// Refreshes the direct children of every tab page before the control's own refresh.
        /// </summary>
        public override void Refresh()
        {
            if (_datasourceTabControl != null)
            {
                foreach (TabPage tabPage in _datasourceTabControl.TabPages)
                {
                    foreach (var errorLabel in tabPage.Controls)
                    {
                        (errorLabel as Control)?.Refresh();
                    }
                }
            }

            base.Refresh();
        }
        #endregion

        /// <summary>
        /// Column clicks are sent as a SearchList_Sort command with the column index, using the
        /// wait cursor.
        /// </summary>
        private void SearchResultListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ExecuteCommand(CnOpenDialogsCommand.ActionEnum.SearchList_Sort, e.Column, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// Clicking the current sort column flips its order; a new column starts ascending. For
        /// example, ascending on column 1, a click on 1 makes it descending, then a click on 2
        /// sorts column 2 ascending.
        /// </summary>
        private void SearchResultSortHandler(int column)
        {
            var sorter = (CnListViewColumnSorterBase)_searchResultListView.ListViewItemSorter;
            if (column == sorter.SortColumn)
            {
                sorter.Order = ((sorter.Order == SortOrder.Ascending) ?
                                                        SortOrder.Descending : SortOrder.Ascending);
            }
            else
            {
                sorter.SortColumn = column;
                sorter.Order = SortOrder.Ascending;
            }

            _searchResultListView.Sort();
        }

        /// <summary>
        /// Forwards tree selections, real or synthetic, with the original sender inside a session
        /// action with the wait cursor.
        /// </summary>
        private void TreeFilterControl_SelectionChanged(object sender, EventArgs<CoOpenTreeNode> eventArgs)
        {
            CnSession.Instance.DoControlUserAction(this,
                                                   () =>
                                                   {
                                                       SelectionChanged?.Invoke(sender, eventArgs);
                                                   }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// Switches to another system. The same SystemInfo instance as the current model's is a
        /// no-op. Otherwise it builds a new model, assigns it (which rebuilds the layout), passes
        /// the system to the dialog, and clears and unsorts old results. The message UI is shown in
        /// finally, even when the switch returns early or fails.
        /// </summary>
        private void NextHandler(ISystemInfo systemInfo)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
            {
                if (systemInfo != null &&
                    ReferenceEquals(systemInfo, BrowsingModel?.SystemInfo)) return;

                try
                {
                    if (systemInfo != null)
                    {
                        systemInfo.ContextId = BrowsingModelHelper.GetContextId();
                    }

                    var initialBrowsingModel = GetInitialBrowsingModel();
                    var provider = systemInfo.ToBmProvider();
                    // With a planning initial model, its view (or "Role") and its object types are
                    // used. Otherwise the view is "Role" when the current model has one and null
                    // when it does not. Initial object types also apply to BEx conversion, and
                    // Default applies elsewhere. For example, with no initial model and a current
                    // view, "Role" with Default types and GetModel(false) are used.
                    var initB = initialBrowsingModel != null && initialBrowsingModel.BrowsingObjectTypes?.IsPlanning() == true;
                    var bo = initB ? null : (BrowsingModel?.BrowsingObjectView == null ? null : "Role");
                    var bv = initB ? initialBrowsingModel.BrowsingObjectView ?? "Role" : bo;
                    var object_types = initB || initialBrowsingModel != null && initialBrowsingModel.BrowsingObjectTypes?.IsBexConversion() == true ? (initialBrowsingModel.BrowsingObjectTypes ?? BrowsingObjectTypes.Default) : BrowsingObjectTypes.Default;
                    var model = provider.With(object_types).With(bv).With(GetPlatform()).GetModel(initB);
                    // The provider may return the current instance; in that case nothing is
                    // rebuilt or cleared.
                    if (ReferenceEquals(model, BrowsingModel)) return;

                    BrowsingModel = model;
                    if (ParentForm is CnOpenBaseDialog dialog)
                    {
                        dialog.SystemInfo = systemInfo;
                    }

                    _searchResultListView.Items.Clear();
                    ((CnListViewColumnSorterBase)_searchResultListView.ListViewItemSorter).Order = SortOrder.None;
                }
                finally
                {
                    CnSession.Instance.MessageUi.Show();
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// Null when the parent form is not a CnOpenBrowseDialog.
        /// </summary>
        private IBrowsingModelInfo GetInitialBrowsingModel()
        {
            var dialog = ParentForm as CnOpenBrowseDialog;
            return dialog?.InitialBrowsingModel;
        }

        /// <summary>
        /// PlatformTypes.None when there is no CnBaseDialog parent form or its Platform has no
        /// value.
        /// </summary>
        private PlatformTypes GetPlatform()
        {
            var dialog = ParentForm as CnBaseDialog;
            if (dialog == null || !dialog.Platform.HasValue)
            {
                return PlatformTypes.None;
            }

            return dialog.Platform.Value;
        }

        /// <summary>
        /// The overload for callers that do not need the parameter back; any update made by the
        /// command is dropped.
        /// </summary>
        private void ExecuteCommand(CnOpenDialogsCommand.ActionEnum action, object parameter, CoUseWaitCursorEnum waitCursor = CoUseWaitCursorEnum.No)
        {
            ExecuteCommand(action, ref parameter, waitCursor);
        }

        /// <summary>
        /// The command object is fetched from the processor by its full type name, filled with
        /// action and parameter, and run inside a session action with the given cursor. Results
        /// arrive through ProcessingFinishedHandler. With updateParametersBack the command's final
        /// Parameter is copied back to the caller.
        /// </summary>
        private void ExecuteCommand(CnOpenDialogsCommand.ActionEnum action, ref object parameter, CoUseWaitCursorEnum waitCursor = CoUseWaitCursorEnum.No, bool updateParametersBack = false)
        {
            CnOpenDialogsCommand command = (CnOpenDialogsCommand)ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");
            command.Action = action;
            command.Parameter = parameter;
            CnSession.Instance.DoControlUserAction(this, () =>
                                                         {
                                                             ControlCommandProcessor.DoExecuteCommand(command);
                                                         }, waitCursor);
            if (updateParametersBack)
            {
                parameter = command.Parameter;
            }
        }

        #region Windows.Forms.Designer generated code

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources;
        /// false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private CnTabControl _datasourceTabControl;
        /// <summary>
        /// Designer tab hosting _treeFilterControl; the load routine removes it from the tab
        /// control when it builds the tabbed layout.
        /// </summary>
        private TabPage mFolderTabPage;
        /// <summary>
        /// Its BrowsingModel property is where this control's BrowsingModel is stored, and it keeps
        /// that role after its tab page is removed.
        /// </summary>
        internal CnOpenTreeFilterControl _treeFilterControl;
        private Panel mPanelContainer;
        private CnLeafTypeFilter _leafTypeFilter;
        private TabPage _searchTabPage;
        private Panel _searchPanelContainer;
        /// <summary>
        /// Item Tags hold CoOpenTreeNode objects, except for the "No results" placeholder, which
        /// has none.
        /// </summary>
        private CnListView _searchResultListView;
        /// <summary>
        /// The designer titles and widths are replaced from the model's PropertyNames when the
        /// tabbed layout is built.
        /// </summary>
        private ColumnHeader nameColumnHeader;
        private ColumnHeader typeColumnHeader;
        private ColumnHeader techColumnHeader;
        private CnBorderPanel _leafTypeFilterContainer;

        /// <summary>
        /// Designer layout: the search tab is added before the Folders tab, and the Load and
        /// VisibleChanged handlers that drive the rebuild and the focus logic are hooked up here.
        /// </summary>
        private void InitializeComponent()
        {
            this._datasourceTabControl = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTabControl();
            this._searchTabPage = new System.Windows.Forms.TabPage();
            this._searchPanelContainer = new System.Windows.Forms.Panel();
            this._searchResultListView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.typeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.techColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mFolderTabPage = new System.Windows.Forms.TabPage();
            this._treeFilterControl = new dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenTreeFilterControl();
            this.mPanelContainer = new System.Windows.Forms.Panel();
            this._leafTypeFilterContainer = new dramevel.ip.bi.pioneer.controls.CommonControls.CnBorderPanel();
            this._leafTypeFilter = new dramevel.ip.bi.pioneer.controls.opendialogs.CnLeafTypeFilter();
            this._datasourceTabControl.SuspendLayout();
            this._searchTabPage.SuspendLayout();
            this.mFolderTabPage.SuspendLayout();
            this.mPanelContainer.SuspendLayout();
            this._leafTypeFilterContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _datasourceTabControl
            // 
            this._datasourceTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._datasourceTabControl.ControlCommandProcessor = null;
            this._datasourceTabControl.Controls.Add(this._searchTabPage);
            this._datasourceTabControl.Controls.Add(this.mFolderTabPage);
            this._datasourceTabControl.Location = new System.Drawing.Point(0, 0);
            this._datasourceTabControl.Margin = new System.Windows.Forms.Padding(0);
            this._datasourceTabControl.Name = "_datasourceTabControl";
            this._datasourceTabControl.SelectedIndex = 0;
            this._datasourceTabControl.Size = new System.Drawing.Size(585, 472);
            this._datasourceTabControl.TabIndex = 20;
            // 
            // _searchTabPage
            // 
            this._searchTabPage.Controls.Add(this._searchPanelContainer);
            this._searchTabPage.Controls.Add(this._searchResultListView);
            this._searchTabPage.Location = new System.Drawing.Point(4, 22);
            this._searchTabPage.Margin = new System.Windows.Forms.Padding(0);
            this._searchTabPage.Name = "_searchTabPage";
            this._searchTabPage.Padding = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this._searchTabPage.Size = new System.Drawing.Size(577, 446);
            this._searchTabPage.TabIndex = 0;
            this._searchTabPage.Text = "Search";
            this._searchTabPage.UseVisualStyleBackColor = true;
            this._searchTabPage.Tag = "Search";
            // 
            // _searchPanelContainer
            // 
            this._searchPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._searchPanelContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchPanelContainer.Location = new System.Drawing.Point(2, 3);
            this._searchPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this._searchPanelContainer.Name = "_searchPanelContainer";
            this._searchPanelContainer.Size = new System.Drawing.Size(575, 30);
            this._searchPanelContainer.TabIndex = 26;
            // 
            // _searchResultListView
            // 
            this._searchResultListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._searchResultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.typeColumnHeader,
            this.techColumnHeader});
            this._searchResultListView.ControlCommandProcessor = null;
            this._searchResultListView.FullRowSelect = true;
            this._searchResultListView.HideSelection = false;
            this._searchResultListView.Location = new System.Drawing.Point(2, 35);
            this._searchResultListView.Margin = new System.Windows.Forms.Padding(0);
            this._searchResultListView.MultiSelect = false;
            this._searchResultListView.Name = "_searchResultListView";
            this._searchResultListView.SelectionChangeViaIndex = true;
            this._searchResultListView.Size = new System.Drawing.Size(572, 407);
            this._searchResultListView.TabIndex = 24;
            this._searchResultListView.TraceSerializingForSelectedItemsOnly = false;
            this._searchResultListView.UseCompatibleStateImageBehavior = false;
            this._searchResultListView.View = System.Windows.Forms.View.Details;
            this._searchResultListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SearchResultListView_ColumnClick);
            this._searchResultListView.SelectedIndexChanged += new System.EventHandler(this.SearchResultListView_SelectedIndexChanged);
            this._searchResultListView.DoubleClick += new System.EventHandler(this.SearchResultListView_DoubleClick);
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "Description";
            this.nameColumnHeader.Width = 250;
            // 
            // typeColumnHeader
            // 
            this.typeColumnHeader.Text = "Type";
            // 
            // techColumnHeader
            // 
            this.techColumnHeader.Text = "Technical Name";
            this.techColumnHeader.Width = 150;
            // 
            // mFolderTabPage
            // 
            this.mFolderTabPage.Controls.Add(this._treeFilterControl);
            this.mFolderTabPage.Location = new System.Drawing.Point(4, 22);
            this.mFolderTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.mFolderTabPage.Name = "mFolderTabPage";
            this.mFolderTabPage.Size = new System.Drawing.Size(577, 446);
            this.mFolderTabPage.TabIndex = 1;
            this.mFolderTabPage.Text = "Folders";
            this.mFolderTabPage.UseVisualStyleBackColor = true;
            // 
            // _treeFilterControl
            // 
            this._treeFilterControl.AlreadyShowed = false;
            this._treeFilterControl.BrowsingModel = null;
            this._treeFilterControl.ControlCommandProcessor = null;
            this._treeFilterControl.DialogAcceptButton = null;
            this._treeFilterControl.DialogCancelButton = null;
            this._treeFilterControl.DialogHeight = -1;
            this._treeFilterControl.DialogIconKey = "";
            this._treeFilterControl.DialogLocation = new System.Drawing.Point(0, 0);
            this._treeFilterControl.DialogWidth = -1;
            this._treeFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeFilterControl.FormContainer = null;
            this._treeFilterControl.FormDialogResult = System.Windows.Forms.DialogResult.None;
            this._treeFilterControl.Header = null;
            this._treeFilterControl.HeaderTextKey = "";
            this._treeFilterControl.Initialized = false;
            this._treeFilterControl.Location = new System.Drawing.Point(0, 0);
            this._treeFilterControl.Margin = new System.Windows.Forms.Padding(0);
            this._treeFilterControl.Name = "_treeFilterControl";
            this._treeFilterControl.Size = new System.Drawing.Size(577, 446);
            this._treeFilterControl.TabIndex = 29;
            this._treeFilterControl.UseType = dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseControl.Types.Taskpane;
            // 
            // mPanelContainer
            // 
            this.mPanelContainer.Controls.Add(this._datasourceTabControl);
            this.mPanelContainer.Controls.Add(this._leafTypeFilterContainer);
            this.mPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.mPanelContainer.Name = "mPanelContainer";
            this.mPanelContainer.Size = new System.Drawing.Size(585, 512);
            this.mPanelContainer.TabIndex = 21;
            // 
            // _leafTypeFilterContainer
            // 
            this._leafTypeFilterContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._leafTypeFilterContainer.BackColor = System.Drawing.SystemColors.Window;
            this._leafTypeFilterContainer.BorderBottom = 1;
            this._leafTypeFilterContainer.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this._leafTypeFilterContainer.BorderLeft = 1;
            this._leafTypeFilterContainer.BorderRight = 1;
            this._leafTypeFilterContainer.BorderTop = 0;
            this._leafTypeFilterContainer.Controls.Add(this._leafTypeFilter);
            this._leafTypeFilterContainer.Location = new System.Drawing.Point(0, 463);
            this._leafTypeFilterContainer.Name = "_leafTypeFilterContainer";
            this._leafTypeFilterContainer.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._leafTypeFilterContainer.Size = new System.Drawing.Size(583, 49);
            this._leafTypeFilterContainer.TabIndex = 27;
            // 
            // _leafTypeFilter
            // 
            this._leafTypeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._leafTypeFilter.BackColor = System.Drawing.SystemColors.Window;
            this._leafTypeFilter.ImeMode = System.Windows.Forms.ImeMode.Off;
            this._leafTypeFilter.Location = new System.Drawing.Point(4, 0);
            this._leafTypeFilter.Margin = new System.Windows.Forms.Padding(0);
            this._leafTypeFilter.Name = "_leafTypeFilter";
            this._leafTypeFilter.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this._leafTypeFilter.Size = new System.Drawing.Size(576, 45);
            this._leafTypeFilter.TabIndex = 21;
            // 
            // CnOpenBrowseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.mPanelContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CnOpenBrowseControl";
            this.Size = new System.Drawing.Size(585, 512);
            this.Load += new System.EventHandler(this.CnOpenBrowseControl_Load);
            this.VisibleChanged += new System.EventHandler(this.CnOpenBrowseControl_VisibleChanged);
            this._datasourceTabControl.ResumeLayout(false);
            this._searchTabPage.ResumeLayout(false);
            this.mFolderTabPage.ResumeLayout(false);
            this.mPanelContainer.ResumeLayout(false);
            this._leafTypeFilterContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
