// Stand-in for the office host's AppEvents_WorkbookAfterSaveEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookAfterSaveEventHandler(Workbook Wb, bool Success);
}
