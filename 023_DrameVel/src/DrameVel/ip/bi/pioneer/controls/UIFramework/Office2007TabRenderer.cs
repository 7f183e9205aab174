/*
 * Draws Office 2007-style slanted tabs for a Syncfusion tab control and registers that style with
 * TabRendererFactory the first time the renderer type is used. The tab renderer reshapes the base
 * geometry. Bounds trims the top, a shared static extender supplies the overlap size that widens
 * each tab, and the interior, close-button and hit-test rectangles are all derived from those
 * bounds. The fill, the borders and the hit test all use the same sloped outline from
 * GetBorderPathFromBounds. Fill and border colors come from the application's Office theme when a
 * session exists. A companion panel renderer fixes the tab strip's preferred height at 16.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;

using DrameVel.Cof.Interfaces.Office;
using dramevel.ip.bi.pioneer.controls.main;

using dramevel.ip.bi.pioneer.core.main;


#endregion Using directives

namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
    /// <summary>
    /// Office2007TabRenderer represents the Renderer of the Office2007 TabPanel
    /// </summary>  
    public class CnOffice2007TabRenderer : TabRenderer3D
    {
        #region Static members
        /// <summary>
        /// The default ovelap size (first value in pixels)
        /// </summary>
        internal static int DefaultOverlapSizeX = 30;
        /// <summary>
        /// The extender for the DefaultTabClases.Office2007
        /// </summary>
        protected static Cnoffice2007TabStyleRendererProperty tabPropertyExtender = null;
        /// <summary>
        ///  The name for the DefaultTabClasses.Office2007 style
        /// </summary>
        protected static string mTabStyleName = "Office2007TabStyle";

        /// <summary>
        /// Pixel nudge for the label editor that LabelEditOffsetY returns for Top alignment; the
        /// next constant is the one it returns for Bottom.
        /// </summary>
        private const int DEF_LABELEDIT_OFFSET_Y_TOP = 1;
        private const int DEF_LABELEDIT_OFFSET_Y_BOTTOM = 1;
        /// <summary>
        /// Exposed through CorrectCloseButtonPosition.X. CorrectInteriorBounds subtracts it, so the
        /// negative value widens the strip reserved for the close button by 3 px.
        /// </summary>
        private const int c_iCorrectCloseButtonX = -3;
        /// <summary>
        /// Gap in pixels between the text area and the close button. It is returned by
        /// CloseButtonPadding and used both to place the button and to reserve room for it.
        /// </summary>
        private const int c_iCloseButtonPadding = 5;

        /// <summary>
        /// The extender
        /// </summary>
        public static Cnoffice2007TabStyleRendererProperty TabPanelPropertyExtender
        {
            get 
            {
                // Non-null once the static constructor has run, because the constructor creates it
                // through InitTabPropertyExtender.
                return tabPropertyExtender;
            }
        }

        /// <summary>
        /// The name of the style
        /// </summary>
        public static string TabStyleName
        {
            get
            {
                return mTabStyleName;
            }
        }

        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member is
        /// used. The style is therefore registered and the extender exists before GetOverlapSize
        /// dereferences it. The static field initializers have already set mTabStyleName by this
        /// point.
        /// </summary>
        static CnOffice2007TabRenderer()
        {
            RegisterTabType();
        }
  

        /// <summary>
        /// Registers the style type for Office2007
        /// </summary>
        public static void RegisterTabType()
        {
            // The extender must exist before registration, because the factory receives the
            // extender instance together with the renderer type.
            InitTabPropertyExtender();
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(CnOffice2007TabRenderer), TabPanelPropertyExtender);
        }

        #endregion Static members

        #region Constructors
        /// <summary>
        /// Initializes the extender instance
        /// </summary>
        protected static void InitTabPropertyExtender()
        {
            // Creates the extender only once, so later calls to RegisterTabType reuse the same
            // instance and keep any settings already placed on it.
            if (tabPropertyExtender == null)
            {
                tabPropertyExtender = new Cnoffice2007TabStyleRendererProperty();
            }
        }

        /// <summary>
        /// Initializes a new instance of the Office2007TabRenderer class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="panelRenderer">The panel renderer.</param>
        public CnOffice2007TabRenderer(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }
        #endregion Constructors

        /// <summary>
        /// Gets or sets the bounds assigned to this tab.
        /// </summary>
        public override RectangleF Bounds
        {
            get
            {
                // The base rectangle is copied, so only the returned value changes; the stored
                // bounds stay as the setter gave them.
                RectangleF b = base.Bounds;
            
                // Moves the top edge down by 5 and shrinks the height by 5, so the bottom edge
                // stays fixed. Example: a base of (0, 0, 100, 30) reads back as (0, 5, 100, 25).
                // Every caller of Bounds here sees this trimmed rectangle.
                b.Y += 5;
                b.Height -= 5;
                return b;
            }
            set
            {
                // Stored unchanged, so reading Bounds right after setting it returns a rectangle
                // that is 5 px shorter at the top.
                base.Bounds = value;
            }
        }

        /// <summary>
        /// Gets the TabSize extension size if you need realy tab size you must
        /// use TabRenderer.Bounds property. 
        /// Returns the tab size overlap and the padding is used(if needed) <b>Width</b>
        /// or <b>Height</b> are used. 
        /// See <see cref="Padding"/> for more information.
        /// </summary>
        /// <param name="tabSize">The tab size.</param>
        /// <returns>tab size</returns>
        public override SizeF GetOverlapSize(SizeF tabSize)
        {
            // Every tab of this style uses the one shared static extender, so the overlap rule
            // cannot differ from tab to tab. Scrolling, current bounds, the close button and the
            // interior all depend on this value.
            return tabPropertyExtender.GetOverlapSize(tabSize);
        }

        /// <summary>
        /// Gets the preferred size for the tab, taking aware about the tab alignment
        /// </summary>
        /// <param name="g">The g.</param>
        /// <returns>
        /// The preferred size
        /// </returns>
        public override SizeF GetPreferredSize(Graphics g)
        {
            // Keeps the width the base measured but forces the height to 8, whatever the text or
            // image height would give.
            SizeF preferredSize = base.GetPreferredSize(g);

            preferredSize.Height = 8;
            
            return preferredSize;
        }

        /// <summary>
        /// Gets or sets the vertical offset when tab label edit is active.
        /// </summary>
        /// <value>The label edit offset Y.</value>
        public override int LabelEditOffsetY
        {
            get
            {
                // Stays 0 for Left and Right alignment, because only the Top and Bottom cases
                // assign a value.
                int offset = 0;

                switch (TabAlignment)
                {
                    case TabAlignment.Top:
                        offset = DEF_LABELEDIT_OFFSET_Y_TOP;
                        break;
                    case TabAlignment.Bottom:
                        offset = DEF_LABELEDIT_OFFSET_Y_BOTTOM;
                        break;
                }

                return offset;

            }
        }

        /// <summary>
        /// Gets a value indicating whether text should be rotated 90 degrees when vertical.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [need rotate text when vertical]; otherwise, <c>false</c>.
        /// </value>
        protected bool NeedRotateTextWhenVertical
        {
            get
            {
                 // True only for Left or Right alignment when the panel data asks for rotated
                 // text. The null checks make it false, rather than throwing, when there is no
                 // panel renderer or no panel data.
                 return 
                    (TabAlignment == TabAlignment.Left || TabAlignment == TabAlignment.Right)
                    &&
                    panelRenderer != null && panelRenderer.TabPanelData != null &&
                    panelRenderer.TabPanelData.RotateTextWhenVertical;
            }
        }

        /// <summary>
        /// Gets the bounds that client must use to handle scrolling.
        /// </summary>
        /// <returns></returns>
        public override RectangleF GetBoundsForScrolling()
        {
            // Half the overlap width is the slanted part of the tab that reaches past its
            // neighbour. It is added so scrolling can bring that part into view.
            SizeF englobes = GetOverlapSize(panelRenderer.TabPanelData.TabSize);
            RectangleF result = Bounds;

            if (NeedRotateTextWhenVertical)
            {
                // Rotated vertical tab: the top grows by Padding.X while the bottom edge stays
                // where it was, and the rectangle shifts left by half the overlap.
                result.Y -= panelRenderer.TabPanelData.Padding.X;
                result.Height += panelRenderer.TabPanelData.Padding.X;
                result.X -= englobes.Width / 2;
            }
            else
            {
                // Horizontal tab: only the right edge grows. Example: with an overlap width of 30,
                // a tab 80 wide reports a width of 95.
                result.Width += englobes.Width / 2;
            }
            return result;
        }

        /// <summary>
        /// Gets the bounds for internal rendering.
        /// </summary>
        /// <returns></returns>
        public override RectangleF GetCurrentBounds()
        {
            SizeF overlap = GetOverlapSize(panelRenderer.TabPanelData.TabSize);
            RectangleF result = Bounds;
            bool needRotateTextWhenVertical = NeedRotateTextWhenVertical;
            bool needMirroredBackground = NeedMirroredBackground();

            // Rotated text: the rectangle moves right by half the overlap height and its top moves
            // up by half the overlap width. The height grows by that same amount, so the bottom
            // edge stays fixed.
            if (needRotateTextWhenVertical)
            {
                result.X += overlap.Height / 2;
                result.Y -= overlap.Width / 2;
                result.Height += overlap.Width / 2;
            }
            // A mirrored background puts the slant on the left. The width grows by half the
            // overlap while the left edge stays put, so the tab extends to the right.
            if (needMirroredBackground)
            {
                if (!needRotateTextWhenVertical)
                {
                    result.Width += overlap.Width / 2;
                }
            }
            else if (!needRotateTextWhenVertical)
            {
                //avoid a right margin when the scroll bar is shown
                bool changeX = true;
                // Keeps X unchanged only when the panel is mirrored and the control is a
                // TabControlAdv whose RotateTabsWhenRTL is false. Any other control type keeps
                // changeX set to true.
                if (panelRenderer.IsMirrored)
                {
                    TabControlAdv tabControl = TabControl as TabControlAdv;
                    if (tabControl != null)
                    {
                        if (!tabControl.RotateTabsWhenRTL)
                            changeX = false;
                    }
                }
                // Example with an overlap width of 30 and bounds X = 100, W = 80. With changeX the
                // result is X = 85, W = 95, so the right edge stays at 180. Without it the result
                // is X = 100, W = 95, and the tab grows to the right.
                if (changeX)
                    result.X -= overlap.Width / 2;
                result.Width += overlap.Width / 2;
            }

            return result;
        }

        /// <summary>
        /// Corrects the size of the preferred.
        /// </summary>
        /// <param name="preferredSize">Size of the preferred.</param>
        /// <returns></returns>
        protected override SizeF CorrectPreferredSize(SizeF preferredSize)
        {
            // With no panel renderer or no panel data, the preferred size is returned unpadded.
            ITabPanelData tabData = null;
            if (panelRenderer != null)
                tabData = panelRenderer.TabPanelData;
            
            if (tabData != null)
            {
                switch (TabAlignment)
                {
                    // Horizontal tabs get padding on both sides of each axis. Example: Padding (6,
                    // 3) turns a size of (50, 20) into (62, 26).
                    case TabAlignment.Top:
                    case TabAlignment.Bottom:
                        preferredSize.Width += tabData.Padding.X * 2;
                        preferredSize.Height += tabData.Padding.Y * 2;
                        break;

                    case TabAlignment.Left:
                    case TabAlignment.Right:
                    {
                        // Rotated text swaps the axes: Padding.X runs along the height and
                        // Padding.Y across the width.
                        if (NeedRotateTextWhenVertical)
                        {
                            preferredSize.Height += tabData.Padding.X * 2;
                            preferredSize.Width += tabData.Padding.Y * 2;
                        }
                        else
                        {
                            preferredSize.Width += tabData.Padding.X * 2;
                            preferredSize.Height += tabData.Padding.Y * 2;
                        }
                        break;
                    }
                }
            }

            return preferredSize;
        }

        /// <summary>
        /// Gets the interior bounds (the bounds where the tab contents are painted).
        /// </summary>
        /// <param name="currentBounds">The current bounds.</param>
        /// <param name="selectedTab">if set to <c>true</c> [selected tab].</param>
        /// <returns></returns>
        protected override RectangleF GetInteriorBounds(RectangleF currentBounds, bool selectedTab)
        {
            RectangleF interiorBounds = currentBounds;

            // Only the horizontal padding is used here; vertical trimming is the fixed 1 px
            // deflate at the end.
            int padding = panelRenderer.TabPanelData.Padding.X;
            bool needMirroredBackground = NeedMirroredBackground();
            // The rotated case needs a tab control. Without one, the horizontal branches below are
            // used even for vertical tabs.
            if (NeedRotateTextWhenVertical && TabControl != null)
            {
                if (!needMirroredBackground)
                {
                    interiorBounds.Y -= padding;
                }
                interiorBounds.X += 1;
            }
            else if (!needMirroredBackground)
            {
                // The left edge moves out by the padding, but the width grows by one pixel less,
                // so the right edge ends 1 px further in than before.
                interiorBounds.X -= padding;
                interiorBounds.Width += padding - 1;
            }
            else
            {
                // Mirrored: the left edge moves in by the padding while the right edge moves out
                // by twice the padding.
                interiorBounds.X += padding;
                interiorBounds.Width += padding;
            }
            // The base correction runs before the final 1 px vertical deflate, so that deflate is
            // always applied last.
            interiorBounds = CorrectInteriorBounds(interiorBounds);
            // Deflates the height by 2, taking 1 px from the top and 1 px from the bottom.
            interiorBounds = RectangleF.Inflate(interiorBounds, 0, -1);
            return interiorBounds;
        }

        /// <summary>
        /// Gets the close button bounds.
        /// </summary>
        /// <param name="drawItemInfo">The draw item info.</param>
        /// <returns></returns>
        protected override RectangleF GetCloseButtonBounds(DrawTabEventArgs drawItemInfo)
        {
            ITabPanelData tabPanelData = panelRenderer.TabPanelData;

            // Without a close button the result is an empty rectangle, which DrawInterior passes
            // on unchanged.
            RectangleF result = Rectangle.Empty;

            if (this.ShowCloseButton)
            {
                Graphics g = drawItemInfo.Graphics;
                SizeF englobes = GetOverlapSize(panelRenderer.TabPanelData.TabSize);
                RectangleF tabBorder = drawItemInfo.BoundsInterior;

                if (!ShouldDrawRotatedWhenVertical)
                {
                    // Maps the interior rectangle into the tab's own drawing space, then trims the
                    // rounded-up half overlap from each side. This keeps the button off the
                    // slanted edge.
                    tabBorder = TabUtils.ApplyTransform(
                        g, TabAlignment, drawItemInfo.BoundsInterior, true);
                    tabBorder.Inflate(-(float)Math.Ceiling(englobes.Width / 2), 0);
                }

                result.Size = new SizeF(CloseButtonSize, CloseButtonSize);

                // The button is later clipped to the whole tab. For rotated vertical tabs the
                // untransformed bounds are used, because tabBorder was not transformed in that
                // case either.
                Rectangle visibleClipBounds
                    = Rectangle.Round(TabUtils.ApplyTransform(g,
                    TabAlignment, drawItemInfo.Bounds, true));

                if (ShouldDrawRotatedWhenVertical)
                {
                    visibleClipBounds = drawItemInfo.Bounds;
                }

                Rectangle visibleTabBorder = Rectangle.Empty;

                if (ShouldDrawRotatedWhenVertical)
                {
                    // In the rotated case the edge the button sits on depends on both the side and
                    // the mirroring: Right uses the left edge unless mirrored, and Left uses the
                    // right edge unless mirrored.
                    if (TabAlignment == TabAlignment.Right)
                    {
                        if (panelRenderer.IsMirrored)
                        {
                            result.Location = new PointF(tabBorder.Right - 1, tabBorder.Top);
                        }
                        else
                        {
                            result.Location = new PointF(tabBorder.Left, tabBorder.Top);
                        }

                    }
                    else if (TabAlignment == TabAlignment.Left)
                    {
                        if (panelRenderer.IsMirrored)
                        {
                            result.Location = new PointF(tabBorder.Left, tabBorder.Top);
                        }
                        else
                        {
                            result.Location = new PointF(tabBorder.Right - 1, tabBorder.Top);
                        }


                    }
                    visibleTabBorder = Rectangle.Ceiling(tabBorder);
                }
                else
                {
                    // Mirrored horizontal tabs put the button to the left of the text by its size
                    // plus padding. Other tabs put it CloseButtonPadding past the right edge.
                    if (panelRenderer.IsMirrored)
                    {
                        result.Location = tabBorder.Location;
                        result.Offset(-(CloseButtonSize + CloseButtonPadding), 0);
                    }
                    else
                    {

                        result.Location = new PointF(tabBorder.Right + CloseButtonPadding, tabBorder.Top);
                    }
                    visibleTabBorder = Rectangle.Ceiling(tabBorder);

                }

                // Clamps the button to the tab height, then centers it vertically. Example: tab
                // border Y = 10, height 20, button 16 gives Y = (20 - 16) / 2 + 10 = 12.
                result.Height = Math.Min(result.Height, visibleTabBorder.Height);
                result.Y = (visibleTabBorder.Height - result.Height) / 2
                    + visibleTabBorder.Y;

                // Clips the button to the tab. If the two rectangles do not overlap, the result
                // becomes empty.
                result.Intersect(visibleClipBounds);
            }
            return result;
        }

        /// <summary>
        /// Hits the test.
        /// </summary>
        /// <param name="mousePosition">The mouse position.</param>
        /// <returns></returns>
        public override bool HitTest(PointF mousePosition)
        {
            RectangleF bound = GetCurrentBounds();
            // For rotated vertical text, both the mouse point and the tab rectangle pass through
            // the same inverse transform, so they are compared in one coordinate space.
            if (this.NeedRotateTextWhenVertical && this.TabControl != null)
            {
                Control control = TabControl.GetControl();
                if (control != null)
                {
                    // The Graphics object is needed only to build the transform. It is disposed at
                    // the end of the using block, so the transform reset does not reach any later
                    // drawing.
                    using (Graphics g = control.CreateGraphics())
                    {
                        RectangleF rect = new RectangleF(mousePosition, SizeF.Empty);

                        rect = TabUtils.ApplyTransform(g, TabAlignment, rect, false);
                        mousePosition = rect.Location;
                        System.Drawing.Drawing2D.GraphicsState state = g.Save();
                        bound = TabUtils.ApplyTransform(g, TabAlignment, bound, false);
                        g.Restore(state);
                        g.ResetTransform();
                    }
                }
            }

            // Hit testing follows the sloped outline rather than the rectangle, so a click in the
            // corner cut off by the slant falls through to the neighbouring tab.
            GraphicsPath path = GetBorderPathFromBounds(bound);

            //If we are over the tab TabRenderer.Bounds
            Region region = new Region();
            int index = this.panelRenderer.TabPanelData.SelectedIndex;
            // The cast and indexer expect TabsData to be an ArrayList with an entry at
            // SelectedIndex. Every tab other than the selected one has its figure closed before
            // the test.
            if ((((ArrayList)this.panelRenderer.TabPanelData.TabsData)[index] as ITabData) != TabData)
            {
                path.CloseFigure();
            }
            // A new Region covers the whole plane, so it is emptied first; only the path's area
            // then counts.
            region.MakeEmpty();
            region.Union(path);
            bool result = region.IsVisible(mousePosition);
            path.Dispose();           
            return result;
        }

        /// <summary>
        /// Gets the border path from bounds.
        /// </summary>
        /// <param name="bounds">The bounds.</param>
        /// <returns></returns>
        protected virtual GraphicsPath GetBorderPathFromBounds(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();

            PointF[] points;
            // Default shape: a slant on the right whose horizontal run equals the height, a 2 px
            // bevel at the top-left and a straight left side. Example: bounds (0, 0, 100, 20) give
            // (100, 20), (80, 0), (3, 0), (1, 2), (1, 20). The bottom edge is left open.
            if (!NeedMirroredBackground())
            {
                points = new[]{
							  new PointF(bounds.Right, bounds.Bottom),
							  new PointF(bounds.Right - bounds.Height, bounds.Top),
							  new PointF(bounds.Left + 3, bounds.Top),
							  new PointF(bounds.Left + 1, bounds.Top + 2),
							  new PointF(bounds.Left + 1, bounds.Bottom)
						  };
            }
            else
            {
                // Mirror image of the default shape: the slant is on the left and the bevel is at
                // the top-right.
                points = new[]{
							  new PointF(bounds.Left, bounds.Bottom),
							  new PointF(bounds.Left + bounds.Height, bounds.Top),
							  new PointF(bounds.Right - 3, bounds.Top),
							  new PointF(bounds.Right - 1, bounds.Top + 2),
							  new PointF(bounds.Right - 1, bounds.Bottom)
						  };
            }
            path.AddLines(points);
            return path;
        }

        /// <summary>
        /// Draws the background.
        /// </summary>
        /// <param name="drawItemInfo">The draw item info.</param>
        protected override void DrawBackground(DrawTabEventArgs drawItemInfo)
        {
            // A tab with zero width or height is not painted, and the transform is not applied.
            if (drawItemInfo.Bounds.Width == 0 || drawItemInfo.Bounds.Height == 0)
            {
                return;
            }
            Rectangle bounds = drawItemInfo.Bounds;
            Graphics g = drawItemInfo.Graphics;
            // The bounds are converted into the tab's aligned space before the transform is
            // applied to the Graphics. This way the path and the gradient line up with the rotated
            // drawing.
            RectangleF transformBounds = TabUtils.ApplyTransform(g, TabAlignment, bounds, true);
            //Apply the transformation
            ApplyTransform(g);
            //Save the graphics state
            SaveGraphicsState(g, ref transformBounds);

            // With no session the theme stays None, and the Office2007Colors defaults are used
            // instead.
            OfficeThemeEnum oTheme = OfficeThemeEnum.None;
            if (CnSession.Instance != null)
            {
                oTheme = CrCofGlobals.CofApplication.OfficeTheme;
            }

            if (oTheme != OfficeThemeEnum.None)
            {
                ColorBlend myColorBlend;
                LinearGradientBrush backgroundBrush;
                if (oTheme == OfficeThemeEnum.Office2007_blue)
                {
                    // The two end colors given here are replaced by the InterpolationColors blend
                    // set further down. The gradient runs vertically from the top to the bottom of
                    // the transformed bounds.
                    backgroundBrush = new LinearGradientBrush(new PointF((float)0, transformBounds.Top), new PointF((float)0, transformBounds.Bottom), Color.FromArgb(255, 216, 231, 250), Color.FromArgb(255, 185, 212, 246));

                    if ((drawItemInfo.State &
                        DrawTabHelper.DrawTabStates.Selected) > 0)
                    {

                        // Selected tab: the first color holds for the top tenth, then the gradient
                        // reaches white at the bottom.
                        myColorBlend = new ColorBlend(4);
                        myColorBlend.Colors = new Color[]{	  Color.FromArgb(255,185,212,246), 
																  Color.FromArgb(255,185,212,246), 
																  Color.FromArgb(255,239,245,253),	
																  Color.FromArgb(255,255,255,255)	};
                        myColorBlend.Positions = new float[]{ 0f, 0.1f, 0.3f, 1f };


                    }
                    else
                    {


                        // Unselected tab: a narrow band between 45% and 55% of the height sits
                        // between colors that match at the top and bottom.
                        myColorBlend = new ColorBlend(4);
                        myColorBlend.Colors = new Color[]{	  Color.FromArgb(255,216,231,250), 
																  Color.FromArgb(255,185,212,246), 
																  Color.FromArgb(255,214,229,249),	
																  Color.FromArgb(255,216,231,250)	};
                        myColorBlend.Positions = new float[]{ 0f, 0.45f, 0.55f, 1f };

                    }

                }
                else if ((int)oTheme == (int)OfficeThemeEnum.Metallic)
                {
                    backgroundBrush = new LinearGradientBrush(new PointF((float)0, transformBounds.Top), new PointF((float)0, transformBounds.Bottom), Color.FromArgb(255, 216, 231, 50), Color.FromArgb(255, 185, 212, 46));
                    if ((drawItemInfo.State &
                        DrawTabHelper.DrawTabStates.Selected) > 0)
                    {

                        myColorBlend = new ColorBlend(4);
                        myColorBlend.Colors = new Color[]{	  Color.FromArgb(255,186,193,204), 
																  Color.FromArgb(255,186,193,204), 
																  Color.FromArgb(255,236,238,240),	
																  Color.FromArgb(255,255,255,255)	};
                        myColorBlend.Positions = new float[]{ 0f, 0.1f, 0.3f, 1f };

                    }
                    else
                    {
                        myColorBlend = new ColorBlend(4);
                        myColorBlend.Colors = new Color[]{	  Color.FromArgb(255,215,220,226), 
																  Color.FromArgb(255,180,189,199), 
																  Color.FromArgb(255,210,215,221),	
																  Color.FromArgb(255,216,220,226)	};
                        myColorBlend.Positions = new float[]{ 0f, 0.45f, 0.55f, 1f };
                    }

                }
                else
                {
                    backgroundBrush = new LinearGradientBrush(new PointF((float)0, transformBounds.Top), new PointF((float)0, transformBounds.Bottom), Color.FromArgb(255, 216, 231, 50), Color.FromArgb(255, 185, 212, 46));
                    if ((drawItemInfo.State &
                        DrawTabHelper.DrawTabStates.Selected) > 0)
                    {

                        myColorBlend = new ColorBlend(4);
                        myColorBlend.Colors = new Color[]{	  Color.FromArgb(255,199,199,199), 
																  Color.FromArgb(255,199,199,199), 
																  Color.FromArgb(255,227,227,227),	
																  Color.FromArgb(255,255,255,255)	};
                        myColorBlend.Positions = new float[]{ 0f, 0.1f, 0.3f, 1f };


                    }
                    else
                    {
                        myColorBlend = new ColorBlend(4);
                        myColorBlend.Colors = new Color[]{	  Color.FromArgb(255,223,223,223), 
																  Color.FromArgb(255,195,195,195), 
																  Color.FromArgb(255,220,220,220),	
																  Color.FromArgb(255,223,223,223)	};
                        myColorBlend.Positions = new float[]{ 0f, 0.45f, 0.55f, 1f };
                    }


                }


                // Takes effect for whichever theme branch ran. The fill uses the same outline as
                // the borders and the hit test.
                backgroundBrush.InterpolationColors = myColorBlend;
                GraphicsPath fillPath = GetBorderPathFromBounds(transformBounds);

                g.FillPath(backgroundBrush, fillPath);
                backgroundBrush.Dispose();
                fillPath.Dispose();

            }
            else
            {
                Color backcolor = drawItemInfo.BackColor;
                Color lightcolor = ControlPaint.LightLight(backcolor);

                backcolor = Office2007Colors.Default.TabItemTopGradientColor;
                lightcolor = Office2007Colors.Default.TabItemInActiveBottomColor;

                GraphicsPath fillPath = null;
                if ((drawItemInfo.State &
                    DrawTabHelper.DrawTabStates.Selected) > 0)
                {
                    fillPath = GetBorderPathFromBounds(transformBounds);
                }
                else
                {
                    fillPath = GetBorderPathFromBounds(transformBounds);
                }

                // A selected tab switches to the selected gradient only when no ActiveTabColor is
                // set. Otherwise it keeps the inactive gradient here.
                if ((drawItemInfo.State &
                    DrawTabHelper.DrawTabStates.Selected) > 0 &&
                    this.panelRenderer.TabPanelData.ActiveTabColor == Color.Empty)
                {
                    lightcolor = Office2007Colors.Default.TabItemTopGradientColor;
                    backcolor = Office2007Colors.Default.TabPanelBackColor;
                    backcolor = Office2007Colors.Default.TabSelectedGradientTopColor;
                    lightcolor = Office2007Colors.Default.TabSelectedGradientBottomColor;
                }

                // Vertical mode starts with lightcolor at the top and ends with backcolor at the
                // bottom.
                Brush brush = new LinearGradientBrush(
                    transformBounds, lightcolor, backcolor,
                    LinearGradientMode.Vertical);

                g.FillPath(brush, fillPath);
                brush.Dispose();
                fillPath.Dispose();
            }

            //Restore the Graphics state
            RestoreGraphicsState(g);            
            // Clears the transform so the next drawing step starts from untransformed coordinates.
            g.ResetTransform();
        }

        /// <summary>
        /// Gets a value indicating whether [should draw high light upper].
        /// </summary>
        /// <value><c>true</c> if [should draw high light upper]; otherwise, <c>false</c>.</value>
        protected virtual bool ShouldDrawHighLightUpper
        {
            get
            {
                // Subclasses can return false to skip the white inner outline that DrawBorders
                // draws.
                return true;
            }
        }

        /// <summary>
        /// Gets the color of the border.
        /// </summary>
        /// <value>The color of the border.</value>
        protected virtual Color BorderColor
        {
            get
            {
                return Office2007Colors.Default.TabItemBorderColor;
            }
        }

        /// <summary>
        /// Draws the tab borders
        /// </summary>
        /// <param name="drawItemInfo">The EventArg to draw the background</param>
        protected override void DrawBorders(DrawTabEventArgs drawItemInfo)
        {
            Rectangle bounds = drawItemInfo.Bounds;
            Graphics g = drawItemInfo.Graphics;
            RectangleF transformBounds = TabUtils.ApplyTransform(g, TabAlignment, bounds, true);
            //Apply the transformation
            ApplyTransform(g);
            //Save the graphics state
            SaveGraphicsState(g, ref transformBounds);
            SmoothingMode save = g.SmoothingMode;
            // Antialiasing is switched on for the sloped lines and set back to its previous value
            // before returning.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            bool needMirroredBackground = NeedMirroredBackground();
            RectangleF borderBounds = transformBounds;
            // The highlight path sits 1 px inside the outer border. Example for an unselected tab
            // that is not mirrored: (0, 0, 100, 20) becomes (1, 1, 98, 18), then the width drops
            // to 96.5, then the half-pixel shift gives (0.5, 0.5, 96.5, 18).
            borderBounds.Inflate(-1.0f, -1.0f);
            if (!needMirroredBackground)
            {
                if ((drawItemInfo.State &
                    DrawTabHelper.DrawTabStates.Selected) <= 0)
                {
                    borderBounds.Width -= 1.5f;
                }
            }
            else
            {
                if ((drawItemInfo.State &
                    DrawTabHelper.DrawTabStates.Selected) <= 0)
                {
                    // Mirrored: an unselected tab first gains 1 px of width. Every mirrored tab
                    // then moves right by 1 px and loses 1 px of width, so its right edge stays
                    // put.
                    borderBounds.Width += 1;
                }
                borderBounds.X += 1;
                borderBounds.Width -= 1;
            }

            // The half-pixel shift puts the 1 px antialiased lines on pixel centers.
            borderBounds.X -= 0.5F;
            borderBounds.Y -= 0.5F;
            GraphicsPath fillPath = GetBorderPathFromBounds(borderBounds);

            OfficeThemeEnum oTheme = OfficeThemeEnum.None;
            if (CnSession.Instance != null)
            {
                oTheme = CrCofGlobals.CofApplication.OfficeTheme;
            }

            // The white highlight is drawn first, so the theme-colored outer border, drawn on the
            // full transformed bounds, is painted over it where the two meet.
            if (ShouldDrawHighLightUpper)
            {
                using (Pen p = new Pen(Color.White, 1))
                {
                    drawItemInfo.Graphics.DrawPath(p, fillPath);
                }
            }

            if (oTheme == OfficeThemeEnum.Office2007_blue)
            {
                using (Pen pen = new Pen(Color.FromArgb(255, 146, 165, 199), 1))
                {
                    drawItemInfo.Graphics.DrawPath(pen, GetBorderPathFromBounds(transformBounds));
                }
            }
            else if ((int)oTheme == (int)OfficeThemeEnum.Metallic)
            {
                using (Pen pen = new Pen(Color.FromArgb(255, 109, 109, 109), 1))
                {
                    drawItemInfo.Graphics.DrawPath(pen, GetBorderPathFromBounds(transformBounds));
                }

            }
            else
            {
                using (Pen pen = new Pen(Color.FromArgb(255, 110, 113, 116), 1))
                {
                    drawItemInfo.Graphics.DrawPath(pen, GetBorderPathFromBounds(transformBounds));
                }
            }

            fillPath.Dispose();

            g.SmoothingMode = save;

            //Restore the Graphics state
            RestoreGraphicsState(g);            
            g.ResetTransform();
        }

        /// <summary>
        /// Corrects the interior bounds.
        /// </summary>
        /// <param name="bounds">The bounds.</param>
        /// <param name="interriorBounds">The interrior bounds.</param>
        /// <returns></returns>
        protected override RectangleF CorrectInteriorBounds(RectangleF bounds, RectangleF interriorBounds)
        {
            bool isVertical = TabAlignment == TabAlignment.Left ||
                              TabAlignment == TabAlignment.Right;
            // offset is the tab's size across its strip, which is also the horizontal run of the
            // slant, since the slant's run equals the height.
            float offset = isVertical ? bounds.Width : bounds.Height;
            bool needMirroredBackground = NeedMirroredBackground();
            // Vertical tabs are corrected here only when the text is not rotated; rotated text
            // keeps its bounds and is only intersected.
            if (isVertical)
            {
                if (!TabControl.Renderer.TabPanelData.RotateTextWhenVertical)
                {
                    if (!needMirroredBackground)
                    {
                        bounds.Offset(0, offset);
                    }
                    else
                    {
                        bounds.Height += panelRenderer.TabPanelData.Padding.X;
                    }
                    if (ShowCloseButton)
                    {
                        int iCloseButtonAndPadding = CloseButtonSize + CloseButtonPadding;
                        if (needMirroredBackground)
                        {
                            bounds.Offset(0, iCloseButtonAndPadding - CorrectCloseButtonPosition.X);
                        }
                        bounds.Height -= (iCloseButtonAndPadding - CorrectCloseButtonPosition.X);
                    }
                    bounds.Height -= offset;
                }
            }
            else
            {
                if (!needMirroredBackground)
                {
                    // Not mirrored: the left edge moves right by the slant width and the right
                    // edge stays put. Example: bounds (0, 0, 100, 20) become X = 20, W = 80 before
                    // the close-button reserve.
                    bounds.Offset(offset, 0);
                }
                else
                {
                    bounds.Width += panelRenderer.TabPanelData.Padding.X;
                }
                if (ShowCloseButton)
                {
                    // Reserves CloseButtonSize + 5 - (-3) pixels. Example: a button size of 16
                    // reserves 24, so the example becomes X = 20, W = 56. When mirrored, the
                    // reserve is taken from the left side instead.
                    int iCloseButtonAndPadding = CloseButtonSize + CloseButtonPadding;
                    if (needMirroredBackground)
                    {
                        bounds.Offset(iCloseButtonAndPadding - CorrectCloseButtonPosition.X, 0);
                    }
                    bounds.Width -= iCloseButtonAndPadding - CorrectCloseButtonPosition.X;
                }
                bounds.Width -= offset;
            }
            // The result never extends past the caller's interior rectangle. If the two do not
            // overlap, it is empty.
            interriorBounds = RectangleF.Intersect(bounds, interriorBounds);

            return interriorBounds;
        }

        /// <summary>
        /// Draws the interior of the Tab.
        /// </summary>
        /// <param name="drawItemInfo">The event data.</param>
        protected override void DrawInterior(DrawTabEventArgs drawItemInfo)
        {
            Rectangle bounds = drawItemInfo.BoundsInterior;
            Graphics g = drawItemInfo.Graphics;
            RectangleF interriorBounds = bounds;
            // The close-button bounds are computed before this method changes the Graphics
            // transform, because GetCloseButtonBounds applies the transform on its own.
            RectangleF closebuttonBounds = GetCloseButtonBounds(drawItemInfo);

            SizeF overlap = GetOverlapSize(panelRenderer.TabPanelData.TabSize);
            //shifting the interior bounds	
            switch (TabAlignment)
            {
                case TabAlignment.Top:
                case TabAlignment.Bottom:
                    // Horizontal tabs lose half the overlap, rounded up, from each side. A
                    // selected tab's text then moves 4 px further left.
                    interriorBounds = RectangleF.Inflate(interriorBounds,
                        -(float)Math.Ceiling(overlap.Width / 2), 0);

                    if ((drawItemInfo.State &
                        DrawTabHelper.DrawTabStates.Selected) > 0)
                    {
                        interriorBounds.X -= 4;								
                    }
                    break;

                case TabAlignment.Left:
                case TabAlignment.Right:
                    if (!NeedRotateTextWhenVertical)
                    {

                        interriorBounds = RectangleF.Inflate(interriorBounds, 0,
                            -(float)Math.Ceiling((overlap.Width / 2))
                            );
                    }
                    break;
            }

            // Only Wrap size mode reserves the slant and the close button through
            // CorrectInteriorBounds. Scroll mode is capped further down instead.
            if (TabControl.Renderer.TabPanelData.SizeMode == TabSizeMode.Wrap)
            {
                interriorBounds = CorrectInteriorBounds(drawItemInfo.Bounds, interriorBounds);
            }

            interriorBounds =
                TabUtils.ApplyTransform(g, TabAlignment, interriorBounds, true);

            //Apply the transformation
            ApplyTransform(g);

            // The interior of the trimmed tab bounds, minus 15, sets the widest text area allowed
            // in Scroll mode.
            RectangleF interrior = GetInteriorBounds(Bounds, true);
            float maxW = interrior.Width - 15;
            float maxH = interrior.Height;

            // Shrinks the text area evenly from both sides. Example: width 120 with maxW 100
            // deflates by 10 per side, leaving it 100 wide and centered.
            if (interriorBounds.Width >  maxW && panelRenderer.TabPanelData.SizeMode == TabSizeMode.Scroll)
                interriorBounds.Inflate( (maxW - interriorBounds.Width) / 2, 0);
           
            DrawTextAndImage(g, interriorBounds, drawItemInfo);
           

            // The button is drawn after the text, so it paints over any text that reaches into its
            // area.
            if (ShowCloseButton)
            {
                DrawCloseButton(g, closebuttonBounds);
            }
            int paddingx = panelRenderer.TabPanelData.Padding.X;
            int paddingy = panelRenderer.TabPanelData.Padding.Y;
            TabControlAdv tabControl = TabControl as TabControlAdv;
            bool needMirroredBackground1 = NeedMirroredBackground();
            // Rotated vertical tabs move the rectangle right by Padding.X + 1, narrow it by
            // Padding.X and cut twice Padding.Y from its height. Right-aligned ones also move up
            // by twice Padding.Y, and right-to-left horizontal tabs move right by 2 * Padding.X +
            // 1. tabControl is dereferenced here, so this step needs a TabControlAdv.
            if (NeedRotateTextWhenVertical)
            {
                interrior.X += paddingx + 1;

                maxW = (interrior.Width - paddingx);
                maxH = (interrior.Height - (paddingy * 2));

                if (tabControl.Alignment == TabAlignment.Right)
                {
                    interrior.Y -= (paddingy * 2);
                }
            }
            else if (tabControl.RightToLeft == RightToLeft.Yes)
            {
                interrior.X += paddingx * 2 + 1;
            }

            RectangleF newrect = new RectangleF(interrior.X, interrior.Y, maxW, maxH);
            //Clear Transformation for next drawing
            g.ResetTransform();
        }

        /// <summary>
        /// Gets the close button padding
        /// </summary>
        public override int CloseButtonPadding
        {
            get
            {
                // Read by GetCloseButtonBounds to place the button and by CorrectInteriorBounds to
                // reserve room for it, so changing it moves both consistently.
                return c_iCloseButtonPadding;
            }
        }

        /// <summary>
        /// Gets the correct close button position.
        /// </summary>
        /// <value>The correct close button position.</value>
        protected override System.Drawing.Point CorrectCloseButtonPosition
        {
            get
            {
                // Only X is used. CorrectInteriorBounds subtracts it from the reserved
                // close-button width, so -3 adds 3 px to the reserve.
                return new System.Drawing.Point(c_iCorrectCloseButtonX, 0);
            }
        }

        /// <summary>
        /// Gets the color of the tabs border when the tab is selected.
        /// In helper method the appropriate OfficeColor table color is
        /// selected based on current tab alignment.
        /// </summary>
        /// <value></value>
        public override Color TabBorderColor
        {
            get
            {
                // Returns the same Office 2003 selected-border color whatever the tab alignment.
                return Office2003Colors.SelBorderColor;
            }
        }
    }
    #region Office2007TabPanelRenderer
    // <summary>
    // Define a TabPanel Renderer for the Office2007 Style.
    // </summary>
    public class CnOffice2007TabPanelRenderer : SingleLineTabPanelRenderer
    {
        /// <summary>
        /// Office2007TabPanelRenderer Constructor
        /// </summary>
	    public CnOffice2007TabPanelRenderer() : base(null)
        { 
        }
            /// <summary>
        /// Office2007TabPanelRenderer
        /// </summary>
        /// <param name="parent">The control render parent.</param>
        public CnOffice2007TabPanelRenderer(ITabControl parent)
            : base(parent)
        {
        }
        /// <summary>
        /// Gets the preferred size for the tab, taking aware about the tab 
        /// alignment and orientation.
        /// </summary>
        /// <param name="g">The Graphics</param>
        /// <param name="preferredSize">The prefered size</param>
        public override void GetPreferredSize(
            Graphics g, ref SizeF preferredSize)
        {
            // The base computes the width first; only the height is replaced.
            base.GetPreferredSize(g, ref preferredSize);

            // Forces the panel's preferred height to 16, whatever the base measured.
            preferredSize.Height = 16;
        }
    }
#endregion	
}
