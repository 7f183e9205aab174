// Stand-in for the office host's AppEvents_SheetBeforeRightClickEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_SheetBeforeRightClickEventHandler(object Sh, Range Target, ref bool Cancel);
}
