using System;
using System.Collections;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Enumerable collection of defined names; both lookup by name and lookup by position are
    /// offered.
    /// </summary>
    public interface INames : IEnumerable
    {
        /// <summary>
        /// The name object.
        /// </summary>
        IName GetItem(String iName);

        /// <summary>
        /// The name object.
        /// </summary>
        IName GetItemByLocalName(String iName);

        /// <summary>
        /// Get names.
        /// </summary>
        IName GetItem(int iIndex);

        /// <summary>
        /// Count.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Add.
        /// </summary>
        IName Add(String iName, IRange iRefersTo);
    }
}
