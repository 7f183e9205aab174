// Stand-in of the outside control library: the tab control and its pages over the Windows Forms TabControl, with tab renderers that draw the tabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>A tab page that can be hidden: a hidden page stays in the control's pages but shows no tab.</summary>
    public class TabPageAdv : TabPage
    {
        private bool mTabVisible = true;

        public TabPageAdv()
        {
        }

        public TabPageAdv(string text) : base(text)
        {
        }

        /// <summary>The control whose pages hold this page.</summary>
        internal TabControlAdv Owner { get; set; }

        public bool TabVisible
        {
            get { return mTabVisible; }
            set
            {
                if (mTabVisible == value)
                    return;
                mTabVisible = value;
                if (Owner != null)
                    Owner.TabPages.SyncVisible();
            }
        }

        public bool ThemesEnabled { get; set; }

        public bool ShowCloseButton { get; set; }

        public Image Image { get; set; }

        public Size ImageSize { get; set; }

        public Color TabForeColor { get; set; }
    }

    /// <summary>All pages of a tab control, hidden ones included; the visible ones are the Windows Forms control's pages.</summary>
    public class TabPageAdvCollection : IList
    {
        private readonly TabControlAdv mOwner;
        private readonly List<TabPageAdv> mPages = new List<TabPageAdv>();

        internal TabPageAdvCollection(TabControlAdv owner)
        {
            mOwner = owner;
        }

        public int Count { get { return mPages.Count; } }

        public TabPageAdv this[int index] { get { return mPages[index]; } }

        object IList.this[int index]
        {
            get { return mPages[index]; }
            set { throw new NotSupportedException(); }
        }

        public void Add(TabPageAdv page)
        {
            Insert(mPages.Count, page);
        }

        public void AddRange(TabPageAdv[] pages)
        {
            foreach (TabPageAdv page in pages)
                Add(page);
        }

        public void Insert(int index, TabPageAdv page)
        {
            if (page.Owner != null)
                page.Owner.TabPages.Remove(page);
            page.Owner = mOwner;
            mPages.Insert(index, page);
            SyncVisible();
        }

        public void Remove(TabPageAdv page)
        {
            if (!mPages.Remove(page))
                return;
            page.Owner = null;
            SyncVisible();
        }

        public void RemoveAt(int index)
        {
            Remove(mPages[index]);
        }

        public void Clear()
        {
            foreach (TabPageAdv page in mPages)
                page.Owner = null;
            mPages.Clear();
            mOwner.SyncingPages = true;
            try
            {
                mOwner.BaseTabPages.Clear();
            }
            finally
            {
                mOwner.SyncingPages = false;
            }
        }

        public bool Contains(TabPageAdv page)
        {
            return mPages.Contains(page);
        }

        public int IndexOf(TabPageAdv page)
        {
            return mPages.IndexOf(page);
        }

        /// <summary>Takes in a page added to the control's own pages (as the designer adds them).</summary>
        internal void Adopt(TabPageAdv page)
        {
            if (mPages.Contains(page))
                return;
            page.Owner = mOwner;
            mPages.Add(page);
        }

        /// <summary>Lets go of a page removed from the control's own pages.</summary>
        internal void Release(TabPageAdv page)
        {
            if (page.TabVisible && mPages.Remove(page))
                page.Owner = null;
        }

        /// <summary>Shows exactly the visible pages, in their order.</summary>
        internal void SyncVisible()
        {
            mOwner.SyncingPages = true;
            try
            {
                SyncVisibleCore();
            }
            finally
            {
                mOwner.SyncingPages = false;
            }
        }

        private void SyncVisibleCore()
        {
            TabPage selected = mOwner.BaseSelectedTab;
            TabControl.TabPageCollection shown = mOwner.BaseTabPages;
            int position = 0;
            foreach (TabPageAdv page in mPages)
            {
                if (!page.TabVisible)
                {
                    if (shown.Contains(page))
                        shown.Remove(page);
                    continue;
                }
                int index = shown.IndexOf(page);
                if (index != position)
                {
                    if (index >= 0)
                        shown.Remove(page);
                    shown.Insert(position, page);
                }
                position++;
            }
            while (shown.Count > position)
                shown.RemoveAt(shown.Count - 1);
            if (selected != null && shown.Contains(selected) && mOwner.BaseSelectedTab != selected)
                mOwner.SelectedTab = (TabPageAdv)selected;
        }

        public IEnumerator GetEnumerator()
        {
            return mPages.ToArray().GetEnumerator();
        }

        int IList.Add(object value)
        {
            Add((TabPageAdv)value);
            return mPages.Count - 1;
        }

        bool IList.Contains(object value)
        {
            return Contains(value as TabPageAdv);
        }

        int IList.IndexOf(object value)
        {
            return IndexOf(value as TabPageAdv);
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (TabPageAdv)value);
        }

        void IList.Remove(object value)
        {
            Remove((TabPageAdv)value);
        }

        bool IList.IsReadOnly { get { return false; } }

        bool IList.IsFixedSize { get { return false; } }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)mPages).CopyTo(array, index);
        }

        object ICollection.SyncRoot { get { return this; } }

        bool ICollection.IsSynchronized { get { return false; } }
    }

    /// <summary>
    /// A tab control over the Windows Forms TabControl: its pages can be hidden, and the tabs are drawn by the
    /// renderer of its tab style.
    /// </summary>
    public class TabControlAdv : TabControl, ITabControl, ISupportInitialize
    {
        private readonly TabPageAdvCollection mPages;
        private Type mTabStyle;
        private readonly TabPanelData mPanelData;
        private ITabPanelRenderer mRenderer;

        public TabControlAdv()
        {
            mPages = new TabPageAdvCollection(this);
            mPanelData = new TabPanelData(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Office2007ColorScheme = Office2007Theme.Blue;
            TabPanelBackColor = SystemColors.Control;
            ActiveTabColor = Color.Empty;
            InactiveTabColor = SystemColors.Control;
            ThemesEnabled = true;
        }

        internal TabControl.TabPageCollection BaseTabPages { get { return base.TabPages; } }

        /// <summary>True while the pages shown are brought in line with the pages held.</summary>
        internal bool SyncingPages { get; set; }

        private readonly Dictionary<TabPage, TabData> mTabData = new Dictionary<TabPage, TabData>();

        /// <summary>What the tab of a page shows (one object a page).</summary>
        internal ITabData GetTabData(TabPage page)
        {
            TabData data;
            if (!mTabData.TryGetValue(page, out data))
            {
                data = new TabData(page);
                mTabData[page] = data;
            }
            return data;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            TabPageAdv page = e.Control as TabPageAdv;
            if (page != null && !SyncingPages)
                mPages.Adopt(page);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            TabPageAdv page = e.Control as TabPageAdv;
            if (page != null)
            {
                mTabData.Remove(page);
                if (!SyncingPages)
                    mPages.Release(page);
            }
        }

        internal TabPage BaseSelectedTab { get { return base.SelectedTab; } }

        /// <summary>All pages, hidden ones included.</summary>
        public new TabPageAdvCollection TabPages { get { return mPages; } }

        public new TabPageAdv SelectedTab
        {
            get { return base.SelectedTab as TabPageAdv; }
            set
            {
                if (value == null || base.TabPages.Contains(value))
                    base.SelectedTab = value;
            }
        }

        /// <summary>The position of the selected page among all pages.</summary>
        public new int SelectedIndex
        {
            get { return base.SelectedTab is TabPageAdv ? mPages.IndexOf((TabPageAdv)base.SelectedTab) : -1; }
            set
            {
                if (value >= 0 && value < mPages.Count)
                    SelectedTab = mPages[value];
            }
        }

        /// <summary>The renderer class that draws the tabs; its panel renderer draws the panel.</summary>
        public Type TabStyle
        {
            get { return mTabStyle; }
            set
            {
                mTabStyle = value;
                mRenderer = null;
                DrawMode = value == null ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed;
                Invalidate();
            }
        }

        /// <summary>The panel renderer of the tab style.</summary>
        public ITabPanelRenderer Renderer
        {
            // The panel renderer is always a single-line one in this stub, even when the inherited
            // Multiline is set; the library's control picks a multi-line panel renderer when its
            // tabs are set to wrap into rows.
            get
            {
                if (mRenderer == null)
                    mRenderer = new SingleLineTabPanelRenderer(this);
                return mRenderer;
            }
        }

        /// <summary>
        /// Only stored in this stub. No renderer here reads it, so it changes nothing on screen,
        /// whereas in the library it chooses the colour scheme of the Office 2007 tab styles.
        /// </summary>
        public Office2007Theme Office2007ColorScheme { get; set; }

        public Color TabPanelBackColor { get; set; }

        public Color ActiveTabColor { get; set; }

        public Color InactiveTabColor { get; set; }

        /// <summary>
        /// Only stored in this stub and never read. In the library, turning it on makes the control
        /// draw with the system's visual styles.
        /// </summary>
        public bool ThemesEnabled { get; set; }

        public bool WorksheetStyleActive { get; set; }

        public bool VSLikeScrollButton { get; set; }

        public bool RotateTabsWhenRTL { get; set; }

        public bool RotateTextWhenVertical { get; set; }

        public bool FocusOnTabClick { get; set; }

        /// <summary>
        /// Only stored in this stub. No border is drawn from it here, while the library's control
        /// draws its border in the chosen style.
        /// </summary>
        public BorderStyle BorderStyle { get; set; }

        public Size BeforeTouchSize { get; set; }

        public Control GetControl()
        {
            return this;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal ITabPanelData PanelData { get { return mPanelData; } }

        /// <summary>Draws each tab with the renderer of the tab style.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (mTabStyle == null || e.Index < 0 || e.Index >= base.TabPages.Count)
                return;
            TabPageAdv page = base.TabPages[e.Index] as TabPageAdv;
            TabRendererBase renderer = CreateTabRenderer();
            if (renderer == null)
                return;
            renderer.TabData = GetTabData(base.TabPages[e.Index]);
            renderer.Bounds = GetTabRect(e.Index);
            DrawTabHelper.DrawTabStates state = e.Index == base.SelectedIndex ? DrawTabHelper.DrawTabStates.Selected : DrawTabHelper.DrawTabStates.None;
            if (Focused && e.Index == base.SelectedIndex)
                state |= DrawTabHelper.DrawTabStates.Focused;
            Color back = state != DrawTabHelper.DrawTabStates.None && !ActiveTabColor.IsEmpty ? ActiveTabColor : InactiveTabColor;
            renderer.Draw(new DrawTabEventArgs(e.Graphics, e.Font, GetTabRect(e.Index), e.Index, state, ForeColor, back));
        }

        private TabRendererBase CreateTabRenderer()
        {
            try
            {
                return Activator.CreateInstance(mTabStyle, this, Renderer) as TabRendererBase;
            }
            catch (MissingMethodException)
            {
                return null;
            }
        }
    }

    public interface ITabControl
    {
        Control GetControl();

        Office2007Theme Office2007ColorScheme { get; }

        ITabPanelRenderer Renderer { get; }

        TabAlignment Alignment { get; }
    }

    /// <summary>What one tab shows.</summary>
    public interface ITabData
    {
        string Text { get; }

        Image Image { get; }
    }

    /// <summary>What the panel of tabs shows and how.</summary>
    public interface ITabPanelData
    {
        Font Font { get; }

        Point Padding { get; }

        SizeF TabSize { get; }

        bool RotateTextWhenVertical { get; }

        IList TabsData { get; }

        int SelectedIndex { get; }

        TabRendererBase.TabSizeMode SizeMode { get; }

        Color ActiveTabColor { get; }

        bool ShowCloseButton { get; }
    }

    public interface ITabPanelRenderer
    {
        ITabPanelData TabPanelData { get; }

        bool IsMirrored { get; }

        ITabControl TabControl { get; }

        void GetPreferredSize(Graphics g, ref SizeF preferredSize);
    }

    internal class TabData : ITabData
    {
        private readonly TabPage mPage;

        public TabData(TabPage page)
        {
            mPage = page;
        }

        public string Text { get { return mPage.Text; } }

        public Image Image { get { TabPageAdv page = mPage as TabPageAdv; return page != null ? page.Image : null; } }

        public override bool Equals(object obj)
        {
            TabData other = obj as TabData;
            return other != null && other.mPage == mPage;
        }

        public override int GetHashCode()
        {
            return mPage.GetHashCode();
        }
    }

    internal class TabPanelData : ITabPanelData
    {
        private readonly TabControlAdv mControl;

        public TabPanelData(TabControlAdv control)
        {
            mControl = control;
        }

        public Font Font { get { return mControl.Font; } }

        public Point Padding { get { return mControl.Padding; } }

        public SizeF TabSize { get { return mControl.ItemSize; } }

        public bool RotateTextWhenVertical { get { return mControl.RotateTextWhenVertical; } }

        public IList TabsData
        {
            get
            {
                ArrayList data = new ArrayList();
                foreach (TabPage page in mControl.BaseTabPages)
                    data.Add(mControl.GetTabData(page));
                return data;
            }
        }

        public int SelectedIndex { get { return Math.Max(0, ((TabControl)mControl).SelectedIndex); } }

        public TabRendererBase.TabSizeMode SizeMode
        {
            get { return mControl.SizeMode == System.Windows.Forms.TabSizeMode.Fixed ? TabRendererBase.TabSizeMode.Scroll : TabRendererBase.TabSizeMode.Wrap; }
        }

        public Color ActiveTabColor { get { return mControl.ActiveTabColor; } }

        /// <summary>
        /// Always false in this stub, so renderers never draw a close button, and a page's
        /// ShowCloseButton is ignored. In the library, close buttons follow the control's own
        /// setting for them.
        /// </summary>
        public bool ShowCloseButton { get { return false; } }
    }

    /// <summary>Lays out a single line of tabs.</summary>
    public class SingleLineTabPanelRenderer : ITabPanelRenderer
    {
        private readonly ITabControl mParent;

        public SingleLineTabPanelRenderer(ITabControl parent)
        {
            mParent = parent;
        }

        public ITabControl TabControl { get { return mParent; } }

        public ITabPanelData TabPanelData
        {
            get
            {
                TabControlAdv control = mParent as TabControlAdv;
                return control != null ? control.PanelData : null;
            }
        }

        public bool IsMirrored
        {
            get { return mParent != null && mParent.GetControl().RightToLeft == RightToLeft.Yes; }
        }

        /// <summary>The size the line of tabs needs: as wide as the tabs' texts, as high as the font.</summary>
        public virtual void GetPreferredSize(Graphics g, ref SizeF preferredSize)
        {
            ITabPanelData data = TabPanelData;
            if (data == null)
                return;
            float width = 0;
            foreach (ITabData tab in data.TabsData)
                width += g.MeasureString(tab.Text, data.Font).Width + data.Padding.X * 2;
            preferredSize = new SizeF(Math.Max(preferredSize.Width, width), Math.Max(preferredSize.Height, data.Font.Height + data.Padding.Y * 2));
        }
    }

    public static class DrawTabHelper
    {
        [Flags]
        public enum DrawTabStates
        {
            None = 0,
            Selected = 1,
            Focused = 2
        }
    }

    /// <summary>What a renderer needs to draw one tab.</summary>
    public class DrawTabEventArgs : EventArgs
    {
        public DrawTabEventArgs(Graphics graphics, Font font, Rectangle bounds, int index, DrawTabHelper.DrawTabStates state, Color foreColor, Color backColor)
        {
            Graphics = graphics;
            Font = font;
            Bounds = bounds;
            BoundsInterior = bounds;
            Index = index;
            State = state;
            ForeColor = foreColor;
            BackColor = backColor;
        }

        public Graphics Graphics { get; private set; }

        public Font Font { get; private set; }

        public Rectangle Bounds { get; private set; }

        public Rectangle BoundsInterior { get; set; }

        public int Index { get; private set; }

        public DrawTabHelper.DrawTabStates State { get; private set; }

        public Color ForeColor { get; private set; }

        public Color BackColor { get; private set; }
    }

    /// <summary>Turns the drawing of tabs on the left or right side so that they are drawn as tabs on top.</summary>
    public static class TabUtils
    {
        /// <summary>The bounds in the turned coordinates (the Graphics is left as it was).</summary>
        public static RectangleF ApplyTransform(Graphics g, TabAlignment alignment, RectangleF bounds, bool toTransformed)
        {
            if (alignment == TabAlignment.Left || alignment == TabAlignment.Right)
                return new RectangleF(bounds.Y, bounds.X, bounds.Height, bounds.Width);
            return bounds;
        }
    }

    /// <summary>The default colours and fonts of a tab style, which renderers ask for.</summary>
    public class TabUIDefaultProperties
    {
        public virtual Font DefaultTabPanelFont(ITabPanelData panelData, ITabControl tabControl)
        {
            return tabControl.GetControl().Font;
        }

        public virtual Font DefaultActiveTabFont(ITabPanelData panelData, ITabControl tabControl)
        {
            return DefaultTabPanelFont(panelData, tabControl);
        }

        public virtual Font DefaultInactiveTabFont(ITabPanelData panelData, ITabControl tabControl)
        {
            return DefaultTabPanelFont(panelData, tabControl);
        }

        public virtual Color DefaultTabPanelBackgroundColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return tabControl.GetControl().BackColor;
        }

        public virtual Color DefaultTabForeColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return tabControl.GetControl().ForeColor;
        }

        public virtual Color DefaultActiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return SystemColors.Window;
        }

        public virtual Color DefaultInactiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return SystemColors.Control;
        }

        public virtual Color DefaultFixedSingleBorderColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return SystemColors.ControlDark;
        }

        public virtual void OnPaintPanelBackground(ITabControl tabControl, Graphics g, Color bgColor, Rectangle bounds)
        {
            using (SolidBrush brush = new SolidBrush(bgColor))
                g.FillRectangle(brush, bounds);
        }

        public virtual bool IsBackgroundSolid()
        {
            return true;
        }

        public virtual SizeF GetOverlapSize(SizeF tabSize)
        {
            return SizeF.Empty;
        }

        public virtual bool DrawLeftToRight
        {
            get { return true; }
        }
    }

    /// <summary>The tab styles by name, each with its renderer and default properties.</summary>
    public static class TabRendererFactory
    {
        private static readonly Dictionary<string, KeyValuePair<Type, TabUIDefaultProperties>> sStyles = new Dictionary<string, KeyValuePair<Type, TabUIDefaultProperties>>();

        public static void RegisterTabType(string name, Type rendererType, TabUIDefaultProperties properties)
        {
            sStyles[name] = new KeyValuePair<Type, TabUIDefaultProperties>(rendererType, properties);
        }
    }

    /// <summary>Draws one tab: its background, borders and interior (text, image, close button).</summary>
    public abstract class TabRendererBase
    {
        /// <summary>How the tabs share the width: shrunk to fit (wrap) or scrolled.</summary>
        public enum TabSizeMode
        {
            Wrap,
            Scroll
        }

        /// <summary>The side of the close button's square.</summary>
        protected int CloseButtonSize { get { return 10; } }

        /// <summary>Tabs on the left or right side are drawn turned, with their text rotated.</summary>
        protected bool ShouldDrawRotatedWhenVertical
        {
            get { return (TabAlignment == TabAlignment.Left || TabAlignment == TabAlignment.Right) && panelRenderer != null && panelRenderer.TabPanelData != null && panelRenderer.TabPanelData.RotateTextWhenVertical; }
        }

        protected ITabPanelRenderer panelRenderer;
        private readonly ITabControl mParent;
        private RectangleF mBounds;
        private GraphicsState mState;

        protected TabRendererBase(ITabControl parent, ITabPanelRenderer panelRenderer)
        {
            mParent = parent;
            this.panelRenderer = panelRenderer;
        }

        public ITabControl TabControl { get { return mParent; } }

        public ITabData TabData { get; set; }

        public virtual RectangleF Bounds
        {
            get { return mBounds; }
            set { mBounds = value; }
        }

        public TabAlignment TabAlignment { get { return mParent != null ? mParent.Alignment : TabAlignment.Top; } }

        public bool ShowCloseButton { get { return panelRenderer != null && panelRenderer.TabPanelData != null && panelRenderer.TabPanelData.ShowCloseButton; } }

        public virtual int LabelEditOffsetY { get { return 0; } }

        public virtual int CloseButtonPadding { get { return 2; } }

        protected virtual Point CorrectCloseButtonPosition { get { return Point.Empty; } }

        public virtual Color TabBorderColor { get { return SystemColors.ControlDark; } }

        public virtual SizeF GetOverlapSize(SizeF tabSize)
        {
            return SizeF.Empty;
        }

        /// <summary>The size the tab needs for its text and image.</summary>
        public virtual SizeF GetPreferredSize(Graphics g)
        {
            SizeF size = SizeF.Empty;
            if (TabData != null && panelRenderer != null && panelRenderer.TabPanelData != null)
            {
                size = g.MeasureString(TabData.Text, panelRenderer.TabPanelData.Font);
                if (TabData.Image != null)
                    size.Width += TabData.Image.Width;
            }
            return CorrectPreferredSize(size);
        }

        protected virtual SizeF CorrectPreferredSize(SizeF preferredSize)
        {
            return preferredSize;
        }

        public virtual RectangleF GetBoundsForScrolling()
        {
            return Bounds;
        }

        public virtual RectangleF GetCurrentBounds()
        {
            return Bounds;
        }

        protected virtual RectangleF GetInteriorBounds(RectangleF currentBounds, bool selectedTab)
        {
            return currentBounds;
        }

        protected virtual RectangleF CorrectInteriorBounds(RectangleF bounds)
        {
            return bounds;
        }

        protected virtual RectangleF CorrectInteriorBounds(RectangleF bounds, RectangleF interiorBounds)
        {
            return RectangleF.Intersect(bounds, interiorBounds);
        }

        protected virtual RectangleF GetCloseButtonBounds(DrawTabEventArgs drawItemInfo)
        {
            if (!ShowCloseButton)
                return RectangleF.Empty;
            Rectangle bounds = drawItemInfo.BoundsInterior;
            int size = Math.Max(0, bounds.Height - 2 * CloseButtonPadding);
            Point correct = CorrectCloseButtonPosition;
            return new RectangleF(bounds.Right - size - CloseButtonPadding + correct.X, bounds.Top + CloseButtonPadding + correct.Y, size, size);
        }

        public virtual bool HitTest(PointF mousePosition)
        {
            return GetCurrentBounds().Contains(mousePosition);
        }

        /// <summary>Tabs are drawn mirrored when the control lays out right to left.</summary>
        protected bool NeedMirroredBackground()
        {
            return panelRenderer != null && panelRenderer.IsMirrored;
        }

        /// <summary>Turns the Graphics for tabs on the left or right side.</summary>
        protected void ApplyTransform(Graphics g)
        {
            if (TabAlignment == TabAlignment.Left || TabAlignment == TabAlignment.Right)
            {
                g.TranslateTransform(Bounds.Left + Bounds.Width, Bounds.Top);
                g.RotateTransform(90);
                g.TranslateTransform(-Bounds.Top, -(Bounds.Left + Bounds.Width));
            }
        }

        protected void SaveGraphicsState(Graphics g, ref RectangleF bounds)
        {
            mState = g.Save();
        }

        protected void RestoreGraphicsState(Graphics g)
        {
            if (mState != null)
                g.Restore(mState);
            mState = null;
            g.ResetTransform();
        }

        /// <summary>Draws the tab's text, after its image, centred in the bounds.</summary>
        protected void DrawTextAndImage(Graphics g, RectangleF bounds, DrawTabEventArgs drawItemInfo)
        {
            if (TabData == null)
                return;
            RectangleF textBounds = bounds;
            if (TabData.Image != null)
            {
                g.DrawImage(TabData.Image, bounds.Left, bounds.Top + (bounds.Height - TabData.Image.Height) / 2);
                textBounds.X += TabData.Image.Width;
                textBounds.Width -= TabData.Image.Width;
            }
            using (SolidBrush brush = new SolidBrush(drawItemInfo.ForeColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags = StringFormatFlags.NoWrap;
                g.DrawString(TabData.Text, drawItemInfo.Font ?? Control.DefaultFont, brush, textBounds, format);
            }
        }

        /// <summary>Draws a cross in the bounds.</summary>
        protected void DrawCloseButton(Graphics g, RectangleF bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            using (Pen pen = new Pen(TabBorderColor, 1.5f))
            {
                g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                g.DrawLine(pen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Top);
            }
        }

        public void Draw(DrawTabEventArgs drawItemInfo)
        {
            DrawBackground(drawItemInfo);
            DrawBorders(drawItemInfo);
            DrawInterior(drawItemInfo);
        }

        protected virtual void DrawBackground(DrawTabEventArgs drawItemInfo)
        {
            using (SolidBrush brush = new SolidBrush(drawItemInfo.BackColor))
                drawItemInfo.Graphics.FillRectangle(brush, drawItemInfo.Bounds);
        }

        protected virtual void DrawBorders(DrawTabEventArgs drawItemInfo)
        {
            using (Pen pen = new Pen(TabBorderColor))
                drawItemInfo.Graphics.DrawRectangle(pen, drawItemInfo.Bounds);
        }

        protected virtual void DrawInterior(DrawTabEventArgs drawItemInfo)
        {
            DrawTextAndImage(drawItemInfo.Graphics, drawItemInfo.BoundsInterior, drawItemInfo);
            if (ShowCloseButton)
                DrawCloseButton(drawItemInfo.Graphics, GetCloseButtonBounds(drawItemInfo));
        }
    }

    /// <summary>Draws flat tabs.</summary>
    public class TabRenderer2D : TabRendererBase
    {
        public TabRenderer2D(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }
    }

    /// <summary>Draws raised tabs.</summary>
    public class TabRenderer3D : TabRendererBase
    {
        public TabRenderer3D(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        protected override void DrawBorders(DrawTabEventArgs drawItemInfo)
        {
            ControlPaint.DrawBorder3D(drawItemInfo.Graphics, drawItemInfo.Bounds, Border3DStyle.Raised, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right);
        }
    }
}
