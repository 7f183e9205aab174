/*
 * Declares a handler called with an IntPtr sender on window activation.
 */
using System;

namespace BiExcelBase.main.xlcallback.Subclassing
{
    internal interface IWorkbookWindowActivatedEventHandler
    {
        void HandleWindowActivatedEvent(IntPtr sender);
    }
}
