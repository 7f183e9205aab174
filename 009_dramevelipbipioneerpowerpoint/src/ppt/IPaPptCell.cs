namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface PaPptCell
    /// </summary>
    public interface IPaPptCell
    {
        /// <summary>
        /// Gets the shape.
        /// </summary>
        IPaPptShape Shape { get; }

        /// <summary>
        /// Gets the table.
        /// </summary>
        IPaPptTable Table { get; }

        /// <summary>
        /// Gets the text.
        /// </summary>
        string Value { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is selected.
        /// </summary>
        bool Selected { get; }

        /// <summary>
        /// Gets or sets a value indicating whether Header.
        /// </summary>
        bool Header { get; set; }

        /// <summary>
        /// Select
        /// </summary>
        void Select();
    }
}
