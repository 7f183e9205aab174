/*
 * Chart series name levels, using the same values and 666999 marker as category label levels.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.chart
{
    [Serializable]
    public enum CrChartSeriesNameLevel
    {
        xlSeriesNameLevelNone = -3,
        xlSeriesNameLevelCustom = -2,
        xlSeriesNameLevelAll = -1,
        xlSeriesNameLevelAllUnsuported = 666999
    }
}
