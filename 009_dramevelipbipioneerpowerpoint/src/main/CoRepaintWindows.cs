/*
 * Forces an immediate repaint of every top-level window of the calling thread, child windows
 * included, through Win32 calls.
 */
using System;
using System.Runtime.InteropServices;

namespace dramevel.ip.bi.pioneer.powerpoint.main
{
    /// <summary>
    /// Repaints the windows of the calling thread at once, children included.
    /// </summary>
    internal static class CoRepaintWindows
    {
        /// <summary>
        /// Win32 RedrawWindow flags: invalidate the whole window, erase its background, include all
        /// child windows, and paint at once instead of waiting for the next WM_PAINT.
        /// </summary>
        private const uint RDW_INVALIDATE = 0x0001;
        private const uint RDW_ERASE = 0x0004;
        private const uint RDW_ALLCHILDREN = 0x0080;
        private const uint RDW_UPDATENOW = 0x0100;

        private delegate bool EnumThreadWndProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool EnumThreadWindows(uint dwThreadId, EnumThreadWndProc lpfn, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags);

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        public static void RepaintWindowsOfThisThread()
        {
            EnumThreadWindows(GetCurrentThreadId(), (hWnd, lParam) =>
            {
                RedrawWindow(hWnd, IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_ERASE | RDW_ALLCHILDREN | RDW_UPDATENOW);
                // Returning true lets EnumThreadWindows go on to the thread's next window.
                return true;
            }, IntPtr.Zero);
        }
    }
}
