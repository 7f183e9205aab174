namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Interface IPaPppTextRange.
    /// </summary>
    public interface IPaPptTextRange
    {
        /// <summary>
        /// Gets the Attribute Font.
        /// </summary>
        /// <value>The Attribute Font.</value>
        IPaPptFont Font { get; }
    }
}
