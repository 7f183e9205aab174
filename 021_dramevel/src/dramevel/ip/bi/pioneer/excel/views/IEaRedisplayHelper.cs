using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.views
{
    /// <summary>
    /// Redisplay helper
    /// </summary>
    public interface IEaRedisplayHelper
    {
        /// <summary>
        /// Clears the range.
        /// </summary>
        /// <param name="iRange">The Range to clear.</param>
        void ClearRange(EaClearRangeConfig iRange);

        /// <summary>
        /// Adapts the iNewRange to not touch foreign content.
        /// </summary>
        /// <param name="iNewRange">The iNewRange is <c>EaRange for the content</c>; <c>returns EaRange changed</c>.</param>
        /// <param name="iOldRange">The iOldRange is <c>IEaItem old range</c>.</param>
        bool AdaptRangeToNotTouchForeignContent(EaRange iNewRange, EaRange iOldRange);

        /// <summary>
        /// Updates the locked listobjects with filter conflicts.
        /// </summary>
        /// <param name="iRange">The range.</param>
        /// <param name="cListObjectsWithFilterConflicts">The list objects with filter conflicts.</param>
        /// <returns></returns>
        bool UpdateListObjectsWithFilterConflicts(EaRange iRange, Dictionary<EaListObjectAndRange,EaListObjectAndRange> cListObjectsWithFilterConflicts);

        /// <summary>
        /// Determines whether [is worksheet auto filter conflicting] [the specified i range].
        /// </summary>
        /// <param name="iRange">The range.</param>
        /// <returns></returns>
        bool IsWorksheetAutoFilterConflicting(EaRange iRange);
    }
}
