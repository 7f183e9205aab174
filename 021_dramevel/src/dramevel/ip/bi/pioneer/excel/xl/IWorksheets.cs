using System;
using System.Collections;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Enumerable collection of sheets, addressed by name or by index.
    /// </summary>
    public interface IWorksheets : IEnumerable
    {
        /// <summary>
        /// Get the worksheet with the given name
        /// </summary>
        IWorksheet GetItem(String iName);

        /// <summary>
        /// Get the worksheet with the given index
        /// </summary>
        IWorksheet GetItem(int iIndex);

        /// <summary>
        /// The number of worksheets
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Add a sheet to the worksheets collection.
        /// </summary>
        IWorksheet Add();
    }
}
