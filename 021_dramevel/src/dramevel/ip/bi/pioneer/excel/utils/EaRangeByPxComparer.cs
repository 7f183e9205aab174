/*
 * Sorts EaRange objects by the column of their P cell only. Null ranges sort after non-null ones,
 * and ranges whose P cells share a column compare as equal whatever their rows. For example, P
 * columns 3 and 7 give -1.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.utils
{
    [Serializable]
    public class EaRangeByPxComparer : IComparer<EaRange>
    {

        public int Compare(EaRange x, EaRange y)
        {
            int lNumReturned = 0;
            if (x == null && y == null)
            {
                lNumReturned = 0;
            }
            else
            {
                // A non-null x against a null y returns -1, putting x first.
                if (y == null)
                {
                    lNumReturned = -1;
                }
                else
                {
                    if (x == null)
                    {
                        lNumReturned = 1;
                    }
                    else
                    {
                        // Here a static comparison is required to get a linear set
                        if (x.P.Col < y.P.Col)
                        {
                            lNumReturned = -1;
                        }
                        else
                        {
                            if (x.P.Col > y.P.Col)
                            {
                                lNumReturned = 1;
                            }
                            else
                            {
                                // Equal columns return 0. List.Sort is unstable, so ranges in the
                                // same column may end up in any relative order.
                                lNumReturned = 0;
                            }
                        }
                    }
                }
            }
            return lNumReturned;
        }
    }
}
