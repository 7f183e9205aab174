// Stand-in for the office host's XlChartLocation enum: where a chart is placed.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlChartLocation
    {
        xlLocationAutomatic = 3,
    }
}
