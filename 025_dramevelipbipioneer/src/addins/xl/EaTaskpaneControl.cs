/*
 * Hosts the tabbed content of an Excel taskpane inside a Syncfusion tab control and lets callers
 * select, query and show or hide its tabs by TaskpaneItems value. The six tab pages are built
 * once, on the Load event, by Initialize. Initialize styles them for the Office version and theme
 * and tags each page with its TaskpaneItems value, which the selection, query and keyboard methods
 * read back. Tab visibility is worked out in layers: a hide list of ribbon keys, the state
 * reported by the SAC versions page's hosted control, and finally the ribbon side-panel
 * visibility, which can only hide tabs. The tab fields and the _initialized flag are shared by all
 * methods; Dispose releases the pages and resets them to null and false, so most methods expect
 * Initialize to have run and Dispose not to have.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;
using BiControls.Taskpane;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.ApplicationBuilder;
using DrameVel.Cof.Interfaces.Office;
using Syncfusion.Windows.Forms.Tools;
using TabRenderer2D = Syncfusion.Windows.Forms.Tools.TabRenderer2D;

namespace dramevel.ip.bi.pioneer.addins.xl
{
    /// <summary>
    /// Control for the Excel taskpane
    /// </summary>
    [ComVisible(true)]
    public partial class EaTaskpaneControl : UserControl, ITaskpaneWithTabs
    {
        /// <summary>
        /// Set by SetTaskPaneContainer and compared with the session's active taskpane, so only the
        /// instance whose container is active forwards processing results to the tab control.
        /// </summary>
        private CnAbstractTaskpaneBase _taskpaneContainer;
        /// <summary>
        /// Each page field stays null until Initialize creates it and is set back to null by
        /// Dispose.
        /// </summary>
        private TabPageAdv _pivotingTab;
        private TabPageAdv _informationTab;
        private TabPageAdv _structureTab;
        private TabPageAdv _designRulesTab;
        private TabPageAdv _sacVersionsTab;
        private TabPageAdv _commentsTab;
        /// <summary>
        /// Built in the constructor but not added to MasterTabControl by Initialize; it is handed
        /// out by GetActiveTabPage for EmptyPane, and its controls are cleared in Dispose.
        /// </summary>
        private TabPageAdv _emptyTab;
        private CnBaseControl _emptyControl;
        // Bool which defines that the initalize method was called
        private bool _initialized;
        /// <summary>
        /// Holds a copy of the caller's list: UpdateTabVisibility clears it and then adds the
        /// caller's items, so later changes to the caller's list do not reach it.
        /// </summary>
        private List<string> _hideList = new List<string>();
        /// <summary>
        /// Created by InitializeComponent and set to null by Dispose, so code running after
        /// disposal sees null here.
        /// </summary>
        public CnWorksheetTabControlAdv MasterTabControl;

        /// <summary>
        /// Constructor. Creates initial host controls for the taskpane tabs.
        /// </summary>
        public EaTaskpaneControl()
        {
            // Creates MasterTabControl and wires the key handlers and the Load event; the tab
            // pages themselves are added later by Initialize.
            InitializeComponent();
            // The empty page is built here rather than in Initialize, so
            // GetActiveTabPage(EmptyPane) has a page to return even before Load has run.
            _emptyControl = new CnEmptyControl
            {
                UseType = CnBaseControl.Types.Structure,
                Dock = DockStyle.Fill
            };
          _emptyTab = new TabPageAdv("Pivoting");
           _emptyTab.Controls.Add(_emptyControl); 

        }

        /// <summary>
        /// Sets the task pane that holds this control.
        /// </summary>
        /// <param name="iTaskpaneContainer">The associated Taskpane container</param>
        public void SetTaskPaneContainer(CnAbstractTaskpaneBase iTaskpaneContainer)
        {
            _taskpaneContainer = iTaskpaneContainer;
        }

        /// <summary>
        /// Sets the focus for the currently selected taskpane
        /// When selected tab is analysis, focus is put to dataSourcepanel
        /// else focus is put to selected tab panel
        /// </summary>
        public void SetFocusOnTaskPane()
        {
            // Index 0 is the Analysis page, because Initialize adds it first. The recursive Find
            // matches controls by name, and FirstOrDefault yields null when no match exists. The
            // indexer needs at least one page, so this must run after Initialize.
            var searchControl = ((TabPageAdv)MasterTabControl.TabPages[0]).Controls.Find("_dataSourceComboBox", true).FirstOrDefault();
            // Set focus on first text box 
            if (MasterTabControl.SelectedTab == _pivotingTab && searchControl != null)
            {
                searchControl.Focus();
            }
            else
            {
                // Requires a selected tab that hosts at least one control; its first child
                // receives the focus.
                MasterTabControl.SelectedTab.Controls[0].Focus();
            }
        }

        /// <summary>
        /// The finalizer only runs Dispose(false); tab pages and the tab control are cleaned up by
        /// explicit disposal, which returns early through the IsDisposed check when called again.
        /// </summary>
        ~EaTaskpaneControl()
        {
            Dispose(false);
        }


        private void MasterTabControl_OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking Tab as an input key lets it reach the KeyDown handler instead of being used
            // for focus navigation between controls.
            if (e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
            }
        }

        private void MasterTabControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Numbering starts at 1 and counts only visible pages, so the keys D1, D2 and so on
            // follow the visible tabs in order. Example: with the SAC versions page hidden,
            // Analysis is D1, Information D2, Components D3, Design Rules D4 and Comments D5.
            var selectedIndex = 1;
            var accelerators = MasterTabControl.TabPages.Cast<TabPageAdv>()
                .Where(page => page.TabVisible)
                .ToDictionary(
                    page => $"D{selectedIndex++}",
                    page => page);
            
            // The shortcut only works when Ctrl, Shift and Alt are all held; the digit key is
            // matched by its Keys name, such as "D3".
            if (e.Control && e.Shift && e.Alt)
            {
                if (accelerators.ContainsKey(e.KeyCode.ToString()))
                {
                    // The Tag holds the TaskpaneItems value set in Initialize; this cast depends
                    // on every visible page carrying one.
                    var paneIndex = (CnAbstractTaskpaneBase.TaskpaneItems) accelerators[e.KeyCode.ToString()].Tag;
                    SetActiveTabPage(paneIndex);
                    // Set focus to last active taskpane 
                    SetFocusOnTaskPane();
                }
            }

            // clear dictionary to avoid getting taskpane items of only visible tabs in existing instance
            accelerators.Clear();
        }

        /// <summary>
        /// Selects an appropriate tabe page from MasterTabControl.
        /// </summary>
        public void SetActiveTabPage(CnAbstractTaskpaneBase.TaskpaneItems pane)
        {
            if (!Visible)
            {
                Visible = true; // With this, the taskpane will be initialized
            }

            switch (pane)
            {
                // EmptyPane leaves the current selection unchanged.
                case CnAbstractTaskpaneBase.TaskpaneItems.EmptyPane:
                    break;
                case CnAbstractTaskpaneBase.TaskpaneItems.PivotingPane:
                    MasterTabControl.SelectedTab = _pivotingTab;
                    break;
                case CnAbstractTaskpaneBase.TaskpaneItems.InformationPane:
                    MasterTabControl.SelectedTab = _informationTab;
                    break;
                case CnAbstractTaskpaneBase.TaskpaneItems.StructurePane:
                    MasterTabControl.SelectedTab = _structureTab;
                    break;
                case CnAbstractTaskpaneBase.TaskpaneItems.DesignRulesPane:
                    MasterTabControl.SelectedTab = _designRulesTab;
                    break;
                case CnAbstractTaskpaneBase.TaskpaneItems.SacVersionsPane:
                    MasterTabControl.SelectedTab = _sacVersionsTab;
                    break;
                case CnAbstractTaskpaneBase.TaskpaneItems.CommentsPane:
                    MasterTabControl.SelectedTab = _commentsTab;
                    break;
                default:
                    // Any value not listed above throws instead of leaving the selection as it is.
                    throw new ArgumentOutOfRangeException(nameof(pane), pane, null);
            }
        }

        /// <summary>
        /// Returns the active tab page of the notebook control of this Taskpane
        /// </summary>
        /// <param name="taskpane">Taskpane to retrieve the tab page for</param>
        /// <returns>The tab page which is connected to the given taskpane</returns>
        public TabPageAdv GetActiveTabPage(CnAbstractTaskpaneBase.TaskpaneItems taskpane)
        {
            switch (taskpane)
            {
                // Pages are returned as they are stored, so before Initialize or after Dispose
                // every case except EmptyPane returns null; EmptyPane also returns null after
                // Dispose.
                case CnAbstractTaskpaneBase.TaskpaneItems.EmptyPane:
                    return _emptyTab;
                case CnAbstractTaskpaneBase.TaskpaneItems.PivotingPane:
                    return _pivotingTab;
                case CnAbstractTaskpaneBase.TaskpaneItems.InformationPane:
                    return _informationTab;
                case CnAbstractTaskpaneBase.TaskpaneItems.StructurePane:
                    return _structureTab;
                case CnAbstractTaskpaneBase.TaskpaneItems.DesignRulesPane:
                    return _designRulesTab;
                case CnAbstractTaskpaneBase.TaskpaneItems.SacVersionsPane:
                    return _sacVersionsTab;
                case CnAbstractTaskpaneBase.TaskpaneItems.CommentsPane:
                    return _commentsTab;
                default:
                    // An unknown enum value throws with a message rather than returning null.
                    throw new NullReferenceException("No TaskpanePage found!");
            }
        }

        /// <summary>
        /// Cleans up resources referenced by the Taskpane control and all its tab pages.
        /// </summary>
        public new void Dispose()
        {
            // base.Dispose in the finally block marks the control disposed, so a second call
            // returns here without touching the nulled fields.
            if (IsDisposed)
            {
                return;
            }
            try
            {
                // The pages are copied to an array first because clearing the collection below
                // would otherwise leave no way to reach them for disposal.
                var tabPages = MasterTabControl.TabPages.OfType<TabPageAdv>().ToArray();

                // Clear all tab pages to release all controls which are hosted in the tab pages.
                // This prevents some errors which occur if a controls owner (the tab page) still exists
                // while the control (host control of the taskpane) gets destructed. 
                MasterTabControl.TabPages.Clear();

                // The inner using disposes each page as its loop iteration ends; the outer using
                // disposes MasterTabControl after all pages are done. The loop body itself only
                // traces the name.
                using (MasterTabControl)
                {
                    foreach (var tabPage in tabPages)
                    {
                        using (tabPage)
                        {
                            Trace.WriteLine("Disposing tab page " + tabPage.Name);
                        }
                    }
                }

                // The empty page is cleared and disposed separately, because it was never part of
                // MasterTabControl.TabPages.
                using (_emptyTab)
                {
                    _emptyTab.Controls.Clear();
                }
            }
            finally
            {
                // The finally block runs even when disposing a page throws, so the flag is reset,
                // all page references are dropped and base.Dispose is still reached.
                _initialized = false;

                MasterTabControl = null;
                _pivotingTab = null;
                _informationTab = null;
                _structureTab = null;
                _designRulesTab = null;
                _sacVersionsTab = null;
                _commentsTab = null;
                _emptyTab = null;

                // base.Dispose calls the Dispose(bool) override, which also disposes the
                // designer's components container.
                base.Dispose();
            }
        }

        private void RefreshAccordingToTheme()
        {
            // Without a session instance the theme is not applied, and the tab control keeps the
            // colours it already has.
            if (CnSession.Instance == null) return;

            // Each of the three colours starts from the control's current value, so a theme only
            // changes what it sets. Example: Office2007_blue changes only mainColor, while None
            // and unlisted themes change nothing.
            var mainColor = MasterTabControl.BackColor;
            var middlePanelColor = MasterTabControl.TabPanelBackColor;
            var tabColor = MasterTabControl.InactiveTabColor;
            switch (CrCofGlobals.CofApplication.OfficeTheme)
            {
                case OfficeThemeEnum.Office2007_blue:
                    mainColor = Color.FromArgb(213, 228, 242);
                    break;
                case OfficeThemeEnum.Office2007_silver:
                    mainColor = Color.FromArgb(222, 224, 224);
                    break;
                case OfficeThemeEnum.Gray:
                    mainColor = Color.FromArgb(222, 224, 224);
                    break;
                case OfficeThemeEnum.Office2013_white:
                    mainColor = Color.FromArgb(255, 255, 255);
                    middlePanelColor = Color.FromArgb(247, 247, 247);
                    tabColor = Color.FromArgb(247, 247, 247);
                    break;
                case OfficeThemeEnum.Metro:
                    mainColor = Color.FromArgb(247, 243, 247);
                    middlePanelColor = Color.FromArgb(247, 243, 247);
                    tabColor = Color.FromArgb(247, 243, 247);
                    break;
                case OfficeThemeEnum.Ocean:
                    mainColor = Color.FromArgb(222, 223, 222);
                    middlePanelColor = Color.FromArgb(222, 223, 222);
                    tabColor = Color.FromArgb(222, 223, 222);
                    break;
                case OfficeThemeEnum.Metallic:
                case OfficeThemeEnum.Effice:
                case OfficeThemeEnum.Office2016_white:
                case OfficeThemeEnum.Office2016_darkGray:
                case OfficeThemeEnum.Office2016_colorful:
                    mainColor = SystemColors.Window;
                    middlePanelColor = SystemColors.Control;
                    tabColor = SystemColors.Control;
                    break;
                case OfficeThemeEnum.None:
                    break;
                default:
                    break;
            }
            // All six page fields are written without null checks; this works because Initialize,
            // the only caller, builds the pages first.
            _pivotingTab.BackColor = mainColor;
            _informationTab.BackColor = mainColor;
            _structureTab.BackColor = mainColor;
            _designRulesTab.BackColor = mainColor;
            _sacVersionsTab.BackColor = mainColor;
            _commentsTab.BackColor = mainColor;
            MasterTabControl.BackColor = mainColor;
            MasterTabControl.TabPanelBackColor = middlePanelColor;
            MasterTabControl.InactiveTabColor = tabColor;
        }

        // Initializes the Taskpane and its tab pages
        private void Initialize()
        {
            // The flag stops repeated Load events from creating and adding duplicate pages; only
            // Dispose resets it.
            if (_initialized) return;
            // The Tag carries the page's TaskpaneItems value, which GetSelectedTab and the
            // keyboard handler read back. Text, Name and AccessibleName share the localized
            // string, which falls back to the English default when no translation is found.
            _pivotingTab = new TabPageAdv(CoLanguageOptions.GetLocalizedText("ttt.Analysis", "Analysis"))
            {
                Dock = DockStyle.Fill,
                Padding = Padding.Empty,
                Tag = CnAbstractTaskpaneBase.TaskpaneItems.PivotingPane,
                Name = CoLanguageOptions.GetLocalizedText("ttt.Analysis", "Analysis"),
                AccessibleName = CoLanguageOptions.GetLocalizedText("ttt.Analysis", "Analysis")
            };
            _informationTab = new TabPageAdv(CoLanguageOptions.GetLocalizedText("ttt.Information", "Information"))
            {
                Dock = DockStyle.Fill,
                Padding = Padding.Empty,
                Tag = CnAbstractTaskpaneBase.TaskpaneItems.InformationPane,
                Name = CoLanguageOptions.GetLocalizedText("ttt.Information", "Information"),
                AccessibleName = CoLanguageOptions.GetLocalizedText("ttt.Information", "Information")
            };
            _structureTab = new TabPageAdv(CoLanguageOptions.GetLocalizedText("ttt.Components", "Components"))
            {
                Dock = DockStyle.Fill,
                Tag = CnAbstractTaskpaneBase.TaskpaneItems.StructurePane,
                Padding = Padding.Empty,
                Name = CoLanguageOptions.GetLocalizedText("ttt.Components", "Components"),
                AccessibleName = CoLanguageOptions.GetLocalizedText("ttt.Components", "Components")
            };
            _designRulesTab = new TabPageAdv(CoLanguageOptions.GetLocalizedText("ttt.DesignRules", "Design Rules"))
            {
                Dock = DockStyle.Fill,
                Tag = CnAbstractTaskpaneBase.TaskpaneItems.DesignRulesPane,
                Padding = Padding.Empty,
                Name = CoLanguageOptions.GetLocalizedText("ttt.DesignRules", "Design Rules"),
                AccessibleName = CoLanguageOptions.GetLocalizedText("ttt.DesignRules", "Design Rules")
            };
            // The SAC versions page starts hidden; only the visibility updates below can show it,
            // and only once its hosted control reports that it should be visible.
            _sacVersionsTab = new TabPageAdv(CoLanguageOptions.GetLocalizedText("ttt.SacVersPane", "SAC Versions"))
            {
                Dock = DockStyle.Fill,
                Tag = CnAbstractTaskpaneBase.TaskpaneItems.SacVersionsPane,
                Padding = Padding.Empty,
                TabVisible = false,
                Name = CoLanguageOptions.GetLocalizedText("ttt.SacVersPane", "SAC Versions"),
                AccessibleName = CoLanguageOptions.GetLocalizedText("ttt.SacVersPane", "SAC Versions")
            };
            _commentsTab = new TabPageAdv(CoLanguageOptions.GetLocalizedText("ttt.Comments", "Comments"))
            {
                Dock = DockStyle.Fill,
                Tag = CnAbstractTaskpaneBase.TaskpaneItems.CommentsPane,
                Padding = Padding.Empty,
                Name = CoLanguageOptions.GetLocalizedText("ttt.Comments", "Comments"),
                AccessibleName = CoLanguageOptions.GetLocalizedText("ttt.Comments", "Comments")
            };

            MasterTabControl.Alignment = TabAlignment.Bottom;
            MasterTabControl.VSLikeScrollButton = true;

            MasterTabControl.Dock = DockStyle.Fill;
            MasterTabControl.BorderStyle = BorderStyle.None;
            // Keeps the current tab width and sets only the tab height, 21 for older Office
            // versions.
            MasterTabControl.ItemSize = new Size(
                MasterTabControl.ItemSize.Width,
                21);
            MasterTabControl.TabStyle = typeof(CnOffice2007TabRenderer);
            MasterTabControl.WorksheetStyleActive = true;

            // From Office 2013 on, the renderer, worksheet style, tab height (28) and tab-click
            // focus settings set above are overridden.
            if (CrCofGlobals.CofApplication.OfficeVersion >= OfficeVersionEnum.Office2013)
            {
                MasterTabControl.TabStyle = typeof(TabRenderer2D);
                MasterTabControl.WorksheetStyleActive = false;
                MasterTabControl.ItemSize = new Size(
                    MasterTabControl.ItemSize.Width,
                    28);
                MasterTabControl.FocusOnTabClick = false;
            }

            // The order of the pages fixes their indices: Analysis at index 0 (relied on by
            // SetFocusOnTaskPane) and the sequence the keyboard shortcuts count through.
            MasterTabControl.TabPages.Add(_pivotingTab);
            MasterTabControl.TabPages.Add(_informationTab);
            MasterTabControl.TabPages.Add(_structureTab);
            MasterTabControl.TabPages.Add(_designRulesTab);
            MasterTabControl.TabPages.Add(_sacVersionsTab);
            MasterTabControl.TabPages.Add(_commentsTab);
            _initialized = true;
            // The theme is applied last because it writes to every page, and every page exists
            // only from this point on.
            RefreshAccordingToTheme();
        }
        
        private void EaTaskpaneControl_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// Gets the selected taskpane
        /// </summary>
        /// <returns>Constant for selected taskpane</returns>
        public CnAbstractTaskpaneBase.TaskpaneItems GetSelectedTab()
        {
            // Analysis is reported when no tab is selected; otherwise the value comes from the
            // selected page's Tag.
            var selectedTab = CnAbstractTaskpaneBase.TaskpaneItems.PivotingPane;
            if (MasterTabControl.SelectedTab != null)
            {
                selectedTab = (CnAbstractTaskpaneBase.TaskpaneItems)MasterTabControl.SelectedTab.Tag;
            }

            return selectedTab;
        }

        /// <summary>
        /// Updates the visibility of the tab pages
        /// </summary>
        /// <param name="hideList">list of ribbon items to hide a taskpane</param>
        public void UpdateTabVisibility(List<string> hideList)
        {
            // If the stored list is ever null, a new one is created so that the Clear and AddRange
            // below can run.
            if (_hideList == null)
            {
                CoLogger.Write("_hideList null. Creating new.", CoLogger.Severity.Information);
                _hideList = new List<string>();
            }
            _hideList.Clear();

            // A null argument leaves _hideList empty, and an empty list below means hide nothing.
            if (hideList == null)
            {
                CoLogger.Write("hideList null", CoLogger.Severity.Warning);
            }
            else
            {
                _hideList.AddRange(hideList);
            }
            // Visibility is changed here only when the control is initialized and not disposed. In
            // the other case only warnings are logged, although the SetTabVisibility calls at the
            // end still run and log each null page.
            if (MasterTabControl != null && _initialized)
            {
                if (_pivotingTab == null)
                {
                    CoLogger.Write("PivotingTab null", CoLogger.Severity.Warning);
                }
                if (_informationTab == null)
                {
                    CoLogger.Write("InformationTab null", CoLogger.Severity.Warning);
                }
                if (_structureTab == null)
                {
                    CoLogger.Write("StructureTab null", CoLogger.Severity.Warning);
                }
                if (_designRulesTab == null)
                {
                    CoLogger.Write("DesignRulesTab null", CoLogger.Severity.Warning);
                }
                if (_sacVersionsTab == null)
                {
                    CoLogger.Write("SacVersionsTab null", CoLogger.Severity.Warning);
                }
                if (_commentsTab == null)
                {
                    CoLogger.Write("CommentsTab null", CoLogger.Severity.Warning);
                }
                // With an empty hide list, four pages are shown outright. The SAC page follows its
                // hosted control when that control implements ITaskpaneTabVisibility, and
                // otherwise keeps its current state. Comments is shown only when the preferred
                // storage is BIP, and otherwise is left as it is.
                if (_hideList.Count == 0)
                {
                    if (_pivotingTab != null)
                    {
                        _pivotingTab.TabVisible = true;
                    }
                    if (_informationTab != null)
                    {
                        _informationTab.TabVisible = true;
                    }
                    if (_structureTab != null)
                    {
                        _structureTab.TabVisible = true;
                    }
                    if (_designRulesTab != null)
                    {
                        _designRulesTab.TabVisible = true;
                    }

                    if (_sacVersionsTab != null)
                    {
                        if (_sacVersionsTab.Controls?.Count > 0)
                        {
                            // Check for updates
                            if (_sacVersionsTab.Controls[0] is ITaskpaneTabVisibility sacVersionTaskpane)
                                _sacVersionsTab.TabVisible = sacVersionTaskpane.TabVisible;
                        }
                    }

                    if (_commentsTab != null && EaSession.Instance.PreferredDocumentStorage == CommentStorage.BIP)
                    {
                        _commentsTab.TabVisible = true;
                    }
                }
                else
                {
                    // With a non-empty list, each page is hidden exactly when its key appears in
                    // the list. Example: ["TASKPANE_COMMENTS"] hides Comments and shows Analysis,
                    // Information, Components and Design Rules, without the storage check used
                    // above.
                    if (_pivotingTab != null)
                    {
                        _pivotingTab.TabVisible = !_hideList.Contains("TASKPANE_ANALYSIS");
                    }
                    if (_structureTab != null)
                    {
                        _structureTab.TabVisible = !_hideList.Contains("TASKPANE_COMPONENTS");
                    }
                    if (_designRulesTab != null)
                    {
                        _designRulesTab.TabVisible = !_hideList.Contains("TASKPANE_DESIGNRULES");
                    }
                    if (_sacVersionsTab != null)
                    {
                        // Unless the SAC page is in the hide list, it is shown only if its first
                        // control implements ITaskpaneTabVisibility and reports TabVisible true; a
                        // missing or other control hides it.
                        if (_hideList.Contains("TASKPANE_SACVERSIONS"))
                        {
                            _sacVersionsTab.TabVisible = false;
                        }
                        else
                        {
                            if (_sacVersionsTab != null)
                            {
                                if (_sacVersionsTab.Controls?.Count > 0)
                                {
                                    // Check for updates
                                    if (_sacVersionsTab.Controls[0] is ITaskpaneTabVisibility sacVersionTaskpane)
                                        _sacVersionsTab.TabVisible = sacVersionTaskpane.TabVisible;
                                    else
                                        _sacVersionsTab.TabVisible = false;    
                                }
                                else
                                {
                                    _sacVersionsTab.TabVisible = false;
                                }
                            }
                        }
                    }
                    if (_commentsTab != null)
                    {
                        _commentsTab.TabVisible = !_hideList.Contains("TASKPANE_COMMENTS");
                    }
                    if (_informationTab != null)
                    {
                        _informationTab.TabVisible = !_hideList.Contains("TASKPANE_INFORMATION");
                    }
                }
            }
            else
            {
                if (!_initialized)
                {
                    CoLogger.Write(
                        "EaTaskpaneControl.UpdateTabVisibility aborted. EaTaskpaneControl has not been initalized yet.",
                        CoLogger.Severity.Warning);
                }
                if (MasterTabControl == null)
                {
                    CoLogger.Write(
                        "EaTaskpaneControl.UpdateTabVisibility aborted. MasterTabControl null",
                        CoLogger.Severity.Warning);
                }
            }

            // Update tab visibility based on button visibility
            SetTabVisibility(_designRulesTab, "Ribbon.AOPlugin.Analysis.TaskPaneDesignRulesTab");
            // These calls run whatever happened above. Because SetTabVisibility can only hide a
            // page, a page hidden above stays hidden, and a page shown above stays shown only if
            // its ribbon side panel is visible.
            SetTabVisibility(_pivotingTab, "Ribbon.AOPlugin.Analysis.TaskPaneAnalysisTab");
            SetTabVisibility(_informationTab, "Ribbon.AOPlugin.Analysis.TaskPaneInformationTab");
            SetTabVisibility(_structureTab, "Ribbon.AOPlugin.Analysis.TaskPaneComponentsTab");
            SetTabVisibility(_commentsTab, "Ribbon.AOPlugin.Analysis.TaskPaneComments");
            SetTabVisibility(_sacVersionsTab, "Ribbon.AOPlugin.Analysis.TaskPaneSACVersions");
        }

        /// <summary>
        /// Narrows visibility only: a visible page is hidden when the application builder reports
        /// that its side panel is not visible, and a hidden page is never shown. A null page or a
        /// missing service logs and returns. Exceptions are logged rather than thrown, so one
        /// failing page does not stop the calls for the others.
        /// </summary>
        private void SetTabVisibility(TabPageAdv tabPage, string controlId)
        {
            if (tabPage == null)
            {
                CoLogger.Write($"Null tab page: {controlId}", CoLogger.Severity.Warning);
                return;
            }

            try
            {
                var applicationBuilder = FrameworkGlobals.CofOfficeApplication?.ApplicationBuilderService;

                if (applicationBuilder == null)
                {
                    CoLogger.Write($"Null ApplicationBuilderService. Control Id: {controlId}",
                        CoLogger.Severity.Warning);
                    return;
                }

                if (tabPage.TabVisible)
                {
                    tabPage.TabVisible = applicationBuilder.IsSidePanelVisible(controlId);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Error while setting tab page visibility ({controlId}): {ex}", CoLogger.Severity.Error);
            }
        }

        private void TaskpaneCommandProcessor_ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Compares references, so only the taskpane whose container is currently active passes
            // the event on to its tab control.
            if (EaSession.Instance.TaskpaneManager.GetActiveTaskpane() == _taskpaneContainer)
            {
                MasterTabControl.ProcessingFinishedHandler(sender, eventArgs);
            }
        }

        /// <summary>
        /// Async counterpart for the SAC versions page only. With no hosted controls the page is
        /// hidden; an ITaskpaneTabVisibility control is asked asynchronously; a control of any
        /// other type leaves TabVisible unchanged.
        /// </summary>
        public async Task UpdateTabVisibilityAsync()
        {
            // SacVersions tab is not visible if webview is not available.
            if (_sacVersionsTab == null)
                return;

            if (_sacVersionsTab.Controls.Count == 0)
            {
                _sacVersionsTab.TabVisible = false;
            }
            else if (_sacVersionsTab.Controls.Count > 0 && _sacVersionsTab.Controls[0] is ITaskpaneTabVisibility sacVersionTaskpane)
            {
                // Check for updates
                _sacVersionsTab.TabVisible = await sacVersionTaskpane.CheckTaskpaneTabVisibilityAsync();
            }

            // As in SetTabVisibility, the ribbon side-panel check can only hide the page, never
            // show one the steps above left hidden.
            if (_sacVersionsTab.TabVisible)
            {
                _sacVersionsTab.TabVisible = FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService.IsSidePanelVisible("Ribbon.AOPlugin.Analysis.TaskPaneSACVersions");
            }
        }
    }
}
