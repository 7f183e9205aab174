// Stand-in for the office host's AppEvents_SheetChangeEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_SheetChangeEventHandler(object Sh, Range Target);
}
