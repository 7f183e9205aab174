using System;
using System.Runtime.InteropServices;
using DrameVel.Cof.Framework.Office.Hooks.EventArgs;

namespace DrameVel.Cof.Framework.Office.Hooks
{
    /// <summary>
    /// Sees the messages the host's thread takes from its queue (mouse clicks among them). A
    /// handler that sets <see cref="GetMessageHookEventArgs.Handled"/> turns the message into
    /// WM_NULL, so that the host does not act on it.
    /// </summary>
    public class GetMessageHookHandler : OfficeHookHandler<GetMessageHookEventArgs>
    {
        private const int WH_GETMESSAGE = 3;
        private const int WM_NULL = 0;

        private IntPtr _currentMessage;

        public GetMessageHookHandler() : base(WH_GETMESSAGE)
        {
        }

        protected override GetMessageHookEventArgs CreateEventArgs(IntPtr wParam, IntPtr lParam)
        {
            _currentMessage = lParam;
            return new GetMessageHookEventArgs(wParam, (GetMessageHookStruct)Marshal.PtrToStructure(lParam, typeof(GetMessageHookStruct)));
        }

        protected override bool IsHandled(GetMessageHookEventArgs args)
        {
            if (args.Handled && _currentMessage != IntPtr.Zero)
            {
                Marshal.WriteInt32(_currentMessage, (int)Marshal.OffsetOf(typeof(GetMessageHookStruct), nameof(GetMessageHookStruct.message)), WM_NULL);
            }
            return false;
        }
    }
}
