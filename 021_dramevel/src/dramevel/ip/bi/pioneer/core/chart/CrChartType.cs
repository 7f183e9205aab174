namespace dramevel.ip.bi.pioneer.core.chart
{
    /// <summary>
    /// Chart types of a chart in the workbook; the values are Excel's, so they convert directly.
    /// </summary>
    public enum CrChartType
    {
        xlColumnClustered = 51,
        xlPie = 5,
        xlPieExploded = 69,
        xlPieOfPie = 68,
        xlBarOfPie = 71,
        xl3DPie = -4102,
        xl3DPieExploded = 70,
        xlDoughnut = -4120,
        xlDoughnutExploded = 80
    }
}
