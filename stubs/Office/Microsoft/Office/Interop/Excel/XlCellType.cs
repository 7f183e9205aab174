// Stand-in for the office host's XlCellType enum: the kind of special cells.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlCellType
    {
        xlCellTypeLastCell = 11,
        xlCellTypeVisible = 12,
    }
}
