// Stand-in of the outside control library: drawing helpers of its controls.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public static class ControlDrawing
    {
        /// <summary>Draws the border of the given style on the given sides of the bounds.</summary>
        public static void DrawBorderInternal(Graphics g, Rectangle bounds, BorderStyle borderStyle, Border3DStyle border3DStyle, ButtonBorderStyle borderSingle, Color borderColor, Border3DSide sides, bool drawBorder)
        {
            if (!drawBorder || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            if (borderStyle == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(g, bounds, border3DStyle, sides);
            else if (borderStyle == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(g, bounds,
                    borderColor, (sides & Border3DSide.Left) != 0 ? 1 : 0, borderSingle,
                    borderColor, (sides & Border3DSide.Top) != 0 ? 1 : 0, borderSingle,
                    borderColor, (sides & Border3DSide.Right) != 0 ? 1 : 0, borderSingle,
                    borderColor, (sides & Border3DSide.Bottom) != 0 ? 1 : 0, borderSingle);
        }

        /// <summary>The size of the text as it is drawn.</summary>
        public static Size MeasureDisplayStringSize(Graphics g, string text, Font font, bool rightToLeft)
        {
            using (StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone())
            {
                if (rightToLeft)
                    format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                SizeF size = g.MeasureString(text ?? "", font, new PointF(0, 0), format);
                return Size.Ceiling(size);
            }
        }
    }
}
