// Stand-in for the office host's XlMousePointer type: the spreadsheet program's mouse pointers.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlMousePointer
    {
        xlDefault = -4143,
        xlNorthwestArrow = 1,
        xlWait = 2,
        xlIBeam = 3
    }
}
