using System;
using System.Runtime.InteropServices;
using DrameVel.Cof.Framework.Office.Hooks.EventArgs;

namespace DrameVel.Cof.Framework.Office.Hooks
{
    /// <summary>
    /// Sees the messages sent to the windows of the host's thread before they are handled.
    /// </summary>
    public class WindowMessageHookHandler : OfficeHookHandler<WindowMessageHookEventArgs>
    {
        private const int WH_CALLWNDPROC = 4;

        public WindowMessageHookHandler() : base(WH_CALLWNDPROC)
        {
        }

        protected override WindowMessageHookEventArgs CreateEventArgs(IntPtr wParam, IntPtr lParam)
        {
            return new WindowMessageHookEventArgs((WindowMessageHookStruct)Marshal.PtrToStructure(lParam, typeof(WindowMessageHookStruct)));
        }
    }
}
