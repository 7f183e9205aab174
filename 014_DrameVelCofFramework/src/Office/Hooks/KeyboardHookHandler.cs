using System;
using System.Windows.Forms;
using DrameVel.Cof.Framework.Office.Hooks.EventArgs;

namespace DrameVel.Cof.Framework.Office.Hooks
{
    /// <summary>
    /// Sees the keys pressed in the host's thread before the host handles them. A handler that sets
    /// <see cref="KeyHookEventArgs.Handled"/> keeps the key from the host.
    /// </summary>
    public class KeyboardHookHandler : OfficeHookHandler<KeyHookEventArgs>
    {
        private const int WH_KEYBOARD = 2;

        /// <summary>
        /// Bit 31 of the key message's flags is set when the key is released.
        /// </summary>
        private const long KeyReleasedFlag = 0x80000000L;

        private static readonly KeyboardHookHandler _instance = new KeyboardHookHandler();

        public static KeyboardHookHandler Instance => _instance;

        public KeyboardHookHandler() : base(WH_KEYBOARD)
        {
        }

        /// <summary>
        /// Only key presses reach the handlers, not key releases.
        /// </summary>
        protected override bool IsDispatched(IntPtr wParam, IntPtr lParam)
        {
            return (lParam.ToInt64() & KeyReleasedFlag) == 0;
        }

        protected override KeyHookEventArgs CreateEventArgs(IntPtr wParam, IntPtr lParam)
        {
            return new KeyHookEventArgs((Keys)wParam.ToInt32(), Control.ModifierKeys);
        }

        protected override bool IsHandled(KeyHookEventArgs args)
        {
            return args.Handled;
        }
    }
}
