using System.Drawing;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.utils.gridgeometry {

    /// <summary>
    /// functions to determine the geometry of the expand or collapse element. But it does not allow different fonts in the same cell!
    /// </summary>
    internal class EaHierarchyExpanderGeometry {

        internal static Rectangle GetExpanderRectangle(IRange cell, Rectangle cellRectangle, string prefix, double zoom, Font standardFont, Graphics g) {
            // Line breaks are normalised to LF before measuring.
            string cellText = (string)cell.Text;
            if (cellText.Contains("\r\n")) {
                cellText = cellText.Replace("\r\n", "\n");
            }
            // Sizes are converted back to 100% zoom, because fonts are measured at their nominal
            // size.
            int width = System.Convert.ToInt32(cellRectangle.Width / zoom);
            int height = System.Convert.ToInt32(cellRectangle.Height / zoom);
            int indentLevel = cell.IndentLevel;

            // calculate how much place is needed for indenting
            CharacterRange[] rangeIndent = { new CharacterRange(0, "   ".Length - 1) };
            RectangleF layoutRectIndent = new RectangleF(0, 0, (float)width, (float)height);
            StringFormat format = new StringFormat();
            format.SetMeasurableCharacterRanges(rangeIndent);
            RectangleF charIndentRect = g.MeasureCharacterRanges("   ", standardFont, layoutRectIndent, format)[0].GetBounds(g);
            float widthIndent = charIndentRect.Width * indentLevel;

            // calculate the bounding rectangle for the string characters that have the color of a mouse over expandable
            CharacterRange[] ranges = { new CharacterRange(0, prefix.Length) };
            // Indentation is subtracted from the layout width so that wrapping and alignment match
            // the cell.
            RectangleF setRect = new RectangleF(0, 0, width - widthIndent, height);
            StringFormat myStringFormat = GetStringFormatFromCell(cell);
            myStringFormat.SetMeasurableCharacterRanges(ranges);
            Region[] stringRegions = null;
            // The cell font is disposed straight after measuring; only the regions are kept.
            using (Font usedFont = GetFontFromCell(cell)) {
                stringRegions = g.MeasureCharacterRanges(cellText, usedFont, setRect, myStringFormat);
            }
            RectangleF rectF = stringRegions[0].GetBounds(g);

            // enlarge the rectangle a little bit so the pointer needs not to be extremly precise
            rectF.Inflate(new Size(5, 5));

            // if the text is left-aligned, the bounding rectangle must be moved right to handle the indentation
            if (cell.HorizontalAlignment == EaXlHAlign.xlHAlignLeft) {
                rectF.Offset(widthIndent, 0);
            }

            //calculate the rectangle in screen pixels
            width = System.Convert.ToInt32(rectF.Width * zoom);
            height = System.Convert.ToInt32(rectF.Height * zoom);
            int left = cellRectangle.Left + System.Convert.ToInt32(rectF.Left * zoom);
            int top = cellRectangle.Top + System.Convert.ToInt32(rectF.Top * zoom);

            return new Rectangle(left, top, width, height);
        }

        /// <summary>
        /// Bold and italic are the only styles carried over; the caller must dispose the returned
        /// font.
        /// </summary>
        internal static Font GetFontFromCell(IRange cell) {
            IFont cFont = cell.Font;
            string fname = (string)cFont.Name;
            float fsize = System.Convert.ToSingle((double)cFont.Size);
            FontStyle fstyle = FontStyle.Regular;
            if ((bool)cFont.Bold) {
                fstyle |= FontStyle.Bold;
            }
            if ((bool)cFont.Italic) {
                fstyle |= FontStyle.Italic;
            }
            Font cellFont = new Font(fname, fsize, fstyle);

            return cellFont;
        }

        internal static StringFormat GetStringFormatFromCell(IRange cell) {
            StringFormat result = new StringFormat();

            switch (cell.VerticalAlignment) {
                case EaXlVAlign.xlVAlignTop:
                    result.LineAlignment = StringAlignment.Near;
                    break;
                case EaXlVAlign.xlVAlignCenter:
                    result.LineAlignment = StringAlignment.Center;
                    break;
                case EaXlVAlign.xlVAlignBottom:
                    result.LineAlignment = StringAlignment.Far;
                    break;
            }

            // Alignments not listed here, such as general, keep the default Near alignment.
            switch (cell.HorizontalAlignment) {
                case EaXlHAlign.xlHAlignLeft:
                    result.Alignment = StringAlignment.Near;
                    break;
                case EaXlHAlign.xlHalignCenter:
                case EaXlHAlign.xlHAlignCenterAcrossSelection:
                    result.Alignment = StringAlignment.Center;
                    break;
                case EaXlHAlign.xlHalignRight:
                    result.Alignment = StringAlignment.Far;
                    break;
            }

            //wordwrap
            if (!cell.WrapText) {
                result.FormatFlags = (StringFormatFlags.NoWrap);
            }

            return result;
        }
    }
}
