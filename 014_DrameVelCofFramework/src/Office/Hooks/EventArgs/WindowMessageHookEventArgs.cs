using System;
using System.Runtime.InteropServices;
using DrameVel.Cof.Framework.Utilities;

namespace DrameVel.Cof.Framework.Office.Hooks.EventArgs
{
    /// <summary>
    /// The message a window procedure hook sees, laid out as the system hands it over.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowMessageHookStruct
    {
        public IntPtr lParam;
        public IntPtr wParam;
        public int message;
        public IntPtr hwnd;
    }

    /// <summary>
    /// One window message passed to the handlers of a window procedure hook.
    /// </summary>
    public class WindowMessageHookEventArgs : System.EventArgs
    {
        public WindowMessageHookEventArgs(WindowMessageHookStruct windowMessageHookStruct)
        {
            WindowMessageHookStruct = windowMessageHookStruct;
        }

        public WindowMessageHookStruct WindowMessageHookStruct { get; }

        public WindowsApi.WindowMessage WindowMessage => (WindowsApi.WindowMessage)WindowMessageHookStruct.message;
    }
}
