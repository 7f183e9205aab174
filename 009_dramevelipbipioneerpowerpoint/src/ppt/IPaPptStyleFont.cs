/*
 * Font settings of one table-style region: a tri-state Bold, a color and an Undefined flag.
 */
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface PaPptStyleFont.
    /// </summary>
    public interface IPaPptStyleFont
    {
        CrMsoTriState Bold { get; set; }
        IPaPptStyleColor Color { get; set; }
        bool Undefined { get; set; }
    }
}
