// Stand-in for the office host's XlWindowType enum: the kind of a window.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowType
    {
        xlWorkbook = -4167,
    }
}
