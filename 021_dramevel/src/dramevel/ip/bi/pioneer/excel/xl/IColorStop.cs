/*
 * One gradient fill stop: color, theme color, tint and a position from 0 to 1, with Copy taking an
 * EaColorStop.
 */
using dramevel.ip.bi.pioneer.excel.formatting;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    public interface IColorStop
    {
        object Color { get; set; }
        double Position { get; set; }
        int ThemeColor { get; set; }
        object TintAndShade { get; set; }
        void Copy(EaColorStop iColorStop);
    }
}
