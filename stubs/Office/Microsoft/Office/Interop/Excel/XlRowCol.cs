// Stand-in for the office host's XlRowCol enum: whether a chart plots its series by rows or by columns.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlRowCol
    {
        xlRows = 1,
        xlColumns = 2,
    }
}
