/*
 * Groups the border slots a table style sets: below and right of the first row, right of the first
 * column, and ordinary cells.
 */
namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface IPaStyleBorders.
    /// </summary>
    public interface IPaPptStyleBorders
    {
        IPaPptStyleBorder FirstRowBottom { get; set; }
        IPaPptStyleBorder FirstRowRight { get; set; }
        IPaPptStyleBorder FirstColRight { get; set; }
        IPaPptStyleBorder NormalCell { get; set; }


    }
}
