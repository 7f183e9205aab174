using System;
using System.Runtime.InteropServices;
using DrameVel.Cof.Framework.Utilities.PInvoke.UnsafeNativeMethods;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.Enums
{
    /// <summary>
    /// Native DPI awareness context handle. Handles returned by Windows differ from the constants
    /// in <see cref="DpiAwarenessContexts"/>, so contexts are compared with
    /// AreDpiAwarenessContextsEqual, never by value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DPI_AWARENESS_CONTEXT
    {
        private readonly IntPtr _value;

        public DPI_AWARENESS_CONTEXT(IntPtr value)
        {
            _value = value;
        }

        public static explicit operator IntPtr(DPI_AWARENESS_CONTEXT context) => context._value;

        /// <summary>
        /// The name of the matching <see cref="DpiAwarenessContexts"/> constant, or the raw handle
        /// when none matches or the native comparison is not available.
        /// </summary>
        public override string ToString()
        {
            try
            {
                foreach (var field in typeof(DpiAwarenessContexts).GetFields())
                {
                    if (UnsafeUser32NativeMethods.AreDpiAwarenessContextsEqual(this, (DPI_AWARENESS_CONTEXT)field.GetValue(null)))
                    {
                        return field.Name;
                    }
                }
            }
            catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
            {
            }

            return "0x" + _value.ToString("X");
        }
    }
}
