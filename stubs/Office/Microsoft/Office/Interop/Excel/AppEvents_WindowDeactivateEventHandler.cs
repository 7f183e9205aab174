// Stand-in for the office host's AppEvents_WindowDeactivateEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WindowDeactivateEventHandler(Workbook Wb, Window Wn);
}
