// Stand-in for the office host's XlSearchDirection enum: the direction of a search in cells.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSearchDirection
    {
        xlNext = 1,
        xlPrevious = 2,
    }
}
