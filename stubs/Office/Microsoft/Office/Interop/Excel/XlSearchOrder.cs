// Stand-in for the office host's XlSearchOrder enum: the order of a search in cells.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSearchOrder
    {
        xlByRows = 1,
        xlByColumns = 2,
    }
}
