// Stand-in for the office host's AppEvents_NewWorkbookEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_NewWorkbookEventHandler(Workbook Wb);
}
