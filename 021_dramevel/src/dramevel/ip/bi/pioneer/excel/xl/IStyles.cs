using System;
using System.Collections;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Enumerable collection of a workbook's cell styles; a new style can take its formatting from
    /// a given range.
    /// </summary>
    public interface IStyles: IEnumerable
    {
        /// <summary>
        /// Get style by name
        /// </summary>
        IStyle GetItem(String styleName);

        /// <summary>
        /// Get style by index
        /// </summary>
        IStyle GetItem(int styleIndex);

        /// <summary>
        /// Add a style
        /// </summary>
        IStyle Add(String styleName, Object basedOnRange = null);
    }
}
