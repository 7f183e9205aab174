// Stand-in of the outside control library: brushes described by a colour or a two-colour gradient, and their painting.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Drawing
{
    public enum GradientStyle
    {
        None,
        Vertical,
        Horizontal,
        ForwardDiagonal,
        BackwardDiagonal,
        PathRectangle,
        PathEllipse
    }

    /// <summary>A solid colour or a gradient between two colours.</summary>
    public class BrushInfo : ICloneable
    {
        /// <summary>
        /// This stub describes only solid and gradient brushes; the real class also holds hatch
        /// pattern styles and their colours.
        /// </summary>
        public BrushInfo()
            : this(Color.Empty)
        {
        }

        public BrushInfo(Color color)
        {
            GradientStyle = GradientStyle.None;
            BackColor = color;
            ForeColor = color;
        }

        public BrushInfo(GradientStyle gradientStyle, Color foreColor, Color backColor)
        {
            GradientStyle = gradientStyle;
            ForeColor = foreColor;
            BackColor = backColor;
        }

        public GradientStyle GradientStyle { get; private set; }

        /// <summary>The colour where a gradient starts.</summary>
        public Color ForeColor { get; private set; }

        /// <summary>The colour of a solid brush, where a gradient ends.</summary>
        public Color BackColor { get; private set; }

        public bool IsEmpty { get { return BackColor.IsEmpty && ForeColor.IsEmpty; } }

        public BrushInfo Clone()
        {
            return (BrushInfo)MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>A brush that paints this over the bounds.</summary>
        public Brush CreateBrush(Rectangle bounds)
        {
            if (GradientStyle == GradientStyle.None || bounds.Width <= 0 || bounds.Height <= 0)
                return new SolidBrush(BackColor);
            switch (GradientStyle)
            {
                case GradientStyle.Horizontal:
                    return new LinearGradientBrush(bounds, ForeColor, BackColor, LinearGradientMode.Horizontal);
                case GradientStyle.ForwardDiagonal:
                    return new LinearGradientBrush(bounds, ForeColor, BackColor, LinearGradientMode.ForwardDiagonal);
                case GradientStyle.BackwardDiagonal:
                    return new LinearGradientBrush(bounds, ForeColor, BackColor, LinearGradientMode.BackwardDiagonal);
                case GradientStyle.PathRectangle:
                case GradientStyle.PathEllipse:
                    GraphicsPath path = new GraphicsPath();
                    if (GradientStyle == GradientStyle.PathEllipse)
                        path.AddEllipse(bounds);
                    else
                        path.AddRectangle(bounds);
                    PathGradientBrush brush = new PathGradientBrush(path);
                    brush.CenterColor = ForeColor;
                    brush.SurroundColors = new[] { BackColor };
                    return brush;
                default:
                    return new LinearGradientBrush(bounds, ForeColor, BackColor, LinearGradientMode.Vertical);
            }
        }

        public override bool Equals(object obj)
        {
            BrushInfo other = obj as BrushInfo;
            return other != null && other.GradientStyle == GradientStyle && other.ForeColor == ForeColor && other.BackColor == BackColor;
        }

        public override int GetHashCode()
        {
            return GradientStyle.GetHashCode() ^ ForeColor.GetHashCode() ^ (BackColor.GetHashCode() << 1);
        }
    }

    public static class BrushPaint
    {
        public static void FillRectangle(Graphics g, Rectangle bounds, BrushInfo brushInfo)
        {
            if (brushInfo == null || brushInfo.IsEmpty)
                return;
            using (Brush brush = brushInfo.CreateBrush(bounds))
                g.FillRectangle(brush, bounds);
        }
    }
}
