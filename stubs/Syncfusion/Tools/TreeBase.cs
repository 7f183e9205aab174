// Stand-in of the outside control library: the node model and tree view shared by the tree view and the multi-column tree view.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Base
{
    /// <summary>The glyph of a node (plus/minus, check box, option button).</summary>
    public class NodeGlyph
    {
        private bool mVisible = true;

        public bool Visible { get { return mVisible; } set { mVisible = value; } }

        public Rectangle Bounds { get; set; }
    }

    /// <summary>The nodes of a node or of a tree's root: adding or removing a node sets its parent and shows it in the tree.</summary>
    public class TreeNodeAdvCollectionBase<TNode> : ArrayList where TNode : TreeNodeAdvBase<TNode>
    {
        private readonly TNode mOwner;

        public TreeNodeAdvCollectionBase(TNode owner)
        {
            mOwner = owner;
        }

        public event CollectionChangeEventHandler Changed;

        public TNode Owner { get { return mOwner; } }

        public new TNode this[int index]
        {
            get { return (TNode)base[index]; }
            set
            {
                RemoveAt(index);
                Insert(index, value);
            }
        }

        public override int Add(object value)
        {
            TNode node = (TNode)value;
            Detach(node);
            int index = base.Add(node);
            Attached(node, index);
            return index;
        }

        public override void AddRange(ICollection c)
        {
            foreach (object node in c)
                Add(node);
        }

        public void AddRange(TNode[] nodes)
        {
            AddRange((ICollection)nodes);
        }

        public override void Insert(int index, object value)
        {
            TNode node = (TNode)value;
            Detach(node);
            base.Insert(index, node);
            Attached(node, index);
        }

        public override void Remove(object obj)
        {
            int index = IndexOf(obj);
            if (index >= 0)
                RemoveAt(index);
        }

        public override void RemoveAt(int index)
        {
            TNode node = (TNode)base[index];
            base.RemoveAt(index);
            Detached(node);
        }

        public override void RemoveRange(int index, int count)
        {
            for (int i = 0; i < count; i++)
                RemoveAt(index);
        }

        public override void Clear()
        {
            for (int i = Count - 1; i >= 0; i--)
                RemoveAt(i);
        }

        public override void Sort(IComparer comparer)
        {
            base.Sort(comparer);
            mOwner.ReorderView();
        }

        public override void Sort()
        {
            base.Sort();
            mOwner.ReorderView();
        }

        public override void Reverse()
        {
            base.Reverse();
            mOwner.ReorderView();
        }

        public new TNode[] ToArray()
        {
            return (TNode[])ToArray(typeof(TNode));
        }

        private static void Detach(TNode node)
        {
            if (node.Parent != null)
                node.Parent.NodesBase.Remove(node);
        }

        private void Attached(TNode node, int index)
        {
            node.SetParent(mOwner);
            if (mOwner.TreeViewOfRoot != null)
                node.AttachedToTree();
            TreeNodeCollection view = mOwner.ViewChildren;
            if (view != null && node.Visible)
            {
                int position = mOwner.mTree != null ? mOwner.mTree.RootViewOffset : 0;
                for (int i = 0; i < index; i++)
                    if (((TNode)base[i]).Visible)
                        position++;
                view.Insert(Math.Min(position, view.Count), node.ViewNode);
                node.SyncViewExpanded();
            }
            if (Changed != null)
                Changed(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, node));
        }

        private void Detached(TNode node)
        {
            ITreeOwner<TNode> tree = mOwner.TreeViewOfRoot;
            node.ViewNode.Remove();
            node.SetParent(null);
            if (tree != null)
                tree.NodeRemoved(node);
            if (Changed != null)
                Changed(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, node));
        }
    }

    /// <summary>
    /// A node of the tree: its text, tag, child nodes, expanded and checked state are held here and shown
    /// through a Windows Forms tree node of the tree view.
    /// </summary>
    public abstract class TreeNodeAdvBase<TNode> : ICloneable where TNode : TreeNodeAdvBase<TNode>
    {
        private readonly TreeNode mView;
        private TNode mParent;
        internal ITreeOwner<TNode> mTree;
        private TreeNodeAdvCollectionBase<TNode> mNodes;
        private string mText = "";
        private bool mExpanded;
        private CheckState mCheckState = CheckState.Unchecked;
        private bool mOptioned;
        private bool mShowCheckBox;
        private bool mShowOptionButton;
        private bool mShowPlusMinus = true;
        private bool mVisible = true;
        private bool mEnabled = true;
        private Font mFont;
        private Color mTextColor = Color.Empty;
        private string mHelpText = "";
        private int[] mLeftImageIndices = new int[0];
        private int[] mRightImageIndices = new int[0];

        protected TreeNodeAdvBase() : this("")
        {
        }

        protected TreeNodeAdvBase(string text)
        {
            // This stub mirrors each node in a Windows Forms TreeNode that the setters keep in
            // step, whereas the library's TreeNodeAdv is not built on a Windows Forms TreeNode.
            mView = new TreeNode();
            mView.Tag = this;
            Text = text;
            PlusMinus = new NodeGlyph();
            CheckBox = new NodeGlyph();
            OptionButton = new NodeGlyph();
            ExpandImageIndex = -1;
            CollapseImageIndex = -1;
        }

        /// <summary>The Windows Forms node that shows this node.</summary>
        internal TreeNode ViewNode { get { return mView; } }

        internal TreeNodeCollection ViewChildren
        {
            get
            {
                return mTree != null ? mTree.ViewNodes : mView.Nodes;
            }
        }

        internal ITreeOwner<TNode> TreeViewOfRoot
        {
            get
            {
                TNode n = (TNode)this;
                while (n.mParent != null)
                    n = n.mParent;
                return n.mTree;
            }
        }

        internal void SetExpandedQuiet()
        {
            mExpanded = true;
        }

        /// <summary>Called when the node (with its children) comes into a tree.</summary>
        internal void AttachedToTree()
        {
            OnAttachedToTree();
            if (mNodes != null)
                foreach (TNode node in mNodes)
                    node.AttachedToTree();
        }

        protected virtual void OnAttachedToTree()
        {
        }

        internal void SetParent(TNode parent)
        {
            mParent = parent;
        }

        /// <summary>Shows the visible children in their order again.</summary>
        internal void ReorderView()
        {
            TreeNodeCollection view = ViewChildren;
            if (view == null)
                return;
            int leading = mTree != null ? mTree.RootViewOffset : 0;
            while (view.Count > leading)
                view.RemoveAt(view.Count - 1);
            foreach (TNode node in NodesBase)
            {
                if (!node.Visible)
                    continue;
                view.Add(node.ViewNode);
                node.SyncViewExpanded();
            }
        }

        /// <summary>Expands the shown node (and those below it) as the model has them.</summary>
        internal void SyncViewExpanded()
        {
            if (mNodes == null || mNodes.Count == 0)
                return;
            ITreeOwner<TNode> tree = OwnerTree;
            if (tree != null)
                tree.SyncExpanded((TNode)this);
            else if (mExpanded)
                mView.Expand();
            foreach (TNode node in mNodes)
                node.SyncViewExpanded();
        }

        internal bool IsDescendantOf(TNode node)
        {
            for (TNode p = mParent; p != null; p = p.mParent)
                if (p == node)
                    return true;
            return false;
        }

        protected abstract TreeNodeAdvCollectionBase<TNode> CreateNodes();

        public TreeNodeAdvCollectionBase<TNode> NodesBase
        {
            get
            {
                if (mNodes == null)
                    mNodes = CreateNodes();
                return mNodes;
            }
        }

        protected ITreeOwner<TNode> OwnerTree { get { return TreeViewOfRoot; } }

        public virtual string Text
        {
            get { return mText; }
            set
            {
                mText = value ?? "";
                mView.Text = mText;
            }
        }

        public object Tag { get; set; }

        /// <summary>A second object the caller keeps with the node.</summary>
        public object TagObject { get; set; }

        public string Name { get; set; }

        /// <summary>The node's text may take several lines.</summary>
        public bool Multiline { get; set; }

        /// <summary>Whether the tree draws the line to this node.</summary>
        public bool ShowLine { get; set; } = true;

        /// <summary>The parent node; a node at the top of the tree has the tree's root as its parent.</summary>
        public TNode Parent { get { return mParent; } }

        public int Index { get { return mParent == null ? -1 : mParent.NodesBase.IndexOf(this); } }

        /// <summary>The depth: a node at the top of the tree has level 1, the root 0.</summary>
        public int Level
        {
            get
            {
                int level = 0;
                for (TNode p = mParent; p != null; p = p.mParent)
                    level++;
                return level;
            }
        }

        public TNode NextNode
        {
            get
            {
                int index = Index;
                return index >= 0 && index + 1 < mParent.NodesBase.Count ? (TNode)mParent.NodesBase[index + 1] : null;
            }
        }

        public TNode PrevNode
        {
            get
            {
                int index = Index;
                return index > 0 ? (TNode)mParent.NodesBase[index - 1] : null;
            }
        }

        /// <summary>The next node in the order the tree shows its expanded nodes.</summary>
        public TNode NextVisibleNode
        {
            get
            {
                if (mExpanded && HasNodes)
                    return (TNode)NodesBase[0];
                for (TNode n = (TNode)this; n != null && n.mParent != null; n = n.mParent)
                {
                    if (n.NextNode != null)
                        return n.NextNode;
                    if (n.mParent.mParent == null)
                        break;
                }
                return null;
            }
        }

        /// <summary>The node shown before this one.</summary>
        public TNode PrevVisibleNode
        {
            get
            {
                TNode prev = PrevNode;
                if (prev == null)
                    return mParent != null && mParent.mParent != null ? mParent : null;
                while (prev.mExpanded && prev.HasNodes)
                    prev = (TNode)prev.NodesBase[prev.NodesBase.Count - 1];
                return prev;
            }
        }

        public TNode NextSelectableNode { get { return NextVisibleNode; } }

        public TNode PrevSelectableNode { get { return PrevVisibleNode; } }

        public bool HasNodes { get { return mNodes != null && mNodes.Count > 0; } }

        public bool HasChildren { get { return HasNodes; } }

        public bool IsSelected
        {
            get
            {
                ITreeOwner<TNode> tree = OwnerTree;
                return tree != null && tree.IsNodeSelected((TNode)this);
            }
        }

        /// <summary>A node that is not visible stays among its parent's nodes but is not shown.</summary>
        public bool Visible
        {
            get { return mVisible; }
            set
            {
                if (mVisible == value)
                    return;
                mVisible = value;
                if (mParent != null)
                    mParent.ReorderView();
            }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; }
        }

        public bool Expanded
        {
            get { return mExpanded; }
            set
            {
                if (value == mExpanded)
                    return;
                ITreeOwner<TNode> tree = OwnerTree;
                if (tree != null && !tree.RaiseBeforeExpandChange((TNode)this, value))
                    return;
                mExpanded = value;
                if (value)
                    ExpandedOnce = true;
                if (tree != null)
                    tree.SyncExpanded((TNode)this);
                else if (value)
                    mView.Expand();
                else
                    mView.Collapse();
                if (tree != null)
                    tree.RaiseAfterExpandChange((TNode)this, value);
            }
        }

        /// <summary>True once the node has been expanded.</summary>
        public bool ExpandedOnce { get; set; }

        public void Expand()
        {
            Expanded = true;
        }

        public void Collapse()
        {
            Expanded = false;
        }

        public void CollapseAll()
        {
            foreach (TNode node in NodesBase)
                node.CollapseAll();
            Collapse();
        }

        public CheckState CheckState
        {
            get { return mCheckState; }
            set
            {
                if (value == mCheckState)
                    return;
                ITreeOwner<TNode> tree = OwnerTree;
                if (tree != null && !tree.RaiseBeforeCheck((TNode)this, value))
                    return;
                mCheckState = value;
                mView.Checked = value == CheckState.Checked;
                if (tree != null)
                    tree.RaiseAfterCheck((TNode)this);
            }
        }

        public bool Checked
        {
            get { return mCheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        /// <summary>An option button is set; the other option buttons among its siblings are cleared.</summary>
        public bool Optioned
        {
            get { return mOptioned; }
            set
            {
                if (value == mOptioned)
                    return;
                mOptioned = value;
                if (value && mParent != null)
                {
                    foreach (TNode sibling in mParent.NodesBase)
                        if (sibling != this && sibling.ShowOptionButton && sibling.mOptioned)
                            sibling.Optioned = false;
                }
                ITreeOwner<TNode> tree = OwnerTree;
                if (tree != null)
                    tree.RaiseAfterCheck((TNode)this);
            }
        }

        /// <summary>Sets the option of the first child with an option button when no child has it set.</summary>
        public void EnsureDefaultOptionedChild()
        {
            TNode first = null;
            foreach (TNode node in NodesBase)
            {
                if (!node.ShowOptionButton)
                    continue;
                if (node.Optioned)
                    return;
                if (first == null)
                    first = node;
            }
            if (first != null)
                first.Optioned = true;
        }

        /// <summary>The child whose option button is set, if any.</summary>
        public TNode OptionedChild
        {
            get
            {
                if (mNodes != null)
                    foreach (TNode node in mNodes)
                        if (node.ShowOptionButton && node.Optioned)
                            return node;
                return null;
            }
        }

        /// <summary>Whether the node's check box or option button can be clicked.</summary>
        public bool EnabledButtons { get; set; } = true;

        public Image LeftImage { get; set; }

        public Image RightImage { get; set; }

        public bool ShowCheckBox { get { return mShowCheckBox; } set { mShowCheckBox = value; } }

        public bool ShowOptionButton { get { return mShowOptionButton; } set { mShowOptionButton = value; } }

        public bool ShowPlusMinus { get { return mShowPlusMinus; } set { mShowPlusMinus = value; } }

        public bool ShowPlusOnExpand { get; set; }

        public NodeGlyph PlusMinus { get; private set; }

        public NodeGlyph CheckBox { get; private set; }

        public NodeGlyph OptionButton { get; private set; }

        public Font Font
        {
            get
            {
                if (mFont != null)
                    return mFont;
                ITreeOwner<TNode> tree = OwnerTree;
                return tree != null ? tree.Control.Font : Control.DefaultFont;
            }
            set
            {
                mFont = value;
                mView.NodeFont = value;
            }
        }

        public Color TextColor
        {
            get { return mTextColor; }
            set
            {
                mTextColor = value;
                mView.ForeColor = value;
            }
        }

        public Color BackColor
        {
            get { return mView.BackColor; }
            set { mView.BackColor = value; }
        }

        public string HelpText { get { return mHelpText; } set { mHelpText = value ?? ""; } }

        public int[] LeftImageIndices
        {
            get { return mLeftImageIndices; }
            set
            {
                mLeftImageIndices = value ?? new int[0];
                int image = mLeftImageIndices.Length > 0 ? mLeftImageIndices[0] : -1;
                mView.ImageIndex = image;
                mView.SelectedImageIndex = image;
            }
        }

        public int[] RightImageIndices { get { return mRightImageIndices; } set { mRightImageIndices = value ?? new int[0]; } }

        public int LeftImagePadding { get; set; }

        public int RightImagePadding { get; set; }

        public int LeftStateImagePadding { get; set; }

        public int RightStateImagePadding { get; set; }

        public int ExpandImageIndex { get; set; }

        public int CollapseImageIndex { get; set; }

        public Image OpenImage { get; set; }

        public Image ClosedImage { get; set; }

        public Image NoChildrenImage { get; set; }

        public Control CustomControl { get; set; }

        /// <summary>The bounds of the node in the tree's client area (empty while the node is not shown).</summary>
        public Rectangle Bounds
        {
            get
            {
                if (mBounds != Rectangle.Empty)
                    return mBounds;
                try
                {
                    return mView.TreeView != null && mView.TreeView.IsHandleCreated ? mView.Bounds : Rectangle.Empty;
                }
                catch (Exception)
                {
                    return Rectangle.Empty;
                }
            }
        }

        private Rectangle mBounds = Rectangle.Empty;

        public void SetBounds(Rectangle bounds)
        {
            mBounds = bounds;
        }

        /// <summary>Where the node's text is drawn: the node's bounds after its images.</summary>
        public Rectangle TextBounds
        {
            get
            {
                Rectangle bounds = Bounds;
                int images = LeftImagesX - bounds.X;
                return images > 0 ? new Rectangle(bounds.X + images, bounds.Y, Math.Max(0, bounds.Width - images), bounds.Height) : bounds;
            }
        }

        /// <summary>The x where the node's left images start.</summary>
        public int LeftImagesX
        {
            get
            {
                Rectangle bounds = Bounds;
                ITreeOwner<TNode> tree = OwnerTree;
                TreeView view = tree != null ? tree.Control as TreeView : null;
                int imageWidth = view != null && view.ImageList != null && mLeftImageIndices.Length > 0 ? view.ImageList.ImageSize.Width : 0;
                return bounds.X - imageWidth;
            }
        }

        private int mHeight;

        /// <summary>The height of the node's row: the one set, else the tree's row height.</summary>
        public int Height
        {
            get
            {
                if (mHeight > 0)
                    return mHeight;
                Rectangle bounds = Bounds;
                if (bounds.Height > 0)
                    return bounds.Height;
                ITreeOwner<TNode> tree = OwnerTree;
                return tree != null ? tree.RowHeight : Control.DefaultFont.Height + 3;
            }
            set { mHeight = value; }
        }

        /// <summary>Works the node's height out again from its text and font.</summary>
        public void RecalculateAllDimensions()
        {
            if (!Multiline)
            {
                mHeight = 0;
                return;
            }
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                ITreeOwner<TNode> tree = OwnerTree;
                int width = tree != null ? Math.Max(1, tree.Control.ClientSize.Width - Bounds.X) : 200;
                mHeight = (int)Math.Ceiling(g.MeasureString(Text, Font, width).Height) + 2;
            }
        }

        /// <summary>The texts of the nodes from the top of the tree to this one, joined by the separator.</summary>
        public string GetPath(string separator)
        {
            if (mParent == null)
                return mTree != null ? "" : Text;
            string parentPath = mParent.GetPath(separator);
            return parentPath.Length == 0 && mParent.mParent == null ? Text : parentPath + separator + Text;
        }

        public string FullPath
        {
            get
            {
                ITreeOwner<TNode> tree = OwnerTree;
                return GetPath(tree != null ? tree.Separator : "\\");
            }
        }

        public void EnsureVisible()
        {
            for (TNode p = mParent; p != null && p.mParent != null; p = p.mParent)
                p.Expanded = true;
            if (mView.TreeView != null)
                mView.EnsureVisible();
        }

        public void BringIntoView()
        {
            EnsureVisible();
        }

        public void Remove()
        {
            if (mParent != null)
                mParent.NodesBase.Remove(this);
        }

        public virtual object Clone()
        {
            TNode copy = CreateCopy();
            copy.Text = Text;
            copy.Tag = Tag;
            copy.Name = Name;
            copy.mExpanded = mExpanded;
            copy.mCheckState = mCheckState;
            copy.mOptioned = mOptioned;
            copy.mShowCheckBox = mShowCheckBox;
            copy.mShowOptionButton = mShowOptionButton;
            copy.mShowPlusMinus = mShowPlusMinus;
            copy.mFont = mFont;
            copy.mTextColor = mTextColor;
            copy.mHelpText = mHelpText;
            copy.LeftImageIndices = (int[])mLeftImageIndices.Clone();
            copy.RightImageIndices = (int[])mRightImageIndices.Clone();
            foreach (TNode child in NodesBase)
                copy.NodesBase.Add(child.Clone());
            return copy;
        }

        protected abstract TNode CreateCopy();

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>What the nodes ask of the tree that shows them.</summary>
    public interface ITreeOwner<TNode> where TNode : TreeNodeAdvBase<TNode>
    {
        TNode RootNode { get; }
        TreeNodeCollection ViewNodes { get; }
        /// <summary>How many rows of the tree's own come before the top nodes.</summary>
        int RootViewOffset { get; }
        Control Control { get; }
        string Separator { get; }
        int RowHeight { get; }
        TNode SelectedNode { get; }
        bool IsNodeSelected(TNode node);
        void NodeRemoved(TNode node);
        bool RaiseBeforeExpandChange(TNode node, bool expand);
        void RaiseAfterExpandChange(TNode node, bool expanded);
        void SyncExpanded(TNode node);
        bool RaiseBeforeCheck(TNode node, CheckState newState);
        void RaiseAfterCheck(TNode node);
    }
}
