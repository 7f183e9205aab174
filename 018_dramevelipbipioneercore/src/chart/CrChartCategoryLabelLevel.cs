/*
 * Chart category label levels: -3 to -1 are none, custom and all, and 666999 marks an unsupported
 * level.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.chart
{
    [Serializable]
    public enum CrChartCategoryLabelLevel
    {
        xlCategoryLabelLevelNone = -3,
        xlCategoryLabelLevelCustom = -2,
        xlCategoryLabelLevelAll = -1,
        xlCategoryLabelLevelUnsuported = 666999
    }
}
