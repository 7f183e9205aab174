namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Interface IPaPppTextFrame.
    /// </summary>
    public interface IPaPptTextFrame
    {
        /// <summary>
        /// Gets the Attribute TextRange.
        /// </summary>
        /// <value>The Attribute TextRange.</value>
        IPaPptTextRange TextRange { get; }
    }
}
