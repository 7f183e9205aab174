/*
 * Provides a header-plus-tree user control that shows query objects as TreeViewAdv nodes and turns
 * selection, expansion and drag and drop on those nodes into command contexts and commands for a
 * CoCommandProcessor. Subclasses fill the tree through the DisplayTree, DisplayChildNodes and
 * GetValues hooks. This base class remembers the paths of expanded nodes, applies search
 * highlighting and resets node styles, so that Redraw can rebuild the tree and restore its look.
 * During a drag, CalculatePasteLocations stores the allowed paste locations in mPasteLocations;
 * the highlight tracker's QueryAllowedPositionsForNode handler reads them to size the drop zones,
 * and OnDragDrop finally runs the Drop command. CommandProcessor and BicsFactory must be set
 * before the user interacts with the tree, because the selection and drop handlers call through
 * them without checking for null.
 */
#pragma warning disable 108, 114

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.DragDropPane;
using dramevel.ip.bi.pioneer.controls.ExtensionMethods;
using DrameVel.Cof.FrameworkExt.Extensions;
using Syncfusion.Windows.Forms.Tools;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;


namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
	public class CnTreeControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Custom clipboard format name under which OnItemDrag puts the dragged node's Tag into the
		/// drag data object, next to the plain-text node caption.
		/// </summary>
		protected const String pP4OModel = "P4OCharacteristicModel";
		/// <summary>
		/// The base style names below must match the StyleNamePair entries registered in
		/// InitializeComponent; UpdateNodeStyles and the paint handlers compare node BaseStyle
		/// values against them.
		/// </summary>
		protected const String pNodeStyleAssignedMdHierarchy = "AssignedMdHierarchy";
        protected const String pNodeStyleAllMembersSelection = "AllMembersSelection";
        protected const String pNodeStyleRangeSelection = "RangeSelection";
        /// <summary>
        /// Assigned by UpdateNodeStyles to nodes whose text matches mHighlightText;
        /// OnNodeBackgroundPaint uses it to decide where to draw the yellow highlight.
        /// </summary>
        protected const String pNodeStyleSearchResult = "SearchResult";
        protected const String pNodeStyleMoreValuesAvailable = "MoreValuesAvailable";
        protected const String pNodeStyleNoMemberPresentation = "NoMemberPresentation";
		protected const String pNodeStyleDataSource = "DataSource";
        protected const String pNodeStyleUsedDimension = "UsedDimension";

        /// <summary>
        /// Drives the drop-position feedback on pTree; it raises QueryAllowedPositionsForNode and
        /// QueryDragInsertInfo, and OnDragDrop reads its HighlightNode and DropPosition.
        /// </summary>
        private TreeViewAdvDragHighlightTracker mTreeViewDragHighlightTracker;
        private CoCommandProcessor mCommandProcessor;
        private bool mRedrawNecessary;
        // manages redraw, should be used in every changed-namevalue()-method and as condition in methods
        // could not be used in Redraw() because UpdateNodeStyles is called within Redraw() in branch
        protected static bool msIgnoreRedrawNecessary;
        private String mID;
        private CrBicsFactory mBicsFactory;
        private CrQueryView mMaQueryView;
        /// <summary>
        /// Result of the most recent CalculatePasteLocations call, set to null at the start of each
        /// call; OnQueryAllowedPositionsForNode turns its keys into allowed drop positions.
        /// </summary>
        protected CoPasteLocations mPasteLocations;
        /// <summary>
        /// Paths, built with pTree.PathSeparator, of nodes the user has expanded; added in
        /// OnAfterExpand, removed in OnAfterCollapse, and replayed by Redraw after the tree is
        /// rebuilt.
        /// </summary>
        private List<String> mExpandedNodes;

        protected Object pDisplayObject;
        /// <summary>
        /// Object passed to CreateModelAdapter when there is no node under the pointer or nothing
        /// is selected, so the whole tree acts as the drop or selection target.
        /// </summary>
        protected Object pEmptyDragDropTarget;

        protected bool pIconHeaderLeftVisible;
        protected bool pTextHeaderVisible;
        protected bool pLoadOnDemand;
        protected bool pFetchValuesAsync;

        protected CoeKeyTextDisplay mKeyTextDisplay;

        /// <summary>
        /// Colour handed to the highlight tracker for the insert line drawn between nodes during a
        /// drag.
        /// </summary>
        private Color mHighlighter = Color.Black;

        protected bool pAllowNodeHighlighting = true;
        /// <summary>
        /// Search text; UpdateNodeStyles gives nodes whose lowercased text contains it the
        /// search-result style. An empty string turns highlighting off.
        /// </summary>
        protected String mHighlightText = "";
        protected bool mHighlightTextAutoExpand;

        protected bool mValuesFetchedLimited;
        /// <summary>
        /// Default of 10, exposed through LimitValuesFetched; this class only stores it.
        /// </summary>
        protected int mLimitValuesFetched = 10;
        /// <summary>
        /// Guard against re-entering UpdateNodeStyles from DisplayChildNodes while a subtree is
        /// already being restyled.
        /// </summary>
        private bool mPreventUpdateNodeStyle;
        /// <summary>
        /// Set while OnBeforeExpand runs DisplayChildNodes, so an expand raised during child
        /// loading does not start another load.
        /// </summary>
        private bool mPreventDisplayChildNodes;
        /// <summary>
        /// True during Redraw so that selection events raised while the tree is rebuilt do not
        /// recalculate the command context.
        /// </summary>
        private bool mPreventCalculateContext;
        /// <summary>
        /// Lets UpdateNodeStyles scroll only the first matching node into view per full pass; reset
        /// to true by the parameterless UpdateNodeStyles.
        /// </summary>
        private bool mBringIntoView;

        /// <summary>
        /// Cached from the data provider when MaQueryView is assigned; CalculateDragDropEffects
        /// uses it to refuse drops involving the "Rows" tree.
        /// </summary>
        private bool _dataProviderContainsDependent = false;

        private System.ComponentModel.IContainer components = null;
        protected TreeViewAdv pTree;
        protected CnLabel pLabelHeaderText;
        protected CnLabel pLabelHeaderIcon;
        protected CnPanel pPanelHeader;

        #region Events

        public delegate void DragStartedDelegate();
        public event DragStartedDelegate DragStarted;

        public delegate void DragStoppedDelegate();
        public event DragStoppedDelegate DragStopped;

        public delegate void TreeDoubleClickDelegate(object sender, EventArgs e);
        public event TreeDoubleClickDelegate TreeDoubleClicked;

        public delegate void NodesUpdatedDelegate(object sender, EventArgs e);
        public event NodesUpdatedDelegate NodesUpdated;

        /// <summary>
        /// Matches the signature of DisplayChildNodes.
        /// </summary>
        private delegate void dDisplayChildNodes(TreeNodeAdv iNode, object iBICSObject);

        #endregion

		/// <summary>
		/// InitializeComponent has to run first because the drag highlight tracker wraps pTree and
		/// needs the instance it creates.
		/// </summary>
		public CnTreeControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The tracker asks this control, through the two handlers below, which drop positions
			// a node allows and what colour the insert marker has.
			mTreeViewDragHighlightTracker = new TreeViewAdvDragHighlightTracker(pTree);
			mTreeViewDragHighlightTracker.QueryAllowedPositionsForNode +=
                new QueryAllowedPositionsEventHandler(OnQueryAllowedPositionsForNode);
            mTreeViewDragHighlightTracker.QueryDragInsertInfo += new QueryDragInsertInfoEventHandler(OnQueryDragInsertInfo);
            this.pTree.QueryContinueDrag += new QueryContinueDragEventHandler(OnQueryContinueDrag);
            this.pTree.AutoScrolling = System.Windows.Forms.ScrollBars.Vertical;
            // Starts empty; Redraw only re-expands paths recorded after construction.
            mExpandedNodes = new List<string>();
            pLabelHeaderIcon.BackColor = Color.Transparent;
            pLabelHeaderText.BackColor = Color.Transparent;
            pLabelHeaderText.AutoEllipsis = true;         
            RegisterThemeChanged();
		}

        #region Get&Set

        [System.ComponentModel.DefaultValue(typeof(string), "")]
        public virtual string HeaderText
        {
            get
            {
                return pLabelHeaderText.Text;
            }
            set
            {
                pLabelHeaderText.Text = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Control")]
        public virtual Color HeaderBackColor
        {
            get
            {
                return pPanelHeader.BackColor;
            }
            set
            {
                pPanelHeader.BackColor = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Window")]
        public virtual Color TreeBackColor
        {
            get
            {
                return pTree.BackColor;
            }
            set
            {
                pTree.BackColor = value;
            }
        }

        public CoCommandProcessor CommandProcessor
        {
            get
            {
                return mCommandProcessor;
            }
            set
            {
                mCommandProcessor = value;
            }
        }

        /// <summary>
        /// Shows that the definition of the DataSource corresponding to this Pane has been changed but not yet applied (together with other changes).
        /// </summary>
        public virtual bool RedrawNecessary
        {
            get
            {
                return mRedrawNecessary;
            }
            // Writes are dropped while msIgnoreRedrawNecessary is true, so the flag can neither be
            // raised nor cleared during that time, including Redraw's own reset.
            set
            {
                // Process the redraw necessary only if we do not ignore it
                if (!msIgnoreRedrawNecessary)
                {
                    mRedrawNecessary = value;
                }
            }
        }

        public virtual string ID
        {
            get
            {
                return mID;
            }
            set
            {
                mID = value;
            }
        }

        public CrBicsFactory BicsFactory
        {
            get
            {
                return mBicsFactory;
            }
            set
            {
                mBicsFactory = value;
            }
        }

        public CrQueryView MaQueryView
        {
            get
            {
                return mMaQueryView;
            }
            // Besides storing the view, refreshes the axis sharing info and caches whether the
            // data provider contains a dependent; a null view or null DataProvider leaves the
            // cached flag unchanged.
            set
            {
                mMaQueryView = value;
                /* refresh dimension synchronization icon */
                if (mMaQueryView != null && mMaQueryView.DataProvider != null)
                {
                    mMaQueryView.DataProvider.UpdateAxisSharingInfo();
                    _dataProviderContainsDependent = mMaQueryView.DataProvider.DataProviderContainsDependent;
                }
            }
        }

        public TreeViewAdv Tree
        {
            get
            {
                return pTree;
            }
        }

        public bool IconHeaderLeftVisible
        {
            get
            {
                return this.pIconHeaderLeftVisible;
            }
            set
            {
                this.pIconHeaderLeftVisible = value;
            }
        }

        public bool TextHeaderVisible
        {
            get
            {
                return this.pTextHeaderVisible;
            }
            set
            {
                this.pTextHeaderVisible = value;
            }
        }

        public CoeKeyTextDisplay KeyTextDisplay
        {
            get
            {
                return mKeyTextDisplay;
            }
            set
            {
                // Only a real change marks the pane for redraw, so assigning the current value
                // again costs nothing.
                if (value != mKeyTextDisplay)
                {
                    mKeyTextDisplay = value;
                    RedrawNecessary = true;
                }
            }
        }

        public String HighlightText
        {
            get
            {
                return mHighlightText;
            }
            // Does not restyle nodes by itself; the new text takes effect at the next
            // UpdateNodeStyles call, for example from Redraw.
            set
            {
                mHighlightText = value;
                SetAccessibleProperties();
            }
        }

        public bool HighlightTextAutoExpand
        {
            get
            {
                return mHighlightTextAutoExpand;
            }
            set
            {
                mHighlightTextAutoExpand = value;
            }
        }

        public bool LoadOnDemand
        {
            get
            {
                return pLoadOnDemand;
            }
            set
            {
                pLoadOnDemand = value;
            }
        }

        public bool ValuesFetchedLimited
        {
            get
            {
                return mValuesFetchedLimited;
            }
            set
            {
                mValuesFetchedLimited = value;
            }
        }

        public int LimitValuesFetched
        {
            get
            {
                return mLimitValuesFetched;
            }
            set
            {
                mLimitValuesFetched = value;
            }
        }

        #endregion

        #region Help methods

        /// <summary>
        /// Copies HeaderText into both the accessible name and the accessible description of the
        /// control.
        /// </summary>
        private void SetAccessibleProperties()
        {
            this.AccessibleName = HeaderText;
            this.AccessibleDescription = HeaderText;
        }

        #endregion

        /// <summary>
        /// Rebuilds the pane in a fixed order: header, tree contents from the subclass,
        /// re-expansion of remembered paths, node styles, then theme. Styles come after expansion
        /// so that nodes loaded while expanding get highlighted as well.
        /// </summary>
        public virtual void Redraw()
        {
            // Redraw can be triggered after the control is gone; leaving early avoids touching
            // disposed child controls.
            if (this.IsDisposed)
            {
                return;
            }
            mPreventCalculateContext = true;
            TreeNodeAdv lNode = null;
            DisplayHeader();
            DisplayTree();
            // Paths whose node no longer exists are pruned in place. Example: for [A, B, C] with B
            // missing, i=1 removes B, i becomes 0, the loop increment makes it 1 again, and C is
            // checked next.
            for (int i = 0; i < mExpandedNodes.Count; i++)
            {
                String lPath = mExpandedNodes[i];
                String lEncodedPath = mExpandedNodes[i].UrlEncode();
                // Both the raw path and its URL-encoded form are passed, so a node is found under
                // either spelling of the path.
                lNode = this.pTree.GetNodeFromPaths(lPath, lEncodedPath);
                if (lNode != null)
                {
                    // Setting Expanded can raise BeforeExpand and AfterExpand, so nodes loaded on
                    // demand get their children here; OnAfterExpand does not add a path twice.
                    lNode.Expanded = true;
                }
                else
                {
                    mExpandedNodes.RemoveAt(i);
                    i--;
                }
            }

            UpdateNodeStyles();
            RefreshAccordingToTheme();

            // Cleared only if msIgnoreRedrawNecessary is false, because the property setter
            // applies that check.
            RedrawNecessary = false;
            mPreventCalculateContext = false;
        }

        /// <summary>
        /// Hides the whole header panel when neither the icon nor the text is wanted; otherwise
        /// each label follows its own flag.
        /// </summary>
        protected virtual void DisplayHeader()
        {
            if ((!IconHeaderLeftVisible) && (!TextHeaderVisible))
            {
                pPanelHeader.Visible = false;
                return;
            }

            pPanelHeader.Visible = true;
            pLabelHeaderIcon.Visible = IconHeaderLeftVisible;
            pLabelHeaderText.Visible = TextHeaderVisible;
        }

        /// <summary>
        /// Hook for subclasses to fill pTree; the base implementation adds nothing.
        /// </summary>
        protected virtual void DisplayTree()
        {
        }

        /// <summary>
        /// Subclasses call this after adding children to iNode. It raises NodesUpdated and then
        /// restyles only that subtree, with mPreventUpdateNodeStyle stopping a nested call from
        /// restyling again.
        /// </summary>
        protected virtual void DisplayChildNodes(TreeNodeAdv iNode, Object iBICSObject)
        {
            this.OnNodesUpdated(this, EventArgs.Empty);

            // Performance improvements
            if (!mPreventUpdateNodeStyle)
            {
                mPreventUpdateNodeStyle = true;
                UpdateNodeStyles(iNode);
                mPreventUpdateNodeStyle = false;
            }
        }

        /// <summary>
        /// Completion hook for asynchronous child loading; empty in the base class.
        /// </summary>
        protected virtual void DisplayChildNodesFinished(System.IAsyncResult iResult)
        {
        }

        /// <summary>
        /// Full restyle from the root. mBringIntoView is re-armed so that the first matching node
        /// in depth-first order is scrolled into view, if auto expand is on.
        /// </summary>
        public void UpdateNodeStyles()
        {
            mBringIntoView = true;
            UpdateNodeStyles(this.pTree.Root);
        }

        public void UpdateDimensionSynchronizationIcons()
        {
            this.UpdateDimensionSynchronizationIcons(this.Tree.Nodes);
        }

        /// <summary>
        /// Walks the whole node collection depth-first, refreshing each node's icon before
        /// descending into its children.
        /// </summary>
        public void UpdateDimensionSynchronizationIcons(TreeNodeAdvCollection iNodes)
        {
            foreach (TreeNodeAdv lNode in iNodes)
            {
                this.UpdateDimensionSynchronizationIcon(lNode);
                if (lNode.Nodes != null && lNode.Nodes.Count > 0)
                {
                    this.UpdateDimensionSynchronizationIcons(lNode.Nodes);
                }
            }
        }

        /// <summary>
        /// Only characteristic nodes are touched. Master takes precedence over dependent, and a
        /// characteristic that is neither gets an empty array, which removes any earlier icon. A
        /// wrapper that is not a CrQvCharacteristic leaves the icons as they are.
        /// </summary>
        protected void UpdateDimensionSynchronizationIcon(TreeNodeAdv iNode)
        {
            if (!(iNode.Tag is IQvCharacteristic))
            {
                return;
            }

            CrQvCharacteristic lCrQvCharacteristic = this.MaQueryView.GetBicsWrapper(iNode.Tag) as CrQvCharacteristic;
            if (lCrQvCharacteristic != null)
            {
                if (lCrQvCharacteristic.IsDimensionSynchronizationMaster)
                {
                    iNode.LeftImageIndices = new int[] { 130 };
                }
                else if (lCrQvCharacteristic.IsDimensionSynchronizationDependent)
                {
                    iNode.LeftImageIndices = new int[] { 131 };
                }
                else
                {                
                    iNode.LeftImageIndices = new int[] {  };
                }
            }
        }

        /// <summary>
        /// Restyles iNode and its whole subtree in pre-order. A node that already carries the
        /// search-result style is first returned to the style its Tag type implies, and then marked
        /// again only if it still matches the current highlight text, so stale highlights disappear
        /// when the text changes or is cleared.
        /// </summary>
        protected virtual void UpdateNodeStyles(TreeNodeAdv iNode)
        {
            if (iNode != null)
            {
                if (iNode.BaseStyle == pNodeStyleSearchResult)
                {
                    if (iNode.Tag is CnQvAllMembersSelection)
                    {
                        iNode.BaseStyle = pNodeStyleAllMembersSelection;
                    }
                    else if (iNode.Tag is CnQvMoreValuesAvailable)
                    {
                        iNode.BaseStyle = pNodeStyleMoreValuesAvailable;
                    }
                    else if (iNode.Tag is CnQvRangeSelection)
                    {
                        iNode.BaseStyle = pNodeStyleRangeSelection;
                    }
                    else if (iNode.Tag is CnQvHierNodeSelection)
                    {
                        // Hierarchy node selections share the range selection style.
                        iNode.BaseStyle = pNodeStyleRangeSelection; // we can't use the member selection style as this is not supported by the tab control
                    }
                    else
                    {
                        iNode.ResetBaseStyle();
                    }
                }

                // Loading placeholders are never highlighted. The comparison lowercases the node
                // text only, so a match needs the node text, once lowercased, to contain
                // mHighlightText exactly as stored.
                if ((!String.IsNullOrEmpty(mHighlightText)) && !(iNode.Tag is CnLoading) && iNode.Text.ToLower().Contains(mHighlightText))
                {
                    iNode.BaseStyle = pNodeStyleSearchResult;
                    // Only the first match per full pass is brought into view, because
                    // mBringIntoView is cleared right after.
                    if (mHighlightTextAutoExpand && mBringIntoView)
                    {
                        iNode.BringIntoView();
                        mBringIntoView = false;
                    }
                }

                foreach (TreeNodeAdv lNode in iNode.Nodes)
                {
                    UpdateNodeStyles(lNode);
                }
            }
        }

        /// <summary>
        /// Empty; the constructor calls it, but it registers nothing.
        /// </summary>
        private void RegisterThemeChanged()
        {
        }

        /// <summary>
        /// Copies the task pane theme's scroll bar, border style and border colour settings onto
        /// the tree; called at the end of each Redraw.
        /// </summary>
        protected virtual void RefreshAccordingToTheme()
        {
            this.pTree.ThemesEnabled = CnThemeHelper.Taskpane.TreeViewScrollBarsThemed;
            this.pTree.BorderStyle = CnThemeHelper.Taskpane.TreeViewBorderStyle;
            this.pTree.BorderColor = CnThemeHelper.Taskpane.TreeViewBorderColor;
        }

        /// <summary>
        /// Flat pre-order list of every node except the invisible root and loading placeholders.
        /// </summary>
        public List<TreeNodeAdv> GetNodes()
        {
            return GetNodes(pTree.Root);
        }

        /// <summary>
        /// Escape cancels the drag; any other key or mouse state leaves the action the framework
        /// picked.
        /// </summary>
        protected virtual void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }

        protected virtual void OnQueryDragInsertInfo(object sender, QueryDragInsertInfoEventArgs args)
        {
            args.DragInsertColor = this.mHighlighter;
        }

        // occurs when the mouse leaves the control during drag events
        protected virtual void OnDragLeave(object sender, EventArgs e)
        {
            this.mTreeViewDragHighlightTracker.ClearHighlightNode();
        }

        protected virtual void OnDragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            this._OnDragOver(sender, e);
        }

        /// <summary>
        /// Runs on every drag-over event. It builds a one-view target context for the node under
        /// the pointer, or for pEmptyDragDropTarget over empty space, pairs it with the Dragboard
        /// as the source, lets CalculateDragDropEffects decide the effect, and highlights the node
        /// if the drop is allowed. The effect starts as None, so any early return refuses the drop.
        /// </summary>
        protected virtual void _OnDragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // Each CallbackStart is matched by CallbackEnd in the finally block, whichever way
                // the method exits.
                CnSession.Instance.CallbackStart();

                Point lPoint;
                TreeNodeAdv lTargetNode = null;
                ICoModel lTargetModel = null;
                CnNavigationPaneView lSourceView = null;

                CoCommandContext lSourceCc = null;
                CoCommandContext lTargetCc = null;
                CoPasteInfo lPasteInfo = null;
                e.Effect = DragDropEffects.None;
                if (this.CommandProcessor == null)
                {
                    return;
                }
                if (this.CommandProcessor.CommandManager == null)
                {
                    return;
                }
                if (this.CommandProcessor.CommandManager.Dragboard == null)
                {
                    return;
                }
                // remove dragging cursor if the mouse leaves application frame
                this.CommandProcessor.CommandManager.CurrentCursor = null;
                // a context with a CnNavigationPaneView consisting of the target
                // model, the target GUI item has to be created

                lPoint = this.pTree.PointToClient(new Point(e.X, e.Y));
                // PointToClient converts the screen coordinates in the event arguments into tree
                // coordinates, as GetNodeAtPoint expects.
                lTargetNode = this.pTree.GetNodeAtPoint(lPoint);
                if (lTargetNode != null)
                {
                    lTargetModel = this.CreateModelAdapter(lTargetNode.Tag, this.mMaQueryView);
                }
                else
                {
                    lTargetModel = this.CreateModelAdapter(this.pEmptyDragDropTarget, this.mMaQueryView);
                }
                if (lTargetModel == null)
                {
                    return;
                }

                List<ICoSelectable> lListOfViews = new List<ICoSelectable>();
                // Although named source, this view describes the drop target: its model is the
                // adapter for the node under the pointer, and Tree carries this pane's ID, which
                // CalculateDragDropEffects compares with "Rows".
                lSourceView = new CnNavigationPaneView();
                lSourceView.ModelObject = lTargetModel;
                lSourceView.Tree = this.ID;
                lListOfViews.Add(lSourceView);

                //create target context
                lSourceCc = this.CommandProcessor.CommandManager.Dragboard;
                lTargetCc = new CrCommandContext(lListOfViews);
                // create info, call PasteAllowed of target view
                lPasteInfo = new CoPasteInfo();
                lPasteInfo.SourceContext = lSourceCc;
                lPasteInfo.TargetContext = lTargetCc;
                // As a side effect this refreshes mPasteLocations, which the highlight tracker
                // reads later through OnQueryAllowedPositionsForNode.
                e.Effect = this.CalculateDragDropEffects(lPasteInfo);

                // When PasteAllowed names a different drop target, the highlight moves to the
                // top-level node whose Tag is that target's BicsObject. Only top-level nodes are
                // searched; if none matches, the node under the pointer stays the target.
                if (lPasteInfo.DropTarget != null && lPasteInfo.DropTarget is CrBicsBase)
                {
                    CrBicsBase lDropTargetBase = (CrBicsBase)lPasteInfo.DropTarget;
                    foreach (TreeNodeAdv node in this.pTree.Nodes)
                    {
                        if (node.Tag.Equals(lDropTargetBase.BicsObject))
                        {
                            lTargetNode = node;
                            break;
                        }
                    }
                }

                // A marker is drawn only for a real node with an allowed effect, and only when the
                // subclass has not turned node highlighting off.
                if ((lTargetNode != null) && (e.Effect != DragDropEffects.None) && this.pAllowNodeHighlighting)
                {
                    this.mTreeViewDragHighlightTracker.SetHighlightNode(lTargetNode, lPoint);
                }
            }
            catch (Exception ex)
            {
                CnSession.Instance.ProcessUnhandledException(ex);
            }
            finally
            {
                CnSession.Instance.CallbackEnd();
            }
        }

        private void OnGiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
            CnDragDropFeedbackHandler.OnGiveFeedback(sender, e, this.mCommandProcessor);
        }

        /// <summary>
        /// Reuses the node and drop position that the highlight tracker settled on during drag over
        /// instead of hit-testing the drop point again. Its FullPath becomes the view Key, so
        /// PasteAllowed can work out locations from the node path. The Drop command only runs when
        /// PasteAllowed returns at least one location.
        /// </summary>
        protected virtual void OnDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();

                // get highlight node and target model
                TreeNodeAdv lHighlightedNode = null;
                CnNavigationPaneView lSourceView = null;
                ICoModel lTargetModel = null;
                // Stays empty when the drop lands on empty space, so the view then stands for the
                // whole tree.
                String lTargetNodeKey = ""; // when target is a node, key should be set

                TreeViewDropPositions lDropPosition = this.mTreeViewDragHighlightTracker.DropPosition;
                lHighlightedNode = this.mTreeViewDragHighlightTracker.HighlightNode;
                if (lHighlightedNode != null)
                {
                    lTargetModel = this.CreateModelAdapter(lHighlightedNode.Tag, this.MaQueryView);
                    lTargetNodeKey = lHighlightedNode.FullPath;
                }
                else
                {
                    lTargetModel = this.CreateModelAdapter(this.pEmptyDragDropTarget, this.MaQueryView);
                }
                if (lTargetModel != null)
                {
                    // calculate the paste locations by the NODE PATH between
                    // source and target model, uses NODE PATH in the node views
                    lSourceView = new CnNavigationPaneView();
                    lSourceView.Key = lTargetNodeKey;
                    lSourceView.ModelObject = lTargetModel;
                    lSourceView.Tree = this.ID;
                    List<ICoSelectable> lListOfViews = new List<ICoSelectable>();
                    lListOfViews.Add(lSourceView);
                    // create info, call PasteAllowed of target view
                    CoPasteInfo lPasteInfo = new CoPasteInfo();
                    CoCommandContext lTargetCommandContext = new CoCommandContext(lListOfViews);
                    // Precondition: CommandProcessor and its CommandManager are set; unlike
                    // _OnDragOver, this handler dereferences them without a null check.
                    lPasteInfo.SourceContext = this.mCommandProcessor.CommandManager.Dragboard;
                    lPasteInfo.TargetContext = lTargetCommandContext;
                    if (((ICoPasteable)lSourceView).PasteAllowed(lPasteInfo).Dictionary.Count > 0)
                    {
                        // execute drop if valid paste locations have been found
                        mCommandProcessor.CalculateContext(lTargetCommandContext);
                        CoCommandDrop lCommand = (CoCommandDrop)this.mCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.Drop");
                        // setting paste position is mandatory 
                        switch (lDropPosition)
                        {
                            case TreeViewDropPositions.OnNode:
                                lCommand.PastePosition = CoePastePosition.OnElement;
                                break;
                            case TreeViewDropPositions.BelowNode:
                                lCommand.PastePosition = CoePastePosition.After;
                                break;
                            case TreeViewDropPositions.AboveNode:
                                lCommand.PastePosition = CoePastePosition.Before;
                                break;
                            case TreeViewDropPositions.None:
                                // default is insert before
                                lCommand.PastePosition = CoePastePosition.Before;
                                break;
                        }
                        this.mCommandProcessor.DoExecuteCommand(lCommand);
                    }
                }
                // Reached whether or not a drop ran, so the marker is cleared after every
                // completed drop handling.
                this.mTreeViewDragHighlightTracker.ClearHighlightNode();
            }
            catch (Exception ex)
            {
                CnSession.Instance.ProcessUnhandledException(ex);
            }
            finally
            {
                CnSession.Instance.CallbackEnd();
            }
        }

        // starts a drag event
        protected virtual void OnItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            TreeNodeAdv lNode = null;
            CoCommandDrag lCommand = null;
            System.Windows.Forms.DataObject lDataObject = null;

            OnDragStarted();
            try
            {
                CnSession.Instance.CallbackStart();

                // draggables are always items referring to models
                // that can be packed into a COG and unpacked for paste
                // for the drag and drop operation a drag command is created that
                // contains the source model and everything else required for a paste
                lCommand = (CoCommandDrag)this.CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.Drag");
                this.CommandProcessor.DoExecuteCommand(lCommand);

                // put the model of the first selected node into the drag data
                if (this.pTree.SelectedNodes.Count > 0)
                {
                    lNode = this.pTree.SelectedNodes[0];
                    lDataObject = new System.Windows.Forms.DataObject();
                    lDataObject.SetData(System.Windows.Forms.DataFormats.Text, lNode.Text);
                    lDataObject.SetData(pP4OModel, lNode.Tag);
                    // Only Move and Scroll are offered, matching the effects that
                    // CalculateDragDropEffects hands out.
                    this.pTree.DoDragDrop(lDataObject, DragDropEffects.Move | DragDropEffects.Scroll);
                    CnSession.Instance.CheckThrowStoredException();
                }
            }
            catch (Exception ex)
            {
                CnSession.Instance.ProcessUnhandledException(ex);
            }
            finally
            {
                if (DragStopped != null)
                {
                    DragStopped();
                }

                CnSession.Instance.CallbackEnd();
            }
        }

        /// <summary>
        /// Resets the command manager's cursor and raises DragStarted; without a command processor
        /// only the event is raised.
        /// </summary>
        protected virtual void OnDragStarted()
        {
            if (this.CommandProcessor != null)
            {
                // remove dragging cursor if the mouse leaves application frame
                this.CommandProcessor.CommandManager.CurrentCursor = null;
            }

            if (DragStarted != null)
            {
                DragStarted();
            }
        }

        // calculates if a drag event is allowed
        protected virtual void OnQueryAllowedPositionsForNode(
            object sender,
            QueryAllowedPositionsEventArgs e)
        {
            // if no location for paste found, dropping is not allowed
            e.AllowedPositions = TreeViewDropPositions.None;
            if (this.mPasteLocations != null)
            {
                if (this.mPasteLocations.Dictionary.ContainsKey(CoePasteLocation.Center))
                {
                    // Center is assigned rather than ORed because it is checked first, and
                    // AllowedPositions was just set to None.
                    e.AllowedPositions = TreeViewDropPositions.OnNode;
                }
                if (this.mPasteLocations.Dictionary.ContainsKey(CoePasteLocation.Top))
                {
                    e.AllowedPositions = e.AllowedPositions | TreeViewDropPositions.AboveNode;
                }
                if (this.mPasteLocations.Dictionary.ContainsKey(CoePasteLocation.Bottom))
                {
                    e.AllowedPositions = e.AllowedPositions | TreeViewDropPositions.BelowNode;
                }
                // The selection highlight is shown only while the pointer is in the "above" zone.
                e.ShowSelectionHighlight = (e.NewDropPosition == TreeViewDropPositions.AboveNode);

                // default confortable drop area
                int lHeight = e.HighlightNode.Bounds.Height;
                int lUpperLowerThird = lHeight / 3;
                int lMiddle = lHeight / 2;

                // A combination without a case, such as None when no key matched, keeps the
                // sensitivities from the previous node.
                switch (e.AllowedPositions)
                {
                    case TreeViewDropPositions.AboveNode: // paste before
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityOnTop = 0;
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityAtBottom = 0;
                        break;
                    case TreeViewDropPositions.OnNode: // paste as child
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityOnTop = lHeight;
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityAtBottom = 0;
                        break;
                    case TreeViewDropPositions.AboveNode | TreeViewDropPositions.OnNode: // paste before or child
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityOnTop = lUpperLowerThird;
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityAtBottom = 0;
                        break;
                    case TreeViewDropPositions.BelowNode: // paste after
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityOnTop = 0;
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityAtBottom = lHeight;
                        break;
                    case TreeViewDropPositions.AboveNode | TreeViewDropPositions.BelowNode: // paste before or after
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityOnTop = 0;
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityAtBottom = lUpperLowerThird;
                        break;
                    case TreeViewDropPositions.OnNode | TreeViewDropPositions.BelowNode: // paste child or after
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityOnTop = lMiddle;
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityAtBottom = lMiddle;
                        break;
                    case TreeViewDropPositions.AboveNode | TreeViewDropPositions.OnNode | TreeViewDropPositions.BelowNode: // all locations
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityOnTop = lUpperLowerThird;
                        this.mTreeViewDragHighlightTracker.EdgeSensitivityAtBottom = lUpperLowerThird;
                        break;
                }
            }
        }

        /// <summary>
        /// Refuses the drop outright when the cached data provider contains a dependent and either
        /// the source or the target view belongs to the "Rows" tree. Otherwise the drop is allowed,
        /// with Move and Scroll, exactly when the target reports at least one paste location; a
        /// null location set also means None.
        /// </summary>
        protected virtual DragDropEffects CalculateDragDropEffects(CoPasteInfo iPasteInfo)
        {
            // Check first if drop is allowed - Dependency between Source and Target
            bool lSourceContainsCharacteristic = false;
            CnNavigationPaneView lSourceView = iPasteInfo.SourceContext.FirstView as CnNavigationPaneView;
            if (lSourceView != null && lSourceView.Tree == "Rows")
            {
                lSourceContainsCharacteristic = true;
            }
            bool lTargetCOntainsCharacteristic = false;
            CnNavigationPaneView lTargetView = iPasteInfo.TargetContext.FirstView as CnNavigationPaneView;
            if (lTargetView != null && lTargetView.Tree == "Rows")
            {
                lTargetCOntainsCharacteristic = true;
            }

            // Do not allow drop a characteristic on another characteristic if one
            // dataprovider contains a dependent characteristic
            if (_dataProviderContainsDependent && (lSourceContainsCharacteristic || lTargetCOntainsCharacteristic))
            {
                return DragDropEffects.None;
            }

            DragDropEffects lDragDropEffects = DragDropEffects.None;
            CoPasteLocations lLocations = null;
            lLocations = CalculatePasteLocations(iPasteInfo);
            if (lLocations != null)
            {
                if (lLocations.Dictionary.Count > 0)
                {
                    // non-empty collection of locations for paste means "allowed"
                    lDragDropEffects = DragDropEffects.Move | DragDropEffects.Scroll;
                }
                else
                {
                    lDragDropEffects = DragDropEffects.None;
                }
            }
            return lDragDropEffects;
        }

        /// <summary>
        /// Asks the first target view, if it implements ICoPasteable, where the source could be
        /// pasted, and keeps the answer in mPasteLocations for the highlight tracker. Any missing
        /// piece along the way leaves mPasteLocations null.
        /// </summary>
        protected virtual CoPasteLocations CalculatePasteLocations(CoPasteInfo iPasteInfo)
        {
            ICoPasteable lPasteable = null;
            this.mPasteLocations = null;

            // calculate the possible target locations for the current context
            if (iPasteInfo != null && iPasteInfo.TargetContext != null && iPasteInfo.TargetContext.Views != null &&
                iPasteInfo.TargetContext.Views.Count > 0 && iPasteInfo.TargetContext.Views[0] is ICoPasteable)
            {
                lPasteable = (ICoPasteable)iPasteInfo.TargetContext.Views[0];
                this.mPasteLocations = lPasteable.PasteAllowed(iPasteInfo);
            }

            return mPasteLocations;
        }

        /// <summary>
        /// Cancels a multi-node selection when the first of the selected nodes only allows single
        /// selection; a single selected node is never blocked.
        /// </summary>
        protected virtual void pTree_BeforeSelect(object sender, TreeViewAdvCancelableSelectionEventArgs args)
        {
            if (args.SelectedNodes.Count > 1)
            {
                TreeNodeAdv lFirstNode = args.SelectedNodes[0];
                if (this.IsOnlySingleSelectionAllowed(lFirstNode))
                {
                    args.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Hook for subclasses; the base class allows multi-selection for every node.
        /// </summary>
        protected virtual bool IsOnlySingleSelectionAllowed(TreeNodeAdv iNode)
        {
            return false;
        }

        /// <summary>
        /// Publishes the current selection to the command processor as a list of views, one per
        /// selected node, keyed by the node's full path. Without an active connectivity context
        /// nothing is published. An empty selection becomes one view for the whole tree, so the
        /// context is never built from an empty list.
        /// </summary>
        public virtual void OnAfterSelect(object sender, System.EventArgs e)
        {
            if (CnSession.Instance.ActiveConnectivityContext == null)
            {
                return;
            }
            CnNavigationPaneView lNavView = null;
            List<ICoSelectable> lSelectedViews = new List<ICoSelectable>();
            foreach (TreeNodeAdv node in this.pTree.SelectedNodes)
            {
                lNavView = new CnNavigationPaneView();
                lNavView.Key = node.FullPath;
                lNavView.Tree = this.ID;
                lNavView.ModelObject = this.CreateModelAdapter(node.Tag, this.mMaQueryView);
                lSelectedViews.Add(lNavView);
            }
            if (this.pTree.SelectedNodes.Count == 0)
            {
                // nothing selected -> select the entire Tree
                lNavView = new CnNavigationPaneView();
                lNavView.Tree = this.ID;
                lNavView.ModelObject = this.CreateModelAdapter(this.pEmptyDragDropTarget, this.mMaQueryView);
                lSelectedViews.Add(lNavView);
            }
            // calculate context, will also update MODE of the command processor
            if (!mPreventCalculateContext)
            {
                this.CommandProcessor.CalculateContext(lSelectedViews);
            }
        }

        /// <summary>
        /// Detaches the AfterSelect handler while adding, so a programmatic selection does not
        /// recalculate the command context; removing a delegate equal to the one
        /// InitializeComponent attached takes that subscription off, and it is attached again
        /// afterwards.
        /// </summary>
        public void SelectedNodesAdd(TreeNodeAdv iNode)
        {
            if (iNode == null)
            {
                return;
            }
            this.Tree.AfterSelect -= new EventHandler(OnAfterSelect);
            this.Tree.SelectedNodes.Add(iNode);
            this.Tree.AfterSelect += new EventHandler(OnAfterSelect);
        }

        /// <summary>
        /// Clicking empty space clears the selection first, so the following OnAfterSelect then
        /// publishes the whole-tree view.
        /// </summary>
        protected virtual void OnMouseDown(Object sender, MouseEventArgs e)
        {
            // everything is deselected if the treeview is clicked somewhere where there is no node to be selected
            if (this.pTree.PointToNode(new Point(e.X, e.Y)) == null)
            {
                this.pTree.SelectedNodes.Clear();
            }
            // this is necessary because the model has to be checked if it still exists (eg the user deleted it in the model tree)
            OnAfterSelect(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Synchronous load on demand: only runs when LoadOnDemand is on, fetching is not
        /// asynchronous, the node has never been expanded and no load is already in progress.
        /// </summary>
        protected virtual void OnBeforeExpand(object sender, TreeViewAdvCancelableNodeEventArgs e)
        {
            try
            {
                if (!this.mPreventDisplayChildNodes && this.pLoadOnDemand && !e.Node.ExpandedOnce && (!this.pFetchValuesAsync))
                {
                    // Removes every loading placeholder; the i-- keeps the index in place after
                    // each removal. Example: for [Loading, X], i=0 removes the placeholder, i goes
                    // to -1 and then back to 0, and X is checked next.
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        if (e.Node.Nodes[i].Tag is CnLoading)
                        {
                            e.Node.Nodes.RemoveAt(i);
                            i--;
                        }
                    }

                    this.mPreventDisplayChildNodes = true;

                    // A wait cursor is shown during the load and reset in the finally block.
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        DisplayChildNodes(e.Node, e.Node.Tag);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;

                        // The reset and the cursor restore run even if DisplayChildNodes throws,
                        // so later expands still load children.
                        this.mPreventDisplayChildNodes = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // the application always should be left stateable after an error;
                // the exception is suppressed here instead of being rethrown
                try
                {
                    CnSession.Instance.ExceptionHelper.TrySuppressException(ex, null, CoLogger.Severity.Error, true);
                }
                catch (System.Exception excep)
                {
                    CnSession.Instance.ProcessUnhandledException(excep);
                }
            }
        }

        /// <summary>
        /// Nodes without a plus/minus sign cannot be collapsed, so they stay open once expanded.
        /// </summary>
        protected virtual void OnBeforeCollapse(object sender, TreeViewAdvCancelableNodeEventArgs e)
        {
            if (!e.Node.ShowPlusMinus)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Forgets the collapsed node's path so that Redraw no longer re-expands it.
        /// </summary>
        protected virtual void OnAfterCollapse(object sender, TreeViewAdvNodeEventArgs e)
        {
            String lPath = e.Node.GetPath(this.pTree.PathSeparator);
            if (this.mExpandedNodes.Contains(lPath))
            {
                this.mExpandedNodes.Remove(lPath);
            }
        }

        /// <summary>
        /// Records the path for Redraw, then, for asynchronous load on demand, asks the subclass to
        /// fetch the children through GetValues.
        /// </summary>
        protected virtual void OnAfterExpand(object sender, TreeViewAdvNodeEventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                String myPath = e.Node.GetPath(this.pTree.PathSeparator);
                if (!mExpandedNodes.Contains(myPath))
                {
                    this.mExpandedNodes.Add(myPath);
                }

                if (this.pLoadOnDemand && this.pFetchValuesAsync)
                {
                    this.GetValues(e.Node, e.Node.Tag);
                }
            }
            catch (Exception ex)
            {
                CnSession.Instance.ProcessUnhandledException(ex);
            }
            finally
            {
                CnSession.Instance.CallbackEnd();
            }
        }

        /* these methods are used for a control with a nested tree and own events */
        protected void RegisterExpandCollapseEventHandlers(Boolean iRegister)
        {
            if (iRegister)
            {
                this.pTree.AfterCollapse += new TreeViewAdvNodeEventHandler(this.OnAfterCollapse);
                this.pTree.AfterExpand += new TreeViewAdvNodeEventHandler(this.OnAfterExpand);
            }
            else
            {
                this.pTree.AfterCollapse -= new TreeViewAdvNodeEventHandler(this.OnAfterCollapse);
                this.pTree.AfterExpand -= new TreeViewAdvNodeEventHandler(this.OnAfterExpand);
            }
        }

        private void pTree_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(sender, e);
        }

        /// <summary>
        /// Raises TreeDoubleClicked with this control, not the inner tree, as sender.
        /// </summary>
        protected void OnDoubleClick(object sender, EventArgs e)
        {
            if (TreeDoubleClicked != null)
            {
                this.TreeDoubleClicked(this, e);
            }
        }

        /// <summary>
        /// Raises NodesUpdated with this control as sender; DisplayChildNodes calls it before
        /// restyling.
        /// </summary>
        protected void OnNodesUpdated(object sender, EventArgs e)
        {
            if (NodesUpdated != null)
            {
                this.NodesUpdated(this, e);
            }
        }

        /// <summary>
        /// Draws the text of nodes whose TagObject equals Environment.NewLine by hand: the node
        /// height is set to the measured text height, the text is drawn 2 px right of the text
        /// bounds, black, or in the highlight text colour when selected in a focused tree, and
        /// HandledText stops the default text drawing.
        /// </summary>
        protected virtual void OnBeforeNodePaint(object sender, TreeNodeAdvPaintEventArgs e)
        {
            TreeNodeAdv lNode = e.Node;
            if ((sender.Equals(this.pTree) && lNode != null) && (Environment.NewLine.Equals(lNode.TagObject)))
            {
                using (SolidBrush lBrush = new SolidBrush(Color.Black))
                {
                    if (lNode.IsSelected && lNode.TreeView.Focused)
                    {
                        lBrush.Color = SystemColors.HighlightText;
                    }

                    SizeF lStringSizeF = e.Graphics.MeasureString(lNode.Text, lNode.Font);
                    Size lStringSize = lStringSizeF.ToSize();
                    int lStringHeight = lStringSize.Height;

                    if (e.Node.Height != lStringHeight)
                    {
                        e.Node.Height = lStringHeight;
                    }


                    e.Graphics.DrawString(lNode.Text, lNode.Font, lBrush, (lNode.TextBounds.Left + 2), lNode.TextBounds.Top);
                    e.HandledText = true;
                }
            }
        }

        /// <summary>
        /// Paints a yellow band behind only the part of the text that matches mHighlightText, for
        /// search-result nodes that are not selected in a focused tree. Only that case sets
        /// e.Handled, so the background of every other node is painted as usual.
        /// </summary>
        protected virtual void OnNodeBackgroundPaint(object sender, TreeNodeAdvPaintBackgroundEventArgs e)
        {
            TreeNodeAdv lNode = e.Node;

            if ((sender.Equals(this.pTree) && lNode != null))
            {
                Brush lBrush = null;
                try
                {
                    bool lUsedHighlight = false;
                    if (lNode.BaseStyle == pNodeStyleSearchResult || (Environment.NewLine.Equals(lNode.TagObject)))
                    {
                        if (lNode.IsSelected && lNode.TreeView.Focused)
                        {
                            lBrush = new SolidBrush(SystemColors.Highlight);
                        }
                        else if (lNode.BaseStyle == pNodeStyleSearchResult)
                        {
                            lUsedHighlight = true;
                            lBrush = new SolidBrush(Color.Yellow);
                        }
                        else if (Environment.NewLine.Equals(lNode.TagObject))
                        {
                            lBrush = new SolidBrush(pTree.BackColor);
                        }
                    }

                    if (lUsedHighlight)
                    {
                        SizeF lStringSizeF = e.Graphics.MeasureString(lNode.Text, lNode.Font);

                        e.Handled = true;
                        String lText = e.Node.Text;
                        // Both sides are lowercased here, so the match position ignores case even
                        // where UpdateNodeStyles did not.
                        int lHighlightStartIndex = lText.ToLower().IndexOf(mHighlightText.ToLower());
                        if (lHighlightStartIndex >= 0)
                        {
                            String lStartText = lText.Substring(0, lHighlightStartIndex);
                            String lMidText = lText.Substring(lHighlightStartIndex, mHighlightText.Length);

                            // We need to replace the space, because MeasureCharacterRanges does NOT handle all spaces at the start of the string
                            // The first character is ignored in case of input like "  BLAA"
                            lStartText = lStartText.Replace(" ", "-");

                            int lStartX = 0;
                            int lWidth = 0;
                            // A match at index 0 needs no prefix measurement; the band starts at
                            // the left edge of the text bounds.
                            if (lHighlightStartIndex > 0)
                            {
                                StringFormat lFormat = new StringFormat();
                                lFormat.Trimming = StringTrimming.None;
                                lFormat.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, lStartText.Length) });
                                // A 1000 by 1000 layout rectangle is used so the measured ranges
                                // are not clipped for normal node captions.
                                Region[] lRegionStart = e.Graphics.MeasureCharacterRanges(lStartText, this.Font, new RectangleF(0, 0,
                                                                                        1000, 1000), lFormat);
                                RectangleF lRectStart = lRegionStart[0].GetBounds(e.Graphics);
                                lStartX = (int)lRectStart.Width;
                            }
                            StringFormat lFormat2 = new StringFormat();
                            lFormat2.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, mHighlightText.Length) });
                            Region[] lRegion = e.Graphics.MeasureCharacterRanges(lMidText, this.Font, new RectangleF(0, 0,
                                                                                    1000, 1000), lFormat2);
                            RectangleF lRect = lRegion[0].GetBounds(e.Graphics);
                            lWidth = (int)lRect.Width;
                            int lTop = e.Node.TextBounds.Y;
                            int lHeight = e.Node.TextBounds.Height;
                            // The measured offsets are relative to zero, so the node's text bounds
                            // shift them into tree coordinates.
                            lStartX = lStartX + e.Node.TextBounds.X;

                           e.Graphics.FillRectangle(lBrush, lStartX, lTop, lWidth, lHeight);
                        }
                    }
                }
                finally
                {
                    lBrush?.Dispose();
                }
            }
        }

        /// <summary>
        /// Hook for subclasses to react when processing finishes; the base class does nothing.
        /// </summary>
        public virtual void ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            return; // Implemented by derived classes
        }

        /// <summary>
        /// Wraps a BICS object in an ICoModel through BicsFactory; the selection and drag handlers
        /// use it for both nodes and pEmptyDragDropTarget.
        /// </summary>
        protected virtual ICoModel CreateModelAdapter(Object iBicsObject, Object iSemanticParent)
        {
            return this.mBicsFactory.createModelAdapter(iBicsObject, iSemanticParent);
        }

        /// <summary>
        /// Hook for asynchronous loading of a node's children, called from OnAfterExpand; empty in
        /// the base class.
        /// </summary>
        protected virtual void GetValues(TreeNodeAdv iNode, Object iBICSObject)
        {
        }

        /// <summary>
        /// Recursive pre-order collection. A loading placeholder is left out itself, but its
        /// children are still visited, and the root is never included.
        /// </summary>
        protected virtual List<TreeNodeAdv> GetNodes(TreeNodeAdv iNode)
        {
            List<TreeNodeAdv> lNodes = new List<TreeNodeAdv>();

            if (iNode != null)
            {
                // do not add loading Nodes
                if ((!iNode.Equals(this.pTree.Root)) && (!(iNode.Tag is CnLoading)) && (!lNodes.Contains(iNode)))
                {
                    lNodes.Add(iNode);
                }

                foreach (TreeNodeAdv node in iNode.Nodes)
                {
                    if (!lNodes.Contains(node))
                    {
                        lNodes.AddRange(GetNodes(node));
                    }
                }
            }

            return lNodes;
        }

        /// <summary>
        /// Hook for subclasses to change a node's caption; the base class returns it unchanged.
        /// </summary>
        protected virtual String ProcessNodeText(String iText)
        {
            return iText;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components from the designer container are disposed here; the child controls
            // are disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the header panel, docked at the top, and the tree, filling the rest. It registers
        /// the named base styles that UpdateNodeStyles assigns, two of them with a bold font, turns
        /// on multi-selection within one level, and wires every tree event to the handlers of this
        /// class.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo2 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo3 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo4 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo5 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo6 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo7 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo8 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo9 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            this.pTree = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
            this.pPanelHeader = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.pLabelHeaderText = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.pLabelHeaderIcon = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pTree)).BeginInit();
            this.pPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTree
            // 
            this.pTree.AllowDrop = true;
            this.pTree.BackColor = System.Drawing.Color.Transparent;
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo2.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo3.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNodeAdvStyleInfo4.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo5.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo6.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNodeAdvStyleInfo7.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo8.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo9.EnsureDefaultOptionedChild = true;
            this.pTree.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair(pNodeStyleDataSource, treeNodeAdvStyleInfo1),
            new Syncfusion.Windows.Forms.Tools.StyleNamePair(pNodeStyleAllMembersSelection, treeNodeAdvStyleInfo2),
            new Syncfusion.Windows.Forms.Tools.StyleNamePair(pNodeStyleAssignedMdHierarchy, treeNodeAdvStyleInfo3),
            new Syncfusion.Windows.Forms.Tools.StyleNamePair(pNodeStyleMoreValuesAvailable, treeNodeAdvStyleInfo4),
            new Syncfusion.Windows.Forms.Tools.StyleNamePair(pNodeStyleSearchResult, treeNodeAdvStyleInfo5),
            new Syncfusion.Windows.Forms.Tools.StyleNamePair(pNodeStyleUsedDimension, treeNodeAdvStyleInfo6),
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo7),
            new Syncfusion.Windows.Forms.Tools.StyleNamePair(pNodeStyleRangeSelection, treeNodeAdvStyleInfo8),
            new Syncfusion.Windows.Forms.Tools.StyleNamePair(pNodeStyleNoMemberPresentation, treeNodeAdvStyleInfo9)});
            this.pTree.BeforeTouchSize = new System.Drawing.Size(186, 219);
            this.pTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTree.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // 
            // 
            this.pTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.pTree.HelpTextControl.Name = "helpText";
            this.pTree.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.pTree.HelpTextControl.TabIndex = 0;
            this.pTree.HelpTextControl.Text = "help text";
            this.pTree.HideSelection = false;
            this.pTree.InactiveSelectedNodeForeColor = System.Drawing.SystemColors.ControlText;
            this.pTree.KeepDottedSelection = false;
            this.pTree.Location = new System.Drawing.Point(0, 29);
            this.pTree.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(165)))), ((int)(((byte)(220)))));
            this.pTree.SelectedNodeForeColor = System.Drawing.SystemColors.HighlightText;
            this.pTree.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSelectSameLevel;
            this.pTree.Size = new System.Drawing.Size(186, 219);
            this.pTree.TabIndex = 1;
            // 
            // 
            // 
            this.pTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.pTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.pTree.ToolTipControl.Name = "toolTip";
            this.pTree.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.pTree.ToolTipControl.TabIndex = 1;
            this.pTree.ToolTipControl.Text = "toolTip";
            this.pTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDrag);
            this.pTree.AfterSelect += new System.EventHandler(this.OnAfterSelect);
            this.pTree.BeforeExpand += new Syncfusion.Windows.Forms.Tools.TreeViewAdvCancelableNodeEventHandler(this.OnBeforeExpand);
            this.pTree.BeforeCollapse += new Syncfusion.Windows.Forms.Tools.TreeViewAdvCancelableNodeEventHandler(this.OnBeforeCollapse);
            this.pTree.AfterExpand += new Syncfusion.Windows.Forms.Tools.TreeViewAdvNodeEventHandler(this.OnAfterExpand);
            this.pTree.AfterCollapse += new Syncfusion.Windows.Forms.Tools.TreeViewAdvNodeEventHandler(this.OnAfterCollapse);
            this.pTree.BeforeNodePaint += new Syncfusion.Windows.Forms.Tools.TreeNodeAdvPaintEventHandler(this.OnBeforeNodePaint);
            this.pTree.NodeBackgroundPaint += new Syncfusion.Windows.Forms.Tools.TreeNodeAdvPaintBackgroundEventHandler(this.OnNodeBackgroundPaint);
            this.pTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.pTree.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.pTree.DragLeave += new System.EventHandler(this.OnDragLeave);
            this.pTree.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.OnGiveFeedback);
            this.pTree.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.OnQueryContinueDrag);
            this.pTree.DoubleClick += new System.EventHandler(this.pTree_DoubleClick);
            this.pTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // pPanelHeader
            // 
            this.pPanelHeader.Controls.Add(this.pLabelHeaderText);
            this.pPanelHeader.Controls.Add(this.pLabelHeaderIcon);
            this.pPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.pPanelHeader.Name = "pPanelHeader";
            this.pPanelHeader.Size = new System.Drawing.Size(186, 29);
            this.pPanelHeader.TabIndex = 4;
            // 
            // pLabelHeaderText
            // 
            this.pLabelHeaderText.BackColor = System.Drawing.Color.Transparent;
            this.pLabelHeaderText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pLabelHeaderText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.pLabelHeaderText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pLabelHeaderText.ImageListKey = "";
            this.pLabelHeaderText.Location = new System.Drawing.Point(24, 0);
            this.pLabelHeaderText.Name = "pLabelHeaderText";
            this.pLabelHeaderText.Size = new System.Drawing.Size(162, 29);
            this.pLabelHeaderText.TabIndex = 2;
            this.pLabelHeaderText.Text = "Header";
            this.pLabelHeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pLabelHeaderText.TextKey = "";
            // 
            // pLabelHeaderIcon
            // 
            this.pLabelHeaderIcon.BackColor = System.Drawing.Color.Transparent;
            this.pLabelHeaderIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pLabelHeaderIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pLabelHeaderIcon.ImageListKey = "General.bobj16";
            this.pLabelHeaderIcon.Location = new System.Drawing.Point(0, 0);
            this.pLabelHeaderIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pLabelHeaderIcon.Name = "pLabelHeaderIcon";
            this.pLabelHeaderIcon.Size = new System.Drawing.Size(24, 29);
            this.pLabelHeaderIcon.TabIndex = 3;
            this.pLabelHeaderIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pLabelHeaderIcon.TextKey = "";
            // 
            // CnTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pTree);
            this.Controls.Add(this.pPanelHeader);
            this.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.Name = "CnTreeControl";
            this.Size = new System.Drawing.Size(186, 248);
            ((System.ComponentModel.ISupportInitialize)(this.pTree)).EndInit();
            this.pPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
