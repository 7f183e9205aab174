using System;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// One pane of a window, whose index is its position in the window's pane collection.
    /// </summary>
    public interface IPane
    {
        /// <summary>
        /// Index of this pane
        /// </summary>
        int Index { get; }
        /// <summary>
        /// Scroll Columns
        /// </summary>
        int ScrollColumn { get; set; }
        /// <summary>
        /// Scroll Rows
        /// </summary>
        int ScrollRow { get; set; }
        /// <summary>
        /// Visible Range
        /// </summary>
        IRange VisibleRange { get; }
    }
}
