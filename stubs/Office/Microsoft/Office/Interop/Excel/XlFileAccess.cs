// Stand-in for the spreadsheet program's XlFileAccess enum: the access modes the program asks for.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileAccess
    {
        xlReadWrite = 2,
        xlReadOnly = 3,
    }
}
