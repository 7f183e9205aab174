using System.Collections;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// An Excel Range.
    /// </summary>
    public interface IAreas : IEnumerable
    {
        /// <summary>
        /// Collection of the areas of a multi-area range; check Count before calling GetItem.
        /// </summary>
        IRange GetItem(int iIndex);

        int Count { get; }
    }
}
