/*
 * Describes one table border within a style: its color, width, visibility and an Undefined flag.
 */
namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface IPaStyleBorder.
    /// </summary>
    public interface IPaPptStyleBorder
    {
        IPaPptStyleColor Color { get; set; }
        float Width { get; set; }
        bool Visible { get; set; }
        bool Undefined { get; set; }
    }
}
