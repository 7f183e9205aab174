/*
 * Chart plot direction: rows, columns or automatic, with -1 when unavailable.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.chart
{
    [Serializable]
    public enum CrChartPlotByType
    {
        Unavailable = -1,

        xlRows = 1,
        xlColumns = 2,
        Auto = 0
    }
}
