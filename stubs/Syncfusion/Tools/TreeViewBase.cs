// Stand-in of the outside control library: the tree view over a Windows Forms TreeView, shared by the tree view and the multi-column tree view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Base
{
    /// <summary>The selected nodes of a tree; changing them changes the tree's selection.</summary>
    public class SelectedNodesCollectionBase<TNode> : IEnumerable where TNode : TreeNodeAdvBase<TNode>
    {
        private readonly List<TNode> mNodes = new List<TNode>();
        private readonly TreeViewAdvBase<TNode> mTree;

        internal SelectedNodesCollectionBase(TreeViewAdvBase<TNode> tree)
        {
            mTree = tree;
        }

        public int Count { get { return mNodes.Count; } }

        public TNode this[int index] { get { return mNodes[index]; } }

        public bool Contains(TNode node)
        {
            return mNodes.Contains(node);
        }

        public int IndexOf(TNode node)
        {
            return mNodes.IndexOf(node);
        }

        public void Add(TNode node)
        {
            if (node == null || mNodes.Contains(node))
                return;
            mNodes.Add(node);
            mTree.SelectionChanged();
        }

        public void AddRange(TNode[] nodes)
        {
            foreach (TNode node in nodes)
                Add(node);
        }

        public void Remove(TNode node)
        {
            if (mNodes.Remove(node))
                mTree.SelectionChanged();
        }

        public void Clear()
        {
            if (mNodes.Count == 0)
                return;
            mNodes.Clear();
            mTree.SelectionChanged();
        }

        public TNode[] ToArray()
        {
            return mNodes.ToArray();
        }

        internal void SetOnly(TNode node)
        {
            mNodes.Clear();
            if (node != null)
                mNodes.Add(node);
        }

        internal bool RemoveQuiet(TNode node)
        {
            return mNodes.Remove(node);
        }

        public IEnumerator GetEnumerator()
        {
            return mNodes.ToArray().GetEnumerator();
        }
    }

    /// <summary>
    /// A tree over a Windows Forms TreeView: the nodes' model lives in the nodes, the TreeView shows it, and the
    /// TreeView's own expand, select and check events become the tree's events.
    /// </summary>
    public abstract class TreeViewAdvBase<TNode> : System.Windows.Forms.TreeView, ITreeOwner<TNode>, ISupportInitialize where TNode : TreeNodeAdvBase<TNode>
    {
        private readonly TNode mRoot;
        private readonly SelectedNodesCollectionBase<TNode> mSelectedNodes;
        private int mSyncing;
        private string mPathSeparator = "\\";
        private TNode mActiveNode;
        private TNode mHighlightNode;
        private ImageList mLeftImageList;

        protected TreeViewAdvBase()
        {
            mSelectedNodes = new SelectedNodesCollectionBase<TNode>(this);
            mRoot = CreateRoot();
            mRoot.mTree = this;
            mRoot.SetExpandedQuiet();
            base.Nodes.Clear();
            ToolTipControl = new TreePopupLabel();
            HelpTextControl = new TreePopupLabel();
            Controls.Add(ToolTipControl);
            Controls.Add(HelpTextControl);
            SelectedNodeBackground = new BrushInfo(SystemColors.Highlight);
            InactiveSelectedNodeBackground = new BrushInfo(SystemColors.InactiveCaption);
            SelectedNodeForeColor = SystemColors.HighlightText;
            InactiveSelectedNodeForeColor = SystemColors.ControlText;
            ThemesEnabled = true;
            EdgeSensitivityOnTop = 10;
            EdgeSensitivityAtBottom = 10;
            base.HideSelection = false;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected abstract TNode CreateRoot();

        /// <summary>The invisible node whose children are the tree's top nodes.</summary>
        public TNode Root { get { return mRoot; } }

        TNode ITreeOwner<TNode>.RootNode { get { return mRoot; } }

        TreeNodeCollection ITreeOwner<TNode>.ViewNodes { get { return base.Nodes; } }

        int ITreeOwner<TNode>.RootViewOffset { get { return RootViewOffset; } }

        /// <summary>How many rows of the tree's own (such as a header row) come before the top nodes.</summary>
        protected virtual int RootViewOffset { get { return 0; } }

        Control ITreeOwner<TNode>.Control { get { return this; } }

        string ITreeOwner<TNode>.Separator { get { return mPathSeparator; } }

        int ITreeOwner<TNode>.RowHeight { get { return ItemHeight; } }

        public new string PathSeparator
        {
            get { return mPathSeparator; }
            set
            {
                mPathSeparator = value;
                base.PathSeparator = value;
            }
        }

        /// <summary>Paths end with the separator.</summary>
        public bool AddSeparatorAtEnd { get; set; }

        #region Selection

        public TreeSelectionMode SelectionMode { get; set; }

        public SelectedNodesCollectionBase<TNode> SelectedNodes { get { return mSelectedNodes; } }

        /// <summary>The node selected last.</summary>
        public new TNode SelectedNode
        {
            get { return mSelectedNodes.Count > 0 ? mSelectedNodes[mSelectedNodes.Count - 1] : null; }
            set
            {
                if (value == SelectedNode && mSelectedNodes.Count <= 1)
                    return;
                if (value != null && !RaiseBeforeSelect(value))
                    return;
                mSelectedNodes.SetOnly(value);
                mActiveNode = value;
                SelectionChanged();
            }
        }

        TNode ITreeOwner<TNode>.SelectedNode { get { return SelectedNode; } }

        /// <summary>The node that has the focus within the selection.</summary>
        public TNode ActiveNode
        {
            get { return mActiveNode ?? SelectedNode; }
            set { mActiveNode = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void SelectionChanged()
        {
            TNode selected = SelectedNode;
            mSyncing++;
            try
            {
                base.SelectedNode = selected != null && selected.ViewNode.TreeView == this ? selected.ViewNode : null;
            }
            finally
            {
                mSyncing--;
            }
            RaiseAfterSelect();
        }

        public bool IsNodeSelected(TNode node)
        {
            return mSelectedNodes.Contains(node);
        }

        void ITreeOwner<TNode>.NodeRemoved(TNode node)
        {
            bool changed = false;
            foreach (TNode selected in mSelectedNodes.ToArray())
                if (selected == node || selected.IsDescendantOf(node))
                    changed |= mSelectedNodes.RemoveQuiet(selected);
            if (mActiveNode != null && (mActiveNode == node || mActiveNode.IsDescendantOf(node)))
                mActiveNode = null;
            if (changed)
                RaiseAfterSelect();
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (mSyncing > 0)
                return;
            TNode node = e.Node == null ? null : e.Node.Tag as TNode;
            if (node != null && !RaiseBeforeSelect(node))
                e.Cancel = true;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (mSyncing > 0)
                return;
            TNode node = e.Node == null ? null : e.Node.Tag as TNode;
            bool add = (ModifierKeys & Keys.Control) != 0 && SelectionMode != TreeSelectionMode.Single;
            if (!add)
                mSelectedNodes.SetOnly(node);
            else if (node != null && !mSelectedNodes.Contains(node))
                mSelectedNodes.Add(node);
            mActiveNode = node;
            RaiseAfterSelect();
        }

        #endregion

        #region Expand and check

        bool ITreeOwner<TNode>.RaiseBeforeExpandChange(TNode node, bool expand)
        {
            return expand ? RaiseBeforeExpand(node) : RaiseBeforeCollapse(node);
        }

        void ITreeOwner<TNode>.RaiseAfterExpandChange(TNode node, bool expanded)
        {
            if (expanded)
                RaiseAfterExpand(node);
            else
                RaiseAfterCollapse(node);
        }

        void ITreeOwner<TNode>.SyncExpanded(TNode node)
        {
            if (mSyncing > 0 || node == mRoot)
                return;
            mSyncing++;
            try
            {
                if (node.Expanded)
                    node.ViewNode.Expand();
                else
                    node.ViewNode.Collapse();
            }
            finally
            {
                mSyncing--;
            }
        }

        bool ITreeOwner<TNode>.RaiseBeforeCheck(TNode node, CheckState newState)
        {
            return RaiseBeforeCheck(node, newState);
        }

        void ITreeOwner<TNode>.RaiseAfterCheck(TNode node)
        {
            RaiseAfterCheck(node);
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            ApplyNativeExpand(e, true);
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCollapse(e);
            ApplyNativeExpand(e, false);
        }

        private void ApplyNativeExpand(TreeViewCancelEventArgs e, bool expand)
        {
            if (mSyncing > 0)
                return;
            TNode node = e.Node == null ? null : e.Node.Tag as TNode;
            if (node == null)
                return;
            mSyncing++;
            try
            {
                node.Expanded = expand;
            }
            finally
            {
                mSyncing--;
            }
            if (node.Expanded != expand)
                e.Cancel = true;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (mSyncing > 0 || e.Action == TreeViewAction.Unknown)
                return;
            TNode node = e.Node == null ? null : e.Node.Tag as TNode;
            if (node != null)
                node.Checked = e.Node.Checked;
        }

        #endregion

        #region Events of the tree, raised by the derived trees with their own argument types

        protected abstract bool RaiseBeforeSelect(TNode node);

        protected abstract void RaiseAfterSelect();

        protected abstract bool RaiseBeforeExpand(TNode node);

        protected abstract void RaiseAfterExpand(TNode node);

        protected abstract bool RaiseBeforeCollapse(TNode node);

        protected abstract void RaiseAfterCollapse(TNode node);

        protected abstract bool RaiseBeforeCheck(TNode node, CheckState newState);

        protected abstract void RaiseAfterCheck(TNode node);

        #endregion

        /// <summary>Scrolls and expands the tree so that the node shows.</summary>
        public void EnsureVisible(TNode node)
        {
            if (node != null)
                node.EnsureVisible();
        }

        /// <summary>The first node shown at the top of the tree.</summary>
        public TNode TopVisibleNode
        {
            get
            {
                TreeNode top = TopNode;
                return top == null ? null : top.Tag as TNode;
            }
        }

        private int mUpdating;

        /// <summary>True between BeginUpdate and EndUpdate.</summary>
        public bool Updating { get { return mUpdating > 0; } }

        public new void BeginUpdate()
        {
            mUpdating++;
            base.BeginUpdate();
        }

        public new void EndUpdate()
        {
            if (mUpdating > 0)
                mUpdating--;
            base.EndUpdate();
        }

        /// <summary>The tree's horizontal scroll position.</summary>
        public TreeScrollBar HScrollBar { get { return mHScrollBar ?? (mHScrollBar = new TreeScrollBar(this, false)); } }

        /// <summary>The tree's vertical scroll position.</summary>
        public TreeScrollBar VScrollBar { get { return mVScrollBar ?? (mVScrollBar = new TreeScrollBar(this, true)); } }

        private TreeScrollBar mHScrollBar;
        private TreeScrollBar mVScrollBar;

        public Border3DStyle Border3DStyle { get; set; }

        /// <summary>Whether Enter selects the node that has the focus.</summary>
        public bool ShouldSelectNodeOnEnter { get; set; } = true;

        #region Paths and points

        /// <summary>The node whose path (texts joined by the separator) is the given one.</summary>
        public TNode GetNodeFromPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            if (AddSeparatorAtEnd && path.EndsWith(mPathSeparator, StringComparison.Ordinal))
                path = path.Substring(0, path.Length - mPathSeparator.Length);
            string[] parts = path.Split(new[] { mPathSeparator }, StringSplitOptions.None);
            TNode current = mRoot;
            foreach (string part in parts)
            {
                TNode next = null;
                foreach (TNode child in current.NodesBase)
                {
                    if (child.Text == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                    return null;
                current = next;
            }
            return current;
        }

        public string GetPathFromNode(TNode node)
        {
            string path = node.GetPath(mPathSeparator);
            return AddSeparatorAtEnd ? path + mPathSeparator : path;
        }

        /// <summary>The node shown at a point of the client area.</summary>
        public TNode GetNodeAtPoint(Point pt)
        {
            TreeNode view = GetNodeAt(pt);
            return view == null ? null : view.Tag as TNode;
        }

        public TNode GetNodeAtPoint(int x, int y)
        {
            return GetNodeAtPoint(new Point(x, y));
        }

        public TNode PointToNode(Point pt)
        {
            return GetNodeAtPoint(pt);
        }

        /// <summary>The expanded nodes, parents before their children.</summary>
        public List<TNode> ExpandedNodes
        {
            get
            {
                List<TNode> nodes = new List<TNode>();
                CollectExpanded(mRoot, nodes);
                return nodes;
            }
        }

        private static void CollectExpanded(TNode parent, List<TNode> nodes)
        {
            foreach (TNode node in parent.NodesBase)
            {
                if (!node.Expanded)
                    continue;
                nodes.Add(node);
                CollectExpanded(node, nodes);
            }
        }

        public void SetHighlightNode(TNode node, bool dropOnto)
        {
            ClearHighlightNode();
            mHighlightNode = node;
            if (node != null)
                node.ViewNode.BackColor = SystemColors.GradientInactiveCaption;
        }

        public void ClearHighlightNode()
        {
            if (mHighlightNode != null)
                mHighlightNode.ViewNode.BackColor = Color.Empty;
            mHighlightNode = null;
        }

        public TNode HighlightNode { get { return mHighlightNode; } }

        #endregion

        #region Check boxes and option buttons

        private const int ButtonSize = 13;

        /// <summary>Whether the node shows a check box or an option button.</summary>
        protected bool HasButtons(TNode node)
        {
            return (ShowCheckBoxes && node.ShowCheckBox && node.CheckBox.Visible) || (node.ShowOptionButton && node.OptionButton.Visible);
        }

        /// <summary>Draws the node's check box or option button at the start of the bounds and returns the bounds left for its text.</summary>
        protected Rectangle DrawButtons(Graphics g, TNode node, Rectangle bounds)
        {
            node.PlusMinus.Bounds = node.HasNodes ? new Rectangle(Math.Max(0, bounds.Left - Indent), bounds.Top, Indent, bounds.Height) : Rectangle.Empty;
            node.CheckBox.Bounds = Rectangle.Empty;
            node.OptionButton.Bounds = Rectangle.Empty;
            if (!HasButtons(node))
                return bounds;
            Rectangle button = new Rectangle(bounds.Left + 1, bounds.Top + (bounds.Height - ButtonSize) / 2, ButtonSize, ButtonSize);
            ButtonState inactive = node.EnabledButtons ? ButtonState.Normal : ButtonState.Inactive;
            if (ShowCheckBoxes && node.ShowCheckBox && node.CheckBox.Visible)
            {
                if (node.CheckState == CheckState.Indeterminate)
                    ControlPaint.DrawMixedCheckBox(g, button, ButtonState.Checked | inactive);
                else
                    ControlPaint.DrawCheckBox(g, button, (node.Checked ? ButtonState.Checked : ButtonState.Normal) | inactive);
                node.CheckBox.Bounds = button;
            }
            else
            {
                ControlPaint.DrawRadioButton(g, button, (node.Optioned ? ButtonState.Checked : ButtonState.Normal) | inactive);
                node.OptionButton.Bounds = button;
            }
            return new Rectangle(button.Right + 3, bounds.Top, bounds.Width, bounds.Height);
        }

        /// <summary>The rectangle the node's text takes, from the left of the bounds.</summary>
        protected Rectangle GetTextRectangle(Graphics g, TNode node, Rectangle bounds)
        {
            Size size = TextRenderer.MeasureText(g, node.Text, node.Font, Size.Empty, TextFormatFlags.NoPrefix);
            return new Rectangle(bounds.Left, bounds.Top, size.Width, bounds.Height);
        }

        /// <summary>Fills the rectangle with the selection colour when the node is selected, else with the tree's colour.</summary>
        protected void DrawNodeBackground(Graphics g, Rectangle bounds, bool selected)
        {
            Color back = selected ? (Focused ? SystemColors.Highlight : SystemColors.InactiveCaption) : BackColor;
            if (back.A == 0)
                return;
            using (SolidBrush brush = new SolidBrush(back))
                g.FillRectangle(brush, bounds);
        }

        /// <summary>Draws the node's text over what is already drawn.</summary>
        protected void DrawNodeText(Graphics g, TNode node, Rectangle bounds, bool selected, TextFormatFlags flags)
        {
            Color fore = node.TextColor.IsEmpty ? ForeColor : node.TextColor;
            if (selected)
                fore = Focused ? SelectedNodeForeColor : InactiveSelectedNodeForeColor;
            TextRenderer.DrawText(g, node.Text, node.Font, bounds, fore, flags | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }

        /// <summary>A click on a node's check box turns it, a click on its option button sets it.</summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            TNode node = e.Node == null ? null : e.Node.Tag as TNode;
            if (node == null || e.Button != MouseButtons.Left || !node.EnabledButtons)
                return;
            if (ShowCheckBoxes && node.ShowCheckBox && node.CheckBox.Visible && node.CheckBox.Bounds.Contains(e.Location))
                node.Checked = !node.Checked;
            else if (node.ShowOptionButton && node.OptionButton.Visible && node.OptionButton.Bounds.Contains(e.Location))
                node.Optioned = true;
        }

        #endregion

        #region Look

        public ImageList LeftImageList
        {
            get { return mLeftImageList; }
            set
            {
                mLeftImageList = value;
                ImageList = value;
            }
        }

        public ImageList RightImageList { get; set; }

        /// <summary>Whether the check boxes of the nodes that have one are shown.</summary>
        public bool ShowCheckBoxes { get; set; } = true;

        public bool OwnerDrawNodes { get; set; }

        public bool OwnerDrawNodesBackground { get; set; }

        public bool ThemesEnabled { get; set; }

        public bool KeepDottedSelection { get; set; }

        public bool LoadOnDemand { get; set; }

        public bool AutoAdjustMultiLineHeight { get; set; }

        public ScrollBars AutoScrolling { get; set; }

        public bool SmoothMouseWheelScrolling { get; set; }

        public AccelerateScrollingBehavior AccelerateScrolling { get; set; }

        public int GutterSpace { get; set; }

        public int EdgeSensitivityOnTop { get; set; }

        public int EdgeSensitivityAtBottom { get; set; }

        public Size BeforeTouchSize { get; set; }

        public Color BorderColor { get; set; }

        public Color MetroColor { get; set; }

        public BrushInfo SelectedNodeBackground { get; set; }

        public BrushInfo InactiveSelectedNodeBackground { get; set; }

        public Color SelectedNodeForeColor { get; set; }

        public Color InactiveSelectedNodeForeColor { get; set; }

        public bool IsMirrored { get { return RightToLeft == RightToLeft.Yes && RightToLeftLayout; } }

        /// <summary>The tool tip the tree shows over its nodes.</summary>
        public TreePopupLabel ToolTipControl { get; private set; }

        /// <summary>The label that shows a node's help text.</summary>
        public TreePopupLabel HelpTextControl { get; private set; }

        protected override void OnNodeMouseHover(TreeNodeMouseHoverEventArgs e)
        {
            base.OnNodeMouseHover(e);
            TNode node = e.Node == null ? null : e.Node.Tag as TNode;
            if (node != null && node.HelpText.Length > 0)
                HelpTextControl.ShowPopup(node.HelpText, new Point(e.Node.Bounds.Left, e.Node.Bounds.Bottom));
            else
                HelpTextControl.HidePopup();
        }

        #endregion

    }

    /// <summary>The scroll position of a tree: the vertical one counts rows, moving the top node.</summary>
    public class TreeScrollBar
    {
        private readonly System.Windows.Forms.TreeView mTree;
        private readonly bool mVertical;

        internal TreeScrollBar(System.Windows.Forms.TreeView tree, bool vertical)
        {
            mTree = tree;
            mVertical = vertical;
        }

        public int Value
        {
            get
            {
                if (!mVertical || mTree.TopNode == null)
                    return 0;
                int row = 0;
                for (TreeNode node = mTree.Nodes.Count > 0 ? mTree.Nodes[0] : null; node != null && node != mTree.TopNode; node = node.NextVisibleNode)
                    row++;
                return row;
            }
            set
            {
                if (!mVertical)
                    return;
                TreeNode node = mTree.Nodes.Count > 0 ? mTree.Nodes[0] : null;
                for (int row = 0; row < value && node != null && node.NextVisibleNode != null; row++)
                    node = node.NextVisibleNode;
                if (node != null && mTree.IsHandleCreated)
                    mTree.TopNode = node;
            }
        }
    }

    /// <summary>A label the tree shows over a node as its tool tip or help text.</summary>
    public class TreePopupLabel : Label
    {
        public TreePopupLabel()
        {
            Visible = false;
            AutoSize = true;
        }

        /// <summary>Shows the text at a point of the tree.</summary>
        public void ShowPopup(string text, Point location)
        {
            Text = text;
            Location = location;
            Visible = !string.IsNullOrEmpty(text);
            BringToFront();
        }

        public void HidePopup()
        {
            Visible = false;
        }

        public void HidePopup(PopupCloseType closeType)
        {
            HidePopup();
        }
    }
}
