using System.Collections.Generic;
using System.Drawing;

using dramevel.ip.bi.pioneer.excel.models.charts;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.core.chart;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Represents an Excel Chart.
    /// </summary>
    public interface IChart
    {
        /// <summary>
        /// Raised when the chart is activated or deactivated.
        /// </summary>
        event ActivateHandler ActivateEvent;
        event DeActivateHandler DeActivateEvent;

        /// <summary>
        /// Indicates whether the chart uses automatic scaling. Read/write Boolean.
        /// </summary>
        bool AutoScaling { get; set; }

        /// <summary>
        /// Gets or sets a Long value that represents the autoformat value for the 
        /// specified chart. Returns -1 if you did not use the
        /// AutoFormat method to set the chart autoformat value, even if you have set all the properties
        /// individually to match one of the autoformats.
        /// </summary>
        int ChartStyle { get; set; }

        /// <summary>
        /// Chart type as defined by the core chart model.
        /// </summary>
        CrChartType ChartType { get; set; }
        /// <summary>
        /// Chart color as an integer.
        /// </summary>
        int ChartColor { get; set; }

        /// <summary>
        /// Gets or sets chart title in Chart Char
        /// </summary>
        string ChartTitle { get; set; }

        /// <summary>
        /// Represent the ChartDepthPercent of MicrosoftChart
        /// </summary>
        int DepthPercent { get; set; }

        /// <summary>
        /// Represent the Elevation of MicrosoftChart
        /// </summary>
        int Elevation { get; set; }

        /// <summary>
        /// Represent GapDepth of Microsoft Chart
        /// </summary>
        int GapDepth { get; set; }

        /// <summary>
        /// Represent HasDataTable
        /// </summary>
        bool HasDataTable { get; set; }

        /// <summary>
        /// Represent ChartHasLegend of MicrosoftChart
        /// </summary>
        bool HasLegend { get; set; }

        /// <summary>
        /// Represent HasPivotFields
        /// </summary>
        bool HasPivotFields { get; set; }

        /// <summary>
        /// Represent ChartHasTitle of Microsoft Chart
        /// </summary>
        bool HasTitle { get; set; }

        /// <summary>
        /// Represent HeightPercent of MicrosoftChart
        /// </summary>
        int HeightPercent { get; set; }

        /// <summary>
        /// Represent PlotVisibleOnly of Microsoft Chart 
        /// </summary>
        bool PlotVisibleOnly { get; set; }

        /// <summary>
        /// Represent SizeWithWindow of Microsoft Chart 
        /// </summary>
        bool SizeWithWindow { get; set; }

        /// <summary>
        /// Gets or sets the walls and gridline for 2 D chart
        /// </summary>
        bool WallsAndGridlines2D { get; set; }

        /// <summary>
        /// Sets the whole source range of the chart.
        /// </summary>
        void SetSourceData(IRange range);

        /// <summary>
        /// Series methods come in clear and remove variants and are addressed by a series index.
        /// </summary>
        void ClearAllSeries();

        /// <summary>
        /// Two clear variants exist and take the same index.
        /// </summary>
        void ClearSeriesAt(int seriesIndex);
        void ClearSeries(int seriesIndex);

        /// <summary>
        /// Removes all the series from a chart.
        /// </summary>
        void RemoveAllSeries();

        /// <summary>
        /// Remove starting at the given index.
        /// </summary>
        void RemoveAllSeriesAt(int seriesIndex);

        /// <summary>
        /// sets the properties of a series
        /// </summary> 
        /// <param name="seriesIndex">identifier for a series</param>
        /// <param name="chartSeries">series object that holds the values that is to be set/changed</param>
        bool SetSeries(int seriesIndex, EaChartSeries chartSeries);

        /// <summary>
        /// Keeps the series whose indices are in the set; the returned list holds the indices that
        /// were removed.
        /// </summary>
        List<int> RemoveUnusedSeries(HashSet<int> usedSeriesIndexList);
        
        /// <summary>
        /// Adds a series to a chart.
        /// </summary>
        /// <param name="chartSeries"></param>
        int AddSeries(EaChartSeries chartSeries);

        /// <summary>
        /// Updating the series data and changing its type or axis group are separate calls; both
        /// return whether they succeeded.
        /// </summary>
        bool UpdateSeries(int seriesIndex, EaChartSeries chartSeries);
        bool UpdateChartSeriesTypeAndAxisGroup(int seriesIndex, EaChartSeries chartSeries);

        /// <summary>
        /// Whether series are taken from rows or from columns.
        /// </summary>
        CrChartPlotByType PlotBy { get; set; }

        /// <summary>
        /// Positions the chart on a worksheet or on a separate Chart sheet.
        /// </summary>
        /// <param name="worksheet"></param>
        /// <returns></returns>
        IChart Location(IWorksheet worksheet);

        /// <summary>
        /// Turns the chart into a waterfall chart with the given title and variant.
        /// </summary>
        void ConvertToWaterfallChart(string title, EaeWaterfallChartType chartType); 

        /// <summary>
        /// Sets the general properties for the chart.
        /// </summary>
        /// <param name="source">source for the chart</param>
        /// <param name="gallery">gallery</param>
        /// <param name="format">format</param>
        /// <param name="plotBy">orientation of the chart</param>
        /// <param name="categoryLabels">category label of the chart</param>
        /// <param name="seriesLabels">series label of the chart</param>
        /// <param name="hasLegend">whether the chart will have a legend</param>
        /// <param name="title">title of the chart</param>
        /// <param name="categoryTitle">title of the category axis</param>
        /// <param name="valueTitle">title of the value axis</param>
        /// <param name="extraTitle">extra axis title</param>
        void ChartWizard(object source, object gallery, object format, object plotBy, object categoryLabels,
            object seriesLabels, object hasLegend, object title, object categoryTitle, object valueTitle,
            object extraTitle);

        /// <summary>
        /// Tries to set category label range of chart
        /// </summary>
        /// <param name="categoryRange"></param>
        void TrySetCategoryLabelRange(IRange categoryRange);

        /// <summary>
        /// Hides all categories, which are not contained in <paramref name="categoryIndices"/>.
        /// </summary>
        /// <param name="categoryIndices"></param>
        void FilterCategories(List<int> categoryIndices);

        /// <summary>
        /// Checks whether the chart is empty.
        /// </summary>
        /// <returns></returns>
        bool IsBlank();
        /// <summary>
        /// The chart serialized as an XML string.
        /// </summary>
        string GetAsXml();

        /// <summary>
        /// Removes the chart.
        /// </summary>
        void Delete();
        
        /// <summary>
        /// Bubble charts need three value series.
        /// </summary>
        bool IsBubbleChart { get; }
        /// <summary>
        /// Activates the chart, which may raise ActivateEvent.
        /// </summary>
        void Activate();
        void Refresh();
        void Select();
        /// <summary>
        /// Null when no rectangle is available.
        /// </summary>
        Rectangle? GetRectangle();
        /// <summary>
        /// Copies the chart to the clipboard.
        /// </summary>
        void Copy();
        /// <summary>
        /// Name is read-only, while ChartObjectName can be set.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Legend and label level settings as defined by the core chart model.
        /// </summary>
        CrChartLegendPosition LegendPosition { get; set; }
        CrChartCategoryLabelLevel CategoryLabelLevel { get; set; }
        CrChartSeriesNameLevel SeriesNameLevel { get; set; }

        /// <summary>
        /// Name of the chart object that contains the chart.
        /// </summary>
        string ChartObjectName { get; set; }
    }
}
