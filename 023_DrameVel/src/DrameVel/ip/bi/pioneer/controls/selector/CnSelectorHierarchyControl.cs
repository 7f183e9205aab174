/*
 * Shows the members of one selector characteristic in a multi-column tree with checkboxes
 * (multi-select) or option buttons (single-value select), and keeps that tree in step with the
 * member model. Assigning Characteristic suspends updates, wires the model's change events and
 * picks hierarchical or flat mode; EndUpdate then builds columns, builds nodes and refreshes every
 * node's state. Nodes carry their ICrSelectorMember in Tag, and columns carry either a
 * CrPresentation or an object[] {Presentation, CrSelectorAttribute} pair; column setup, sorting
 * and subitem filling all rely on those tags. Two flags are shared by most methods:
 * mPerformUpdates stops all building while false, and mRefreshing makes check and expand events
 * ignore changes the control itself makes. User selections go out as commands through
 * ControlCommandProcessor, and the tree is refreshed when they finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using SuperToolTip = Syncfusion.Windows.Forms.Tools.SuperToolTip;
using ToolTipInfo = Syncfusion.Windows.Forms.Tools.ToolTipInfo;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

using java.util;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.selector.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.models.sorting;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.UIFramework;
using DrameVel.Cof.Framework.Utils;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    public partial class CnSelectorHierarchyControl : UserControl, ICnCommandEnabledControl
    {
        /// <summary>
        /// Built by SetTreeNodeExplicitInfo and shown by mTreeView_MouseHover over nodes whose Tag
        /// is null, such as the root that BuildNodes creates.
        /// </summary>
        private ToolTipInfo mExplicitSelectionTooltip;
        /// <summary>
        /// An 11x11 checkmark loaded once in InitSuperToolTipForTreeView; SetTreeNodeExplicitInfo
        /// puts it on the root node when explicit selection is active.
        /// </summary>
        private Image mExplicitImage;

        /// <summary>
        /// Bit flags that say which parts of a node RefreshNodeState updates; callers may combine
        /// them. All is 255, so every flag test passes: for example (All &amp; Attributes) is 4,
        /// which equals Attributes.
        /// </summary>
        [Flags]
        private enum RefreshOptions
        {
            None = 0,
            CheckState = 1,
            Visibility = 2,
            Attributes = 4,
            All = 255
        }

        /// <summary>
        /// The mode the control asks for. It is pushed into the characteristic by the
        /// Characteristic setter and by SetSingleValueSelection; the build code reads
        /// mCharacteristic.MemberDisplayMode, not this field.
        /// </summary>
        private CrSelectorMemberDisplayMode mMemberDisplayMode = CrSelectorMemberDisplayMode.Hierarchical;
        /// <summary>
        /// Exists only after a Search-mode flat build through
        /// CreateSearchNodeAddCurrentSelectionToFilter; BuildNodes hides it when a search finds no
        /// members.
        /// </summary>
        private SelectorTreeNodeAdv _nodeAddCurrentSelectionToFilter;
        /// <summary>
        /// Nodes built for real members. Its Count is compared against FetchMemberLimit by
        /// BuildNode, mTreeView_BeforeExpand and UpdateExceedsFetchMemberLimitLabel, and becomes
        /// the member count in the explicit-selection tooltip. ClearTreeView empties it together
        /// with the tree.
        /// </summary>
        private List<TreeNodeAdv> mRealNodes;
        /// <summary>
        /// Created once in the constructor and reused by EnsureColumnWidths and EnsureColumnWidth
        /// to measure text.
        /// </summary>
        private Graphics _graphicsObject;

        /// <summary>
        /// Raised at the end of EnsureColumnWidths with the total width of the visible columns plus
        /// the 30-pixel offset.
        /// </summary>
        public event EventHandler<int> TreeViewColumnsWidthAdjusted;

        /// <summary>
        /// When false, BuildNode skips members whose key type is NULL_KEY and returns true, so the
        /// rest of the list is still built.
        /// </summary>
        public bool AllowNullMemberSelection { get; set; } = true;

        /// <summary>
        /// False between BeginUpdate and EndUpdate. While false, BuildColumns, BuildNodes,
        /// RefreshColumns, RefreshNodes and EnsureColumnWidths return at once.
        /// </summary>
        private bool mPerformUpdates = true;
        /// <summary>
        /// The control starts in the suspended state: BeginUpdate runs before InitializeComponent,
        /// so its ManageSortingSupport call returns early (mTreeView is still null) and only
        /// mPerformUpdates is cleared. Nothing is built until a later EndUpdate, which the
        /// Characteristic setter calls when a non-null characteristic is assigned.
        /// </summary>
        public CnSelectorHierarchyControl()
        {
            // Created first so ClearTreeView and BuildRealNode can use it whenever they are
            // reached.
            mRealNodes = new List<TreeNodeAdv>();

            BeginUpdate();

            InitializeComponent();

            InitSuperToolTipForTreeView();

            // Gives column headers and subitems the same font as the nodes, with 1-pixel image
            // padding, so the widths measured in EnsureColumnWidths match what is drawn.
            mTreeView.StandardColumnStyle.Font = mTreeView.StandardStyle.Font;
            mTreeView.StandardColumnStyle.LeftImagePadding = 1;
            mTreeView.StandardColumnStyle.RightImagePadding = 1;
            mTreeView.StandardColumnStyle.HorizontalAlignment = StringAlignment.Near;
            mTreeView.StandardSubItemStyle.Font = mTreeView.StandardStyle.Font;
            mTreeView.StandardSubItemStyle.LeftImagePadding = 1;
            mTreeView.StandardSubItemStyle.RightImagePadding = 1;
            // A second KeyDown handler, in addition to mTreeView_KeyDown from InitializeComponent;
            // both run for every key press.
            this.mTreeView.KeyDown += new KeyEventHandler(this.OnKeyDownTreeView);
            mTreeView.ItemHeight = mTreeView.ItemHeight;

            // Held for the control's whole lifetime so width measuring does not have to create a
            // Graphics each time.
            _graphicsObject = CreateGraphics();

            // Whether clicking a node's text also toggles its check state comes from the selector
            // configuration.
            mTreeView.ChangeNodeCheckStateOnNodeTextClick = new SelectorConfiguration().EnableNodeTextClickInFilterDialog.Value;
        }

        /// <summary>
        /// Ctrl plus the numeric keypad's plus key (Keys.Add) recomputes the column widths on
        /// request; other keys are left to mTreeView_KeyDown.
        /// </summary>
        private void OnKeyDownTreeView(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && e.KeyCode == Keys.Add)
            {
                EnsureColumnWidths();
            }
        }

        /// <summary>
        /// A basic tooltip without gradient and with no initial delay; content is assigned per node
        /// in mTreeView_MouseHover.
        /// </summary>
        private void InitSuperToolTipForTreeView()
        {
            mExplicitImage = GetExplicitIcon();
            mSuperToolTip.VisualStyle = SuperToolTip.Appearance.Basic;
            mSuperToolTip.GradientBackGround = false;
            mSuperToolTip.InitialDelay = 0;
            mTreeView.MouseHover += new EventHandler(mTreeView_MouseHover);
        }

        /// <summary>
        /// Shows the explicit-selection tooltip only while the pointer is inside the bounds of a
        /// node whose Tag is null. Every other case, including a pointer outside the tree, over
        /// empty space or over a member node, clears it and closes any open popup.
        /// </summary>
        private void mTreeView_MouseHover(object sender, System.EventArgs e)
        {
            if (sender != mTreeView)
            {
                return;
            }

            // Cursor.Position is in screen coordinates, so the tree's bounds are moved to the
            // tree's screen origin before the containment test.
            Point parentPoint = mTreeView.PointToScreen(new Point(0, 0));
            Rectangle parentBounds = mTreeView.Bounds;
            parentBounds.X = parentPoint.X;
            parentBounds.Y = parentPoint.Y;

            if (!parentBounds.Contains(Cursor.Position))
            {
                return;
            }

            // Turns the screen position into a tree-relative point; with the tree at screen
            // (500,300) and the cursor at (520,340) the point is (20,40).
            Point globalPointer = new Point(Cursor.Position.X - parentPoint.X, Cursor.Position.Y - parentPoint.Y);
            TreeNodeAdv treeNode = mTreeView.PointToNode(globalPointer);

            if (treeNode != null)
            {
                if(treeNode.Tag == null)
                {
                    if (treeNode.Bounds.Contains(globalPointer))
                    {
                        // Assigns the tooltip only when none is set, so repeated hover events over
                        // the same node do not restart it.
                        if (mSuperToolTip.GetToolTip(mTreeView) == null)
                        {
                            mSuperToolTip.SetToolTip(mTreeView, null);
                            mSuperToolTip.SetToolTip(mTreeView, mExplicitSelectionTooltip);
                            mSuperToolTip.ToolTipDuration = 10;//(seconds)
                        }
                    }
                    else
                    {
                        mSuperToolTip.SetToolTip(mTreeView, null);
                        mTreeView.ToolTipControl.HidePopup(PopupCloseType.Done);
                    }
                }
                else
                {
                    mSuperToolTip.SetToolTip(mTreeView, null);
                    mTreeView.ToolTipControl.HidePopup(PopupCloseType.Done);
                }
            }
            else
            {
                mSuperToolTip.SetToolTip(mTreeView, null);
                mTreeView.ToolTipControl.HidePopup(PopupCloseType.Done);
            }
        }

        /// <summary>
        /// Takes the shared 16x16 checkmark image and scales it to 11x11 for use as a node's
        /// right-hand image.
        /// </summary>
        private Image GetExplicitIcon()
        {
            return ImageUtils.ResizeImage(CoSharedImageList.GetImage(CoSharedImageList.GeneralEnum.Checkmark, CoSharedImageList.ImageSizesEnum.Image16x16), new Size(11, 11));
        }

        /// <summary>
        /// Detaches every handler from the tree, clears the nodes and mRealNodes, disposes the
        /// tree, and then detaches from the characteristic so it keeps no reference to this
        /// control. Removing a new delegate instance works because delegates compare equal when
        /// they have the same target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (mTreeView != null)
            {
                this.mTreeView.KeyDown -= new KeyEventHandler(mTreeView_KeyDown);
                mTreeView.Enter -= new System.EventHandler(mTreeView_Enter);
                this.mTreeView.BeforeExpand -= new TreeViewAdvCancelableNodeEventHandler(this.mTreeView_BeforeExpand);
                this.mTreeView.AfterExpand -= new TreeViewAdvNodeEventHandler(this.mTreeView_AfterExpand);
                this.mTreeView.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.mTreeView_MouseDown);
                this.mTreeView.AfterCheck -= new TreeNodeAdvEventHandler(this.mTreeView_AfterCheck);
                this.mTreeView.BeforeCheck -= new TreeViewAdvBeforeCheckEventHandler(this.mTreeView_BeforeCheck);
                this.mTreeView.BeforeNodePaint -= new TreeNodeAdvPaintEventHandler(this.mTreeView_BeforeNodePaint);
                this.mTreeView.OnColumnHeaderClicked -= new CnMultiColumnTreeView.ColumnHeaderClickedEventHandler(this.mTreeView_ColumnHeaderClicked);

                // ClearTreeView also empties mRealNodes, so the member count does not outlive the
                // nodes.
                if (mTreeView.Nodes != null)
                {
                    ClearTreeView();
                }
                mTreeView.Dispose();
            }

            if (mCharacteristic != null)
            {
                mCharacteristic.NameCaptionDisplayModeChanged -= new System.EventHandler(this.mCharacteristic_NameCaptionDisplayModeChanged);
                mCharacteristic.ExplicitSelectionChanged -= new System.EventHandler(this.mCharacteristic_ExplicitSelectionChanged);
                mCharacteristic.AttributeVisibleChanged -= new System.EventHandler(this.mCharacteristic_AttributeVisibleChanged);
                mCharacteristic.HierarchyLevelChanged -= new System.EventHandler(this.mCharacteristic_HierarchyLevelChanged);
                mCharacteristic.MemberDisplayModeChanged -= new System.EventHandler(this.mCharacteristic_MemberDisplayModeChanged);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Keeps the node tree and mRealNodes in step; the fetch-limit counting in BuildNode
        /// depends on both being emptied together.
        /// </summary>
        private void ClearTreeView()
        {
            mTreeView.Nodes.Clear();
            mRealNodes.Clear();
        }

        /// <summary>
        /// Setting this rebuilds only when it becomes true and a characteristic is present (see
        /// SetSingleValueSelection); turning it off takes effect at the next build.
        /// </summary>
        private bool mSingleValueSelection = false;
        public bool SingleValueSelection
        {
            get
            {
                return this.mSingleValueSelection;
            }
            set
            {
                this.mSingleValueSelection = value;
                this.SetSingleValueSelection();
            }
        }

        /// <summary>
        /// Read by BuildRealNode and RefreshNodeState: members with children then show a checkbox
        /// or option button only while they are Checked, and leaves always show one. Changing it
        /// does not rebuild the tree.
        /// </summary>
        private bool mLeafOnlySelection = false;
        public bool LeafOnlySelection
        {
            get
            {
                return this.mLeafOnlySelection;
            }
            set
            {
                this.mLeafOnlySelection = value;
            }
        }

        /// <summary>
        /// Read only while Characteristic is assigned (through
        /// CheckSingleExistingMemberForSingleValueSelection), so it has to be set before the
        /// characteristic.
        /// </summary>
        private bool mSelectSingleExistingMemberForSingleValueSelection = false;
        public bool SelectSingleExistingMemberForSingleValueSelection
        {
            get
            {
                return this.mSelectSingleExistingMemberForSingleValueSelection;
            }
            set
            {
                this.mSelectSingleExistingMemberForSingleValueSelection = value;
            }
        }

        private ICrSelectorCharacteristic mCharacteristic;
        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return this.mCharacteristic;
            }

            // The order of steps matters. BeginUpdate comes first, so the BuildColumns and
            // BuildNodes calls made by SetSingleValueSelection below return early, while its
            // StartWithEmptySelection and ResetHierarchyRootNode still take effect. EndUpdate then
            // builds everything once for the new characteristic. The header-click handler is
            // always removed before the new characteristic is assigned, so it can never be
            // attached twice.
            set
            {
                BeginUpdate();
                if (mCharacteristic != null)
                {
                    mCharacteristic.NameCaptionDisplayModeChanged -= new System.EventHandler(this.mCharacteristic_NameCaptionDisplayModeChanged);
                    mCharacteristic.ExplicitSelectionChanged -= new System.EventHandler(this.mCharacteristic_ExplicitSelectionChanged);
                    mCharacteristic.AttributeVisibleChanged -= new System.EventHandler(this.mCharacteristic_AttributeVisibleChanged);
                    mCharacteristic.HierarchyLevelChanged -= new System.EventHandler(this.mCharacteristic_HierarchyLevelChanged);
                    mCharacteristic.MemberDisplayModeChanged -= new System.EventHandler(this.mCharacteristic_MemberDisplayModeChanged);
                }
                mTreeView.OnColumnHeaderClicked -= new CnMultiColumnTreeView.ColumnHeaderClickedEventHandler(this.mTreeView_ColumnHeaderClicked);
                this.mCharacteristic = value;
                if (mCharacteristic != null)
                {
                    // The display mode follows whether a hierarchy is assigned, and overrides any
                    // value set earlier through MemberDisplayMode.
                    if (mCharacteristic.IsHierarchyAssigned())
                    {
                        mMemberDisplayMode = CrSelectorMemberDisplayMode.Hierarchical;
                        mCharacteristic.MemberDisplayMode = mMemberDisplayMode;
                    }
                    else
                    {
                        mMemberDisplayMode = CrSelectorMemberDisplayMode.FlatList;
                        mCharacteristic.MemberDisplayMode = mMemberDisplayMode;
                    }

                    // Runs before SetSingleValueSelection, so the member added here is already in
                    // the component list when StartWithEmptySelection checks ComponentListEmpty.
                    CheckSingleExistingMemberForSingleValueSelection();

                    SetSingleValueSelection();
                    mCharacteristic.NameCaptionDisplayModeChanged += new System.EventHandler(this.mCharacteristic_NameCaptionDisplayModeChanged);
                    mCharacteristic.ExplicitSelectionChanged += new System.EventHandler(this.mCharacteristic_ExplicitSelectionChanged);
                    mCharacteristic.AttributeVisibleChanged += new System.EventHandler(this.mCharacteristic_AttributeVisibleChanged);
                    mCharacteristic.HierarchyLevelChanged += new System.EventHandler(this.mCharacteristic_HierarchyLevelChanged);
                    mCharacteristic.MemberDisplayModeChanged += new System.EventHandler(this.mCharacteristic_MemberDisplayModeChanged);

                    // Header clicks are handled only for the two backend sorting modes; with
                    // client sorting the tree sorts by itself (see ManageSortingSupport).
                    if (mCharacteristic.Sorting.DoSortingAt == CrSelectorSorting.SortAt.BackendAlways
                        || mCharacteristic.Sorting.DoSortingAt == CrSelectorSorting.SortAt.BackendWithinGroup)
                    {
                        mTreeView.OnColumnHeaderClicked += new CnMultiColumnTreeView.ColumnHeaderClickedEventHandler(this.mTreeView_ColumnHeaderClicked);
                    }

                    EndUpdate();
                }
            }
        }


        /// <summary>
        /// When the option is on and the characteristic has no selection, no hierarchy and exactly
        /// one fetched member, that member is added to the component list so the selector starts
        /// with it selected. Each failed precondition returns without any change.
        /// </summary>
        private void CheckSingleExistingMemberForSingleValueSelection()
        {
            if (!SelectSingleExistingMemberForSingleValueSelection)
            {
                return;
            }

            if (mCharacteristic == null)
            {
                return;
            }

            // selectionlist should be empty
            if (!mCharacteristic.ComponentList.isEmpty())
            {
                return;
            }

            // hierarchy currently not supported
            if (mCharacteristic.IsHierarchyAssigned())
            {
                return;
            }

            List<ICrSelectorMember> memberList = mCharacteristic.GetMemberList();
            // exactly one member should be returned
            if (memberList.Count != 1)
            {
                return;
            }

            ICrSelectorMember member = memberList[0];
            ICharacteristicMember characteristicMember = member?.Member?.CharacteristicMember;
            if (characteristicMember == null)
            {
                return;
            }

            // ComponentList is empty so the single member must be selected explicitly
            mCharacteristic.ComponentList.addMember(characteristicMember);
            // EmptySelection is recomputed after the add, and the member then initializes its own
            // check state, which RefreshNodeState later reads.
            mCharacteristic.EmptySelection = mCharacteristic.ComponentListEmpty;
            member.InitializeInternalCheckState();
        }

        /// <summary>
        /// Marks every fetched member Eliminated when the characteristic's component list is empty;
        /// this happens only through SetSingleValueSelection, so single-value mode starts with no
        /// option selected.
        /// </summary>
        private void StartWithEmptySelection()
        {
            if ((mCharacteristic != null) && mCharacteristic.ComponentListEmpty)
            {
                List<ICrSelectorMember> list = mCharacteristic.GetMemberList();
                foreach (ICrSelectorMember member in list)
                {
                    member.CheckState = CrSelectorCheckState.Eliminated;
                }
            }
        }

        /// <summary>
        /// Has an effect only when single-value selection is on and a characteristic is set. It
        /// reapplies the control's display mode, clears the selection state, and forces the
        /// hierarchical root to be recreated, because that root differs between modes (see
        /// CreateRootNodeHierarchical).
        /// </summary>
        private void SetSingleValueSelection()
        {
            if (this.mSingleValueSelection == true && mCharacteristic != null)
            {
                mCharacteristic.MemberDisplayMode = mMemberDisplayMode;

                //alls the members will be checked by defualt if it is a multiple member selction
                //we should deselect the members if it is signle selction.
                StartWithEmptySelection();
                
                // BuildNodeForHierarchy reuses a cached root whenever one exists, so it has to be
                // dropped here for the new mode's root to be created.
                ResetHierarchyRootNode();
                BuildColumns();
                BuildNodes();
            }
        }

        private bool mShowSelected = false;
        public bool ShowSelectedOnly
        {
            get
            {
                return this.mShowSelected;
            }

            // Copies the value into mInternalShowSelected, which RefreshNodeState reads, and
            // refreshes only visibility. With true, Eliminated members are hidden; then the view
            // scrolls to the first top-level node that is still visible.
            set
            {
                this.mShowSelected = value;
                this.mInternalShowSelected = this.mShowSelected;
                RefreshNodes(RefreshOptions.Visibility);
                BringFirstNodeIntoView();

            }
        }

        /// <summary>
        /// Only stores the mode. SetSingleValueSelection pushes it into the characteristic, and the
        /// Characteristic setter overwrites it based on whether a hierarchy is assigned.
        /// </summary>
        public CrSelectorMemberDisplayMode MemberDisplayMode
        {
            get
            {
                return mMemberDisplayMode;
            }
            set
            {
                mMemberDisplayMode = value;
            }
        }

        /// <summary>
        /// SetSelectionForMemberTo and SetSelectionForAllMembersTo take command clones from this
        /// processor, so it must be set before the user can check nodes; InitializeCommandsHandler
        /// registers those commands with it.
        /// </summary>
        private CoCommandProcessor mControlCommandProcessor;
        public CoCommandProcessor ControlCommandProcessor
        {
            get { return mControlCommandProcessor; }
            set { mControlCommandProcessor = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> ExpandedNodes
        {
            // Returns the full path of every expanded node. Any exception while walking them is
            // swallowed, and the paths collected up to that point are returned.
            get
            {
                List<string> list = new List<string>();

                try
                {
                    foreach (TreeNodeAdv tree in mTreeView.ExpandedNodes)
                    {
                        list.Add(tree.FullPath);
                    }
                }
                catch
                {
                }

                return list;
            }
            // Sorting puts a parent path before its longer child paths, so each parent is expanded
            // first. Expanding fires mTreeView_BeforeExpand, which creates the children, and that
            // lets the deeper paths be found. With DisableExpandedEventUiChanges the expand
            // handlers skip their layout work, and this setter does one suspend, resize and resume
            // around the whole batch. A null list expands nothing and skips the refresh.
            set
            {
                if (DisableExpandedEventUiChanges)
                {
                    SuspendTreeViewLayout();
                }
                List<string> nodePaths = value;
                if (nodePaths != null)
                {
                    nodePaths.Sort();
                    foreach (string nodePath in nodePaths)
                    {
                        TreeNodeAdv nodeAdv = mTreeView.GetNodeFromPath(nodePath);
                        if (nodeAdv != null)
                        {
                            nodeAdv.Expand();
                        }
                    }
                    // Children created by the expansions get their check state, visibility and
                    // attributes here.
                    RefreshNodes(RefreshOptions.All);
                }
                if (DisableExpandedEventUiChanges)
                {
                    EnsureColumnWidths();
                    ResumeTreeViewLayout();
                }
            }
        }
        /// <summary>
        /// When true, mTreeView_BeforeExpand and mTreeView_AfterExpand skip the wait cursor, layout
        /// suspension and column resizing, so the caller can do that work once for many expansions.
        /// </summary>
        public bool DisableExpandedEventUiChanges { get; set; }

        /// <summary>
        /// Calls do not nest: one EndUpdate re-enables updates however many BeginUpdate calls came
        /// before it.
        /// </summary>
        public void BeginUpdate()
        {
            ManageSortingSupport();
            mPerformUpdates = false;
        }

        /// <summary>
        /// Acts only when updates were suspended. Columns are built before nodes because
        /// RefreshNodeState fills attribute subitems from the column tags; the final refresh of all
        /// options sets check state, visibility and subitems on every node.
        /// </summary>
        public void EndUpdate()
        {
            if (mPerformUpdates == false)
            {
                mPerformUpdates = true;
                BuildColumns();
                BuildNodes();
                RefreshColumns();
                ResetScrollbars();
                RefreshNodes(RefreshOptions.All);
            }
        }

        /// <summary>
        /// Returns without change when there is no session, tree or characteristic, and leaves
        /// everything as it is for SortAt.Nowhere. Client sorting hands sorting to the tree;
        /// backend sorting turns that off and draws the sort icon on the column whose presentation
        /// the backend sorted by, or on index -1 when no column matches.
        /// </summary>
        private void ManageSortingSupport()
        {
            if (CnSession.Instance == null || mTreeView == null || mCharacteristic == null)
            {
                return;
            }

            if (mCharacteristic.Sorting.DoSortingAt == CrSelectorSorting.SortAt.Nowhere)
            {
                return;
            }

            if (mCharacteristic.Sorting.DoSortingAt == CrSelectorSorting.SortAt.Client)
            {
                mTreeView.DoSortingByControl = true;
                return;
            }

            mTreeView.DoSortingByControl = false;
            int colIndex = GetColumnIndexForPresentation(mCharacteristic.Sorting.PresentationFromBackend);
            bool ascending = mCharacteristic.Sorting.IsAscending();

            mTreeView.RenderSortIcon(colIndex, ascending);
        }

        private int GetColumnIndexForPresentation(CrPresentation iPresentation)
        {
            // Columns are matched by presentation name, not by reference, because BuildColumns and
            // RefreshColumns create new CrPresentation objects for the key column.
            if (iPresentation == null)
            {
                return -1;
            }

            for (int i = 0; i < mTreeView.Columns.Count; i++)
            {
                // Every column tag is cast to CrPresentation; attribute columns carry object[]
                // tags instead and are skipped.
                if ((mTreeView.Columns[i].Tag as CrPresentation)?.GetName() == iPresentation.GetName())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Attribute columns carry object[] tags and are ignored. Clicking a column whose
        /// presentation differs from the current sort presentation sorts by it; clicking the
        /// current one flips the direction, so an ascending key sort becomes descending. The tree
        /// is rebuilt only when the model reports that a backend resort is needed.
        /// </summary>
        private void mTreeView_ColumnHeaderClicked(int iColumnIndex)
        {
            CrPresentation iPresentation = mTreeView.Columns[iColumnIndex].Tag as CrPresentation;
            if (iPresentation == null)
            {
                return;
            }
            if (iPresentation.GetName() != mCharacteristic.Sorting.Presentation.GetName())
            {
                mCharacteristic.Sorting.SortByBackend(iPresentation);
            }
            else
            {
                mCharacteristic.Sorting.SwitchDirectionByBackend();
            }

            if (mCharacteristic.Sorting.ResortByBackendRequired())
            {
                // The list's return value is not used; the members are fetched again here, and the
                // cached hierarchy root is dropped so BuildNodes builds the nodes from the
                // resorted list.
                mCharacteristic.GetMemberList();
                ResetHierarchyRootNode();
                BuildNodes();
            }
        }

        /// <summary>
        /// Both scrollbars go back to the start; EndUpdate calls this after a full rebuild.
        /// </summary>
        private void ResetScrollbars()
        {
            mTreeView.HScrollBar.Value = 0;
            mTreeView.VScrollBar.Value = 0;
        }

        /// <summary>
        /// Recreates all columns: two member columns whose order and visibility follow
        /// TextKeyDisplayMode, then the attribute columns. Text gives [Text, hidden Key],
        /// KeyAndText gives [Key, Text], Key and Undefined give [Key, hidden Text], and TextAndKey
        /// gives [Text, Key]. Any other mode adds no member columns. Member columns are tagged with
        /// a CrPresentation; ManageSortingSupport and header clicks use that tag.
        /// </summary>
        private void BuildColumns()
        {
            if (mPerformUpdates == false
                || CurrentDisplayModeSupported() == false)
            {
                return;
            }

            SuspendTreeViewLayout();
            mTreeView.Columns.Clear();
            TreeColumnAdv column;
            string memberHeader = CoLanguageOptions.GetLocalizedText("lbl.selector.MemberHead", "Member");
            string keyHeader = CoLanguageOptions.GetLocalizedText("lbl.selector.nameHead", "Key");
            string textHeader = CoLanguageOptions.GetLocalizedText("lbl.selector.captionHead", "Text");

            CrSelectorTextKeyDisplayMode charTextKeyDisplayMode = mCharacteristic.TextKeyDisplayMode;
            switch (charTextKeyDisplayMode)
            {
                case CrSelectorTextKeyDisplayMode.Text:

                    column = new TreeColumnAdv(memberHeader + "(" + textHeader + ")")
                    {
                        Tag = mCharacteristic.GetTextPresentation()
                    };
                    mTreeView.Columns.Add(column);

                    column = new TreeColumnAdv(memberHeader + "(" + keyHeader + ")")
                    {
                        Tag = CrPresentation.Create(Presentation.DISPLAY_KEY.getName()),
                        Visible = false
                    };
                    mTreeView.Columns.Add(column);

                    break;


                case CrSelectorTextKeyDisplayMode.KeyAndText:
                    column = new TreeColumnAdv(memberHeader + "(" + keyHeader + ")")
                    {
                        Tag = CrPresentation.Create(Presentation.DISPLAY_KEY.getName())
                    };
                    mTreeView.Columns.Add(column);

                    column = new TreeColumnAdv(memberHeader + "(" + textHeader + ")")
                    {
                        Tag = mCharacteristic.GetTextPresentation()
                    };
                    mTreeView.Columns.Add(column);

                    break;

                case CrSelectorTextKeyDisplayMode.Key:
                case CrSelectorTextKeyDisplayMode.Undefined:

                    column = new TreeColumnAdv(memberHeader + "(" + keyHeader + ")")
                    {
                        Tag = CrPresentation.Create(Presentation.DISPLAY_KEY.getName())
                    };
                    mTreeView.Columns.Add(column);

                    column = new TreeColumnAdv(memberHeader + "(" + textHeader + ")")
                    {
                        Tag = mCharacteristic.GetTextPresentation(),
                        Visible = false
                    };
                    mTreeView.Columns.Add(column);

                    break;

                case CrSelectorTextKeyDisplayMode.TextAndKey:

                    column = new TreeColumnAdv(memberHeader + "(" + textHeader + ")")
                    {
                        Tag = mCharacteristic.GetTextPresentation()
                    };
                    mTreeView.Columns.Add(column);

                    column = new TreeColumnAdv(memberHeader + "(" + keyHeader + ")")
                    {
                        Tag = CrPresentation.Create(Presentation.DISPLAY_KEY.getName())
                    };
                    mTreeView.Columns.Add(column);

                    break;

                default:
                    break;
            }

            // Attribute columns always come after the member columns, and RefreshNodeState adds
            // subitems in the same column order.
            AddAttributeColumnsToTree(mCharacteristic.GetAttributes(true), mTreeView);

            ResumeTreeViewLayout();
        }

        /// <summary>
        /// For each attribute with several access presentations, one column is added per key
        /// presentation and one per text presentation, titled "Caption (Key)" and "Caption (Text)".
        /// If only one of them qualified, that column gets the plain caption. An attribute with
        /// exactly one presentation gets one plain-captioned column whatever its kind, and one with
        /// none gets no column. Each column is tagged with the {Presentation, attribute} pair that
        /// RefreshNodeState uses to fetch values.
        /// </summary>
        private void AddAttributeColumnsToTree(IList<CrSelectorAttribute> iAttributes, CnMultiColumnTreeView cTreeView)
        {
            string keyHeader = CoLanguageOptions.GetLocalizedText("lbl.selector.nameHead", "Key");
            string textHeader = CoLanguageOptions.GetLocalizedText("lbl.selector.captionHead", "Text");

            TreeColumnAdv column;
            foreach (CrSelectorAttribute attribute in iAttributes)
            {
                int captionCount = 0;
                column = null;
                List metadataList = attribute.Attribute.Attribute.getMemberAccessPresentations();
                if (metadataList.size() > 1)
                {
                    for (int i = 0; i < metadataList.size(); i++)
                    {
                        Presentation metadata = metadataList.get(i) as Presentation;
                        if (metadata.isKeyPresentation())
                        {
                            column = new TreeColumnAdv(string.Format("{0} ({1})", attribute.Caption, keyHeader))
                            {
                                Tag = new object[] { metadata, attribute },
                                Visible = attribute.Visible
                            };
                            cTreeView.Columns.Add(column);
                            captionCount++;
                        }
                        else if (metadata.isTextPresentation())
                        {
                            column = new TreeColumnAdv(string.Format("{0} ({1})", attribute.Caption, textHeader))
                            {
                                Tag = new object[] { metadata, attribute },
                                Visible = attribute.Visible
                            };
                            cTreeView.Columns.Add(column);
                            captionCount++;
                        }
                    }
                    // With a single qualifying presentation, column is the one column just
                    // created, so it is renamed to the bare caption.
                    if (captionCount == 1)
                    {
                        column.Text = attribute.Caption;
                    }
                }
                else if (metadataList.size() == 1)
                {
                    column = new TreeColumnAdv(attribute.Caption)
                    {
                        Tag = new object[] { metadataList.get(0), attribute },
                        Visible = attribute.Visible
                    };
                    cTreeView.Columns.Add(column);
                }
            }
        }

        /// <summary>
        /// Updates the existing columns in place instead of recreating them. The first two are
        /// retitled, retagged and shown or hidden for the current TextKeyDisplayMode, and attribute
        /// columns take their attribute's Visible flag. ManageSortingSupport runs before and after
        /// so the sort icon follows the new tags.
        /// </summary>
        private void RefreshColumns()
        {
            if (mPerformUpdates == false)
            {
                return;
            }

            ManageSortingSupport();

            if (CurrentDisplayModeSupported() == false)
            {
                return;
            }

            int colCount = mTreeView.Columns.Count;
            if (colCount <= 0)
            {
                ManageSortingSupport();
                return;
            }         

            SuspendTreeViewLayout();
            string memberHeader = CoLanguageOptions.GetLocalizedText("lbl.selector.MemberHead", "Member");
            string keyHeader = CoLanguageOptions.GetLocalizedText("lbl.selector.nameHead", "Key");
            string textHeader = CoLanguageOptions.GetLocalizedText("lbl.selector.captionHead", "Text");


            CrSelectorTextKeyDisplayMode charTextKeyDisplayMode = mCharacteristic.TextKeyDisplayMode;
            switch (charTextKeyDisplayMode)
            {
                case CrSelectorTextKeyDisplayMode.Text:
                {
                        mTreeView.Columns[0].Text = memberHeader + "(" + textHeader + ")";
                        mTreeView.Columns[0].Tag = mCharacteristic.GetTextPresentation();
                        mTreeView.Columns[0].Visible = true;
                        if (colCount > 1)
                        {
                            mTreeView.Columns[1].Text = memberHeader + "(" + keyHeader + ")";
                            mTreeView.Columns[1].Tag = CrPresentation.Create(Presentation.DISPLAY_KEY.getName());
                            mTreeView.Columns[1].Visible = false;
                        }    
                        break;
                }
                case CrSelectorTextKeyDisplayMode.KeyAndText:
                {
                        mTreeView.Columns[0].Text = memberHeader + "(" + keyHeader + ")";
                        mTreeView.Columns[0].Tag = CrPresentation.Create(Presentation.DISPLAY_KEY.getName());
                        mTreeView.Columns[0].Visible = true;
                        if (colCount > 0)
                        {
                            mTreeView.Columns[1].Text = memberHeader + "(" + textHeader + ")";
                            mTreeView.Columns[1].Tag = mCharacteristic.GetTextPresentation();
                            mTreeView.Columns[1].Visible = true;
                        }
                        break;
                }
                case CrSelectorTextKeyDisplayMode.Key:
                case CrSelectorTextKeyDisplayMode.Undefined:
                {
                        mTreeView.Columns[0].Text = memberHeader + "(" + keyHeader + ")";
                        mTreeView.Columns[0].Tag = CrPresentation.Create(Presentation.DISPLAY_KEY.getName());
                        mTreeView.Columns[0].Visible = true;
                        if (colCount > 1)
                        {
                            mTreeView.Columns[1].Text = memberHeader + "(" + textHeader + ")";
                            mTreeView.Columns[1].Tag = mCharacteristic.GetTextPresentation();
                            mTreeView.Columns[1].Visible = false;
                        }
                        break;
                }

                case CrSelectorTextKeyDisplayMode.TextAndKey:
                {
                        mTreeView.Columns[0].Text = memberHeader + "(" + textHeader + ")";
                        mTreeView.Columns[0].Tag = mCharacteristic.GetTextPresentation();
                        mTreeView.Columns[0].Visible = true;
                        if (colCount > 0)
                        {
                            mTreeView.Columns[1].Text = memberHeader + "(" + keyHeader + ")";
                            mTreeView.Columns[1].Tag = CrPresentation.Create(Presentation.DISPLAY_KEY.getName());
                            mTreeView.Columns[1].Visible = true;
                        }
                            break;
                }

                default:
                {
                        break;
                }
            }

            IList<CrSelectorAttribute> attributes = mCharacteristic.GetAttributes(true);
            // Only attribute columns carry object[] tags, so member columns keep the visibility
            // set by the switch above.
            foreach (TreeColumnAdv column in mTreeView.Columns)
            {
                
                CrSelectorAttribute attr = null;
                object[] attrValuePair = column.Tag as object[];
                if (attrValuePair != null)
                {
                    attr = attrValuePair[1] as CrSelectorAttribute;
                    if(attr != null)
                    {
                        column.Visible = attr.Visible;
                    }
                }
            }
            
            ResumeTreeViewLayout();


            ManageSortingSupport();
        }

        /// <summary>
        /// Ends a batch update only if one is running, and always repaints. SuspendTreeViewLayout
        /// begins one only when none is running, so with nested pairs the inner resume already ends
        /// the update.
        /// </summary>
        private void ResumeTreeViewLayout()
        {
            if (mTreeView.Updating)
            {
                mTreeView.EndUpdate();
            }
            mTreeView.Refresh();
        }

        /// <summary>
        /// Runs only while updates are enabled and the AutosizeColumns setting is on. Each column
        /// starts at its header text width; EnsureColumnWidth widens it to the longest cell text in
        /// the expanded tree; each visible column then gets that width plus 30. For example,
        /// visible widths of 100 and 80 become 130 and 110, the total is 240, and the event
        /// receives 270.
        /// </summary>
        private void EnsureColumnWidths()
        {
            if (mPerformUpdates == false || new SelectorConfiguration().AutosizeColumns.Value == false)
            {
                return;
            }

            int additionalOffset = 30;

            int colCount = mTreeView.Columns.Count;
            int[] cColumnWidths = new int[colCount];

            for (int i = 0; i < colCount; i++)
            {
                SizeF sizeF = _graphicsObject.MeasureString(mTreeView.Columns[i].Text, mTreeView.Columns[i].Font);
                // The measured width is divided by the Windows scale factor, so 150 measured at
                // factor 1.5 becomes 100.
                int iWidth = System.Convert.ToInt32(sizeF.Width / DpiHelperWinForms.GetWindowsScaleFactor());
                cColumnWidths[i] = iWidth;
            }

            // The walk starts at the tree's root at level 1.
            EnsureColumnWidth(mTreeView.Root, ref cColumnWidths, 1);

            int realTreeWidth = 0;
            for (int i = 0; i < colCount; i++)
            {
                if (mTreeView.Columns[i]?.Visible ?? false)
                {
                    mTreeView.Columns[i].Width = cColumnWidths[i] + additionalOffset;
                    realTreeWidth += mTreeView.Columns[i].Width;
                }
            }

            TreeViewColumnsWidthAdjusted?.Invoke(this, realTreeWidth + additionalOffset);
        }

        /// <summary>
        /// For each column it picks the longest text, by character count, among this node's direct
        /// children, and recurses into expanded children. Only that one string per column is
        /// measured. Column 0 also gets room for indentation: level 2 with Indent 16 gives 32,
        /// times 0.96 is 30.72, which Convert.ToInt32 rounds to 31.
        /// </summary>
        private void EnsureColumnWidth(TreeNodeAdv iNode, ref int[] cColumnWidths, int iHierLevel)
        {
            int colCount = cColumnWidths.Length;
            string[] cContent = new string[colCount];
            for (int i = 0; i < colCount; i++)
            {
                cContent[i] = "";
            }

            foreach(TreeNodeAdv childNode in iNode.Nodes)
            {
                int i = 0;
                // Subitem i belongs to column i. For column 0 the node's own Text is used, because
                // that is what the first column shows.
                foreach (TreeNodeAdvSubItem strContent in childNode.SubItems)
                {
                    if (i < colCount)
                    {
                        string strText = "";
                        if(i == 0)
                        {
                            strText = childNode.Text;
                        }
                        else
                        {
                            strText = strContent.Text;
                        }

                        // Comparing by length picks a candidate without measuring each string, so
                        // the chosen text is not always the widest one when drawn.
                        if (cContent[i].Length < strText.Length)
                        {
                            cContent[i] = strText;
                        }
                    }
                    i++;
                }

                // Collapsed subtrees do not count. A node without a plus/minus button, such as the
                // root, does not deepen the indentation of its children.
                if (childNode.Expanded)
                {
                    int iCurrentHierLevel = iHierLevel;
                    if (childNode.ShowPlusMinus)
                    {
                        iCurrentHierLevel += 1;
                    }

                    EnsureColumnWidth(childNode, ref cColumnWidths, iCurrentHierLevel);
                }
            }

            for(int i = 0; i < colCount; i++)
            {
                SizeF sizeF = _graphicsObject.MeasureString(cContent[i], iNode.Font);
                int iWidth = Convert.ToInt32(sizeF.Width / DpiHelperWinForms.GetWindowsScaleFactor());
                if(i == 0)
                {
                    int iWidthToAdd = (iHierLevel) * mTreeView.Indent;
                    iWidth += Convert.ToInt32(iWidthToAdd * 96.0f/100.0f);
                }

                if(cColumnWidths[i] < iWidth)
                {
                    cColumnWidths[i] = iWidth;
                }
            }
        }

        /// <summary>
        /// Building is refused while updates are suspended, without a characteristic, when the
        /// characteristic asks to skip building, or in a display mode this control does not handle.
        /// </summary>
        private bool BuildNodesNotGranted()
        {
            if (mPerformUpdates == false)
            {
                return true;
            }

            if (mCharacteristic == null)
            {
                return true;
            }

            if (mCharacteristic.SkipBuildNodes)
            {
                return true;
            }

            if (CurrentDisplayModeSupported() == false)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The root's caption and type follow the display mode: Search gives Select All Matches,
        /// SingleLevel gives Select All in this Level, and every other mode gives Select All.
        /// </summary>
        private Tuple<string, TreeNodeType> GetRoodNodeTextAndType()
        {
            string rootNodeText;
            TreeNodeType treeNodeType;

            if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Search)
            {
                rootNodeText = CoLanguageOptions.GetLocalizedText("tnt.selector.selMatches", "Select All Matches");
                treeNodeType = TreeNodeType.SelectAllMatches;
            }
            else if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.SingleLevel)
            {
                rootNodeText = CoLanguageOptions.GetLocalizedText("tnt.selector.SelectAllInLev", "Select All in this Level");
                treeNodeType = TreeNodeType.SelectAllInThisLevel;
            }
            else
            {
                rootNodeText = CoLanguageOptions.GetLocalizedText("tnt.selector.SelectAll", "Select All");
                treeNodeType = TreeNodeType.SelectAll;
            }

            return new Tuple<string, TreeNodeType>(rootNodeText, treeNodeType);
        }

        /// <summary>
        /// Single-value mode gets a container root that is never added to the tree; AssignNodes
        /// moves its children to the top level, and the gutter is 0. Multi-select gets a checkable
        /// select-all root with the gutter of -12 used in InitializeComponent.
        /// </summary>
        private void CreateRootNodeHierarchical(string iRootNodeText, TreeNodeType treeNodeType)
        {
            if (mSingleValueSelection)
            {
                this.mRootNodeHierarchical = new SelectorTreeNodeAdv("pseudoroot");
                mTreeView.GutterSpace = 0;
            }
            else
            {
                this.mRootNodeHierarchical = new SelectorTreeNodeAdv(iRootNodeText, treeNodeType);
                this.mRootNodeHierarchical.ShowCheckBox = true;
                this.mRootNodeHierarchical.ShowOptionButton = false;
                mTreeView.GutterSpace = -12;
            }

        }


        /// <summary>
        /// Counters used only by the performance log in
        /// PrecacheHierarchyNodesForCharacteristicLegacyMode.
        /// </summary>
        private int mLogPrecacheSomeSubNodesCheckedChildrenCallCount;
        private int mLogPrecacheSomeSubNodesCheckedChildrenCachedCount;

        /// <summary>
        /// Only in legacy mode, it walks a member's partially checked descendants so their children
        /// are loaded, and times the walk only when performance logging is on. The call count is
        /// reset once per build in BuildNodeForHierarchy, while the cached count is reset here for
        /// each member, so the log's iterations cover all members so far and the cached count only
        /// the current one.
        /// </summary>
        private void PrecacheHierarchyNodesForCharacteristicLegacyMode(ICrSelectorMember iMember)
        {
            DateTime startTime = new DateTime();
            TimeSpan timeForComputing = new TimeSpan();
            mLogPrecacheSomeSubNodesCheckedChildrenCachedCount = 0;

            if (CrSelectorModelFactory.UseLegacyMode(mCharacteristic.Characteristic)) // PIO-19673 - fix for directly opening bookmark (3059984 2020) 
            {
                if(CoLogger.IsLogged(CoLogger.Severity.Performance))
                {
                    startTime = DateTime.Now;
                }
                PrecacheSomeSubNodesCheckedChildren(iMember); // PIO-19460
                if (CoLogger.IsLogged(CoLogger.Severity.Performance))
                {
                    timeForComputing += (DateTime.Now - startTime);
                }

                if (CoLogger.IsLogged(CoLogger.Severity.Performance))
                {
                    string logMessage = string.Format("MemberSelector Performance: " +
                        "Precaching children of nodes of type SomeSubNodesChecked. " +
                        "Characteristic {0} needed: {1}", mCharacteristic.Name, timeForComputing.ToString());

                    CoLogger.Write(logMessage, CoLogger.Severity.Performance, null);


                    logMessage = string.Format("MemberSelector Performance: " +
                        "Precaching children of nodes of type SomeSubNodesChecked " +
                        "took {0} iterations and cached {1} times",
                        mLogPrecacheSomeSubNodesCheckedChildrenCallCount.ToString(),
                         mLogPrecacheSomeSubNodesCheckedChildrenCachedCount.ToString());

                    CoLogger.Write(logMessage, CoLogger.Severity.Performance, null);
                }
            }
        }

        /// <summary>
        /// In multi-select a clone of the cached root is added to the tree and replaces the cached
        /// root, so oRootNode and mRootNodeHierarchical refer to the node actually shown. In
        /// single-value mode the container root's children are added directly as top-level nodes.
        /// </summary>
        private void AssignNodes(ref SelectorTreeNodeAdv cRootNode)
        {
            if( mSingleValueSelection == false )
            {
                //mTreeView.Root will be used for several trees. so everytime a new root is needed.
                cRootNode = (SelectorTreeNodeAdv)mRootNodeHierarchical.Clone();

                mRootNodeHierarchical = cRootNode;

                mTreeView.Nodes.Add(mRootNodeHierarchical);
            }
            else
            {
                if (mRootNodeHierarchical?.Nodes != null && this.mRootNodeHierarchical.Nodes.Count > 0)
                {
                    mTreeView.Nodes.AddRange(mRootNodeHierarchical.Nodes);
                }
            }
        }

        /// <summary>
        /// Members are built only when no cached root exists; otherwise the cached root is reused.
        /// Top-level members are added until BuildNode reports the fetch limit, and deeper levels
        /// are built later in mTreeView_BeforeExpand. mRefreshing is cleared around RefreshNodes
        /// because BuildNodes has set it and RefreshNodes would otherwise return at once; it is set
        /// again for the rest of BuildNodes.
        /// </summary>
        private void BuildNodeForHierarchy(ref SelectorTreeNodeAdv oRootNode, string iRootNodeText, TreeNodeType treeNodeType)
        {
            if (this.mRootNodeHierarchical == null)
            {
                CreateRootNodeHierarchical(iRootNodeText, treeNodeType);
                oRootNode = mRootNodeHierarchical;

                mLogPrecacheSomeSubNodesCheckedChildrenCallCount = 0;

                foreach (ICrSelectorMember member in mCharacteristic.GetMemberList())
                {
                    if (BuildNode(member, oRootNode) == false)
                    {
                        break;  // Too many nodes built
                    }

                    PrecacheHierarchyNodesForCharacteristicLegacyMode(member);
                }
            }

            // Outside legacy mode, the characteristic updates ancestor paths for the selected
            // members before the root's check state is counted.
            if (!CrSelectorModelFactory.UseLegacyMode(mCharacteristic.Characteristic))
            {
                mCharacteristic.UpdateAncestorsPathNodesForComponentList(); // PIO-19798
            }

            RefreshRootCheckState(mRootNodeHierarchical);

            AssignNodes(ref oRootNode);
            this.mRefreshing = false;
            RefreshNodes(RefreshOptions.CheckState);
            this.mRefreshing = true;
        }


        /// <summary>
        /// Search mode only. The node has no member Tag and starts checked; mTreeView_AfterCheck
        /// maps its check to UseOnlySearchResultsForSelection, inverted. SkipSorting keeps it in
        /// place when the tree sorts.
        /// </summary>
        private void CreateSearchNodeAddCurrentSelectionToFilter()
        {
            if (mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.Search)
            {
                return;
            }

            // (see PIO-24494)
            _nodeAddCurrentSelectionToFilter = new SelectorTreeNodeAdv(CoLanguageOptions.GetLocalizedText("tnt.selector.addSelToFilt", "Add current selection to filter"));
            _nodeAddCurrentSelectionToFilter.ShowPlusMinus = false;
            _nodeAddCurrentSelectionToFilter.NodeType = TreeNodeType.AddCurrentSelectionToFilter;
            _nodeAddCurrentSelectionToFilter.Checked = true;
            _nodeAddCurrentSelectionToFilter.SkipSorting = true;
            mTreeView.Nodes.Add(_nodeAddCurrentSelectionToFilter);
        }

        /// <summary>
        /// Only multi-select gets a select-all root. In single-value mode it returns null and
        /// members are added as top-level nodes, which BuildRealNode does in flat modes in any
        /// case.
        /// </summary>
        private SelectorTreeNodeAdv CreateRootNodeFlatList(ref SelectorTreeNodeAdv oRootNode, string iRootNodeText, TreeNodeType treeNodeType)
        {
            SelectorTreeNodeAdv flatRootNode = null;
            if (this.SingleValueSelection == false)
            {  
                flatRootNode = new SelectorTreeNodeAdv(iRootNodeText, treeNodeType);
                oRootNode = flatRootNode;
                mTreeView.Nodes.Add(flatRootNode);
            }
            return flatRootNode;
        }

        /// <summary>
        /// Acts only when the selection is not empty and the fetched list was cut at the fetch
        /// limit. It then adds nodes for selected members that were not fetched, so they still
        /// appear. Exceptions from reading the selection are swallowed and no nodes are added.
        /// </summary>
        private void BuildFlatListNodesForComponentList(SelectorTreeNodeAdv iRootNodeFlat)
        {
            if (mCharacteristic.ComponentListEmpty)
            {
                return;
            }

            if (!mCharacteristic.ExceedsFetchMemberLimit)
            {
                return;
            }

            List memberComponents = null;
            try
            {
                memberComponents = mCharacteristic.ComponentList.getSingleMembers();
            }
            catch (Exception)
            {

            }
            if (memberComponents == null)
            {
                return;
            }

            for (int index = 0; index < memberComponents.size(); index++)
            {
                ICharacteristicMember singleMember = (ICharacteristicMember)memberComponents.get(index);
                if (singleMember != null)
                {
                    // GetMember can add a member to the cached list. If the list grows from 500 to
                    // 501, the member was new and gets a node; if it stays at 500, the member
                    // already has a node and none is added.
                    int currentNoOfNodes = mCharacteristic.GetMemberList().Count;
                    ICrSelectorMember aMember = mCharacteristic.GetMember(singleMember.getName());
                    // only call BuildNode if the amount of nodes in the collection has changed to check if we reached the FetchMemberLimitQuantity or not
                    if (aMember != null && mCharacteristic.GetMemberList().Count != currentNoOfNodes)
                    {
                        if (!BuildNode(aMember, iRootNodeFlat)) // also build UI node for member
                        {
                            break; // Too many nodes built
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Nodes are added in this order: root, search node, fetched members up to the limit,
        /// selected members that were not fetched, and finally one "More members available" node
        /// when the characteristic exceeds the fetch limit.
        /// </summary>
        private void BuildNodeForFlatList(ref SelectorTreeNodeAdv oRootNode, string iRootNodeText, TreeNodeType treeNodeType)
        {
            SelectorTreeNodeAdv flatRootNode = CreateRootNodeFlatList(ref oRootNode, iRootNodeText, treeNodeType);
            CreateSearchNodeAddCurrentSelectionToFilter();

            foreach (ICrSelectorMember member in mCharacteristic.GetMemberList())
            {
                if (BuildNode(member, flatRootNode) == false)
                {
                    break;  // Too many nodes built
                }
            }

            BuildFlatListNodesForComponentList(flatRootNode);

            
            if (mCharacteristic.ExceedsFetchMemberLimit)
            {
                TreeNodeAdv treeNode = CreateMoreMembersAvailableTreeNode();
                if (treeNode != null)
                {
                    // BuildExceedsFetchMemberLimitNode may already have appended the same node
                    // when BuildNode hit the limit, so it is added only if the last node has
                    // different text.
                    if((mTreeView.Nodes.Count < 1) || (mTreeView.Nodes[mTreeView.Nodes.Count-1].Text != treeNode.Text))
                    {
                        mTreeView.Nodes.Add(treeNode);
                    }
                }
            }
        }

        /// <summary>
        /// The central rebuild. mRefreshing stays true throughout so check and expand events fired
        /// by node changes are ignored. mTreeNodeOptioned is reset so that in single-value mode the
        /// first Checked member gets the option again. After the mode-specific build, the root is
        /// fixed open and its check state computed; then widths, layout, the limit label and scroll
        /// position are updated.
        /// </summary>
        private void BuildNodes()
        {
            if (BuildNodesNotGranted())
            {
                return;
            }

            ManageSortingSupport();

            SelectorTreeNodeAdv oRootNode = null;
            this.mRefreshing = true;
            mTreeNodeOptioned = false;
            Cursor.Current = Cursors.WaitCursor;

            // Root node name and type depend on current display mode - so get it here

            Tuple<string,TreeNodeType> rootNodeTextAndType = GetRoodNodeTextAndType();

            // create nodes
            SuspendTreeViewLayout();
            ClearTreeView();

            if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Hierarchical)
            {
                BuildNodeForHierarchy(ref oRootNode, rootNodeTextAndType.Item1, rootNodeTextAndType.Item2);
            }
            else  // flat list and hierarchical level
            {
                BuildNodeForFlatList(ref oRootNode, rootNodeTextAndType.Item1, rootNodeTextAndType.Item2);
            }

            if (oRootNode != null)
            {
                oRootNode.ShowPlusMinus = false;
                oRootNode.Expand();
                // A null Tag lets mTreeView_AfterCheck treat checks on the root as select all or
                // deselect all, and lets the hover handler show the explicit-selection tooltip.
                oRootNode.Tag = null;
                RefreshRootCheckState(oRootNode);
                mTreeView.EnsureVisible(oRootNode);
            }

            // A search with no real nodes turns the root, created here if single-value mode had
            // none, into an uncheckable "No Members Found" line and hides the add-selection node.
            if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Search
                && mRealNodes.Count == 0)
            {
                if (oRootNode == null)
                {
                    oRootNode = new SelectorTreeNodeAdv(rootNodeTextAndType.Item1, rootNodeTextAndType.Item2);
                    mTreeView.Nodes.Add(oRootNode);
                }
                oRootNode.Text = CoLanguageOptions.GetLocalizedText("tnt.selector.noMemFound", "No Members Found");
                oRootNode.ShowCheckBox = false;
                _nodeAddCurrentSelectionToFilter.Visible = false;
            }
                 
         
            EnsureColumnWidths();
            ResumeTreeViewLayout();
            UpdateExceedsFetchMemberLimitLabel();
            BringFirstNodeIntoView();
            Cursor.Current = Cursors.Default;

            this.mRefreshing = false;
        }

        /// <summary>
        /// When the limit is reached or forced, the label is shown and the tree ends 4 pixels above
        /// it: with the label's top at 206 the tree is 202 high. Otherwise the label is hidden and
        /// the tree takes the control's height minus 4.
        /// </summary>
        private void UpdateExceedsFetchMemberLimitLabel(bool forceExceedsMemberLimitMessage = false)
        {
            if (forceExceedsMemberLimitMessage || mRealNodes.Count >= mCharacteristic.FetchMemberLimit)
            {
                mInfoLabel.Visible = true;
                mInfoLabel.Text = CoLanguageOptions.GetLocalizedText("lbl.sel.exceedFetchMemLim", "Number of Members exceeds the maximum defined in the User Settings.");
                mInfoLabel.TextKey = "lbl.sel.exceedFetchMemLim";
                mTreeView.Height = mInfoLabel.Top - 4;
            }
            else
            {
                mInfoLabel.Visible = false;
                mTreeView.Height = this.Height -4;
            }
        }

        /// <summary>
        /// Returns false only when the fetch limit is reached; callers then stop iterating. With
        /// FetchMemberLimit 100 and 100 real nodes, a "More members available" node is added
        /// instead of the member. Search mode is exempt from this check. Skipped null-key members
        /// still return true.
        /// </summary>
        private bool BuildNode(ICrSelectorMember iMember, TreeNodeAdv iNode)
        {
            if (!this.AllowNullMemberSelection)
            {
                if ((iMember?.Member?.CharacteristicMember?.getKeyType() == MemberKeyType.NULL_KEY))
                {
                    return true;
                }
            }
            if (mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.Search &&
                mRealNodes.Count >= mCharacteristic.FetchMemberLimit)
            {
                BuildExceedsFetchMemberLimitNode(iNode);
                return false;    // Max number of nodes reached
                                      // No more members will be built
            }
            else
            {
                BuildRealNode(iMember, iNode);
            }
            return true;    //Normal node build (even it could not be inserted). Continue to build members.
        }

        /// <summary>
        /// The placeholder goes under the expanding parent in hierarchical mode and at the top
        /// level otherwise. The info label is forced visible even if mRealNodes is below the limit.
        /// </summary>
        private void BuildExceedsFetchMemberLimitNode(TreeNodeAdv iNode)
        {    
            TreeNodeAdv nodeAdv = CreateMoreMembersAvailableTreeNode();

            if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Hierarchical)
            {
                iNode.Nodes.Add(nodeAdv);
            }
            else  // CurrentDisplayMode == FlatList
            {
                mTreeView.Nodes.Add(nodeAdv);
            }
            UpdateExceedsFetchMemberLimitLabel(forceExceedsMemberLimitMessage: true);
        }

        /// <summary>
        /// Single-value mode shows option buttons and multi-select shows checkboxes; with leaf-only
        /// selection, a member with children shows its control only while it is Checked. In
        /// hierarchical mode the node goes under its parent and gets a plus/minus button when it
        /// has children; in other modes it is added at the top level and its help text shows the
        /// member's path when a hierarchy is assigned. The Tag links the node to its member for the
        /// check, refresh and command handlers.
        /// </summary>
        private void BuildRealNode(ICrSelectorMember iMember, TreeNodeAdv iNode)
        {
            SelectorTreeNodeAdv nodeAdv = new SelectorTreeNodeAdv(iMember.Name);

            if (mSingleValueSelection)
            {
                nodeAdv.ShowCheckBox = false;
                if (mLeafOnlySelection)
                {
                    if (iMember.HasChildren())
                    {
                        nodeAdv.ShowOptionButton = (iMember.CheckState == CrSelectorCheckState.Checked);
                    }
                    else
                    {
                        nodeAdv.ShowOptionButton = true;
                    }
                }
                else
                {
                    nodeAdv.ShowOptionButton = true;
                }
            }
            else
            {
                nodeAdv.ShowOptionButton = false;
                if (mLeafOnlySelection)
                {
                    if (iMember.HasChildren())
                    {
                        nodeAdv.ShowCheckBox = (iMember.CheckState == CrSelectorCheckState.Checked);
                    }
                    else
                    {
                        nodeAdv.ShowCheckBox = true;
                    }
                }
                else
                {
                    nodeAdv.ShowCheckBox = true;
                }
            }

            if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Hierarchical)
            {
                if (iMember.HasChildren())
                {
                    nodeAdv.ShowPlusMinus = true;
                }
                else
                {
                    nodeAdv.ShowPlusMinus = false;
                }
            }
            else        // CurrentDisplayMode == FlatList or CurrentDisplayMode == HierarchicalLevel
            {
                nodeAdv.ShowPlusMinus = false;
                if (mCharacteristic.Characteristic.Characteristic.isHierarchyAssigned())
                {
                    nodeAdv.HelpText = iMember.GetPath();
                }
                else
                {
                    nodeAdv.HelpText = String.Empty;
                }
            }

            nodeAdv.Tag = iMember;

            if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Hierarchical)
            {
                iNode.Nodes.Add(nodeAdv);
            }
            else // CurrentDisplayMode == FlatList or CurrentDisplayMode == HierarchicalLevel
            {
                mTreeView.Nodes.Add(nodeAdv);
            }

            // The new node gets its check state, visibility and subitems at once, so nodes created
            // lazily during expansion need no separate refresh.
            RefreshNodeState(iMember, nodeAdv, RefreshOptions.All);
            if (iMember != null)
            {
                mRealNodes.Add(nodeAdv);
            }
        }

        /// <summary>
        /// Skipped while updates are suspended, in unsupported modes, or while a refresh is already
        /// running; changing check states fires mTreeView_AfterCheck, which also returns early
        /// while mRefreshing is set. Every top-level node is refreshed recursively through
        /// RefreshNode.
        /// </summary>
        private void RefreshNodes(RefreshOptions lOptions)
        {
            if (!mPerformUpdates)
            {
                return;
            }

            if (!CurrentDisplayModeSupported())
            {
                return;
            }

            if (this.mRefreshing == true)
            {
                return;
            }

            this.mRefreshing = true;
            Cursor.Current = Cursors.WaitCursor;

            SuspendTreeViewLayout();
            foreach (TreeNodeAdv nodeAdv in mTreeView.Nodes)
            {
                RefreshNode(nodeAdv, lOptions);
            }
            ResumeTreeViewLayout();

            Cursor.Current = Cursors.Default;
            this.mRefreshing = false;
        }

        /// <summary>
        /// Nodes hidden by ShowSelectedOnly are skipped, so the view scrolls to the first top-level
        /// node the user can see.
        /// </summary>
        private void BringFirstNodeIntoView()
        {
            foreach (TreeNodeAdv nodeAdv in mTreeView.Nodes)
            {
                if (nodeAdv.Visible)
                {
                    nodeAdv.BringIntoView();
                    break;
                }
            }
        }

        /// <summary>
        /// Saves and restores mRefreshing, so changes made here are ignored by the check handlers
        /// and the caller's flag is kept. A null member leaves the node untouched. Each
        /// RefreshOptions flag selects one part: visibility, subitems, or check and option state.
        /// </summary>
        private void RefreshNodeState(ICrSelectorMember iMember, TreeNodeAdv iNode, RefreshOptions iOptions)
        {
            bool aRefreshingDidBefore = this.mRefreshing;
            this.mRefreshing = true;

            if (iMember != null)
            {
                if ((iOptions & RefreshOptions.Visibility) == RefreshOptions.Visibility)
                {
                    // An Eliminated member is hidden only in show-selected-only mode; every other
                    // state is visible. Exceptions from setting visibility are swallowed.
                    try
                    {
                        if (iMember.CheckState == CrSelectorCheckState.Eliminated)
                        {
                            iNode.Visible = !mInternalShowSelected;
                        }
                        else
                        {
                            iNode.Visible = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if ((iOptions & RefreshOptions.Attributes) == RefreshOptions.Attributes)
                {
                    // Subitems are rebuilt from scratch: first the member value for the first
                    // column, then one subitem per attribute column in column order.
                    iNode.SubItems.Clear();
                    CnTreeNodeAdvSubItem nodeAdvSubItem;
                    CrSelectorTextKeyDisplayMode charTextKeyDisplayMode = mCharacteristic.TextKeyDisplayMode;
                    switch (charTextKeyDisplayMode)
                    {
                        case CrSelectorTextKeyDisplayMode.Text:
                            {
                                iNode.Text = iMember.Caption;
                                nodeAdvSubItem = new CnTreeNodeAdvSubItem(iMember.Caption);
                                if (Characteristic.SearchArguments.IsKeySearch())
                                {
                                    nodeAdvSubItem.HighlightText = mCharacteristic.SearchTerms;
                                }
                                iNode.SubItems.Add(nodeAdvSubItem);
                                break;
                            }
                        case CrSelectorTextKeyDisplayMode.KeyAndText:
                            {
                                if (iMember.Name.Length < iMember.Caption.Length)
                                {
                                    iNode.Text = iMember.Caption;
                                }
                                iNode.Text = iMember.Name;
                                nodeAdvSubItem = new CnTreeNodeAdvSubItem(iMember.Caption);
                                if (Characteristic.SearchArguments.IsTextSearch())
                                {
                                    nodeAdvSubItem.HighlightText = mCharacteristic.SearchTerms;
                                }
                                iNode.SubItems.Add(nodeAdvSubItem);
                                break;
                            }

                        case CrSelectorTextKeyDisplayMode.Key:
                        case CrSelectorTextKeyDisplayMode.Undefined:
                            {
                                iNode.Text = iMember.Name;
                                nodeAdvSubItem = new CnTreeNodeAdvSubItem(iMember.Name);
                                if (Characteristic.SearchArguments.IsTextSearch())
                                {
                                    nodeAdvSubItem.HighlightText = mCharacteristic.SearchTerms;
                                }
                                iNode.SubItems.Add(nodeAdvSubItem);
                                break;
                            }

                        case CrSelectorTextKeyDisplayMode.TextAndKey:
                            {
                                iNode.Text = iMember.Caption;
                                nodeAdvSubItem = new CnTreeNodeAdvSubItem(iMember.Name);
                                if (Characteristic.SearchArguments.IsKeySearch())
                                {
                                    nodeAdvSubItem.HighlightText = mCharacteristic.SearchTerms;
                                }
                                iNode.SubItems.Add(nodeAdvSubItem);
                                break;
                            }

                        default:
                            {
                                break;
                            }
                    }

                    // Member columns carry no object[] tag and are skipped, since their values
                    // were set above.
                    foreach (TreeColumnAdv column in mTreeView.Columns)
                    {
                        if (column == null)
                            continue;

                        object[] attrValuePair = column.Tag as object[];
                        if (attrValuePair == null)
                            continue;

                        Presentation metadata = attrValuePair[0] as Presentation;
                        CrSelectorAttribute mdAttribute = attrValuePair[1] as CrSelectorAttribute;
                        if (mdAttribute == null)
                            continue;

                        // An attribute column that is not visible still gets an empty subitem, so
                        // later subitems stay aligned with their columns.
                        string value = "";
                        if (mdAttribute.Visible)
                        {
                            value = iMember.GetAttributeValueForPresentation(mdAttribute, metadata);
                            if (value != null)
                            {
                                value = value.Trim();
                            }
                        }
                        
                        nodeAdvSubItem = new CnTreeNodeAdvSubItem(value);
                        // Only the subitem of the attribute and presentation being searched
                        // receives the search terms for highlighting.
                        if (Characteristic.SearchArguments.IsAttributeSearch() && mdAttribute == Characteristic.SearchArguments.SearchAttribute && metadata.Equals(Characteristic.SearchArguments.SearchPresentation) )
                        {
                            nodeAdvSubItem.HighlightText = mCharacteristic.SearchTerms;
                        }
                        iNode.SubItems.Add(nodeAdvSubItem);
                    }
                }

                // With leaf-only selection, a parent's option button follows its member's current
                // state and can appear or disappear after each selection.
                if (mSingleValueSelection)
                {
                    bool ownNodeOptionValue = iNode.ShowOptionButton;

                    if (mLeafOnlySelection && iMember.HasChildren())
                    {
                        ownNodeOptionValue = (iMember.CheckState == CrSelectorCheckState.Checked);
                    }

                    iNode.ShowOptionButton = ownNodeOptionValue;
                }

                if ((iOptions & RefreshOptions.CheckState) == RefreshOptions.CheckState)
                {
                    // Checked maps to a checked box, or in single-value mode to the option.
                    // Eliminated clears the box or option, and SomeSubNodesChecked and any other
                    // state show an indeterminate box or no option.
                    switch (iMember.CheckState)
                    {
                        case (CrSelectorCheckState.Checked):
                            {
                                if (mSingleValueSelection)
                                {
                                    // Only the first Checked member reached while
                                    // mTreeNodeOptioned is false gets the option and is scrolled
                                    // into view. Later Checked members keep their current option
                                    // state until BuildNodes or ProcessingFinishedHandler resets
                                    // the flag.
                                    if (mTreeNodeOptioned == false || (mTreeNodeOptioned == false &&
                                        (mTreeView.SelectedNode == null || mTreeView.SelectedNode.FullPath.Equals(iNode.FullPath))))
                                    {
                                        iNode.Optioned = mTreeNodeOptioned = true;
                                        iNode.BringIntoView();
                                    }
                                }
                                else
                                {
                                    iNode.CheckState = CheckState.Checked;
                                }
                                break;
                            }

                        case (CrSelectorCheckState.Eliminated):
                            {
                                if (mSingleValueSelection)
                                {
                                    iNode.Optioned = false;
                                }
                                else
                                {
                                    iNode.CheckState = CheckState.Unchecked;
                                }
                                break;
                            }

                        case (CrSelectorCheckState.SomeSubNodesChecked):
                            {
                                if (mSingleValueSelection)
                                {
                                    iNode.Optioned = false;
                                }
                                else
                                {
                                    iNode.CheckState = CheckState.Indeterminate;
                                }
                                break;
                            }

                        default:
                            {
                                if (mSingleValueSelection)
                                {
                                    iNode.Optioned = false;
                                }
                                else
                                {
                                    iNode.CheckState = CheckState.Indeterminate;
                                }
                                break;
                            }
                    }

                    // The node text gets search highlighting (painted by ApplyNodeHighlighting)
                    // when the search operand matches what the node shows first. For example,
                    // KeyAndText with a key search highlights, while Text with a key search does
                    // not.
                    if (iNode is SelectorTreeNodeAdv sNode)
                    {
                        bool keyFirst = mCharacteristic.TextKeyDisplayMode == CrSelectorTextKeyDisplayMode.KeyAndText
                        || mCharacteristic.TextKeyDisplayMode == CrSelectorTextKeyDisplayMode.Key;

                        bool highlightOperandMatches = mCharacteristic.SearchArguments.IsKeySearch() && keyFirst ||
                            mCharacteristic.SearchArguments.IsTextSearch() && !keyFirst;

                        if (highlightOperandMatches)
                        {
                            sNode.HighlightText = mCharacteristic.SearchTerms;
                        }
                    }

                }

            }
            this.mRefreshing = aRefreshingDidBefore;
        }

        /// <summary>
        /// Counts the member itself, then recurses only into children that are already cached, so
        /// unloaded descendants do not affect the totals. Checked and Eliminated are counted
        /// separately; other states count only toward the total.
        /// </summary>
        private void CountMemberChildrenCheckStates(ICrSelectorMember iMember, ref int iAllCount, ref int iCheckCount, ref int iUncheckedCount)
        {
            iAllCount = iAllCount + 1;

            switch (iMember.CheckState)
            {
                case (CrSelectorCheckState.Checked):
                    iCheckCount = iCheckCount + 1;
                    break;
                case (CrSelectorCheckState.Eliminated):
                    iUncheckedCount = iUncheckedCount + 1;
                    break;
                default:
                    break;
            }

            if (iMember.ChildrenCached)
            {
                List<ICrSelectorMember> childrenList = iMember.GetMemberList();
                foreach (ICrSelectorMember childMember in childrenList)
                {
                    CountMemberChildrenCheckStates(childMember, ref iAllCount, ref iCheckCount, ref iUncheckedCount);
                }
            }
        }

        /// <summary>
        /// When selection propagates in hierarchies, only top-level members are counted; otherwise
        /// every cached descendant is counted too.
        /// </summary>
        private void CountRootChildrenCheckStates(ref int iAllCount, ref int iCheckCount, ref int iUncheckedCount)
        {
            if (mCharacteristic.PropagateSelectionInHierarchies)
            {
                List<ICrSelectorMember> rootChildren = mCharacteristic.GetMemberList();
                foreach (ICrSelectorMember childMember in rootChildren)
                {
                    iAllCount = iAllCount + 1;
                    switch (childMember.CheckState)
                    {
                        case (CrSelectorCheckState.Checked):
                            iCheckCount = iCheckCount + 1;
                            break;
                        case (CrSelectorCheckState.Eliminated):
                            iUncheckedCount = iUncheckedCount + 1;
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                List<ICrSelectorMember> rootChildren = mCharacteristic.GetMemberList();
                foreach (ICrSelectorMember childMember in rootChildren)
                {
                    CountMemberChildrenCheckStates(childMember, ref iAllCount, ref iCheckCount, ref iUncheckedCount);
                }
            }

        }

        /// <summary>
        /// All counted members Checked gives Checked; all Eliminated gives Unchecked; any mix gives
        /// Indeterminate. With 2 checked and 1 eliminated out of 3 the root is Indeterminate. With
        /// no members, 0 equals 0 and the Checked branch applies. For a multi-select Select All
        /// root, the state is also stored in the characteristic's SelectAllNodeState.
        /// </summary>
        private void RefreshRootCheckState(TreeNodeAdv iNode)
        {
            int iAllCount = 0;
            int iCheckCount = 0;
            int iUncheckedCount = 0;

            CountRootChildrenCheckStates(ref iAllCount, ref iCheckCount, ref iUncheckedCount);

            // set checkstate of all members root (select all node)
            if (iCheckCount == iAllCount)
            {
                // Fix: PIO-18051. Selall + Backend notify the user with a whole red tree member dialog
                // even if the custom limit is slightly above the # of members of that char. This check
                // introduces an implicit dependency between Selall and the backend notification.
                if (!mCnCommandSelectAllMembersExecuted && mCharacteristic.ComponentList.size() > 0 && mCharacteristic.ExceedsFetchMemberLimit)
                {
                    // mCnCommandSelectAllMembersExecuted is set by ProcessingFinishedHandler after
                    // a select-all command, so right after Select All the root shows Checked
                    // instead.
                    iNode.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    iNode.CheckState = CheckState.Checked;
                }
            }
            else if (iUncheckedCount != iAllCount)
            {
                iNode.CheckState = CheckState.Indeterminate;
            }
            else
            {
                iNode.CheckState = CheckState.Unchecked;
            }

            if (!mSingleValueSelection)
            {
                SelectorTreeNodeAdv n = iNode as SelectorTreeNodeAdv;
                SelectorTreeNodeAdv id = n;
                if (n != null && id.NodeType == TreeNodeType.SelectAll)
                {
                    switch (iNode.CheckState)
                    {
                        case CheckState.Checked:
                            mCharacteristic.SelectAllNodeState = CrSelectorCheckState.Checked;
                            break;
                        case CheckState.Indeterminate:
                            mCharacteristic.SelectAllNodeState = CrSelectorCheckState.SomeSubNodesChecked;
                            break;
                        case CheckState.Unchecked:
                            mCharacteristic.SelectAllNodeState = CrSelectorCheckState.Eliminated;
                            break;
                    }
                }
            }
            SetTreeNodeExplicitInfo(iNode);
            iNode.Visible = true;
        }

        /// <summary>
        /// Acts only with explicit selection in flat-list mode: the root gets the checkmark image
        /// and the tooltip is rebuilt. Its count is mRealNodes.Count at that moment, which is why
        /// BuildNodes calls this after the members are built.
        /// </summary>
        private void SetTreeNodeExplicitInfo(TreeNodeAdv iNode)
        {
            if (!mCharacteristic.ExplicitSelection ||
                mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.FlatList)
            {
                return;
            }

            iNode.RightImage = mExplicitImage;
            iNode.RightImagePadding = 2;

            mExplicitSelectionTooltip = new ToolTipInfo();
            mExplicitSelectionTooltip.BackColor = SystemColors.Window;
            mExplicitSelectionTooltip.Header.Text =
                CoLanguageOptions.GetLocalizedText("mni.selector.ExplicitSelection", "Explicit Selection");

            mExplicitSelectionTooltip.Header.Font =
                new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((byte) (0)));

            // The English fallback has the count built in; the localized lookup also receives the
            // count as an argument.
            string defaultString = "Explicit Selection is active and defines that a list of single members will be filtered.\r\n" +
            "In this case Select All defines that " + mRealNodes.Count + " single members are selected.\r\n\r\n" +
            "If you switch off Explicit Selection, Select All will define that no filter is set.";

            mExplicitSelectionTooltip.Body.Text =
                CoLanguageOptions.GetLocalizedText("ttp.ExplicitSelection.Body", defaultString, mRealNodes.Count);
        }

        /// <summary>
        /// The three select-all types count as roots; the add-current-selection node does not.
        /// </summary>
        private bool IsPseudoRootNode(SelectorTreeNodeAdv treeNode)
        {
            if ((treeNode.NodeType == TreeNodeType.SelectAll) ||
               (treeNode.NodeType == TreeNodeType.SelectAllInThisLevel) ||
               (treeNode.NodeType == TreeNodeType.SelectAllMatches))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks a node and all its descendants. A select-all root recomputes its check state from
        /// the model and marks the selection empty when it comes out Unchecked. An untyped node is
        /// refreshed from its member, and one whose Tag is not a member, such as the more-members
        /// node, is left as it is. Any optioned node becomes the selected node.
        /// </summary>
        private void RefreshNode(TreeNodeAdv iNode, RefreshOptions iOptions)
        {
            Object tag = iNode.Tag;
            TreeNodeType nodeType = TreeNodeType.Undefined;
            bool isPseudoRootNode = false;

            SelectorTreeNodeAdv treeNodeAdv;
            if ((treeNodeAdv = iNode as SelectorTreeNodeAdv) != null)
            {
                nodeType = treeNodeAdv.NodeType;
                isPseudoRootNode = this.IsPseudoRootNode(treeNodeAdv);
            }

            if (isPseudoRootNode)
            {
                if (mTreeView != null)
                {
                    // Keeps the select-all root first when the tree sorts.
                    mTreeView.SkipFirstNodeWhileSorting = true;
                }

                RefreshRootCheckState(iNode);
                mCharacteristic.EmptySelection = ((iNode.CheckState == CheckState.Unchecked));
            }
            else if(nodeType == TreeNodeType.Undefined)
            {
                ICrSelectorMember member = tag as ICrSelectorMember;
                this.RefreshNodeState(member, iNode, iOptions);
            }
            
            if (iNode.Optioned)
            {
                mTreeView.SelectedNode = iNode;
            }

            foreach (TreeNodeAdv childNode in iNode.Nodes)
            {
                RefreshNode(childNode, iOptions);
            }
        }

        /// <summary>
        /// Resolves members for commands that are being replayed. A select-member command looks its
        /// member up by type and key string, and otherwise by the node path stored as the first
        /// view key of its context; the member stays null if both fail. A select-all command is
        /// bound to this control's characteristic.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor,
            CoCommandDeserializedEventArgs iEventArgs)
        {
            if (iEventArgs.Command is CnCommandSelectMember)
            {
                CnCommandSelectMember command = iEventArgs.Command as CnCommandSelectMember;
                ICrSelectorMember member = null;

                if(command != null)
                {
                    String memberString = command.MemberString;
                    String memberType = command.MemberNodeTypeName;

                    if (!String.IsNullOrEmpty(memberString))
                    {
                        member = mCharacteristic.GetMember(memberType, memberString);
                    }

                    // Check member by selected node path in Selector control
                    if(member == null)
                    {
                        String memberSelNodePath = command.CommandContext.FirstView.Key;
                        if (!String.IsNullOrEmpty(memberSelNodePath))
                        {
                            TreeNodeAdv tn = mTreeView.GetNodeFromPath(memberSelNodePath);
                            if( tn != null)
                            {
                                member = tn.Tag as ICrSelectorMember;
                            }
                        }
                    }
                    
                    command.Member = member;
                }
            }
            else if (iEventArgs.Command is CnCommandSelectAllMembers)
            {
                CnCommandSelectAllMembers command = iEventArgs.Command as CnCommandSelectAllMembers;
                if (command != null)
                {
                    command.Characteristic = mCharacteristic;
                }       
            }
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor,
            CoContextDeserializedEventArgs iEventArgs)
        {
                   
        }
      
        /// <summary>
        /// Makes the next hierarchical build recreate the root and all member nodes instead of
        /// reusing the cached root.
        /// </summary>
        public void ResetHierarchyRootNode()
        {
            this.mRootNodeHierarchical = null;
        }

        /// <summary>
        /// Walks down only through SomeSubNodesChecked members and loads their children.
        /// CountMemberChildrenCheckStates recurses only into cached children, so after this walk it
        /// can see the partly selected branches. Every visit adds to the call count, and every
        /// expanded member adds to the cached count.
        /// </summary>
        private void PrecacheSomeSubNodesCheckedChildren(ICrSelectorMember iMember) // PIO-19460
        {
            if (iMember.CheckState == CrSelectorCheckState.SomeSubNodesChecked)
            {
                List<ICrSelectorMember> children = iMember.GetMemberList();
                ++mLogPrecacheSomeSubNodesCheckedChildrenCachedCount;
                foreach (ICrSelectorMember child in children) // GetMemberList caches children
                {
                    PrecacheSomeSubNodesCheckedChildren(child);
                }
            }
            ++mLogPrecacheSomeSubNodesCheckedChildrenCallCount;
        }
    }
}
