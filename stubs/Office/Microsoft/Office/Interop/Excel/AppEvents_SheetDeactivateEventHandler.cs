// Stand-in for the office host's AppEvents_SheetDeactivateEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_SheetDeactivateEventHandler(object Sh);
}
