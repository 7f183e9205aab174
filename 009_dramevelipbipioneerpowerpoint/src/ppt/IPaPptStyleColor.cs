/*
 * Holds one style color as an RGB value, a theme color index and a tint-and-shade amount, plus an
 * Undefined flag.
 */
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface IPaPptStyleColor.
    /// </summary>
    public interface IPaPptStyleColor
    {
        int RGB { get; set; }
        bool Undefined { get; set; }
        CrMsoThemeColorIndex ObjectThemeColor { get; set; }
        float TintAndShade { get; set; }
    }
}
