// Stand-in for the office host's AppEvents_SheetSelectionChangeEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_SheetSelectionChangeEventHandler(object Sh, Range Target);
}
