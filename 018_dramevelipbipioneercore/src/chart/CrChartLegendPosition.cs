/*
 * Chart legend positions with fixed, mostly negative integer values; changing a value changes what
 * already stored data maps to.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.chart
{
    [Serializable]
    public enum CrChartLegendPosition
    {
        xlLegendPositionCustom = -4161,
        xlLegendPositionTop = -4160,
        xlLegendPositionRight = -4152,
        xlLegendPositionLeft = -4131,
        xlLegendPositionBottom = -4107,
        xlLegendPositionCorner = 2,
        xlLegendPositionNone = -1
    }
}
