// Stand-in of the outside control library: the multi-column tree view (a tree view whose nodes show sub-items in columns).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Tools.Base;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>A node of the multi-column tree; its sub-items fill the columns after the first.</summary>
    public class TreeNodeAdv : TreeNodeAdvBase<TreeNodeAdv>
    {
        private TreeNodeAdvSubItemCollection mSubItems;
        private PrimitivesCollection mPrimitives;
        private TreeNodeAdvStyleInfo mNodeStyle;
        private TreeNodeAdvStyleInfo mChildStyle;
        private TreeNodeAdvStyleInfo mBaseStyle;

        public TreeNodeAdv()
        {
        }

        public TreeNodeAdv(string text) : base(text)
        {
        }

        protected override TreeNodeAdvCollectionBase<TreeNodeAdv> CreateNodes()
        {
            return new TreeNodeAdvCollection(this);
        }

        protected override TreeNodeAdv CreateCopy()
        {
            return new TreeNodeAdv();
        }

        public override object Clone()
        {
            TreeNodeAdv copy = (TreeNodeAdv)base.Clone();
            if (HasSubItems)
                copy.SetSubItems(SubItems.Clone());
            return copy;
        }

        /// <summary>The child nodes; setting them replaces the children (null leaves none).</summary>
        public TreeNodeAdvCollection Nodes
        {
            get { return (TreeNodeAdvCollection)NodesBase; }
            set
            {
                TreeNodeAdv[] children = value != null ? value.ToArray() : new TreeNodeAdv[0];
                NodesBase.Clear();
                NodesBase.AddRange(children);
            }
        }

        public MultiColumnTreeView TreeView { get { return OwnerTree as MultiColumnTreeView; } }

        public TreeNodeAdvSubItemCollection SubItems
        {
            get
            {
                if (mSubItems == null)
                    mSubItems = new TreeNodeAdvSubItemCollection(this);
                return mSubItems;
            }
        }

        public bool HasSubItems { get { return mSubItems != null && mSubItems.Count > 0; } }

        public void SetSubItems(TreeNodeAdvSubItemCollection subItems)
        {
            mSubItems = new TreeNodeAdvSubItemCollection(this);
            foreach (TreeNodeAdvSubItem item in subItems)
                mSubItems.Add(item);
        }

        /// <summary>Extra drawing elements of the node.</summary>
        public PrimitivesCollection Primitives { get { return mPrimitives ?? (mPrimitives = new PrimitivesCollection()); } }

        public bool HasPrimitives { get { return mPrimitives != null && mPrimitives.Count > 0; } }

        public void SetPrimitives(PrimitivesCollection primitives)
        {
            mPrimitives = primitives;
        }

        public TreeNodeAdvStyleInfo NodeStyle { get { return mNodeStyle ?? (mNodeStyle = new TreeNodeAdvStyleInfo()); } }

        public TreeNodeAdvStyleInfo ChildStyle { get { return mChildStyle ?? (mChildStyle = new TreeNodeAdvStyleInfo()); } }

        /// <summary>The style this node takes its look from where it sets none itself.</summary>
        public TreeNodeAdvStyleInfo BaseStyle
        {
            get { return mBaseStyle; }
            set
            {
                mBaseStyle = value;
                NodeStyle.BaseStyleInfo = value;
                if (value != null && value.Font != null)
                    ViewNode.NodeFont = value.Font;
                if (value != null && !value.TextColor.IsEmpty)
                    ViewNode.ForeColor = value.TextColor;
            }
        }

        public void ResetBaseStyle()
        {
            mBaseStyle = null;
            NodeStyle.BaseStyleInfo = null;
            ViewNode.NodeFont = null;
            ViewNode.ForeColor = TextColor;
        }
    }

    /// <summary>Extra drawing elements of a node.</summary>
    public class PrimitivesCollection : ArrayList
    {
        /// <summary>
        /// In this stub the primitives of a node are only kept and copied, never drawn by the tree.
        /// The library draws them as part of the node.
        /// </summary>
        public new PrimitivesCollection Clone()
        {
            PrimitivesCollection copy = new PrimitivesCollection();
            copy.AddRange(this);
            return copy;
        }
    }

    /// <summary>The child nodes of a node.</summary>
    public class TreeNodeAdvCollection : TreeNodeAdvCollectionBase<TreeNodeAdv>
    {
        public TreeNodeAdvCollection(TreeNodeAdv owner) : base(owner)
        {
        }
    }

    /// <summary>The text of a node in one of the columns after the first.</summary>
    public class TreeNodeAdvSubItem
    {
        private string mText = "";
        private Font mFont;

        public TreeNodeAdvSubItem()
        {
            BorderStyle = BorderStyle.None;
            Border3DStyle = Border3DStyle.Etched;
            BorderSingle = ButtonBorderStyle.Solid;
            BorderColor = SystemColors.ControlDark;
            BorderSides = Border3DSide.All;
            Alignment = StringAlignment.Near;
            LineAlignment = StringAlignment.Center;
            Background = new BrushInfo(Color.Empty);
            LeftImageIndices = new int[0];
            RightImageIndices = new int[0];
        }

        public TreeNodeAdvSubItem(string text) : this()
        {
            Text = text;
        }

        public string Text
        {
            get { return mText; }
            set
            {
                mText = value ?? "";
                if (TreeView != null)
                    TreeView.Invalidate();
            }
        }

        public object Tag { get; set; }

        public string HelpText { get; set; }

        /// <summary>The node the sub-item belongs to.</summary>
        public TreeNodeAdv TreeNode { get; internal set; }

        public MultiColumnTreeView TreeView { get { return TreeNode != null ? TreeNode.TreeView : null; } }

        public Font Font
        {
            get { return mFont ?? (TreeNode != null ? TreeNode.Font : Control.DefaultFont); }
            set { mFont = value; }
        }

        public Color TextColor { get; set; }

        public BrushInfo Background { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public Border3DStyle Border3DStyle { get; set; }

        public ButtonBorderStyle BorderSingle { get; set; }

        public Color BorderColor { get; set; }

        public Border3DSide BorderSides { get; set; }

        public StringAlignment Alignment { get; set; }

        public StringAlignment LineAlignment { get; set; }

        public Image LeftImage { get; set; }

        public Image RightImage { get; set; }

        public int[] LeftImageIndices { get; set; }

        public int[] RightImageIndices { get; set; }

        public int LeftImagePadding { get; set; }

        public int RightImagePadding { get; set; }

        /// <summary>The colour of the text, the tree's selected text colour when the node is drawn selected.</summary>
        protected Color GetForeColor(bool selected)
        {
            if (selected && TreeView != null)
                return TreeView.Focused ? TreeView.SelectedNodeForeColor : TreeView.InactiveSelectedNodeForeColor;
            if (!TextColor.IsEmpty)
                return TextColor;
            if (TreeNode != null && !TreeNode.TextColor.IsEmpty)
                return TreeNode.TextColor;
            return TreeView != null ? TreeView.ForeColor : SystemColors.WindowText;
        }

        /// <summary>Draws the sub-item in its column of the node's row.</summary>
        public virtual void Draw(Graphics g, int x, int y, TreeNodeAdv mouseDownNode, Rectangle selectionBounds)
        {
            int width = 0;
            MultiColumnTreeView tree = TreeView;
            int index = TreeNode != null ? TreeNode.SubItems.IndexOf(this) : -1;
            if (tree != null && index >= 0 && index < tree.Columns.Count)
                width = tree.Columns[index].Width;
            int height = TreeNode != null ? TreeNode.Height : 0;
            Rectangle bounds = new Rectangle(x, y, width, height);
            BrushPaint.FillRectangle(g, bounds, Background);
            using (SolidBrush brush = new SolidBrush(GetForeColor(false)))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = Alignment;
                format.LineAlignment = LineAlignment;
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags = StringFormatFlags.NoWrap;
                g.DrawString(Text, Font, brush, bounds, format);
            }
        }

        public TreeNodeAdvSubItem Clone()
        {
            TreeNodeAdvSubItem copy = (TreeNodeAdvSubItem)MemberwiseClone();
            copy.TreeNode = null;
            return copy;
        }
    }

    /// <summary>The sub-items of a node, in column order.</summary>
    public class TreeNodeAdvSubItemCollection : CollectionBase
    {
        private readonly TreeNodeAdv mOwner;

        public TreeNodeAdvSubItemCollection(TreeNodeAdv owner)
        {
            mOwner = owner;
        }

        public TreeNodeAdvSubItem this[int index] { get { return (TreeNodeAdvSubItem)List[index]; } }

        public int Add(TreeNodeAdvSubItem item)
        {
            item.TreeNode = mOwner;
            return List.Add(item);
        }

        public void AddRange(TreeNodeAdvSubItem[] items)
        {
            foreach (TreeNodeAdvSubItem item in items)
                Add(item);
        }

        public void Insert(int index, TreeNodeAdvSubItem item)
        {
            item.TreeNode = mOwner;
            List.Insert(index, item);
        }

        public void Remove(TreeNodeAdvSubItem item)
        {
            List.Remove(item);
        }

        public int IndexOf(TreeNodeAdvSubItem item)
        {
            return List.IndexOf(item);
        }

        public bool Contains(TreeNodeAdvSubItem item)
        {
            return List.Contains(item);
        }

        /// <summary>A copy of the sub-items that belongs to no node.</summary>
        public TreeNodeAdvSubItemCollection Clone()
        {
            TreeNodeAdvSubItemCollection copy = new TreeNodeAdvSubItemCollection(null);
            foreach (TreeNodeAdvSubItem item in List)
                copy.List.Add(item.Clone());
            return copy;
        }
    }

    /// <summary>A column of the multi-column tree.</summary>
    public class TreeColumnAdv
    {
        private int mWidth = 100;
        private string mText = "";

        public TreeColumnAdv()
        {
        }

        public TreeColumnAdv(string text)
        {
            Text = text;
        }

        public string Text
        {
            get { return mText; }
            set { mText = value ?? ""; }
        }

        public string HelpText { get; set; }

        public int Width
        {
            get { return mWidth; }
            set
            {
                mWidth = Math.Max(0, value);
                if (TreeView != null)
                    TreeView.Invalidate();
            }
        }

        /// <summary>
        /// Visible, Highlighted, Comparer, Background, the border settings, VerticalAlignment,
        /// RightImage, HelpText and Description are only stored here. DrawHeaderRow and OnDrawNode
        /// draw every column, hidden or not, and every header's text takes the system control text
        /// colour. The library leaves hidden columns out and draws headers with these settings.
        /// </summary>
        public bool Visible { get; set; } = true;

        public bool Highlighted { get; set; }

        public object Tag { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public Image LeftImage { get; set; }

        public Image RightImage { get; set; }

        private Font mFont;

        /// <summary>The header's font: the column's own, else the tree's column style's, else the tree's.</summary>
        public Font Font
        {
            get { return mFont ?? TreeView?.StandardColumnStyle?.Font ?? TreeView?.Font ?? Control.DefaultFont; }
            set { mFont = value; }
        }

        public BrushInfo Background { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public Border3DStyle Border3DStyle { get; set; }

        public Border3DSide BorderSides { get; set; } = Border3DSide.All;

        public StringAlignment HorizontalAlignment { get; set; }

        public StringAlignment VerticalAlignment { get; set; } = StringAlignment.Center;

        /// <summary>Compares the nodes when the tree is sorted by this column.</summary>
        public IComparer Comparer { get; set; }

        public MultiColumnTreeView TreeView { get; internal set; }
    }

    /// <summary>The columns of the multi-column tree.</summary>
    public class TreeColumnAdvCollection : CollectionBase
    {
        private readonly MultiColumnTreeView mTree;

        public TreeColumnAdvCollection(MultiColumnTreeView tree)
        {
            mTree = tree;
        }

        public TreeColumnAdv this[int index] { get { return (TreeColumnAdv)List[index]; } }

        public int Add(TreeColumnAdv column)
        {
            column.TreeView = mTree;
            int index = List.Add(column);
            Changed();
            return index;
        }

        public void AddRange(TreeColumnAdv[] columns)
        {
            foreach (TreeColumnAdv column in columns)
                Add(column);
        }

        public void Insert(int index, TreeColumnAdv column)
        {
            column.TreeView = mTree;
            List.Insert(index, column);
            Changed();
        }

        public void Remove(TreeColumnAdv column)
        {
            List.Remove(column);
            Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            Changed();
        }

        public int IndexOf(TreeColumnAdv column)
        {
            return List.IndexOf(column);
        }

        public bool Contains(TreeColumnAdv column)
        {
            return List.Contains(column);
        }

        protected override void OnClearComplete()
        {
            Changed();
        }

        private void Changed()
        {
            if (mTree != null)
                mTree.UpdateHeaderRow();
        }
    }

    /// <summary>The look of a node of the multi-column tree.</summary>
    public class TreeNodeAdvStyleInfo : StyleInfoBase
    {
        public Font Font { get { return GetValue<Font>("Font", null); } set { SetValue("Font", value); } }

        public Color TextColor { get { return GetValue("TextColor", Color.Empty); } set { SetValue("TextColor", value); } }

        public BrushInfo Background { get { return GetValue<BrushInfo>("Background", null); } set { SetValue("Background", value); } }

        public bool EnsureDefaultOptionedChild { get { return GetValue("EnsureDefaultOptionedChild", false); } set { SetValue("EnsureDefaultOptionedChild", value); } }

        public bool ShowCheckBox { get { return GetValue("ShowCheckBox", false); } set { SetValue("ShowCheckBox", value); } }

        public bool ShowOptionButton { get { return GetValue("ShowOptionButton", false); } set { SetValue("ShowOptionButton", value); } }

        public bool ShowPlusMinus { get { return GetValue("ShowPlusMinus", true); } set { SetValue("ShowPlusMinus", value); } }

        public int LeftImagePadding { get { return GetValue("LeftImagePadding", 0); } set { SetValue("LeftImagePadding", value); } }

        public int RightImagePadding { get { return GetValue("RightImagePadding", 0); } set { SetValue("RightImagePadding", value); } }

        public bool ThemesEnabled { get { return GetValue("ThemesEnabled", true); } set { SetValue("ThemesEnabled", value); } }

        public Color CheckColor { get { return GetValue("CheckColor", SystemColors.ControlText); } set { SetValue("CheckColor", value); } }

        public Color IntermediateCheckColor { get { return GetValue("IntermediateCheckColor", SystemColors.GrayText); } set { SetValue("IntermediateCheckColor", value); } }
    }

    /// <summary>The look of the sub-items.</summary>
    public class TreeNodeAdvSubItemStyleInfo : StyleInfoBase
    {
        public StringAlignment LineAlignment { get { return GetValue("LineAlignment", StringAlignment.Center); } set { SetValue("LineAlignment", value); } }

        public StringAlignment Alignment { get { return GetValue("Alignment", StringAlignment.Near); } set { SetValue("Alignment", value); } }

        public Font Font { get { return GetValue<Font>("Font", null); } set { SetValue("Font", value); } }

        public Color TextColor { get { return GetValue("TextColor", Color.Empty); } set { SetValue("TextColor", value); } }

        public BrushInfo Background { get { return GetValue<BrushInfo>("Background", null); } set { SetValue("Background", value); } }

        public int LeftImagePadding { get { return GetValue("LeftImagePadding", 0); } set { SetValue("LeftImagePadding", value); } }

        public int RightImagePadding { get { return GetValue("RightImagePadding", 0); } set { SetValue("RightImagePadding", value); } }
    }

    /// <summary>The look of the column headers.</summary>
    public class TreeColumnAdvStyleInfo : StyleInfoBase
    {
        public Border3DStyle Border3DStyle { get { return GetValue("Border3DStyle", Border3DStyle.Etched); } set { SetValue("Border3DStyle", value); } }

        public BorderStyle BorderStyle { get { return GetValue("BorderStyle", BorderStyle.None); } set { SetValue("BorderStyle", value); } }

        public Font Font { get { return GetValue<Font>("Font", null); } set { SetValue("Font", value); } }

        public Color TextColor { get { return GetValue("TextColor", Color.Empty); } set { SetValue("TextColor", value); } }

        public BrushInfo Background { get { return GetValue<BrushInfo>("Background", null); } set { SetValue("Background", value); } }

        public int LeftImagePadding { get { return GetValue("LeftImagePadding", 0); } set { SetValue("LeftImagePadding", value); } }

        public int RightImagePadding { get { return GetValue("RightImagePadding", 0); } set { SetValue("RightImagePadding", value); } }

        public StringAlignment HorizontalAlignment { get { return GetValue("HorizontalAlignment", StringAlignment.Near); } set { SetValue("HorizontalAlignment", value); } }

        public StringAlignment VerticalAlignment { get { return GetValue("VerticalAlignment", StringAlignment.Center); } set { SetValue("VerticalAlignment", value); } }
    }

    /// <summary>A style under the name the tree knows it by.</summary>
    public class StyleNamePair
    {
        public StyleNamePair(string name, StyleInfoBase style)
        {
            Name = name;
            Style = style;
        }

        public string Name { get; set; }

        public StyleInfoBase Style { get; set; }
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

    public class TreeNodeAdvEventArgs : EventArgs
    {
        public TreeNodeAdvEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    public class TreeNodeAdvBeforeCheckEventArgs : CancelEventArgs
    {
        public TreeNodeAdvBeforeCheckEventArgs(TreeNodeAdv node, CheckState newCheckState)
        {
            Node = node;
            NewCheckState = newCheckState;
        }

        public TreeNodeAdv Node { get; private set; }

        public CheckState NewCheckState { get; private set; }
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
    }

    public class TreeNodeAdvBeforeEditEventArgs : CancelEventArgs
    {
        public TreeNodeAdvBeforeEditEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    public class TreeNodeAdvEditEventArgs : CancelEventArgs
    {
        public TreeNodeAdvEditEventArgs(TreeNodeAdv node, string label)
        {
            Node = node;
            Label = label;
        }

        public TreeNodeAdv Node { get; private set; }

        /// <summary>The text the user entered.</summary>
        public string Label { get; private set; }
    }

    public delegate void TreeNodeAdvBeforeEditEventHandler(object sender, TreeNodeAdvBeforeEditEventArgs e);

    public delegate void TreeNodeAdvEditEventHandler(object sender, TreeNodeAdvEditEventArgs e);

    public class TreeViewColumnSelectedChangedEventArgs : EventArgs
    {
        public TreeViewColumnSelectedChangedEventArgs(TreeColumnAdv column)
        {
            Column = column;
        }

        public TreeColumnAdv Column { get; private set; }
    }

    public class MultiColumnTreeViewAdvMouseClickEventArgs : MouseEventArgs
    {
        public MultiColumnTreeViewAdvMouseClickEventArgs(TreeNodeAdv node, MouseButtons button, int clicks, int x, int y)
            : base(button, clicks, x, y, 0)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    public delegate void TreeViewAdvNodeEventHandler(object sender, TreeViewAdvNodeEventArgs e);

    public delegate void TreeViewAdvCancelableNodeEventHandler(object sender, TreeViewAdvCancelableNodeEventArgs e);

    public delegate void TreeNodeAdvEventHandler(object sender, TreeNodeAdvEventArgs e);

    public delegate void TreeViewAdvBeforeCheckEventHandler(object sender, TreeNodeAdvBeforeCheckEventArgs e);

    public delegate void TreeNodeAdvPaintEventHandler(object sender, TreeNodeAdvPaintEventArgs e);

    public delegate void TreeColumnChangedEventHandler(object sender, TreeViewColumnSelectedChangedEventArgs e);

    public delegate void MultiColumnTreeViewAdvMouseClickEventHandler(object sender, MultiColumnTreeViewAdvMouseClickEventArgs e);

    /// <summary>
    /// The multi-column tree over the Windows Forms TreeView: the node's text fills the first column and its
    /// sub-items the next ones, drawn by the tree itself.
    /// </summary>
    public class MultiColumnTreeView : TreeViewAdvBase<TreeNodeAdv>
    {
        private readonly TreeColumnAdvCollection mColumns;
        /// <summary>
        /// The column headers here are an ordinary first node of the Windows Forms tree, kept from
        /// selection by OnBeforeSelect and drawn by DrawHeaderRow. Because of this they scroll out
        /// of view with the nodes. In the library the header row stays fixed above the nodes.
        /// </summary>
        private readonly TreeNode mHeaderRow = new TreeNode(" ");
        private bool mShowColumnsHeader = true;

        public MultiColumnTreeView()
        {
            mColumns = new TreeColumnAdvCollection(this);
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            StandardStyle = new TreeNodeAdvStyleInfo();
            StandardColumnStyle = new TreeColumnAdvStyleInfo();
            StandardSubItemStyle = new TreeNodeAdvSubItemStyleInfo();
        }

        /// <summary>The header row leads the tree's rows while there are columns and headers are shown.</summary>
        protected override int RootViewOffset
        {
            get { return base.Nodes.Count > 0 && base.Nodes[0] == mHeaderRow ? 1 : 0; }
        }

        /// <summary>Shows or takes away the header row as the columns and ShowColumnsHeader ask.</summary>
        internal void UpdateHeaderRow()
        {
            bool wanted = mShowColumnsHeader && mColumns.Count > 0;
            bool shown = RootViewOffset == 1;
            if (wanted && !shown)
                base.Nodes.Insert(0, mHeaderRow);
            else if (!wanted && shown)
                base.Nodes.Remove(mHeaderRow);
            Invalidate();
        }

        /// <summary>The column whose header spans the x of the client area.</summary>
        public TreeColumnAdv GetColumnAt(int x)
        {
            int right = 0;
            foreach (TreeColumnAdv column in mColumns)
            {
                right += column.Width;
                if (x < right)
                    return column;
            }
            return null;
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (e.Node == mHeaderRow)
            {
                e.Cancel = true;
                return;
            }
            base.OnBeforeSelect(e);
        }

        protected override TreeNodeAdv CreateRoot()
        {
            return new TreeNodeAdv();
        }

        /// <summary>The top nodes of the tree.</summary>
        public new TreeNodeAdvCollection Nodes { get { return Root.Nodes; } }

        public TreeColumnAdvCollection Columns { get { return mColumns; } }

        /// <summary>Whether the row of column headers shows above the nodes; clicking a header raises ColumnClick.</summary>
        public bool ShowColumnsHeader
        {
            get { return mShowColumnsHeader; }
            set
            {
                mShowColumnsHeader = value;
                UpdateHeaderRow();
            }
        }

        public BrushInfo ColumnsHeaderBackground { get; set; }

        /// <summary>Sorting a level sorts the levels below it too.</summary>
        public bool SortWithChildNodes { get; set; }

        /// <summary>
        /// In this stub StandardStyle and StandardSubItemStyle are never applied to nodes or
        /// sub-items. Of StandardColumnStyle only Font is read, by TreeColumnAdv.Font, and
        /// BaseStylePairs is a plain list that nothing in this file reads. In the library these
        /// styles and named base styles give the default look of every node, column header and
        /// sub-item.
        /// </summary>
        public TreeNodeAdvStyleInfo StandardStyle { get; private set; }

        public TreeColumnAdvStyleInfo StandardColumnStyle { get; private set; }

        public TreeNodeAdvSubItemStyleInfo StandardSubItemStyle { get; private set; }

        public List<StyleNamePair> BaseStylePairs { get; } = new List<StyleNamePair>();

        public event EventHandler AfterSelect;

        public new event TreeViewAdvCancelableNodeEventHandler BeforeExpand;

        public new event TreeViewAdvNodeEventHandler AfterExpand;

        public new event TreeViewAdvCancelableNodeEventHandler BeforeCollapse;

        public new event TreeViewAdvNodeEventHandler AfterCollapse;

        public new event TreeViewAdvBeforeCheckEventHandler BeforeCheck;

        public new event TreeNodeAdvEventHandler AfterCheck;

        public event TreeNodeAdvPaintEventHandler BeforeNodePaint;

        public event TreeColumnChangedEventHandler ColumnClick;

        public new event MultiColumnTreeViewAdvMouseClickEventHandler NodeMouseClick;

        /// <summary>Raised before a node's text is edited; cancelling keeps it from being edited.</summary>
        public event TreeNodeAdvBeforeEditEventHandler BeforeEdit;

        /// <summary>Raised when the edited text of a node has been accepted.</summary>
        public event TreeNodeAdvEditEventHandler NodeEditorValidated;

        /// <summary>Starts editing the node's text, unless BeforeEdit cancels it.</summary>
        public void BeginEdit(TreeNodeAdv node)
        {
            if (node == null)
                return;
            TreeNodeAdvBeforeEditEventArgs e = new TreeNodeAdvBeforeEditEventArgs(node);
            if (BeforeEdit != null)
                BeforeEdit(this, e);
            if (e.Cancel)
                return;
            LabelEdit = true;
            if (node.ViewNode.TreeView == this && IsHandleCreated)
                node.ViewNode.BeginEdit();
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            TreeNodeAdv node = e.Node == null ? null : e.Node.Tag as TreeNodeAdv;
            LabelEdit = false;
            if (node == null || e.Label == null || e.CancelEdit)
                return;
            TreeNodeAdvEditEventArgs args = new TreeNodeAdvEditEventArgs(node, e.Label);
            node.Text = e.Label;
            if (NodeEditorValidated != null)
                NodeEditorValidated(this, args);
        }

        protected override bool RaiseBeforeSelect(TreeNodeAdv node)
        {
            return true;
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
            TreeNodeAdvBeforeCheckEventArgs e = new TreeNodeAdvBeforeCheckEventArgs(node, newState);
            if (BeforeCheck != null)
                BeforeCheck(this, e);
            return !e.Cancel;
        }

        protected override void RaiseAfterCheck(TreeNodeAdv node)
        {
            if (AfterCheck != null)
                AfterCheck(this, new TreeNodeAdvEventArgs(node));
        }

        /// <summary>Raises the click on a column header.</summary>
        protected virtual void OnColumnClick(TreeColumnAdv column)
        {
            if (ColumnClick != null)
                ColumnClick(this, new TreeViewColumnSelectedChangedEventArgs(column));
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == mHeaderRow)
            {
                TreeColumnAdv column = GetColumnAt(e.X);
                if (column != null && e.Button == MouseButtons.Left)
                    OnColumnClick(column);
                return;
            }
            base.OnNodeMouseClick(e);
            TreeNodeAdv node = e.Node == null ? null : e.Node.Tag as TreeNodeAdv;
            if (NodeMouseClick != null)
                NodeMouseClick(this, new MultiColumnTreeViewAdvMouseClickEventArgs(node, e.Button, e.Clicks, e.X, e.Y));
        }

        /// <summary>Draws the column headers across the row: each column's left image and text, with a line between columns.</summary>
        private void DrawHeaderRow(Graphics g, Rectangle row)
        {
            Rectangle all = new Rectangle(0, row.Top, ClientSize.Width, row.Height);
            if (ColumnsHeaderBackground != null)
                BrushPaint.FillRectangle(g, all, ColumnsHeaderBackground);
            else
                g.FillRectangle(SystemBrushes.Control, all);
            int x = 0;
            foreach (TreeColumnAdv column in mColumns)
            {
                Rectangle cell = new Rectangle(x, row.Top, column.Width, row.Height);
                Rectangle text = cell;
                if (column.LeftImage != null)
                {
                    g.DrawImage(column.LeftImage, cell.Left + 2, cell.Top + (cell.Height - column.LeftImage.Height) / 2);
                    text.X += column.LeftImage.Width + 2;
                    text.Width -= column.LeftImage.Width + 2;
                }
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
                flags |= column.HorizontalAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : column.HorizontalAlignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
                TextRenderer.DrawText(g, column.Text, column.Font ?? Font, text, SystemColors.ControlText, flags);
                g.DrawLine(SystemPens.ControlDark, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
                x += column.Width;
            }
            g.DrawLine(SystemPens.ControlDark, 0, row.Bottom - 1, ClientSize.Width, row.Bottom - 1);
        }

        /// <summary>Draws the node's text in the first column and its sub-items in the others.</summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if (e.Node == mHeaderRow)
            {
                DrawHeaderRow(e.Graphics, e.Bounds);
                return;
            }
            TreeNodeAdv node = e.Node == null ? null : e.Node.Tag as TreeNodeAdv;
            if (node == null || (mColumns.Count == 0 && !HasButtons(node)))
            {
                e.DrawDefault = true;
                base.OnDrawNode(e);
                return;
            }
            bool selected = node.IsSelected;
            Rectangle afterButtons = DrawButtons(e.Graphics, node, e.Bounds);
            Rectangle textBounds = mColumns.Count > 0
                ? new Rectangle(afterButtons.Left, e.Bounds.Top, Math.Max(0, mColumns[0].Width - afterButtons.Left), e.Bounds.Height)
                : GetTextRectangle(e.Graphics, node, afterButtons);
            DrawNodeBackground(e.Graphics, textBounds, selected);
            if (BeforeNodePaint != null)
                BeforeNodePaint(this, new TreeNodeAdvPaintEventArgs(node, e.Graphics, textBounds, selected));
            DrawNodeText(e.Graphics, node, textBounds, selected, TextFormatFlags.EndEllipsis);
            if (mColumns.Count == 0)
                return;
            int x = mColumns[0].Width;
            for (int i = 1; i < mColumns.Count && i - 1 < node.SubItems.Count; i++)
            {
                node.SubItems[i - 1].Draw(e.Graphics, x, e.Bounds.Top, null, e.Bounds);
                x += mColumns[i].Width;
            }
        }
    }
}
