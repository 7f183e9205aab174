/*
 * Exposes one chart on a slide: its type, legend, title, 3-D and plotting options as properties,
 * methods to write data cells and to clear or remove series, and the shape's id, index and name.
 */
using System.Xml;
using dramevel.ip.bi.pioneer.core.chart;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Interface IPaPppChart.
    /// </summary>
    public interface IPaPptChart
    {
        IPaPptSlide Slide { get; }

         bool IsAO20Chart { get; }

        int ChartStyle { get; set; }
        PaConstants.PaChartType ChartType { get; set; }
        CrChartLegendPosition LegendPosition { get; set; }
        CrChartPlotByType PlotBy { get; set; }
        CrChartSeriesNameLevel SeriesNameLevel { get; set; }
        CrChartCategoryLabelLevel CategoryLabelLevel { get; set; }
        int ChartColor { get; set; }
        bool AutoScaling { get; set; }
        string ChartTitle { get; set; }
        int DepthPercent { get; set; }
        int Elevation { get; set; }
        int GapDepth { get; set; }
        bool HasDataTable { get; set; }
        bool HasLegend { get; set; }
        bool HasPivotFields { get; set; }
        bool HasTitle { get; set; }
        int HeightPercent { get; set; }
        bool PlotVisibleOnly { get; set; }
        bool SizeWithWindow { get; set; }
        bool WallsAndGridlines2D { get; set; }

        void SetDataCell(int iRow, int iCol, object iValue);
        /// <summary>
        /// Writes a two-dimensional block of values, with a string array of number formats beside
        /// it, shifted by the given row and column offsets.
        /// </summary>
        void SetDataCells(object[,] iValues, string[,] iNumberFormats, int iRowsOffset, int iColsOffset);
        void ClearAllSeries();
        void ClearSeriesAt(int iIndex);
        void ClearSeries(int iIndex);
        void RemoveAllSeries();
        void RemoveAllSeriesAt(int iIndex);

        string ShapeId { get; }
        int ShapeIndex { get; }
        string ShapeName { get; set; }
        void Select();

        /// <summary>
        /// Returns the chart as an XmlElement made from iDocument. DOM elements belong to the
        /// document that creates them, so the caller passes in its own document.
        /// </summary>
        XmlElement GetAsXml(XmlDocument iDocument);
    }
}
