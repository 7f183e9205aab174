namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Represents an Excel comment.
    /// </summary>
    public interface IComment
    {
        /// <summary>
        /// Returns the cell comment text. Read/write String.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Text of the comment including its formatting, as opposed to Text.
        /// </summary>
        string FormattedText { get; set; }

        /// <summary>
        /// Removes the comment from its cell.
        /// </summary>
        void Delete();

        /// <summary>
        /// Returns the Parent object for the specified object. Read-only.
        /// </summary>
        object Parent { get; }

        /// <summary>
        /// Returns the parent cell for the specified Comment object. Read-only Range object.
        /// </summary>
        IRange ParentCell { get; }

        /// <summary>
        /// Returns the name of the author of the cell comment. Read-only String.
        /// </summary>
        string Author { get; }

        /// <summary>
        /// Returns True if the comment is visible. Read/write Boolean.
        /// </summary>
        bool Visible { get; }

        /// <summary>
        /// Gets the shape.
        /// </summary>
        IShape Shape { get; }



    }
}
