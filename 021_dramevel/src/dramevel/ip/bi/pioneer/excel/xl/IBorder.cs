/*
 * Exposes an Excel border's color, color index, theme tint, line style and weight as object
 * values, plus a Copy method taking an EaBorder.
 */
using dramevel.ip.bi.pioneer.excel.formatting;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Represents a Microsoft Excel border.
    /// </summary>
    public interface IBorder
    {
        object Color { get; set; }

        object ColorIndex { get; set; }

        object LineStyle { get; set; }

        object ThemeColor { get; set; }
        object TintAndShade { get; set; }

        object Weight { get; set; }

        void Copy(EaBorder iBorder);
    }
}
