// Stand-in for the office host's XlPattern enum: the fill pattern of a cell.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlPattern
    {
        xlPatternNone = -4142,
        xlPatternLinearGradient = 4000,
        xlPatternRectangularGradient = 4001,
    }
}
