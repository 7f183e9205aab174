// Stand-in for the office host's XlAxisType enum: the kind of a chart axis.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlAxisType
    {
        xlCategory = 1,
        xlValue = 2,
        xlSeriesAxis = 3,
    }
}
