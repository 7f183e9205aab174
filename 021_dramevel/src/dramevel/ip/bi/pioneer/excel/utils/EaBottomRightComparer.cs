/*
 * Sorts IEaItem objects by their required range. An item without a range sorts after one that has
 * a range, and two items without ranges count as equal. When both have a range, the order comes
 * from the base EaCellComparer applied to each range's Q cell.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.utils
{
    [Serializable]
    public class EaBottomRightComparer : EaCellComparer, IComparer<IEaItem>
    {
        public new int Compare(IEaItem x, IEaItem y)
        {
            if (x.EaRangeRequired == null)
            {
                if (y.EaRangeRequired == null)
                {
                    return 0;
                }
                return 1;
            }
            else
            {
                if (y.EaRangeRequired == null)
                {
                    return -1;
                }
                else
                {
                    return base.Compare(x.EaRangeRequired.Q, y.EaRangeRequired.Q);
                }
            }
        }
    }
}
