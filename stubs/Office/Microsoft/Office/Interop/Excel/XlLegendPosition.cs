// Stand-in for the office host's XlLegendPosition enum: the values the program names; a value read from a document keeps its number.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlLegendPosition
    {
        xlLegendPositionRight = -4152,
    }
}
