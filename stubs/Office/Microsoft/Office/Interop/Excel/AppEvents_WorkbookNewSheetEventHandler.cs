// Stand-in for the office host's AppEvents_WorkbookNewSheetEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookNewSheetEventHandler(Workbook Wb, object Sh);
}
