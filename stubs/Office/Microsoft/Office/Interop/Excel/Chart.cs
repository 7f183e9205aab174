// Stand-in for the office host's spreadsheet Chart type: only the members the program calls. The chart's
// parts (area, title, legend, groups, series and axes) are given late-bound, as the host gives them.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Chart : ChartEvents_Event
    {
        string Name { get; set; }
        object Parent { get; }
        dynamic ChartArea { get; }
        dynamic ChartTitle { get; }
        dynamic Legend { get; }
        bool AutoScaling { get; set; }
        XlBarShape BarShape { get; set; }
        dynamic CategoryLabelLevel { get; set; }
        dynamic SeriesNameLevel { get; set; }
        dynamic ChartColor { get; set; }
        dynamic ChartStyle { get; set; }
        XlChartType ChartType { get; set; }
        int DepthPercent { get; set; }
        XlDisplayBlanksAs DisplayBlanksAs { get; set; }
        int Elevation { get; set; }
        int GapDepth { get; set; }
        bool HasDataTable { get; set; }
        bool HasLegend { get; set; }
        bool HasPivotFields { get; set; }
        bool HasTitle { get; set; }
        int HeightPercent { get; set; }
        string OnDoubleClick { get; set; }
        string OnSheetActivate { get; set; }
        string OnSheetDeactivate { get; set; }
        int Perspective { get; set; }
        XlRowCol PlotBy { get; set; }
        bool PlotVisibleOnly { get; set; }
        bool ProtectData { get; set; }
        bool ProtectFormatting { get; set; }
        bool ProtectGoalSeek { get; set; }
        bool ProtectSelection { get; set; }
        bool RightAngleAxes { get; set; }
        int Rotation { get; set; }
        bool ShowDataLabelsOverMaximum { get; set; }
        bool ShowWindow { get; set; }
        bool SizeWithWindow { get; set; }
        XlSheetVisibility Visible { get; set; }
        bool WallsAndGridlines2D { get; set; }
        new void Activate();
        dynamic Axes(object Type = null, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary);
        dynamic ChartGroups(object Index = null);
        dynamic SeriesCollection(object Index = null);
        dynamic FullSeriesCollection(object Index = null);
        /// <summary>
        /// All eleven arguments are required here, while the host makes every one of them optional.
        /// </summary>
        void ChartWizard(object Source, object Gallery, object Format, object PlotBy, object CategoryLabels, object SeriesLabels, object HasLegend, object Title, object CategoryTitle, object ValueTitle, object ExtraTitle);
        /// <summary>
        /// Name is optional on the host but required here.
        /// </summary>
        Chart Location(XlChartLocation Where, object Name);
        void Refresh();
        /// <summary>
        /// PlotBy is optional on the host but required here.
        /// </summary>
        void SetSourceData(Range Source, object PlotBy);
    }
}
