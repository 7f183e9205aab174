// Stand-in for the office host's Series type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Series
    {
        dynamic Name { get; set; }
        dynamic Values { get; set; }
        dynamic XValues { get; set; }
        dynamic BubbleSizes { get; set; }
        string Formula { get; set; }
        bool IsFiltered { get; set; }
        XlAxisGroup AxisGroup { get; set; }
        XlChartType ChartType { get; set; }
        dynamic Border { get; }
        dynamic Fill { get; }
        dynamic Format { get; }
        bool ApplyPictToEnd { get; set; }
        bool ApplyPictToFront { get; set; }
        bool ApplyPictToSides { get; set; }
        XlBarShape BarShape { get; set; }
        int Explosion { get; set; }
        bool Has3DEffect { get; set; }
        bool HasDataLabels { get; set; }
        bool HasErrorBars { get; set; }
        bool HasLeaderLines { get; set; }
        bool InvertIfNegative { get; set; }
        int MarkerBackgroundColor { get; set; }
        XlColorIndex MarkerBackgroundColorIndex { get; set; }
        int MarkerForegroundColor { get; set; }
        XlColorIndex MarkerForegroundColorIndex { get; set; }
        int MarkerSize { get; set; }
        XlMarkerStyle MarkerStyle { get; set; }
        XlChartPictureType PictureType { get; set; }
        int PictureUnit { get; set; }
        double PictureUnit2 { get; set; }
        int PlotOrder { get; set; }
        bool Shadow { get; set; }
        bool Smooth { get; set; }
        int Type { get; set; }
        object Delete();
    }
}
