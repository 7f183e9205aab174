// Stand-in for the office host's AppEvents_SheetCalculateEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_SheetCalculateEventHandler(object Sh);
}
