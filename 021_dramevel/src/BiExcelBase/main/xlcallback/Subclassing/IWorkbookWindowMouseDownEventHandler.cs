/*
 * Declares a mouse-down handler that can cancel the event through its ref flag.
 */
using System.Windows.Forms;

namespace BiExcelBase.main.xlcallback.Subclassing
{
    internal interface IWorkbookWindowMouseDownEventHandler
    {
        void HandleMouseDownEvent(object sender, MouseEventArgs mouseEventArgs, ref bool cancel);
    }
}
