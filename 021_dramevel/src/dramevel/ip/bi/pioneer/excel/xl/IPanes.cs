using System;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Panes of one window; a split or frozen window has more than one.
    /// </summary>
    public interface IPanes
    {
        /// <summary>
        /// Count how many panes
        /// </summary>
        int Count { get;}

        /// <summary>
        /// Indexer to retrieve panes
        /// </summary>
        IPane this[int Index]{ get; }
    }
}
