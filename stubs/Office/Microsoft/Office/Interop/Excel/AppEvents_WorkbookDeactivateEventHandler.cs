// Stand-in for the office host's AppEvents_WorkbookDeactivateEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookDeactivateEventHandler(Workbook Wb);
}
