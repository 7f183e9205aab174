// Stand-in for the office host's XlChartType enum: the values the program names; a value read from a document keeps its number.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlChartType
    {
        xlColumnClustered = 51,
        xlBubble = 15,
        xlBubble3DEffect = 87,
    }
}
