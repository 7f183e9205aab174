// Stand-in for the office host's XlSaveAsAccessMode enum: the access mode of a saved workbook.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
    }
}
