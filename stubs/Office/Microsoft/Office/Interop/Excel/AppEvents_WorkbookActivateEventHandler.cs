// Stand-in for the office host's AppEvents_WorkbookActivateEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);
}
