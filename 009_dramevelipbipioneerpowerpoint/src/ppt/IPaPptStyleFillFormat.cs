namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface PaPptStyleFillFormat.
    /// </summary>
    public interface IPaPptStyleFillFormat
    {
        /// <summary>
        /// Undefined marks a fill that the style leaves unset.
        /// </summary>
        IPaPptStyleColor Color { get; set; }
        bool Undefined { get; set; }
    }
}
