// Stand-in for the office host's spreadsheet Application type: the members the launcher calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Application
    {
        Workbook ActiveWorkbook { get; }
        Microsoft.Office.Core.COMAddIns COMAddIns { get; }
        XlMousePointer Cursor { get; set; }
        int Hwnd { get; }
        string Name { get; }
        bool Ready { get; }
    }
}
