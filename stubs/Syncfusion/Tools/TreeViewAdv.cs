// Stand-in of the outside control library: the tree view, its nodes, events and drag highlighting.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Base;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum TreeSelectionMode
    {
        Single,
        MultiSelectSameLevel
    }

    [Flags]
    public enum TreeViewDropPositions
    {
        None = 0,
        AboveNode = 1,
        BelowNode = 2,
        OnNode = 4
    }

    /// <summary>A node of the tree view.</summary>
    public class TreeNodeAdv : TreeNodeAdvBase<TreeNodeAdv>
    {
        private TreeNodeAdvStyleInfo mNodeStyle;
        private TreeNodeAdvStyleInfo mChildStyle;

        public TreeNodeAdv()
        {
        }

        public TreeNodeAdv(string text) : base(text)
        {
        }

        public TreeNodeAdv(string text, TreeNodeAdv[] children) : base(text)
        {
            Nodes.AddRange(children);
        }

        protected override TreeNodeAdvCollectionBase<TreeNodeAdv> CreateNodes()
        {
            return new TreeNodeAdvCollection(this);
        }

        protected override TreeNodeAdv CreateCopy()
        {
            return new TreeNodeAdv();
        }

        public TreeNodeAdvCollection Nodes { get { return (TreeNodeAdvCollection)NodesBase; } }

        public TreeViewAdv TreeView { get { return OwnerTree as TreeViewAdv; } }

        public TreeNodeAdvStyleInfo NodeStyle { get { return mNodeStyle ?? (mNodeStyle = new TreeNodeAdvStyleInfo()); } }

        public TreeNodeAdvStyleInfo ChildStyle { get { return mChildStyle ?? (mChildStyle = new TreeNodeAdvStyleInfo()); } }

        private string mBaseStyle = "";

        /// <summary>The name of the tree's style this node takes its look from.</summary>
        public string BaseStyle
        {
            get { return mBaseStyle; }
            set
            {
                mBaseStyle = value ?? "";
                ApplyStyle();
            }
        }

        public void ResetBaseStyle()
        {
            BaseStyle = "";
        }

        protected override void OnAttachedToTree()
        {
            if (mBaseStyle.Length > 0)
                ApplyStyle();
        }

        internal void ApplyStyle()
        {
            TreeViewAdv tree = TreeView;
            TreeNodeAdvStyleInfo style = tree != null ? tree.FindStyle(mBaseStyle) : null;
            ViewNode.NodeFont = style != null && style.Font != null ? style.Font : (mNodeStyle != null ? mNodeStyle.Font : null);
            ViewNode.ForeColor = style != null && !style.TextColor.IsEmpty ? style.TextColor : TextColor;
            if (style != null && style.EnsureDefaultOptionedChild)
                EnsureDefaultOptionedChild();
        }
    }

    /// <summary>The child nodes of a node.</summary>
    public class TreeNodeAdvCollection : TreeNodeAdvCollectionBase<TreeNodeAdv>
    {
        public TreeNodeAdvCollection(TreeNodeAdv owner) : base(owner)
        {
        }
    }

    public class TreeViewAdvNodeEventArgs : EventArgs
    {
        public TreeViewAdvNodeEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    public class TreeViewAdvCancelableNodeEventArgs : CancelEventArgs
    {
        public TreeViewAdvCancelableNodeEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    public class TreeViewAdvCancelableSelectionEventArgs : CancelEventArgs
    {
        public TreeViewAdvCancelableSelectionEventArgs(List<TreeNodeAdv> selectedNodes)
        {
            SelectedNodes = selectedNodes;
        }

        /// <summary>The nodes that are to be selected.</summary>
        public List<TreeNodeAdv> SelectedNodes { get; private set; }
    }

    public class TreeNodeAdvPaintEventArgs : EventArgs
    {
        public TreeNodeAdvPaintEventArgs(TreeNodeAdv node, Graphics graphics, Rectangle bounds, bool selected)
        {
            Node = node;
            Graphics = graphics;
            Bounds = bounds;
            Selected = selected;
        }

        public TreeNodeAdv Node { get; private set; }

        public Graphics Graphics { get; private set; }

        public Rectangle Bounds { get; private set; }

        public bool Selected { get; private set; }

        /// <summary>Where the node's text starts.</summary>
        public Point TextLocation { get { return Bounds.Location; } }

        /// <summary>Set by a handler that drew the node's text itself.</summary>
        public bool HandledText { get; set; }
    }

    public class TreeNodeAdvPaintBackgroundEventArgs : TreeNodeAdvPaintEventArgs
    {
        public TreeNodeAdvPaintBackgroundEventArgs(TreeNodeAdv node, Graphics graphics, Rectangle bounds, bool selected)
            : base(node, graphics, bounds, selected)
        {
        }

        /// <summary>Set by a handler that painted the background itself.</summary>
        public bool Handled { get; set; }
    }

    public delegate void TreeViewAdvNodeEventHandler(object sender, TreeViewAdvNodeEventArgs e);

    public delegate void TreeViewAdvCancelableNodeEventHandler(object sender, TreeViewAdvCancelableNodeEventArgs e);

    public delegate void TreeNodeAdvBeforeSelectEventHandler(object sender, TreeViewAdvCancelableSelectionEventArgs e);

    public delegate void TreeNodeAdvPaintEventHandler(object sender, TreeNodeAdvPaintEventArgs e);

    public delegate void TreeNodeAdvPaintBackgroundEventHandler(object sender, TreeNodeAdvPaintBackgroundEventArgs e);

    /// <summary>A tree view over the Windows Forms TreeView.</summary>
    public class TreeViewAdv : TreeViewAdvBase<TreeNodeAdv>
    {
        private TreeNodeAdvStyleInfo mStyle;

        public TreeViewAdv()
        {
            // This stub shows its nodes through a Windows Forms TreeView drawn in owner-draw text
            // mode, whereas the library's TreeViewAdv paints its nodes itself and is not a Windows
            // Forms TreeView.
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        protected override TreeNodeAdv CreateRoot()
        {
            return new TreeNodeAdv();
        }

        /// <summary>The top nodes of the tree.</summary>
        public new TreeNodeAdvCollection Nodes { get { return Root.Nodes; } }

        public TreeNodeAdvStyleInfo Style { get { return mStyle ?? (mStyle = new TreeNodeAdvStyleInfo()); } }

        public List<StyleNamePair> BaseStylePairs { get; } = new List<StyleNamePair>();

        /// <summary>The style of the given name among the tree's named styles.</summary>
        public TreeNodeAdvStyleInfo FindStyle(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            foreach (StyleNamePair pair in BaseStylePairs)
                if (pair.Name == name)
                    return pair.Style as TreeNodeAdvStyleInfo;
            return null;
        }

        public event TreeNodeAdvBeforeSelectEventHandler BeforeSelect;

        public new event EventHandler AfterSelect;

        public new event TreeViewAdvCancelableNodeEventHandler BeforeExpand;

        public new event TreeViewAdvNodeEventHandler AfterExpand;

        public new event TreeViewAdvCancelableNodeEventHandler BeforeCollapse;

        public new event TreeViewAdvNodeEventHandler AfterCollapse;

        public new event TreeViewAdvNodeEventHandler AfterCheck;

        public event TreeNodeAdvPaintEventHandler BeforeNodePaint;

        public event TreeNodeAdvPaintEventHandler AfterNodePaint;

        public event TreeNodeAdvPaintBackgroundEventHandler NodeBackgroundPaint;

        protected override bool RaiseBeforeSelect(TreeNodeAdv node)
        {
            if (BeforeSelect == null)
                return true;
            TreeViewAdvCancelableSelectionEventArgs e = new TreeViewAdvCancelableSelectionEventArgs(new List<TreeNodeAdv> { node });
            BeforeSelect(this, e);
            return !e.Cancel;
        }

        protected override void RaiseAfterSelect()
        {
            if (AfterSelect != null)
                AfterSelect(this, EventArgs.Empty);
        }

        protected override bool RaiseBeforeExpand(TreeNodeAdv node)
        {
            TreeViewAdvCancelableNodeEventArgs e = new TreeViewAdvCancelableNodeEventArgs(node);
            if (BeforeExpand != null)
                BeforeExpand(this, e);
            return !e.Cancel;
        }

        protected override void RaiseAfterExpand(TreeNodeAdv node)
        {
            if (AfterExpand != null)
                AfterExpand(this, new TreeViewAdvNodeEventArgs(node));
        }

        protected override bool RaiseBeforeCollapse(TreeNodeAdv node)
        {
            TreeViewAdvCancelableNodeEventArgs e = new TreeViewAdvCancelableNodeEventArgs(node);
            if (BeforeCollapse != null)
                BeforeCollapse(this, e);
            return !e.Cancel;
        }

        protected override void RaiseAfterCollapse(TreeNodeAdv node)
        {
            if (AfterCollapse != null)
                AfterCollapse(this, new TreeViewAdvNodeEventArgs(node));
        }

        protected override bool RaiseBeforeCheck(TreeNodeAdv node, CheckState newState)
        {
            return true;
        }

        protected override void RaiseAfterCheck(TreeNodeAdv node)
        {
            if (AfterCheck != null)
                AfterCheck(this, new TreeViewAdvNodeEventArgs(node));
        }

        /// <summary>
        /// The tree draws a node's text itself when the node has a check box or option button (drawn before the
        /// text) or when owner-drawn nodes have paint handlers: the background event comes first, then
        /// BeforeNodePaint, then the text unless a handler drew it, then AfterNodePaint.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            TreeNodeAdv node = e.Node == null ? null : e.Node.Tag as TreeNodeAdv;
            bool custom = node != null && (HasButtons(node) || (OwnerDrawNodes && (BeforeNodePaint != null || AfterNodePaint != null)) || (OwnerDrawNodesBackground && NodeBackgroundPaint != null));
            if (!custom || e.Bounds.Width <= 0 || e.Bounds.Height <= 0)
            {
                e.DrawDefault = true;
                base.OnDrawNode(e);
                return;
            }
            bool selected = node.IsSelected;
            Rectangle text = GetTextRectangle(e.Graphics, node, DrawButtons(e.Graphics, node, e.Bounds));
            TreeNodeAdvPaintBackgroundEventArgs background = new TreeNodeAdvPaintBackgroundEventArgs(node, e.Graphics, text, selected);
            if (OwnerDrawNodesBackground && NodeBackgroundPaint != null)
                NodeBackgroundPaint(this, background);
            if (!background.Handled)
                DrawNodeBackground(e.Graphics, text, selected);
            TreeNodeAdvPaintEventArgs paint = new TreeNodeAdvPaintEventArgs(node, e.Graphics, text, selected);
            if (OwnerDrawNodes && BeforeNodePaint != null)
                BeforeNodePaint(this, paint);
            if (!paint.HandledText)
                DrawNodeText(e.Graphics, node, text, selected, TextFormatFlags.Default);
            if (OwnerDrawNodes && AfterNodePaint != null)
                AfterNodePaint(this, new TreeNodeAdvPaintEventArgs(node, e.Graphics, text, selected));
        }

        /// <summary>A drag starts with the dragged tree node as its item.</summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            TreeNode view = e.Item as TreeNode;
            TreeNodeAdv node = view == null ? null : view.Tag as TreeNodeAdv;
            base.OnItemDrag(node == null ? e : new ItemDragEventArgs(e.Button, node));
        }
    }

    public class QueryAllowedPositionsEventArgs : EventArgs
    {
        public QueryAllowedPositionsEventArgs(TreeNodeAdv node, TreeViewDropPositions allowedPositions)
        {
            Node = node;
            AllowedPositions = allowedPositions;
        }

        public TreeNodeAdv Node { get; private set; }

        public TreeViewDropPositions AllowedPositions { get; set; }

        /// <summary>The node to mark instead of the one under the mouse.</summary>
        public TreeNodeAdv HighlightNode { get; set; }

        /// <summary>The position to drop at instead of the one worked out from the mouse.</summary>
        public TreeViewDropPositions NewDropPosition { get; set; }

        /// <summary>Whether the marked node is shown as selected.</summary>
        public bool ShowSelectionHighlight { get; set; } = true;
    }

    public class QueryDragInsertInfoEventArgs : EventArgs
    {
        public QueryDragInsertInfoEventArgs(TreeNodeAdv node, TreeViewDropPositions position, Color color)
        {
            Node = node;
            Position = position;
            DragInsertColor = color;
        }

        public TreeNodeAdv Node { get; private set; }

        public TreeViewDropPositions Position { get; private set; }

        public Color DragInsertColor { get; set; }
    }

    public delegate void QueryAllowedPositionsEventHandler(object sender, QueryAllowedPositionsEventArgs e);

    public delegate void QueryDragInsertInfoEventHandler(object sender, QueryDragInsertInfoEventArgs e);

    /// <summary>
    /// Tracks the node under the mouse while dragging over a tree view: works out whether a drop goes above, onto or
    /// below the node from where the point falls in it and from the positions the node allows, and marks the node.
    /// </summary>
    public class TreeViewAdvDragHighlightTracker
    {
        private readonly TreeViewAdv mTree;
        private TreeNodeAdv mNode;
        private TreeViewDropPositions mPosition = TreeViewDropPositions.None;
        private Color mColor = SystemColors.Highlight;

        public TreeViewAdvDragHighlightTracker(TreeViewAdv tree)
        {
            mTree = tree;
        }

        public event QueryAllowedPositionsEventHandler QueryAllowedPositionsForNode;

        public event QueryDragInsertInfoEventHandler QueryDragInsertInfo;

        public TreeNodeAdv HighlightNode { get { return mNode; } }

        public TreeViewDropPositions DropPosition { get { return mPosition; } }

        /// <summary>How near to the top of the tree, in pixels, dragging scrolls it up.</summary>
        public int EdgeSensitivityOnTop { get; set; } = 10;

        /// <summary>How near to the bottom of the tree, in pixels, dragging scrolls it down.</summary>
        public int EdgeSensitivityAtBottom { get; set; } = 10;

        public Color DragInsertColor { get { return mColor; } }

        /// <summary>Marks the node at a point of the tree (in the tree's client coordinates).</summary>
        public void SetHighlightNode(TreeNodeAdv node, Point point)
        {
            TreeViewDropPositions allowed = TreeViewDropPositions.AboveNode | TreeViewDropPositions.OnNode | TreeViewDropPositions.BelowNode;
            TreeViewDropPositions newPosition = TreeViewDropPositions.None;
            if (QueryAllowedPositionsForNode != null)
            {
                QueryAllowedPositionsEventArgs e = new QueryAllowedPositionsEventArgs(node, allowed);
                QueryAllowedPositionsForNode(this, e);
                allowed = e.AllowedPositions;
                newPosition = e.NewDropPosition;
                if (e.HighlightNode != null)
                    node = e.HighlightNode;
            }
            mPosition = newPosition != TreeViewDropPositions.None ? newPosition : GetPosition(node.Bounds, point, allowed);
            mNode = mPosition == TreeViewDropPositions.None ? null : node;
            if (mNode != null && QueryDragInsertInfo != null)
            {
                QueryDragInsertInfoEventArgs e = new QueryDragInsertInfoEventArgs(node, mPosition, mColor);
                QueryDragInsertInfo(this, e);
                mColor = e.DragInsertColor;
            }
            mTree.SetHighlightNode(mNode, mPosition == TreeViewDropPositions.OnNode);
        }

        /// <summary>The top quarter of a node means above it, the bottom quarter below it, the rest onto it; a position the node does not allow gives way to the nearest allowed one.</summary>
        internal static TreeViewDropPositions GetPosition(Rectangle bounds, Point point, TreeViewDropPositions allowed)
        {
            if (allowed == TreeViewDropPositions.None)
                return TreeViewDropPositions.None;
            TreeViewDropPositions wanted = TreeViewDropPositions.OnNode;
            if (bounds.Height > 0)
            {
                int offset = point.Y - bounds.Top;
                if (offset < bounds.Height / 4)
                    wanted = TreeViewDropPositions.AboveNode;
                else if (offset >= bounds.Height - bounds.Height / 4)
                    wanted = TreeViewDropPositions.BelowNode;
            }
            if ((allowed & wanted) != 0)
                return wanted;
            if ((allowed & TreeViewDropPositions.OnNode) != 0)
                return TreeViewDropPositions.OnNode;
            bool upperHalf = bounds.Height <= 0 || point.Y - bounds.Top < bounds.Height / 2;
            if (upperHalf && (allowed & TreeViewDropPositions.AboveNode) != 0)
                return TreeViewDropPositions.AboveNode;
            return (allowed & TreeViewDropPositions.BelowNode) != 0 ? TreeViewDropPositions.BelowNode : TreeViewDropPositions.AboveNode;
        }

        public void ClearHighlightNode()
        {
            mNode = null;
            mPosition = TreeViewDropPositions.None;
            mTree.ClearHighlightNode();
        }
    }
}
