// Stand-in for the office host's AppEvents_WindowActivateEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WindowActivateEventHandler(Workbook Wb, Window Wn);
}
