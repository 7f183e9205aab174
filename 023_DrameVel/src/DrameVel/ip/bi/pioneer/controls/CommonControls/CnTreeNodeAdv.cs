/*
 * Supplies a tree node and a sub-item for Syncfusion's multi-column tree view that carry search
 * terms to highlight. CnTreeNodeAdv deep-copies itself, including child nodes, sub-items and
 * cloneable tags, so cloned trees keep its extra properties. CnTreeNodeAdvSubItem paints itself:
 * Draw records its bounds from the passed position and column width. It then draws the border, a
 * selection-aware background, left images, text with yellow rectangles under matching search
 * terms, and right images. Each step returns the x where the next one starts, and in mirrored
 * trees that x moves leftward from the right edge.
 */
using dramevel.ip.bi.pioneer.core.selector;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System;
using System.Collections.Generic;
using SyncTreeNodeAdv = Syncfusion.Windows.Forms.Tools.TreeNodeAdv;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnTreeNodeAdv : TreeNodeAdv
    {
        private List<CrSelectorSearchTerm> _highlightText;

        public List<CrSelectorSearchTerm> HighlightText
        {
            get { return _highlightText; }
            // Stores a copy of the list, so later changes to the caller's list do not alter the
            // node; the search-term objects themselves are shared.
            set { _highlightText = value != null ? new List<CrSelectorSearchTerm>(value) : null; }
        }

        public bool SkipSorting
        {
            get;
            set;
        }

        /// <summary>
        /// Copy constructor used by Clone: it copies layout, images, styles, bounds and state from
        /// iNode, clones its sub-items, primitives and children, and keeps CustomControl as the
        /// same reference.
        /// </summary>
        public CnTreeNodeAdv(CnTreeNodeAdv iNode)
            : base(iNode.Text)
        {
            LeftStateImagePadding = iNode.LeftStateImagePadding;
            RightStateImagePadding = iNode.RightStateImagePadding;
            LeftImagePadding = iNode.LeftImagePadding;
            RightImagePadding = iNode.RightImagePadding;
            ExpandImageIndex = iNode.ExpandImageIndex;
            CollapseImageIndex = iNode.CollapseImageIndex;
            // Override copies the source's style values onto this node's own style object.
            NodeStyle.ModifyStyle(iNode.NodeStyle, Syncfusion.Styles.StyleModifyType.Override);
            ChildStyle.ModifyStyle(iNode.ChildStyle, Syncfusion.Styles.StyleModifyType.Override);
            SetBounds(iNode.Bounds);
            if (iNode.HasSubItems)
                SetSubItems(iNode.SubItems.Clone());
            if (iNode.HasPrimitives)
                SetPrimitives(iNode.Primitives.Clone());
            CustomControl = iNode.CustomControl;
            Expanded = iNode.Expanded;
            ShowPlusOnExpand = iNode.ShowPlusOnExpand;
            if (iNode.HasNodes)
            {
                // Clears first so the node holds only the copies added below.
                Nodes.Clear();
                for (int i = 0, count = iNode.Nodes.Count; i < count; i++)
                {
                    // Each child's own Clone is used, so CnTreeNodeAdv children recurse through
                    // this constructor and copy their whole subtree.
                    Nodes.Add(iNode.Nodes[i].Clone());
                }
            }
            // Tags that do not implement ICloneable are not copied, which leaves the new node's
            // Tag at its default.
            ICloneable clonable = iNode.Tag as ICloneable;
            if (clonable != null)
                Tag = clonable.Clone();
            // Goes through the setter, so the copy gets its own list.
            HighlightText = iNode.HighlightText;
            SkipSorting = iNode.SkipSorting;
        }

        public override object Clone()
        {
            // Returning this subclass keeps HighlightText and SkipSorting on every cloned node.
            return new CnTreeNodeAdv(this);
        }

        public CnTreeNodeAdv(string iText) : base(iText)
        {
            
        }
    }

    public class CnTreeNodeAdvSubItem : TreeNodeAdvSubItem
    {
        #region Fields

        private List<CrSelectorSearchTerm> mHighlightText;
        /// <summary>
        /// Rectangle computed in the last Draw call; BackgroundBounds and every drawing step read
        /// it through Bounds2.
        /// </summary>
        private System.Drawing.Rectangle m_rcBounds;

        public CnTreeNodeAdvSubItem(string text)
            : base(text)
        {
        }
        #endregion

        #region Internal Properties

        public List<CrSelectorSearchTerm> HighlightText
        {
            get { return mHighlightText; }
            set
            {
                if (value != null)
                {
                    mHighlightText = new List<CrSelectorSearchTerm>(value);
                }
                else
                {
                    mHighlightText = null;
                }

            }
        }

        /// <summary>
        /// Gets the value of IsMirrored property.
        /// </summary>
        private bool IsMirrored
        {
            // A sub-item that is not attached to a tree view is treated as left-to-right.
            get { return TreeView != null && TreeView.IsMirrored; }
        }

        /// <summary>
        /// Gets the value that has to be added to border bounds padding.
        /// </summary>
        private int BorderPadding
        {
            get
            {
                if (BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
                {
                    return -2;
                }

                if (BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
                {
                    return -1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the column of the subitem.
        /// </summary>
        internal TreeColumnAdv Column
        {
            get
            {
                // The column is found by the sub-item's position in its node's SubItems, so
                // sub-item i draws with the width of column i.
                int nHeaderIndex = Index;
                if (nHeaderIndex >= 0 && TreeView != null)
                    return TreeView.Columns[nHeaderIndex];

                return null;
            }
        }

        /// <summary>
        /// Gets the width of this subitem.
        /// </summary>
        internal int Width
        {
            get
            {
                if (Column != null)
                    return Column.Width;

                // Without a column the width is 0, which gives an empty drawing rectangle.
                return 0;
            }
        }

        /// <summary>
        /// Gets the height of this subitem.
        /// </summary>
        internal int Height
        {
            get
            {
                if (TreeNode != null)
                    return TreeNode.Height;

                return 0;
            }
        }

        /// <summary>
        /// Gets the index of this subitem.
        /// </summary>
        internal int Index
        {
            get
            {
                if (TreeNode != null)
                    return TreeNode.SubItems.IndexOf(this);

                // -1 when the sub-item is detached; IndexOf also yields -1 if the node's SubItems
                // does not hold this instance.
                return -1;
            }
        }

        #endregion

        #region Draw
        /// <summary>
        /// Draws this subitem here for extended look of the CEETreeView.
        /// </summary>
        /// <param name="g">DeviceContext for drawing.</param>
        /// <param name="x">X position, where this subitem must draw.</param>
        /// <param name="y">Y position, where this subitem must draw.</param>
        /// <param name="mouseDownNode">mouseDownNode instance.</param>
        /// <param name="selectionBounds">To compute fullrow selection.</param>
        public override void Draw(
            System.Drawing.Graphics g, int x, int y, TreeNodeAdv mouseDownNode, System.Drawing.Rectangle selectionBounds)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }

            // Bounds2 must be set first, because BackgroundBounds, and so every drawing method
            // below, derives from it.
            m_rcBounds = new System.Drawing.Rectangle(x, y, Width, Height);

            Syncfusion.Windows.Forms.ControlDrawing.DrawBorderInternal(
                g, Bounds2, BorderStyle, Border3DStyle, BorderSingle, BorderColor, BorderSides, true);

            System.Drawing.Rectangle rect = BackgroundBounds;
            // The saved clip is restored after painting, so later drawing on g is not limited to
            // this sub-item.
            System.Drawing.Region oldClip = g.Clip;
            using (System.Drawing.Region region = new System.Drawing.Region(rect))
            {
                // Intersecting with the existing clip keeps painting inside both the caller's clip
                // and this sub-item's inner bounds.
                region.Intersect(oldClip);
                g.Clip = region;
                // The background is filled over selectionBounds, the full row area, but the clip
                // limits the fill to this sub-item.
                bool selected = DrawBackGround(g, selectionBounds, mouseDownNode);
                // Mirrored drawing starts at the right edge, and each step then moves x leftward.
                int localX = IsMirrored ? rect.Right : rect.Left;
                // Order matters: each call returns the x where the next element starts.
                localX = DrawLeftImages(g, localX);
                localX = DrawSubItemText(g, localX, selected);
                localX = DrawRightImages(g, localX);
            }

            g.Clip = oldClip;
        }

        #endregion
        #region Private Members

        /// <summary>
        /// Draws the background of this subitem by painting the brush over the corresponding bounds.
        /// </summary>
        /// <param name="g">DeviceContext for drawing.</param>
        /// <param name="bounds">Bounds of this subitem.</param>
        /// /// <param name="mouseDownNode">mouseDownNode instance.</param>
        private bool DrawBackGround(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, TreeNodeAdv mouseDownNode)
        {
            // Starts from the sub-item's own Background; only the full-row branch below can
            // replace it.
            Syncfusion.Drawing.BrushInfo background = Background;
            // selected follows whether the owning node is among the tree's selected nodes.
            bool selected = TreeNode != null && TreeView.SelectedNodes.Contains(TreeNode);

            // Only full-row selection changes the background; otherwise the sub-item keeps its own
            // Background and the raw membership flag is returned.
            if (TreeView.FullRowSelect)
            {
                if (selected)
                {
                    // During a mouse-down on a node outside the selection, the row is drawn as
                    // unselected.
                    if (mouseDownNode == null || TreeView.SelectedNodes.Contains(mouseDownNode))
                    {
                        // Focused trees use the active selection brush. Unfocused trees use the
                        // inactive brush unless HideSelection is set; in that case the normal
                        // background stays while selected remains true.
                        if (TreeView.Focused)
                            background = TreeView.SelectedNodeBackground.Clone();
                        else if (!TreeView.HideSelection)
                            background = TreeView.InactiveSelectedNodeBackground.Clone();
                    }
                    else
                    {
                        selected = false;
                    }
                }
                else
                {
                    selected = false;
                }
            }

            Syncfusion.Drawing.BrushPaint.FillRectangle(g, bounds, background);

            return selected;
        }

        /// <summary>
        /// Method that draws the RightImageIndices at the bounds of this subitem.
        /// </summary>
        /// <param name="g">Graphics instance to draw images.</param>
        /// <param name="startX">that specifies the point at which the image should be drawn at.</param>
        /// <returns></returns>
        private int DrawRightImages(System.Drawing.Graphics g, int startX)
        {
            bool mirrored = IsMirrored;
            // padWidth turns RightImagePadding into a move away from the previous element in
            // either direction.
            int padWidth = mirrored ? -1 : 1;
            System.Drawing.Rectangle cachedRect = BackgroundBounds;
            startX += padWidth * RightImagePadding;
            // An explicit RightImage takes precedence over RightImageIndices.
            if (RightImage != null)
            {
                System.Drawing.Size imageSize = RightImage.Size;
                System.Drawing.Rectangle srcRect = new System.Drawing.Rectangle(
                    System.Drawing.Point.Empty, imageSize);
                // When mirrored, x is moved left before drawing so the image occupies the span
                // ending at the old x.
                if (mirrored)
                    startX -= imageSize.Width;
                // The image keeps its native width but is stretched or squeezed to the row height,
                // because the destination height is the background height.
                System.Drawing.Rectangle dest = new System.Drawing.Rectangle(
                    startX, cachedRect.Top, imageSize.Width, cachedRect.Height);
                g.DrawImage(RightImage, dest, srcRect, System.Drawing.GraphicsUnit.Pixel);
                if (!mirrored)
                    startX += imageSize.Width;
            }
            else if (RightImageIndices != null && RightImageIndices.Length > 0)
            {
                if (TreeView != null && TreeView.RightImageList != null)
                {
                    System.Windows.Forms.ImageList imageList = TreeView.RightImageList;
                    if (imageList.Images.Count > 0)
                    {
                        // Images are drawn as squares no taller than the row: a 16-pixel list in a
                        // 14-pixel row gives 14-pixel squares.
                        int imageSize = Math.Min(imageList.ImageSize.Width, cachedRect.Height);
                        foreach (int imageIndex in RightImageIndices)
                        {
                            if (mirrored)
                                startX -= imageSize;
                            // Out-of-range indices draw nothing but still advance x, leaving a
                            // gap; three indices in the 14-pixel case move x by 42.
                            if (imageIndex >= 0 && imageIndex < imageList.Images.Count)
                                g.DrawImage(imageList.Images[imageIndex], startX, cachedRect.Top, imageSize, imageSize);
                            if (!mirrored)
                                startX += imageSize;
                        }
                    }
                }
            }
            return startX;
        }

        /// <summary>
        /// Method that draws the LeferImageIndices at the bounds of this subitem.
        /// </summary>
        /// <param name="g">Graphics instance to draw images.</param>
        /// <param name="startX">that specifies the point at which the image should be drawn at.</param>
        /// <returns></returns>
        private int DrawLeftImages(System.Drawing.Graphics g, int startX)
        {
            bool mirrored = IsMirrored;
            int padWidth = (IsMirrored) ? -1 : 1;
            System.Drawing.Rectangle cachedRect = BackgroundBounds;
            // Works like DrawRightImages, but uses LeftImage, LeftImageIndices, LeftImagePadding
            // and the tree's LeftImageList.
            startX += padWidth * LeftImagePadding;

            if (LeftImage != null)
            {
                System.Drawing.Size imageSize = LeftImage.Size;
                System.Drawing.Rectangle srcRect = new System.Drawing.Rectangle(System.Drawing.Point.Empty, imageSize);
                if (mirrored)
                    startX -= imageSize.Width;
                System.Drawing.Rectangle dest = new System.Drawing.Rectangle(startX, cachedRect.Top, imageSize.Width, cachedRect.Height);
                g.DrawImage(LeftImage, dest, srcRect, System.Drawing.GraphicsUnit.Pixel);

                if (!mirrored)
                    startX += imageSize.Width;
            }
            else if (LeftImageIndices != null && LeftImageIndices.Length > 0)
            {
                if (TreeView != null && TreeView.LeftImageList != null)
                {
                    System.Windows.Forms.ImageList imageList = TreeView.LeftImageList;
                    if (imageList.Images.Count > 0)
                    {
                        int imageSize = Math.Min(imageList.ImageSize.Width, cachedRect.Height);
                        foreach (int imageIndex in LeftImageIndices)
                        {
                            if (mirrored)
                                startX -= imageSize;
                            if (imageIndex >= 0 && imageIndex < imageList.Images.Count)
                                g.DrawImage(imageList.Images[imageIndex], startX, cachedRect.Top, imageSize, imageSize);
                            if (!mirrored)
                                startX += imageSize;
                        }
                    }
                }
            }
            return startX;
        }

        /// <summary>
        /// Returns the x that DrawLeftImages would reach, without drawing anything. Unlike that
        /// method, list images advance by the full image-list width instead of being capped at the
        /// row height.
        /// </summary>
        private int DrawLeftImages2(System.Drawing.Graphics g, int startX)
        {
            bool mirrored = IsMirrored;
            int padWidth = (IsMirrored) ? -1 : 1;
            startX += padWidth * LeftImagePadding;

            if (LeftImage != null)
            {
                System.Drawing.Size imageSize = LeftImage.Size;
                if (mirrored)
                    startX -= imageSize.Width;
                if (!mirrored)
                    startX += imageSize.Width;
            }
            else if (LeftImageIndices != null && LeftImageIndices.Length > 0)
            {
                if (TreeView != null && TreeView.LeftImageList != null)
                {
                    System.Windows.Forms.ImageList imageList = TreeView.LeftImageList;
                    if (imageList.Images.Count > 0)
                    {
                        int imageSize = imageList.ImageSize.Width;
                        foreach (int imageIndex in LeftImageIndices)
                        {
                            if (mirrored)
                                startX -= imageSize;
                            if (!mirrored)
                                startX += imageSize;
                        }
                    }
                }
            }
            return startX;
        }

        /// <summary>
        /// Negative values shrink the rectangle in BackgroundBounds, leaving room for the border
        /// drawn on Bounds2.
        /// </summary>
        private int BorderPadding2
        {
            get
            {
                if (BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
                {
                    return -2;
                }

                if (BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
                {
                    return -1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the bounds in which this subitem should be drawn and hot spots should be handled.
        /// </summary>
        private System.Drawing.Rectangle BackgroundBounds
        {
            get
            {
                int padding = BorderPadding2;

                // For example, Bounds2 (0, 0, 100, 20) with a Fixed3D border becomes (2, 2, 96,
                // 16); with no border it is unchanged.
                System.Drawing.Rectangle backgroundBounds = System.Drawing.Rectangle.Inflate(Bounds2, padding, padding);

                return backgroundBounds;
            }
        }

        /// <summary>
        /// The new bounds of this subitem that used for new look of the drawing of the CEETreeView.
        /// </summary>
        internal System.Drawing.Rectangle Bounds2
        {
            get { return m_rcBounds; }
            set { m_rcBounds = value; }
        }

        /// <summary>
        /// Draws the text of this subitem.
        /// </summary>
        /// <param name="g">DeviceContext for drawing.</param>
        /// <param name="startX">X position where the text must draw.</param>
        /// <param name="selected">true: If this subitem is selected.</param>
        private int DrawSubItemText(System.Drawing.Graphics g, int startX, bool selected)
        {
            bool mirrored = IsMirrored;
            // Both the brush and the cloned format are disposed when drawing ends.
            using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(GetForeColor(selected)))
            using (System.Drawing.StringFormat sf = (System.Drawing.StringFormat)System.Drawing.StringFormat.
                GenericTypographic.Clone())
            {
                // LineLimit shows only whole lines, and EllipsisWord trims overflowing text at a
                // word boundary with an ellipsis.
                sf.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;
                sf.LineAlignment = LineAlignment;
                sf.Alignment = Alignment;
                sf.Trimming = System.Drawing.StringTrimming.EllipsisWord;
                if (mirrored)
                {
                    sf.FormatFlags |= System.Drawing.StringFormatFlags.DirectionRightToLeft;
                }
                // The measured size is used only to advance x after the text, not to size the text
                // rectangle.
                System.Drawing.Size width = Syncfusion.Windows.Forms.ControlDrawing.MeasureDisplayStringSize(
                    g, Text, Font, mirrored);
                System.Drawing.Rectangle backgroundRect = BackgroundBounds;
                // Mirrored text gets the full background width to the left of the current x.
                if (mirrored)
                    startX -= backgroundRect.Width;
                // Highlights are filled before DrawString, so the text paints over the yellow
                // rectangles.
                ApplyHighlighting(g, startX, selected);

                System.Drawing.Rectangle textRect = new System.Drawing.Rectangle(
                    startX, backgroundRect.Top, backgroundRect.Width, backgroundRect.Height);

                g.DrawString(Text, Font, sb, textRect, sf);
                // Left-to-right drawing advances by the measured text width; mirrored drawing
                // leaves x at the text rectangle's left edge.
                if (!mirrored)
                    startX += width.Width;
            }
            return startX;
        }

        private void ApplyHighlighting(System.Drawing.Graphics g, int startX, bool selected)
        {
            // Every search term with a non-empty Pattern is applied in turn, and the highlights of
            // several terms can overlap.
            if (HighlightText != null)
            {
                foreach (CrSelectorSearchTerm searchTerm in HighlightText)
                {
                    if (!string.IsNullOrEmpty(searchTerm.Pattern))
                    {
                        // Highlight a node if it fully equals the pattern
                        // Example:
                        //      Pattern: "test", Node.Text: "test"
                        if (searchTerm.IsExactMatch)
                        {
                            // Exact matching ignores case under invariant rules and highlights the
                            // whole text.
                            if (string.Equals(Text, searchTerm.Pattern, StringComparison.InvariantCultureIgnoreCase))
                            {
                                Highlight(0, Text.Length, g, startX, selected);
                            }
                        }
                        else
                        {
                            // Highlight a node if text starts with pattern
                            // Example:
                            //      Pattern: "test", Node.Text: "test123"
                            if (searchTerm.StartsWith != null && Text.StartsWith(searchTerm.StartsWith, true, System.Globalization.CultureInfo.CurrentCulture))
                            {
                                // Prefix matching ignores case under the current culture, and the
                                // highlighted length is the prefix's length.
                                Highlight(0, searchTerm.StartsWith.Length, g, startX, selected);
                            }

                            // Highlight a node if text ends with pattern
                            // Example:
                            //      Pattern: "test", Node.Text: "123test"
                            if (searchTerm.EndsWith != null && Text.EndsWith(searchTerm.EndsWith, true, System.Globalization.CultureInfo.CurrentCulture))
                            {
                                // For Text "123test" and EndsWith "test", the highlight starts at
                                // 7 - 4 = 3 and has length 4.
                                Highlight(Text.Length - searchTerm.EndsWith.Length, searchTerm.EndsWith.Length, g, startX, selected);
                            }

                            // Highlight a node if text contains patterns
                            // Example:
                            //    Pattern: "*asd* *xy*", Node.Text: "asdf"
                            //      -> Contains("asd"), NOT Contains("xy")
                            foreach (string lookup in searchTerm.Contains)
                            {
                                //check if lookup contains pattern
                                string lookupCriteria = lookup.ToLower(System.Globalization.CultureInfo.CurrentCulture);
                                // Both sides are lowercased with the current culture and then
                                // searched ordinally, which gives a case-insensitive search.
                                string nodeText = Text.ToLower(System.Globalization.CultureInfo.CurrentCulture);
                                int highlightStart = nodeText.IndexOf(lookupCriteria, StringComparison.Ordinal);
                                while (highlightStart > -1)
                                {
                                    Highlight(highlightStart, lookup.Length, g, startX, selected);
                                    // Restarting one character after the previous hit finds
                                    // overlapping occurrences: lookup "aa" in "aaaa" highlights at
                                    // 0, 1 and 2.
                                    highlightStart = nodeText.IndexOf(lookupCriteria, highlightStart + 1, StringComparison.Ordinal);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void Highlight(int iHighlightStart, int iLength, System.Drawing.Graphics g, int startX, bool selected)
        {
            // Requests with zero length or a negative start draw nothing.
            if (iHighlightStart >= 0 && iLength > 0)
            {
                System.Drawing.Rectangle backgroundRect = BackgroundBounds;
                string highlight = Text.Substring(iHighlightStart, iLength);
                string text = Text.Substring(0, iHighlightStart);
                int x = 0;
                int width = 0;
                // Spaces in the prefix are swapped for hyphens before measuring, because the
                // default StringFormat omits trailing spaces from measured ranges. "abc " is
                // measured as "abc-", so the highlight lands after the space.
                text = text.Replace(" ", "-");

                // Calculate x of the highlighting according to string length
                if (iHighlightStart > 0)
                {
                    System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat();
                    strFormat.Trimming = System.Drawing.StringTrimming.None;
                    strFormat.SetMeasurableCharacterRanges(new System.Drawing.CharacterRange[] { new System.Drawing.CharacterRange(0, text.Length) });
                    // The prefix width, measured in a 1000 by 1000 layout box, becomes the
                    // highlight's offset from startX.
                    System.Drawing.RectangleF rect = g.MeasureCharacterRanges(text, Font, new System.Drawing.Rectangle(0, 0, 1000, 1000), strFormat)[0].GetBounds(g);
                    x = (int)rect.Width;
                }

                // Calculate width of the highlighting according to string length
                {
                    System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat();
                    strFormat.SetMeasurableCharacterRanges(new System.Drawing.CharacterRange[] { new System.Drawing.CharacterRange(0, highlight.Length) });
                    // The width is the measured width of the highlighted substring itself, e.g.
                    // "def" in "abc def", after an offset measured from "abc-".
                    System.Drawing.RectangleF rect = g.MeasureCharacterRanges(highlight, Font, new System.Drawing.Rectangle(0, 0, 1000, 1000), strFormat)[0].GetBounds(g);
                    width = (int)rect.Width;
                }

                // Calculate position and size of the highlighting rectangle
                int y = backgroundRect.Top;
                // The highlight always covers the full inner height of the sub-item.
                int height = backgroundRect.Height;
                // Adding startX turns the measured offset into an absolute x position.
                x += startX;

                // Only fill when node is not selected
                if (!selected)
                {
                    // Selected rows get no yellow fill, so their selection background stays
                    // visible.
                    using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow))
                    {
                        g.FillRectangle(b, x, y, width, height);
                    }
                }
            }
        }
        #endregion
    }
}
