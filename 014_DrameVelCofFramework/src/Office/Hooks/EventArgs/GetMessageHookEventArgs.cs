using System;
using System.Runtime.InteropServices;

namespace DrameVel.Cof.Framework.Office.Hooks.EventArgs
{
    /// <summary>
    /// The window messages the handlers of the message hook look at.
    /// </summary>
    public enum WindowsMessage
    {
        WM_LBUTTONDOWN = 0x0201
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct HookPoint
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// A message as GetMessage or PeekMessage takes it from the thread's queue.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GetMessageHookStruct
    {
        public IntPtr hwnd;
        public int message;
        public IntPtr wParam;
        public IntPtr lParam;
        public int time;
        public HookPoint pt;
    }

    public class GetMessageHookEventArgs : System.EventArgs
    {
        public GetMessageHookEventArgs(IntPtr wParam, GetMessageHookStruct msgStruct)
        {
            WParam = wParam;
            MsgStruct = msgStruct;
        }

        /// <summary>
        /// PM_REMOVE when the message is taken from the queue, PM_NOREMOVE when it is only peeked.
        /// </summary>
        public IntPtr WParam { get; }

        public GetMessageHookStruct MsgStruct { get; }

        /// <summary>
        /// Set by a handler that has taken the message, so that the host does not see it.
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// The message, when it is one of <see cref="WindowsMessage"/>.
        /// </summary>
        public WindowsMessage? WindowMessage =>
            Enum.IsDefined(typeof(WindowsMessage), MsgStruct.message) ? (WindowsMessage?)MsgStruct.message : null;
    }
}
