/*
 * Shows an overlay over the active grid of a host application while something is dragged, and
 * turns the pointer position over a cell into a drop location, a red marker and finally a paste
 * command. Show captures the screen under the grid into the overlay's background, reparents the
 * overlay into the host window and sizes it to the grid, so the overlay shows the sheet that lies
 * beneath it. During a drag, OnDragOver asks the metadata provider for the cell and view under the
 * pointer, asks a pasteable view where pasting is allowed, picks one location with
 * CalculateActualPasteLocation and repaints the marker. OnDragDrop repeats that lookup from the
 * drop point and executes the Drop command with the chosen location. GridMetadataProvider and
 * CommandProcessor must be set before Show or any drag event, and the drag handlers share the
 * current and previous rectangle, marker and paste location fields from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;

using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.controls.informationpane;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.controls.DragDropPane
{
    /// <summary>
    /// Owns the item pane, which receives the drag and drop events, and, with mcAllowScrolling,
    /// four edge panes that scroll the sheet. The four public drag handlers (enter, over, drop,
    /// leave) wrap their work in CnSession CallbackStart and CallbackEnd and log failures rather
    /// than letting them leave the handler.
    /// </summary>
    public class CnDragDropPane : ICnDragDropPaneEventProcessor
    {
        #region Member

        /// <summary>
        /// Flag that determines whether drag & drop scrolling is enabled.
        /// </summary>
        private Boolean mcAllowScrolling = false;
        
        /// <summary>
        /// The top scroll pane
        /// </summary>
        CnDragDropScrollPane mTopScrollPane;
        
        /// <summary>
        /// The left scroll pane
        /// </summary>
        CnDragDropScrollPane mLeftScrollPane;
        
        /// <summary>
        /// The bottom scroll pane
        /// </summary>
        CnDragDropScrollPane mBottomScrollPane;
        
        /// <summary>
        /// The right scroll pane
        /// </summary>
        CnDragDropScrollPane mRightScrollPane;

        /// <summary>
        /// The central pane
        /// </summary>
        CnDragDropItemPane mItemPane;

        /// <summary>
        /// The grid metadata provider
        /// </summary>
        ICrSheetMetadataProvider mSheetMetadataProvider;

        /// <summary>
        /// The command processor
        /// </summary>
        CoCommandProcessor mCommandProcessor;

        /// <summary>
        /// The current paste location.
        /// </summary>
        CoPasteLocation mCurrentPasteLocation = null;
        /// <summary>
        /// Paste location chosen on the previous OnDragOver call. OnDragOver compares it with the
        /// current one to decide whether the marker and cursor need refreshing.
        /// </summary>
        CoPasteLocation mOldPasteLocation;

        /// <summary>
        /// The allowed paste locations.
        /// </summary>
        CoPasteLocations lAllowedPasteLocations = null;

        /// <summary>
        /// The current cell rectangle.
        /// </summary>
        Rectangle mCurrentRectangle;

        /// <summary>
        /// The current cell rectangle
        /// </summary>
        Rectangle mOldRectangle;
         
        /// <summary>
        /// The rectangle of the marker, where the drop will happen.
        /// </summary>
        Rectangle mMarkerRectangle;

        /// <summary>
        /// Marker rectangle from the previous OnDragOver call, in item pane coordinates. Its area
        /// is invalidated so that the old marker is erased when the marker moves.
        /// </summary>
        Rectangle mOldMarkerRectangle;
        /// <summary>
        /// When false, SetupPanes still takes its screenshots but does not assign them as
        /// background images of the panes.
        /// </summary>
        Boolean mShowScreenshots = true;

        /// <summary>
        /// The cells view
        /// <remarks>Just used to calculate the drop area. Will be NULL if no cell is found.</remarks>
        /// </summary>
        ICoSelectable mCurrentView;

        /// <summary>
        /// The time the scroll pane was entered
        /// </summary>
        DateTime mTimeScrollPaneEntered;

        /// <summary>
        /// The helper rectangle. Used for example by the customer test framework to check the correct dropping behavior.
        /// </summary>
        private Rectangle mHelperRectangle = Rectangle.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CnDragDropPane"/> class.
        /// </summary>
        public CnDragDropPane()
        {
            // The item pane is the window that receives the drag events. Every drop handler below
            // is wired to it, so drops are seen only while the pointer is over the grid area it
            // covers.
            mItemPane = new CnDragDropItemPane();
            mItemPane.DragEnter += OnDragEnter;
            mItemPane.DragOver += OnDragOver;
            mItemPane.DragLeave += OnDragLeave;
            mItemPane.DragDrop += OnDragDrop;
            mItemPane.GiveFeedback += new GiveFeedbackEventHandler(OnGiveFeedback);
            mItemPane.Paint += mItemPane_Paint;
            mItemPane.MouseDown += mItemPane_MouseDown;

            // The edge panes and their handlers exist only when mcAllowScrolling is true. Later
            // code reaches them either under the same flag or through the handlers subscribed in
            // this block, which only these panes can raise.
            if (mcAllowScrolling)
            {
                // left
                mLeftScrollPane = new CnDragDropScrollPane();
                // Each edge pane gets its own enter and over handlers, which fix the scroll
                // direction, and a shared leave handler that restores all panes.
                mLeftScrollPane.DragOver += mLeftScrollPane_DragOver;
                mLeftScrollPane.DragEnter += mLeftScrollPane_DragEnter;
                mLeftScrollPane.DragLeave += ScrollPane_DragLeave;

                // top
                mTopScrollPane = new CnDragDropScrollPane();
                mTopScrollPane.DragOver += mTopScrollPane_DragOver;
                mTopScrollPane.DragEnter += mTopScrollPane_DragEnter;
                mTopScrollPane.DragLeave += ScrollPane_DragLeave;
                // The top pane also routes GiveFeedback to the same handler as the item pane.
                mTopScrollPane.GiveFeedback += new GiveFeedbackEventHandler(OnGiveFeedback);

                // bottom
                mBottomScrollPane = new CnDragDropScrollPane();
                mBottomScrollPane.DragOver += mBottomScrollPane_DragOver;
                mBottomScrollPane.DragEnter += mBottomScrollPane_DragEnter;
                mBottomScrollPane.DragLeave += ScrollPane_DragLeave;

                // right
                mRightScrollPane = new CnDragDropScrollPane();
                mRightScrollPane.DragOver += mRightScrollPane_DragOver;
                mRightScrollPane.DragEnter += mRightScrollPane_DragEnter;
                mRightScrollPane.DragLeave += ScrollPane_DragLeave;
            }
            // Created here so that OnDragOver can read its Location on the very first pointer
            // move, before any location has been chosen.
            mOldPasteLocation = new CoPasteLocation();
            
        }

        #region event handlers

        private void mItemPane_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse press on the overlay hides it, which also hands activation back to the
            // host window (see Hide).
            Hide();
        }

        private void ScrollPane_DragLeave(object sender, EventArgs e)
        {
            // Leaving an edge pane recaptures and repositions all panes, since scrolling changed
            // what lies beneath, and then shows again the panes that the matching DragEnter hid.
            SetupPanes();
            // Clears the cursor that mTopScrollPane_DragEnter may have set.
            mCommandProcessor.CommandManager.CurrentCursor = null;
            using (new DefaultWinFormsDpiContextBlock())
            {
                mItemPane.Show();
                mLeftScrollPane.Show();
                mTopScrollPane.Show();
                mRightScrollPane.Show();
                mBottomScrollPane.Show();
            }
            
        }

        private void mLeftScrollPane_DragEnter(object sender, DragEventArgs e)
        {
            // Records the entry time for ScrollPaneHover, then hides every other pane so only this
            // edge pane stays under the pointer. The Scroll effect tells the drag source that this
            // pane does not accept a copy or move.
            mTimeScrollPaneEntered = DateTime.Now;
            mItemPane.Hide();
            mTopScrollPane.Hide();
            mRightScrollPane.Hide();
            mBottomScrollPane.Hide();
            e.Effect = DragDropEffects.Scroll;
        }

        private void mRightScrollPane_DragEnter(object sender, DragEventArgs e)
        {
            mTimeScrollPaneEntered = DateTime.Now;
            mItemPane.Hide();
            mTopScrollPane.Hide();
            mLeftScrollPane.Hide();
            mBottomScrollPane.Hide();
            e.Effect = DragDropEffects.Scroll;
        }

        private void mBottomScrollPane_DragEnter(object sender, DragEventArgs e)
        {
            mTimeScrollPaneEntered = DateTime.Now;
            mItemPane.Hide();
            mTopScrollPane.Hide();
            mRightScrollPane.Hide();
            mLeftScrollPane.Hide();
            e.Effect = DragDropEffects.Scroll;
        }

        private void mTopScrollPane_DragEnter(object sender, DragEventArgs e)
        {
            mTimeScrollPaneEntered = DateTime.Now;
            mItemPane.Hide();
            mLeftScrollPane.Hide();
            mRightScrollPane.Hide();
            mBottomScrollPane.Hide();
            // Only the top edge pane sets an arrow cursor while the pointer is on it.
            mCommandProcessor.CommandManager.CurrentCursor = Cursors.Arrow;
            e.Effect = DragDropEffects.Scroll;
        }

        private Boolean ScrollPaneHover()
        {
            // Scrolling starts only once the pointer has stayed on an edge pane for more than 250
            // ms after entering it, so a quick pass across an edge does not scroll. Example:
            // entered at time t, a DragOver at t+200 ms does nothing and one at t+300 ms scrolls.
            return DateTime.Now > mTimeScrollPaneEntered.AddMilliseconds(250.0);
        }

        private void mRightScrollPane_DragOver(object sender, DragEventArgs e)
        {
            if (this.ScrollPaneHover())
            {
                // Scroll speed grows in steps toward the outer edge of the pane: 1 in the inner
                // half, 2 beyond half the width, 4 beyond 80 percent. Example: width 40 gives 1 at
                // offset 15, 2 at offset 25 (past 20) and 4 at offset 35 (past 32).
                Int32 lScrollAmount = 1;
                Int32 lCurrentPosition = e.X - mRightScrollPane.Left;
                if (lCurrentPosition > (mRightScrollPane.Width * 0.5))
                {
                    lScrollAmount = 2;
                    if (lCurrentPosition > (mRightScrollPane.Width * 0.8))
                    {
                        lScrollAmount = 4;
                    }
                }
                // The right pane scrolls along the second argument with a positive amount; the
                // left pane passes the same amounts negated.
                mSheetMetadataProvider.Scroll(0, lScrollAmount);
            }
            // The Scroll effect is set on every DragOver, also while the hover delay has not yet
            // passed.
            e.Effect = DragDropEffects.Scroll;
        }

        private void mBottomScrollPane_DragOver(object sender, DragEventArgs e)
        {
            if (this.ScrollPaneHover())
            {
                // Same stepping as the right pane, measured down the pane's height from its top.
                // Example: height 30 gives 1 at offset 10, 2 at offset 20 (past 15) and 4 at
                // offset 25 (past 24).
                Int32 lScrollAmount = 1;
                Int32 lCurrentPosition = e.Y - mBottomScrollPane.Top;
                if (lCurrentPosition > (mBottomScrollPane.Height * 0.5))
                {
                    lScrollAmount = 2;
                    if (lCurrentPosition > (mBottomScrollPane.Height * 0.8))
                    {
                        lScrollAmount = 4;
                    }
                }
                // The bottom pane scrolls along the first argument with a positive amount; the top
                // pane passes the same amounts negated.
                mSheetMetadataProvider.Scroll(lScrollAmount, 0);
            }
            e.Effect = DragDropEffects.Scroll;
        }

        private void mTopScrollPane_DragOver(object sender, DragEventArgs e)
        {
            if (this.ScrollPaneHover())
            {
                // Mirrored stepping: the outer edge of the top pane is its top, so speed grows as
                // the offset shrinks. Example: height 30 gives 1 at offset 20, 2 at offset 10
                // (below 15) and 4 at offset 4 (below 6).
                Int32 lScrollAmount = 1;
                Int32 lCurrentPosition = e.Y - mTopScrollPane.Top;
                if (lCurrentPosition < (mTopScrollPane.Height * 0.5))
                {
                    lScrollAmount = 2;
                    if (lCurrentPosition < (mTopScrollPane.Height * 0.2))
                    {
                        lScrollAmount = 4;
                    }
                }
                mSheetMetadataProvider.Scroll(-lScrollAmount, 0);
            }
            e.Effect = DragDropEffects.Scroll;
        }

        private void mLeftScrollPane_DragOver(object sender, DragEventArgs e)
        {
            if (this.ScrollPaneHover())
            {
                // Mirrored like the top pane, on the width: the outer edge is the left side.
                // Example: width 40 gives 1 at offset 30, 2 at offset 15 (below 20) and 4 at
                // offset 5 (below 8).
                Int32 lScrollAmount = 1;
                Int32 lCurrentPosition = e.X - mLeftScrollPane.Left;
                if (lCurrentPosition < (mLeftScrollPane.Width * 0.5))
                {
                    lScrollAmount = 2;
                    if (lCurrentPosition < (mLeftScrollPane.Width * 0.2))
                    {
                        lScrollAmount = 4;
                    }
                }
                mSheetMetadataProvider.Scroll(0, -lScrollAmount);
            }
            e.Effect = DragDropEffects.Scroll;
        }

        #endregion event handlers

        /// <summary>
        /// Draws a marker on the drag & drop pane.
        /// </summary>
        /// <param name="iX">The i X.</param>
        /// <param name="iY">The i Y.</param>
        /// <param name="iLength">Length of the i.</param>
        /// <param name="iHorizontal">if set to <c>true</c> [i horizontal].</param>
        /// <param name="iColor">Colour of the marker.</param>
        /// <param name="iSize">Size of the i.</param>
        /// <param name="iGraphics">The i graphics.</param>
        private void DrawMarker(Int32 iX, Int32 iY, Int32 iLength, Boolean iHorizontal, Color iColor, Int32 iSize, Graphics iGraphics)
        {
            // Triangles reach one pixel past the pen thickness on each side so they stand out from
            // the line. Example: iSize 2 gives lOffset 3, so each triangle is 6 pixels across its
            // base and 6 pixels deep.
            Int32 lOffset = iSize + 1;

            using (SolidBrush lBrush = new SolidBrush(iColor))
            {
                Point[] lTriangle = new Point[3];
                // Horizontal marker: a line from (iX, iY) to (iX + iLength, iY) with a filled
                // triangle at each end, each with its base on an end point and its tip pointing
                // inward toward the other end.
                if (iHorizontal)
                {
                    lTriangle[0].Y = iY - lOffset;
                    lTriangle[1].Y = iY + lOffset;
                    lTriangle[2].Y = iY;

                    lTriangle[0].X = iX;
                    lTriangle[1].X = iX;
                    lTriangle[2].X = iX + (2 * lOffset);
                    iGraphics.FillPolygon(lBrush, lTriangle);

                    // The same point array is reused for the second triangle; only the X values
                    // change, the Y values stay from the first triangle.
                    lTriangle[0].X = iX + iLength;
                    lTriangle[1].X = iX + iLength;
                    lTriangle[2].X = iX + iLength - (2 * lOffset);
                    iGraphics.FillPolygon(lBrush, lTriangle);

                    using (Pen lPen = new Pen(iColor, iSize))
                    {
                        iGraphics.DrawLine(lPen, iX, iY, iX + iLength, iY);
                    }
                }
                else
                {
                    // Vertical marker: the same shape turned by a quarter, running from (iX, iY)
                    // down to (iX, iY + iLength).
                    lTriangle[0].X = iX - lOffset;
                    lTriangle[1].X = iX + lOffset;
                    lTriangle[2].X = iX;

                    lTriangle[0].Y = iY;
                    lTriangle[1].Y = iY;
                    lTriangle[2].Y = iY + (2 * lOffset);
                    iGraphics.FillPolygon(lBrush, lTriangle);

                    lTriangle[0].Y = iY + iLength;
                    lTriangle[1].Y = iY + iLength;
                    lTriangle[2].Y = iY + iLength - (2 * lOffset);
                    iGraphics.FillPolygon(lBrush, lTriangle);

                    using (Pen lPen = new Pen(iColor, iSize))
                    {
                        iGraphics.DrawLine(lPen, iX, iY, iX, iY + iLength);
                    }
                }
            }
        }

        /// <summary>
        /// Prepare drag & drop panes.
        /// </summary>
        private void SetupPanes()
        {
            // Without a metadata provider nothing happens, and the panes keep their previous
            // bounds and images.
            if (mSheetMetadataProvider != null)
            {
                // Reparents the panes into the host first, because the bounds set at the end are
                // given in host coordinates.
                SetParent(mSheetMetadataProvider.ParentApplicationHandle);
                mSheetMetadataProvider.Invalidate();

                Rectangle lWindowRectangle = mSheetMetadataProvider.ActiveWindowRectangle;
                Rectangle lGridRectangle = mSheetMetadataProvider.ActiveGridRectangle;
                Rectangle lDesktopRectangle = mSheetMetadataProvider.DesktopRectangle;

                // The gaps between window and grid on each side give the edge pane sizes. Example:
                // window Left 100 and grid Left 140 give a 40 pixel left pane; window Bottom 700
                // and grid Bottom 680 give a 20 pixel bottom pane.
                Int32 lWidth = lGridRectangle.Left - lWindowRectangle.Left;
                Int32 lHeight = lGridRectangle.Top - lWindowRectangle.Top;
                Int32 lScrollPaneRight = lWindowRectangle.Right - lGridRectangle.Right;
                Int32 lScrollPaneBottom = lWindowRectangle.Bottom - lGridRectangle.Bottom;

                //This block is necessary to enable items to drag when they are not completely (as seen to the user) in the grid.
                //The Active Grid Rectatangle is updated with the values of the desktop border(updated after the scroll) 
                if (lGridRectangle.IntersectsWith(lDesktopRectangle))
                {
                    // The grid is clamped to the desktop. Where a grid side then lies on a desktop
                    // side, that edge pane shrinks to 1 pixel and the grid gives up 1 pixel on
                    // that side to make room for it. Example: grid Left -20 on a desktop starting
                    // at 0 becomes Left 1 with lWidth 1. A grid that does not touch the desktop at
                    // all is left as it was.
                    lGridRectangle.Intersect(lDesktopRectangle);
                    Int32 lOffset = 1;

                    if (lGridRectangle.Left == lDesktopRectangle.Left)
                    {
                        lWidth = lOffset;
                        lGridRectangle.X = lGridRectangle.X + lWidth;
                        lGridRectangle.Width = lGridRectangle.Width - lWidth;
                    }
                    if (lGridRectangle.Top == lDesktopRectangle.Top)
                    {
                        lHeight = lOffset;
                        lGridRectangle.Y = lGridRectangle.Y + lHeight;
                        lGridRectangle.Height = lGridRectangle.Height - lHeight;
                    }
                    if (lGridRectangle.Right == lDesktopRectangle.Right)
                    {
                        lScrollPaneRight = lOffset;
                        lGridRectangle.Width = lGridRectangle.Width - lScrollPaneRight;
                    }
                    if (lGridRectangle.Bottom == lDesktopRectangle.Bottom)
                    {
                        lScrollPaneBottom = lOffset;
                        lGridRectangle.Height = lGridRectangle.Height - lScrollPaneBottom;
                    }
                }

                // Rectangle is a value type, so this is a separate copy of the screen-coordinate
                // grid rectangle, used for the captures.
                Rectangle lAbsoluteRectangle = lGridRectangle;
            
                try
                {
                    mItemPane.Invalidate();
                    // A Bitmap needs a positive size, so an empty or fully clipped grid is not
                    // captured and the previous background image stays.
                    if (lAbsoluteRectangle.Width > 0 && lAbsoluteRectangle.Height > 0)
                    {
                        Bitmap lGridImage = new Bitmap(lAbsoluteRectangle.Width, lAbsoluteRectangle.Height);
                        Graphics lMemoryGraphics1 = Graphics.FromImage(lGridImage);

                        // Copies the screen pixels of the grid into the bitmap. SetupPanes runs
                        // before the panes are shown in Show, and in ScrollPane_DragLeave while
                        // the item pane is hidden.
                        lMemoryGraphics1.CopyFromScreen(lAbsoluteRectangle.X, lAbsoluteRectangle.Y, 0, 0, lGridImage.Size);
                        lMemoryGraphics1.Dispose();

                        if (mShowScreenshots)
                        {
                            // The screenshot becomes the overlay background so the overlay shows
                            // the sheet it covers.
                            mItemPane.BackgroundImage = lGridImage;
                        }
                    }

                    if (mcAllowScrolling)
                    {
                        mLeftScrollPane.Invalidate();
                        mRightScrollPane.Invalidate();
                        mTopScrollPane.Invalidate();
                        mBottomScrollPane.Invalidate();

                        // Each edge image is cut from the screen beside the grid using the gap
                        // sizes computed above. A gap of zero or less makes the Bitmap constructor
                        // throw, and the catch below logs it.
                        if (lAbsoluteRectangle.Width > 0 && lAbsoluteRectangle.Height > 0)
                        {
                            Bitmap lScrollImage;

                            lScrollImage = new Bitmap(lWidth, lAbsoluteRectangle.Height);
                            Graphics memoryGraphics = Graphics.FromImage(lScrollImage);
                            // Left strip: lWidth pixels to the left of the grid, at full grid
                            // height.
                            memoryGraphics.CopyFromScreen(lAbsoluteRectangle.Left - lWidth, lAbsoluteRectangle.Top, 0, 0, lScrollImage.Size);
                            memoryGraphics.Dispose();
                            if (mShowScreenshots)
                            {
                                mLeftScrollPane.BackgroundImage = lScrollImage;
                            }


                            lScrollImage = new Bitmap(lScrollPaneRight, lAbsoluteRectangle.Height);
                            memoryGraphics = Graphics.FromImage(lScrollImage);
                            // Right strip: lScrollPaneRight pixels starting at the grid's right
                            // edge.
                            memoryGraphics.CopyFromScreen(lAbsoluteRectangle.Right, lAbsoluteRectangle.Top, 0, 0, lScrollImage.Size);
                            memoryGraphics.Dispose();
                            if (mShowScreenshots)
                            {
                                mRightScrollPane.BackgroundImage = lScrollImage;
                            }

                            lScrollImage = new Bitmap(lAbsoluteRectangle.Width, lHeight);
                            memoryGraphics = Graphics.FromImage(lScrollImage);
                            // Top strip: lHeight pixels above the grid, at full grid width.
                            memoryGraphics.CopyFromScreen(lAbsoluteRectangle.Left, lAbsoluteRectangle.Top - lHeight, 0, 0, lScrollImage.Size);
                            memoryGraphics.Dispose();
                            if (mShowScreenshots)
                            {
                                mTopScrollPane.BackgroundImage = lScrollImage;
                            }

                            lScrollImage = new Bitmap(lAbsoluteRectangle.Width, lScrollPaneBottom);
                            memoryGraphics = Graphics.FromImage(lScrollImage);
                            // Bottom strip: lScrollPaneBottom pixels starting at the grid's bottom
                            // edge.
                            memoryGraphics.CopyFromScreen(lAbsoluteRectangle.Left, lAbsoluteRectangle.Bottom, 0, 0, lScrollImage.Size);
                            memoryGraphics.Dispose();
                            if (mShowScreenshots)
                            {
                                mBottomScrollPane.BackgroundImage = lScrollImage;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Capture failures are only logged. The positioning below still runs, so the
                    // overlay covers the grid even without a screenshot.
                    CoLogger.Write("Drag&Drop: Exception while capturing screen: ", ex);
                }
                
                //Get parent application position and size
                Rectangle lParentApplicationRectangle = mSheetMetadataProvider.ParentApplicationRectangle;
                //Move to parent application coordinates
                lAbsoluteRectangle.Offset(-lParentApplicationRectangle.Left, -lParentApplicationRectangle.Top);                
                
                // After SetParent the panes are children of the host, so screen rectangles are
                // shifted by the host's screen origin. Example: a grid at screen (300, 200) with
                // the host at (100, 50) is placed at (200, 150).
                lGridRectangle.Offset(-lParentApplicationRectangle.Left, -lParentApplicationRectangle.Top);
                lWindowRectangle.Offset(-lParentApplicationRectangle.Left, -lParentApplicationRectangle.Top);

                // The item pane covers exactly the clamped grid.
                mItemPane.SetBounds(lGridRectangle.Left, lGridRectangle.Top, lGridRectangle.Width, lGridRectangle.Height);
                if (mcAllowScrolling)
                {
                    // The edge panes sit against the four sides of the grid with the gap sizes, so
                    // a desktop-clipped side gets a 1 pixel edge pane.
                    mTopScrollPane.SetBounds(lGridRectangle.Left, lGridRectangle.Top - lHeight, lGridRectangle.Width, lHeight);
                    mLeftScrollPane.SetBounds(lGridRectangle.Left - lWidth, lGridRectangle.Top, lWidth, lGridRectangle.Height);
                    mBottomScrollPane.SetBounds(lGridRectangle.Left, lGridRectangle.Bottom, lGridRectangle.Width, lScrollPaneBottom);
                    mRightScrollPane.SetBounds(lGridRectangle.Right, lGridRectangle.Top, lScrollPaneRight, lGridRectangle.Height);
                }
            }
        }
        #endregion 
        /// <summary>
        /// Handles the Paint event of the CrItemPane control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        void mItemPane_Paint(object sender, PaintEventArgs e)
        {
            // Painting errors are logged, so a failure while painting does not leave the Paint
            // event.
            try 
            {
                System.Drawing.Graphics lGraphics = e.Graphics;
                // The helper rectangle is drawn whenever it is set, whether or not a drag is in
                // progress.
                if (!mHelperRectangle.IsEmpty)
                {
                    using (Pen lPenH = new Pen(Color.Purple, 2))
                    {
                        lGraphics.DrawRectangle(lPenH, mHelperRectangle);
                    }
                }
                // The marker is drawn only while a paste location is chosen, it is not No and a
                // marker rectangle exists. Show and OnDragLeave clear the location to remove the
                // marker.
                if ((mCurrentPasteLocation != null)
                    && (mCurrentPasteLocation.Location != dramevel.ip.bi.pioneer.common.commands.CoePasteLocation.No)
                    && !mMarkerRectangle.IsEmpty)
                {
                    Color lColour = Color.Red;
                    int PEN_WIDTH = 2;
                    // Half the pen width, rounded down, which is 1 for a 2 pixel pen. A pen draws
                    // centred on the outline, so a side lying on the pane's edge would be half cut
                    // off.
                    int lOffset = (int)Math.Floor(PEN_WIDTH/2.0);
                    if (mCurrentPasteLocation.Location == CoePasteLocation.Center)
                    {
                        // For Center, sides touching the pane's edges are pulled inward by that
                        // offset, with one extra pixel on the right and bottom, so the whole frame
                        // stays visible. Example: a marker at X 0 becomes X 1 and loses 1 pixel of
                        // width. These changes are written back into mMarkerRectangle.
                        if (mMarkerRectangle.Left <= lOffset)
                        {
                            mMarkerRectangle.X = mMarkerRectangle.X + lOffset;
                            mMarkerRectangle.Width = mMarkerRectangle.Width - lOffset;
                        }
                        if (mMarkerRectangle.Top <= lOffset)
                        {
                            mMarkerRectangle.Y = mMarkerRectangle.Y + lOffset;
                            mMarkerRectangle.Height = mMarkerRectangle.Height - lOffset;
                        }
                        if (mMarkerRectangle.Right >= mItemPane.Width - lOffset)
                        {
                            mMarkerRectangle.Width = mMarkerRectangle.Width - lOffset - 1;
                        }
                        if (mMarkerRectangle.Bottom >= mItemPane.Height - lOffset)
                        {
                            mMarkerRectangle.Height = mMarkerRectangle.Height - lOffset - 1;
                        }

                        using (Pen lPen = new Pen(lColour, PEN_WIDTH))
                        {
                            lGraphics.DrawRectangle(lPen, mMarkerRectangle);
                        }
                    }

                    if (mCurrentPasteLocation.Location == CoePasteLocation.Right)
                    {
                        // Right and Left draw a vertical bar with end arrows along that side of
                        // the marker; Top and Bottom draw a horizontal bar along the top or bottom
                        // edge.
                        DrawMarker(mMarkerRectangle.Right, mMarkerRectangle.Top, mMarkerRectangle.Height, false, lColour, PEN_WIDTH, lGraphics);
                    }

                    if (mCurrentPasteLocation.Location == CoePasteLocation.Left)
                    {
                        DrawMarker(mMarkerRectangle.Left, mMarkerRectangle.Top, mMarkerRectangle.Height, false, lColour, PEN_WIDTH, lGraphics);
                    }

                    if (mCurrentPasteLocation.Location == CoePasteLocation.Top)
                    {
                        DrawMarker(mMarkerRectangle.Left, mMarkerRectangle.Top, mMarkerRectangle.Width, true, lColour, PEN_WIDTH, lGraphics);
                    }
                    
                    if (mCurrentPasteLocation.Location == CoePasteLocation.Bottom)
                    {
                        DrawMarker(mMarkerRectangle.Left, mMarkerRectangle.Bottom, mMarkerRectangle.Width, true, lColour, PEN_WIDTH, lGraphics);
                    }    
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("Drag&Drop: Exception while painting on DragDropPane: ", ex);
            }
        }

        #region Property
        /// <summary>
        /// Gets the grid metadata provider.
        /// </summary>
        /// <value>
        /// <c>GridMetadataProvider</c>.
        /// </value>
        public ICrSheetMetadataProvider GridMetadataProvider
        {
            get
            {
                return this.mSheetMetadataProvider;
            }
            // Must be set before Show or any drag event. SetupPanes checks it for null, while the
            // drag handlers read it directly.
            set
            {
                 this.mSheetMetadataProvider = value;
            }
        }

        /// <summary>
        /// Set the parent apllication handle to DragDrop pane
        /// </summary>
        /// <param name="iParentapllicationHandle"></param>
        void SetParent(IntPtr iParentapllicationHandle)
        {
            // A zero handle leaves every pane with its current parent.
            if (iParentapllicationHandle != IntPtr.Zero)
            {
                if (mcAllowScrolling)
                {
                    // The edge panes exist only with mcAllowScrolling, so they are reparented only
                    // then.
                    WindowsApi.SetParent(mTopScrollPane.Handle, iParentapllicationHandle);
                    WindowsApi.SetParent(mLeftScrollPane.Handle, iParentapllicationHandle);
                    WindowsApi.SetParent(mBottomScrollPane.Handle, iParentapllicationHandle);
                    WindowsApi.SetParent(mRightScrollPane.Handle, iParentapllicationHandle);
                }
                WindowsApi.SetParent(mItemPane.Handle, iParentapllicationHandle);
            }            
        }

        /// <summary>
        /// Gets the Drag Drop pane.
        /// <remarks>Used in Invalidate().</remarks>
        /// </summary>
        /// <value>
        /// <c>ItemPane</c>.
        /// </value>
        public Form ItemPane
        {
            get
            {
                // Returns the overlay window itself, so callers can invalidate or inspect it
                // directly.
                return mItemPane;
            }
        }

        /// <summary>
        /// Gets or sets the command processor.
        /// </summary>
        /// <value>
        /// <c>CommandProcessor</c>.
        /// </value>
        public CoCommandProcessor CommandProcessor
        {
            get
            {
                return this.mCommandProcessor;
            }
            // Supplies the Drop command, the dragboard and the cursor holder. It must be set
            // before any drag event except DragLeave, which checks it.
            set
            {
                this.mCommandProcessor = value;
            }
        }
        /// <summary>
        /// Gets or sets the helper rectangle. Used to check the dropping behavior.
        /// </summary>
        /// <value>
        /// The helper rectangle.
        /// </value>
        public Rectangle HelperRectangle
        {
            get
            {
                return this.mHelperRectangle;
            }
            // Drawn in purple by mItemPane_Paint, in item pane coordinates, when not empty.
            // Setting it does not invalidate the pane, so it appears on the next paint.
            set
            {
                this.mHelperRectangle = value;
            }
        }
        #endregion property
        #region Public
        /// <summary>
        /// Activates the drag and drop pane.
        /// </summary>
        public void Show()
        {
            try 
            {
                // Recaptures and repositions the panes first, then clears the paste location so
                // that no marker from an earlier drag is painted.
                this.SetupPanes();
                this.mCurrentPasteLocation = null;
                // The windows are shown inside a DefaultWinFormsDpiContextBlock, which is disposed
                // right after these Show calls.
                using (new DefaultWinFormsDpiContextBlock())
                {
                    this.mItemPane.Show();
                    if (mcAllowScrolling)
                    {
                        this.mTopScrollPane.Show();
                        this.mLeftScrollPane.Show();
                        this.mBottomScrollPane.Show();
                        this.mRightScrollPane.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("Drag&Drop: Exception while activating DragDropPane: ", ex);
            }
            
        }

        /// <summary>
        /// Hides the drag and drop pane.
        /// </summary>
        public void Hide()
        {
            try
            {
                // Activation goes back to the host window before the panes are hidden. With a null
                // metadata provider this call throws, the exception is logged, and the panes stay
                // visible.
                WindowsApi.SetActiveWindow(mSheetMetadataProvider.ParentApplicationHandle);

                this.mItemPane.Hide();
                if (mcAllowScrolling)
                {
                    this.mTopScrollPane.Hide();
                    this.mLeftScrollPane.Hide();
                    this.mBottomScrollPane.Hide();
                    this.mRightScrollPane.Hide();
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("Drag&Drop: Exception while hiding DragDropPane: ", ex);
            }
        }
        #region Drag&Drop event handlers
        /// <summary>
        /// Called when a drag enter event occured.
        /// </summary>
        public void OnDragEnter(Object sender, DragEventArgs e)
        {
            try
            {
                
                // Every drag handler brackets its work with CallbackStart and a CallbackEnd in
                // finally, named after the handler, so the pair stays balanced even when the body
                // throws.
                CnSession.Instance.CallbackStart();
                // All effects are offered on entry; OnDragOver narrows them for each cell.
                e.Effect = DragDropEffects.All;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Exception occured during DragEnter.", ex, CoLogger.Severity.Error, null);
                
            }
            finally
            {
                ((CrSession)CnSession.Instance).CallbackEnd("OnDragEnter");
            }
        }

        /// <summary>
        /// Called when a drag drop event occured.
        /// </summary>
        public void OnDragDrop(Object sender, DragEventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                // The drop looks up the cell again from the drop point rather than relying on the
                // last DragOver. The border is shifted by the item pane's Left and Top into the
                // pane's own coordinates, the space that the marker and
                // CalculateActualPasteLocation use.
                mCurrentRectangle = mSheetMetadataProvider.CellBorderAt(e.X, e.Y);
                mCurrentRectangle.Offset(-mItemPane.Left, -mItemPane.Top);

                // Determine view under mouse pointer. If view is a cell check if if it is a pasteable one.
                ICoSelectable lView = mSheetMetadataProvider.ViewAt(e.X, e.Y);
                // Only a view implementing ICoPasteable takes a drop; over any other view the drop
                // has no effect.
                if (lView is ICoPasteable)
                {
                    CoPasteInfo lPasteInfo = new CoPasteInfo();
                    
                    // Obtain the dragged model bundled by the dragboard as the source object.
                    lPasteInfo.SourceContext = mCommandProcessor.CommandManager.Dragboard;

                    // This target view is used for determining the target object. Since we drop on a pasteable we use this directly.
                    List<ICoSelectable> lTargetViews = new List<ICoSelectable>();
                    lTargetViews.Add(mCurrentView);
                    // The target context comes from the provider at the drop point.
                    lPasteInfo.TargetContext = mSheetMetadataProvider.ContextAt(e.X, e.Y);

                    // Check if dropping the dragged model now on target/cell is allowed.
                    CoPasteLocations lPasteLocations = ((ICoPasteable)mCurrentView).PasteAllowed(lPasteInfo);

                    // With a drop area anchor, the target rectangle grows from the single cell to
                    // the anchor range, shifted by the view's offset in the sheet, so the location
                    // split below is measured over the whole drop area.
                    if (lPasteLocations != null && lPasteLocations.DropAreaAnchor != null)
                    {
                        CrRange lPasteRange = (CrRange)lPasteLocations.DropAreaAnchor;
                        // Modify cell and marker rectangles, in case the last cell of a grid is not filled.
                        CrRange lFullRange = new CrRange(lPasteRange.PX, lPasteRange.PY, lPasteRange.QX, lPasteRange.QY);
                        Point lOffset = mSheetMetadataProvider.OffsetOf(mCurrentView);
                        lFullRange.Offset(lOffset.X, lOffset.Y);
                        mCurrentRectangle = mSheetMetadataProvider.CellBorderOf(lFullRange);
                        mCurrentRectangle.Offset(-mItemPane.Left, -mItemPane.Top);
                    }

                    // The pointer is converted to pane coordinates in the same way as the
                    // rectangle before a location is chosen.
                    CoPasteLocation lActualLocation = CalculateActualPasteLocation(e.X - mItemPane.Left, e.Y - mItemPane.Top, mCurrentRectangle, lPasteLocations);
                    if (lActualLocation.Location == CoePasteLocation.No)
                    {
                        mCurrentPasteLocation = lActualLocation;
                    }
                    else
                    {
                        // For a result other than No, the stored location from the allowed set is
                        // used, because it carries Position and DropTarget. Each location that
                        // CalculateActualPasteLocation returns for a combination it handles is a
                        // key of that dictionary.
                        lPasteLocations.Dictionary.TryGetValue(lActualLocation.Location, out mCurrentPasteLocation);
                    }

                    // Nothing is executed when no location applies.
                    if (mCurrentPasteLocation.Location != CoePasteLocation.No)
                    {
                        try
                        {
                            // Create and execute the paste command as it has been prepared.
                            CoCommandPaste lDrop = (CoCommandPaste)mCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.Drop");
                            // PastePosition and PasteTarget both come from the chosen location.
                            lDrop.PastePosition = mCurrentPasteLocation.Position;

                            // in container mode modification is responsibility of the paste command
                            if (mCurrentPasteLocation.DropTarget == null)
                            {
                                // Without a DropTarget on the location, the model object of the
                                // view under the drop point is used if it is ICoModelPasteable;
                                // otherwise the target stays null. The location object itself is
                                // changed, so later reads of it see this target.
                                mCurrentPasteLocation.DropTarget = lView.ModelObject as ICoModelPasteable;
                            }
                            
                            lDrop.PasteTarget = mCurrentPasteLocation.DropTarget;
                            
                            mCommandProcessor.DoExecuteCommand(lDrop);
                        }
                        catch (Exception ex)
                        {
                            // Failures of the paste command itself reach the user through the
                            // messenger and are also stored on the session.
                            CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
                            CnSession.Instance.ExceptionStore = ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while preparing the drop are logged and offered to the exception helper
                // for suppression at Information level. They are stored on the session only when
                // they are not suppressed.
                CoLogger.Write("Exception occured during Drop preparation");
                if (!((CoSession)CnSession.Instance).ExceptionHelper.TrySuppressException(
                    ex,
                    new CoMessengerConfig(CoeMessageType.Nil, ex),
                    CoLogger.Severity.Information,
                    false))
                {
                    CnSession.Instance.ExceptionStore = ex;
                }                
            }
            finally
            {
                ((CrSession)CnSession.Instance).CallbackEnd("OnDragDrop");
            }
        }
        
        private CoPasteLocation CalculateActualPasteLocation(Int32 iX, 
                                                             Int32 iY, 
                                                             Rectangle iTargetRectangle, 
                                                             CoPasteLocations iAllowedPasteLocations)
        {
            // Starts from a default location, which is returned unchanged when no rule below
            // applies.
            CoPasteLocation lActualLocation = new CoPasteLocation();
            
            // The allowed locations become a bit set: Left 1, Right 2, Center 4, Bottom 8, Top 16.
            // iAllowedPasteLocations must not be null, since its Dictionary is read. Example: Top
            // and Center together give 20.
            Int32 directions = 0;

            if (iAllowedPasteLocations.Dictionary.ContainsKey(CoePasteLocation.Left))
            {
                directions |= 1;
            }
            if (iAllowedPasteLocations.Dictionary.ContainsKey(CoePasteLocation.Right))
            {
                directions |= 2;
            }
            if (iAllowedPasteLocations.Dictionary.ContainsKey(CoePasteLocation.Center))
            {
                directions |= 4;
            }
            if (iAllowedPasteLocations.Dictionary.ContainsKey(CoePasteLocation.Bottom))
            {
                directions |= 8;
            }
            if (iAllowedPasteLocations.Dictionary.ContainsKey(CoePasteLocation.Top))
            {
                directions |= 16;
            }

            // With a single allowed location, that location is chosen wherever the pointer is.
            if (directions == 0)
            {
                return lActualLocation; // nothing allowed
            }
            else if (directions == 1)
            { // only left         
                lActualLocation.Location = CoePasteLocation.Left;
                return lActualLocation;
            }
            else if (directions == 2)
            { // only right
                lActualLocation.Location = CoePasteLocation.Right;
                return lActualLocation;
            }
            else if (directions == 4)
            { // only middle
                lActualLocation.Location = CoePasteLocation.Center;
                return lActualLocation;
            }
            else if (directions == 8)
            { // only bottom
                lActualLocation.Location = CoePasteLocation.Bottom;
                return lActualLocation;
            }
            else if (directions == 16)
            { // only top
                lActualLocation.Location = CoePasteLocation.Top;
                return lActualLocation;
            }
            else if (directions == 24)
            { // top, bottom
                // Top and Bottom split at half height. Example: Y 100 and height 20 give a split
                // at 110, so pointer Y 105 gives Top and 110 gives Bottom.
                Int32 lBelowTop = iTargetRectangle.Height / 2;
                if (iY < (iTargetRectangle.Y + lBelowTop))
                {
                    lActualLocation.Location = CoePasteLocation.Top;
                }
                else
                {
                    lActualLocation.Location = CoePasteLocation.Bottom;
                }
                return lActualLocation;
            }
            else if (directions == 3)
            { // left, right
                // Left and Right split at half width, by the same rule on X.
                Int32 lBelowLeft = iTargetRectangle.Width / 2;
                if (iX < (iTargetRectangle.X + lBelowLeft))
                {
                    lActualLocation.Location = CoePasteLocation.Left;
                }
                else
                {
                    lActualLocation.Location = CoePasteLocation.Right;
                }
                return lActualLocation;
            }
            else if (directions == 20)
            { // top, cell
                // Top with Center: the upper third is Top and the rest is Center. Example: Y 0 and
                // height 30 give Top at Y 9 and Center at Y 10.
                Int32 lBelowTop = iTargetRectangle.Height / 3;

                if (iY < (iTargetRectangle.Y + lBelowTop))
                {
                    lActualLocation.Location = CoePasteLocation.Top;
                }
                else
                {
                    lActualLocation.Location = CoePasteLocation.Center;
                }
                return lActualLocation;
            }
            else if (directions == 12)
            {
                // Center with Bottom: the lower third is Bottom. Example: Y 0 and height 30 give
                // Center at Y 19 and Bottom at Y 20.
                Int32 lMiddleBelow2ThirdHeight = iTargetRectangle.Height / 3;

                if (iY < ((iTargetRectangle.Y + iTargetRectangle.Height) - lMiddleBelow2ThirdHeight))
                {
                    lActualLocation.Location = CoePasteLocation.Center;
                }
                else
                {
                    lActualLocation.Location = CoePasteLocation.Bottom;
                }
                return lActualLocation;

            }
            else if (directions == 5)
            { // left and middle
                // Left with Center: the left third is Left and the rest is Center.
                Int32 lMiddleBelow2ThirdWidth = iTargetRectangle.Width / 3;

                if (iX < (iTargetRectangle.X + lMiddleBelow2ThirdWidth))
                {
                    lActualLocation.Location = CoePasteLocation.Left;
                }
                else
                {
                    lActualLocation.Location = CoePasteLocation.Center;
                }
                return lActualLocation;
            }
            else if (directions == 6)
            {
                // Center with Right: the right third is Right and the rest is Center.
                Int32 lMiddleAbove2ThirdWidth = iTargetRectangle.Width / 3;

                if (iX < ((iTargetRectangle.X + iTargetRectangle.Width) - lMiddleAbove2ThirdWidth))
                {
                    lActualLocation.Location = CoePasteLocation.Center;
                }
                else
                {
                    lActualLocation.Location = CoePasteLocation.Right;
                }
                return lActualLocation;

            }
            else if (directions == 7)
            { // left, middle, right
                // All three horizontal locations split the width into thirds. Example: X 0 and
                // width 31 give a third of 10, so X below 10 is Left, below 21 is Center, and 21
                // and up is Right; integer division leaves the extra pixel in the middle band.
                Int32 lMiddleBelow2ThirdWidth = iTargetRectangle.Width / 3;

                if (iX < (iTargetRectangle.X + lMiddleBelow2ThirdWidth))
                {
                    lActualLocation.Location = CoePasteLocation.Left;
                }
                else if (iX < ((iTargetRectangle.X + iTargetRectangle.Width) - lMiddleBelow2ThirdWidth))
                {
                    lActualLocation.Location = CoePasteLocation.Center;
                }
                else
                {
                    lActualLocation.Location = CoePasteLocation.Right;
                }
                return lActualLocation;
            }
            else if (directions == 28)
            { // top, cell, bottom
                // Top, Center and Bottom split the height into thirds, by the same rule as the
                // horizontal case.
                Int32 lThirdHeight = iTargetRectangle.Height / 3;

                if (iY < ((iTargetRectangle.Y + lThirdHeight)))
                {
                    lActualLocation.Location = CoePasteLocation.Top;
                }
                else if (iY < ((iTargetRectangle.Y + iTargetRectangle.Height) - lThirdHeight))
                {
                    lActualLocation.Location = CoePasteLocation.Center;
                }
                else
                {
                    lActualLocation.Location = CoePasteLocation.Bottom;
                }
                return lActualLocation;
            }
            else if (directions == 17)
            { // left, top
                // Left with Top: the edge the pointer is closer to wins, and ties go to Top.
                // Example: 3 pixels from the left and 10 from the top gives Left.
                Int32 lLeft = iX - iTargetRectangle.X;
                Int32 lTop = iY - iTargetRectangle.Y;
                if (lLeft < lTop)
                {
                    lActualLocation.Location = CoePasteLocation.Left;
                }
                else
                {
                    lActualLocation.Location = CoePasteLocation.Top;
                }
                return lActualLocation;
            }
            else if (directions == 18)
            { // right, top
                // Right with Top: the distance from the right edge is compared with the distance
                // from the top, and ties go to Top.
                Int32 lRight = iTargetRectangle.Right - iX;
                Int32 lTop = iY - iTargetRectangle.Y;
                if (lRight < lTop)
                {
                    lActualLocation.Location = CoePasteLocation.Right;
                }
                else
                {
                    lActualLocation.Location = CoePasteLocation.Top;
                }
                return lActualLocation;
            }
            // Other combinations, such as Left with Bottom or all five together, fall through to
            // the default location.
            return lActualLocation;
        }

        /// <summary>
        /// Called when a drag over event occured.
        /// </summary>
        public void OnDragOver(Object sender, DragEventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                Cursor lCursor;
                // Runs on every pointer move. It first finds the cell under the pointer, in item
                // pane coordinates.
                mCurrentRectangle = mSheetMetadataProvider.CellBorderAt(e.X, e.Y);
                mCurrentRectangle.Offset(-mItemPane.Left, -mItemPane.Top);

                // isSameRectangle is true when the cell under the pointer differs from the one
                // seen on the last call.
                Boolean isSameRectangle = !mOldRectangle.Equals(mCurrentRectangle);
                // Only when the cell changes are the view and the allowed locations queried again;
                // between changes, the cached mCurrentView and lAllowedPasteLocations are reused.
                if (isSameRectangle)
                {
                    //In BiDash mode, the service request call to determine the Paste Locations
                    // is quite time consuming. 
                    mCurrentView = mSheetMetadataProvider.ViewAt(e.X, e.Y);
                    // With no view under the cursor, or one that takes no paste, the marker is
                    // cleared in the else branch below. lAllowedPasteLocations keeps its old
                    // value.
                    if (mCurrentView is ICoPasteable)
                    {
                        CoPasteInfo lPasteInfo = new CoPasteInfo();
                        lPasteInfo.SourceContext = mCommandProcessor.CommandManager.Dragboard;
                        List<ICoSelectable> lTargetViews = new List<ICoSelectable>();
                        lTargetViews.Add(mCurrentView);
                        // Unlike OnDragDrop, the target context here is built from the view alone.
                        lPasteInfo.TargetContext = new CrCommandContext(lTargetViews);

                        lAllowedPasteLocations = ((ICoPasteable)mCurrentView).PasteAllowed(lPasteInfo);

                        if (lAllowedPasteLocations != null && lAllowedPasteLocations.DropAreaAnchor != null)
                        {
                            // If the location chosen on the last call has a visualisation anchor,
                            // the target rectangle grows to the drop area anchor, so the location
                            // split covers the whole area. Otherwise the marker is cleared until a
                            // location is chosen below.
                            if (mCurrentPasteLocation != null && mCurrentPasteLocation.DropTargetVisualisationAnchor != null)
                            {
                                CrRange lPasteRange = (CrRange)lAllowedPasteLocations.DropAreaAnchor;
                                // Modify cell and marker rectangles, in case the last cell of a grid is not filled.
                                CrRange lFullRange = new CrRange(lPasteRange.PX, lPasteRange.PY, lPasteRange.QX, lPasteRange.QY);
                                Point lOffset = mSheetMetadataProvider.OffsetOf(mCurrentView);
                                lFullRange.Offset(lOffset.X, lOffset.Y);
                                mCurrentRectangle = mSheetMetadataProvider.CellBorderOf(lFullRange);
                                mCurrentRectangle.Offset(-mItemPane.Left, -mItemPane.Top);
                            }
                            else
                            {
                                mMarkerRectangle = Rectangle.Empty;
                            }
                        }
                    }
                }

                // Determine view under mouse pointer. If view is a cell check if if it is a pasteable one.
                if (mCurrentView is ICoPasteable)
                {
                    // Calculate the relative paste location based on the mouse position
                    CoPasteLocation curPasteLocation = CalculateActualPasteLocation(e.X - mItemPane.Left, e.Y - mItemPane.Top, mCurrentRectangle, lAllowedPasteLocations);
                    // As in OnDragDrop, No is kept as computed, and any other result is replaced
                    // by the allowed location stored under that key.
                    if (curPasteLocation.Location == CoePasteLocation.No)
                    {
                        mCurrentPasteLocation = curPasteLocation;
                    }
                    else
                    {
                        lAllowedPasteLocations.Dictionary.TryGetValue(curPasteLocation.Location, out mCurrentPasteLocation);
                    }

                    // The marker, cursor and effect are refreshed only when the cell changed or
                    // the chosen location differs from the previous call, so small moves inside
                    // one band skip this block.
                    if (isSameRectangle || (mCurrentPasteLocation.Location != mOldPasteLocation.Location))
                    {
                        if (mCurrentPasteLocation != null)
                        {
                            // A location with a visualisation anchor gets a marker over that
                            // range, shifted by the view's offset. One without an anchor gets no
                            // marker, which selects the remove cursor below.
                            if( mCurrentPasteLocation.DropTargetVisualisationAnchor != null)
                            {
                                CrRange lPasteRange = (CrRange)mCurrentPasteLocation.DropTargetVisualisationAnchor;
                                // Modify cell and marker rectangles, in case the last cell of a grid is not filled.
                                CrRange lFullRange = new CrRange(lPasteRange.PX, lPasteRange.PY, lPasteRange.QX, lPasteRange.QY);
                                Point lOffset = mSheetMetadataProvider.OffsetOf(mCurrentView);
                                lFullRange.Offset(lOffset.X, lOffset.Y);
                                mMarkerRectangle = mSheetMetadataProvider.CellBorderOf(lFullRange);
                                mMarkerRectangle.Offset(-mItemPane.Left, -mItemPane.Top);           
                            }
                            else
                            {
                                mMarkerRectangle = Rectangle.Empty;                            
                            }
                            
                        }
                        else
                        {
                            // Without a location the marker falls back to the plain cell
                            // rectangle.
                            mMarkerRectangle = mCurrentRectangle;
                        }

                        mOldPasteLocation = mCurrentPasteLocation;

                        Rectangle lRectangle1 = mOldMarkerRectangle;
                                                
                        // The old and new marker areas are invalidated, each grown by 5 pixels on
                        // every side to cover the pen and the triangles that reach past the
                        // rectangle. Update then paints them at once, so the marker follows the
                        // pointer during the drag.
                        lRectangle1.Inflate(5, 5);
                        mItemPane.Invalidate(lRectangle1); // invalidate marker area

                        lRectangle1 = mMarkerRectangle;
                        lRectangle1.Inflate(5, 5);
                        mItemPane.Invalidate(lRectangle1); // invalidate new marker area

                        mItemPane.Update();

                        // A usable location over a view with a model object offers Copy and Move
                        // with a drag cursor built from an embedded resource, and an empty marker
                        // picks the remove variant. Otherwise the No cursor and no effect are
                        // used.
                        if (mCurrentPasteLocation.Location != CoePasteLocation.No)
                        {
                            if (mCurrentView.ModelObject != null)
                            {
                                if (mMarkerRectangle.IsEmpty)
                                {
                                    lCursor = new Cursor(new MemoryStream(BiControls.Properties.Resources.CharDrag_remove));
                                }
                                else
                                {
                                    //Default - Drag And Drop Arrows Cursor
                                    lCursor = new Cursor(new MemoryStream(BiControls.Properties.Resources.CharDrag));
                                }
                                e.Effect = DragDropEffects.Copy | DragDropEffects.Move;
                            }
                            else
                            {
                                lCursor = Cursors.No;
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else
                        {
                            lCursor = Cursors.No;
                            e.Effect = DragDropEffects.None;
                        }

                        // The cursor is handed to the command manager rather than to the pane;
                        // OnGiveFeedback passes the same command processor on.
                        mCommandProcessor.CommandManager.CurrentCursor = lCursor;
                    }
                }
                else
                {
                    // Over a view that takes no paste, the previous location is reset to No, so
                    // moving back onto a pasteable cell counts as a change. The old marker area is
                    // erased once, when the cell changes.
                    mOldPasteLocation.Location = CoePasteLocation.No;
                    if (isSameRectangle)
                    {
                        Rectangle lRectangle = mOldMarkerRectangle;
                        lRectangle.Inflate(5, 5);
                        mItemPane.Invalidate(lRectangle); // invalidate marker area
                        mItemPane.Update();
                    }

                    mCommandProcessor.CommandManager.CurrentCursor = null;
                    e.Effect = DragDropEffects.None;
                }

                // The old rectangle advances only on a change of cell, while the old marker is
                // updated on every call, so the next call erases whatever was drawn now.
                if (isSameRectangle)
                {
                    mOldRectangle = mCurrentRectangle;
                }
                mOldMarkerRectangle = mMarkerRectangle;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Exception occured during DragOver.", ex, CoLogger.Severity.Error, null);
            }
            finally
            {
                ((CrSession)CnSession.Instance).CallbackEnd("OnDragOver");
            }
        }

        /// <summary>
        /// Called when a drag leave event occured.
        /// </summary>
        public void OnDragLeave(Object sender, EventArgs e)
        {
            try 
            {
                CnSession.Instance.CallbackStart();
                
                // Delete Cursor
                if (mCommandProcessor != null && mCommandProcessor.CommandManager != null)
                {
                    // The null checks let DragLeave run even without a command processor or
                    // command manager.
                    mCommandProcessor.CommandManager.CurrentCursor = null;
                }

                // Delete Marker
                this.mCurrentPasteLocation = null;

                // With the location set to null, mItemPane_Paint skips the marker; the full
                // invalidate and Update erase it right away.
                mItemPane.Invalidate();
                mItemPane.Update();
            }
            catch (Exception ex)
            {
                CoLogger.Write("Exception occured during DragLeave.", ex, CoLogger.Severity.Error, null);
                
            }
            finally
            {
                ((CrSession)CnSession.Instance).CallbackEnd("OnDragLeave");
            }
        }

        /// <summary>
        /// Called when a give feedback event occured.
        /// </summary>
        public void OnGiveFeedback(Object sender, GiveFeedbackEventArgs e)
        {
            // Delegates to CnDragDropFeedbackHandler with the command processor, whose command
            // manager holds the cursor chosen in OnDragOver.
            CnDragDropFeedbackHandler.OnGiveFeedback(sender, e, this.mCommandProcessor);
        }
        #endregion
        #endregion

    }
}
