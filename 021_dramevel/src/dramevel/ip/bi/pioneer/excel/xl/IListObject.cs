using System;
using System.Linq;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Wrapper over a table object on a worksheet; the range it returns covers the whole table,
    /// header row included.
    /// </summary>
    public interface IListObject
    {
        /// <summary>
        /// Get the range that is defining the ListObject
        /// </summary>
        IRange Range { get; }

        /// <summary>
        /// Deletes the ListObject
        /// </summary>
        void Delete();

        /// <summary>
        /// Adds or removes a ListObject to or from a worksheet
        /// </summary>
        IAutoFilter AutoFilter { get; }
    }
}
