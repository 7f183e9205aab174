// Stand-in for the office host's presentation Chart type: a chart on a slide, whose data is a workbook.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Chart
    {
        ChartData ChartData { get; }
    }

    public partial interface ChartData
    {
        object Workbook { get; }
        void Activate();
    }
}
