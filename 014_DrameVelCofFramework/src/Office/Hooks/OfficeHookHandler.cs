using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DrameVel.Cof.Framework.Office.Hooks
{
    /// <summary>
    /// A hook on the thread of the office host: each message it sees goes to the handlers whose
    /// condition accepts it. The hook is set with the first handler and removed with the last.
    /// </summary>
    public abstract class OfficeHookHandler<TEventArgs> : IInternalOfficeHookHandler
    {
        private readonly int _hookType;
        private readonly List<KeyValuePair<Action<TEventArgs>, Func<TEventArgs, bool>>> _handlers = new List<KeyValuePair<Action<TEventArgs>, Func<TEventArgs, bool>>>();

        /// <summary>
        /// Kept in a field so that it is not collected while the system still calls it.
        /// </summary>
        private readonly HookNativeMethods.HookProc _hookProc;
        private IntPtr _hook;

        protected OfficeHookHandler(int hookType)
        {
            _hookType = hookType;
            _hookProc = HookCallback;
        }

        public void RegisterEventHandler(Action<TEventArgs> execute, Func<TEventArgs, bool> canExecute)
        {
            _handlers.Add(new KeyValuePair<Action<TEventArgs>, Func<TEventArgs, bool>>(execute, canExecute));
            if (_hook == IntPtr.Zero)
            {
                StartHook();
            }
        }

        public void DeregisterEventHandler(Action<TEventArgs> execute)
        {
            _handlers.RemoveAll(handler => handler.Key == execute);
            if (_handlers.Count == 0)
            {
                StopHook();
            }
        }

        /// <summary>
        /// Where the system has no window hooks, as outside Windows, no hook is set.
        /// </summary>
        public void StartHook()
        {
            try
            {
                _hook = HookNativeMethods.SetWindowsHookEx(_hookType, _hookProc, IntPtr.Zero, HookNativeMethods.GetCurrentThreadId());
            }
            catch (DllNotFoundException)
            {
                _hook = IntPtr.Zero;
            }
        }

        public void StopHook()
        {
            if (_hook != IntPtr.Zero)
            {
                HookNativeMethods.UnhookWindowsHookEx(_hook);
                _hook = IntPtr.Zero;
            }
        }

        protected abstract TEventArgs CreateEventArgs(IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Whether the handlers see this message at all; every message by default.
        /// </summary>
        protected virtual bool IsDispatched(IntPtr wParam, IntPtr lParam)
        {
            return true;
        }

        /// <summary>
        /// Whether a handler has taken the message, so that the host does not see it; never by default.
        /// </summary>
        protected virtual bool IsHandled(TEventArgs args)
        {
            return false;
        }

        private IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && IsDispatched(wParam, lParam))
            {
                var args = CreateEventArgs(wParam, lParam);
                foreach (var handler in _handlers.ToList())
                {
                    if (handler.Value == null || handler.Value(args))
                    {
                        handler.Key(args);
                    }
                }
                if (IsHandled(args))
                {
                    return new IntPtr(1);
                }
            }
            return HookNativeMethods.CallNextHookEx(_hook, nCode, wParam, lParam);
        }
    }

    internal static class HookNativeMethods
    {
        internal delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        internal static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll")]
        internal static extern uint GetCurrentThreadId();
    }
}
