/*
 * Gathers the Win32 declarations used across components: window lookup, text, geometry, placement,
 * messaging and drag detection from user32, window subclassing from comctl32, code page, timing
 * and WOW64 checks from kernel32, and running object table access from ole32. Several user32 entry
 * points have a private extern declaration and a public wrapper with int arguments that forwards
 * to it. The structures use sequential layout so that their fields line up with the native ones.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace DrameVel.Cof.Framework.Utilities
{
    /// <summary>
    /// Win32 functions, structures and constants shared by all components. Handles passed as
    /// <see cref="int"/> are widened to pointer size before the native call.
    /// </summary>
    public static class WindowsApi
    {
        /// <summary>
        /// PeekMessage flag: the message is removed from the queue.
        /// </summary>
        public const int PM_REMOVE = 0x0001;

        /// <summary>
        /// Sets the height of the list items or the selection field of a combo box.
        /// </summary>
        public const int CB_SETITEMHEIGHT = 0x0153;

        /// <summary>
        /// Message ids that can be compared with the msg argument of a SUBCLASSPROC.
        /// </summary>
        public enum WindowMessage
        {
            WM_WINDOWPOSCHANGED = 0x0047,
            WM_STYLECHANGED = 0x007D,
            WM_DPICHANGED = 0x02E0
        }

        /// <summary>
        /// Flags of <see cref="SetWindowPos"/>.
        /// </summary>
        [Flags]
        public enum SWP : uint
        {
            /// <summary>
            /// The flags combine with |; with SWP_NOMOVE, SetWindowPos ignores x and y, so only cx
            /// and cy change, for example resizing to 800 by 600 in place.
            /// </summary>
            SWP_NOMOVE = 0x0002,
            SWP_NOZORDER = 0x0004,
            SWP_NOACTIVATE = 0x0010,
            SWP_ASYNCWINDOWPOS = 0x4000
        }

        /// <summary>
        /// Two 32-bit fields in this order match the native POINT, so it can be passed by value or
        /// by ref to user32.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;

            public POINT(int x, int y)
            {
                X = x;
                Y = y;
            }

            /// <summary>
            /// Both conversions copy X and Y unchanged.
            /// </summary>
            public static explicit operator POINT(Point point) => new POINT(point.X, point.Y);

            public static explicit operator Point(POINT point) => new Point(point.X, point.Y);
        }

        /// <summary>
        /// Holds edges, not a size; Width and Height are differences, e.g. Left 10 and Right 110
        /// give Width 100.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public int Width => Right - Left;

            public int Height => Bottom - Top;

            /// <summary>
            /// Rectangle.FromLTRB produces the same width and height as the properties above.
            /// </summary>
            public Rectangle ToRectangle() => Rectangle.FromLTRB(Left, Top, Right, Bottom);

            public static explicit operator Rectangle(RECT rect) => rect.ToRectangle();
        }

        /// <summary>
        /// <see cref="length"/> must be set to the size of the structure before it is passed to
        /// <see cref="GetWindowPlacement"/>.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            /// <summary>
            /// Marshal.SizeOf(typeof(WINDOWPLACEMENT)) gives that size: three ints, two POINTs and
            /// a RECT come to 12 + 16 + 16 = 44 bytes.
            /// </summary>
            public int length;
            public int flags;
            public int showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            /// <summary>
            /// The restored bounds of the window, which stay available while it is minimized or
            /// maximized.
            /// </summary>
            public RECT rcNormalPosition;
        }

        /// <summary>
        /// Callback of <see cref="EnumWindows"/>; returning false stops the enumeration.
        /// </summary>
        public delegate bool HandlerCallBackPtr(int hwnd, int lParam);

        /// <summary>
        /// Subclass procedure installed by <see cref="SetWindowSubclass"/>.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Winapi)]
        public delegate IntPtr SUBCLASSPROC(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam, UIntPtr uIdSubclass, UIntPtr dwRefData);

        #region user32

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        /// <summary>
        /// A zero parent searches top-level windows, and a null class or title matches any window;
        /// passing the last match as hwndChildAfter continues the search after it.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// The caller sizes the StringBuilder and passes its capacity; the result is the number of
        /// characters copied, and on failure it is 0 with the cause in Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// The length excludes the terminating null, so a GetWindowText buffer needs length + 1,
        /// e.g. capacity 13 for 12 characters.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetWindowText(IntPtr hWnd, string lpString);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        public static extern IntPtr SetActiveWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsWindowEnabled(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr WindowFromPoint(Point point);

        /// <summary>
        /// Gives screen coordinates of the whole window; GetClientRect gives client coordinates
        /// with Left and Top at 0, and ClientToScreen maps a client point to the screen.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetClientRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll")]
        public static extern bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, SWP uFlags);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public static bool ShowWindow(int hWnd, int nCmdShow) => ShowWindow(new IntPtr(hWnd), nCmdShow);

        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public static int SendMessage(int hWnd, int msg, int wParam, int lParam)
        {
            // The native result is pointer-sized; going through long under unchecked keeps its low
            // 32 bits without an overflow exception, e.g. 0x100000005 becomes 5.
            return unchecked((int)(long)SendMessage(new IntPtr(hWnd), msg, new IntPtr(wParam), new IntPtr(lParam)));
        }

        /// <summary>
        /// The marshalled callback stays valid for the whole call, which covers the entire
        /// enumeration.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "EnumWindows")]
        private static extern bool EnumWindows(HandlerCallBackPtr lpEnumFunc, IntPtr lParam);

        /// <summary>
        /// Calls <paramref name="callback"/> for each top-level window, synchronously.
        /// </summary>
        public static bool EnumWindows(HandlerCallBackPtr callback, int lParam) => EnumWindows(callback, new IntPtr(lParam));

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId", SetLastError = true)]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, ref int lpdwProcessId);

        /// <summary>
        /// Returns the id of the thread that created the window; the process id is written to
        /// <paramref name="processId"/>.
        /// </summary>
        public static int GetWindowThreadProcessId(int hWnd, ref int processId) => GetWindowThreadProcessId(new IntPtr(hWnd), ref processId);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        private static extern int GetWindowLong32(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr", SetLastError = true)]
        private static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int nIndex);

        /// <summary>
        /// GetWindowLongPtr exists only in 64-bit user32, so 32-bit processes call GetWindowLong.
        /// </summary>
        public static IntPtr GetWindowLong(IntPtr hWnd, int nIndex)
        {
            // IntPtr.Size is 8 only in a 64-bit process, where GetWindowLongPtr returns the full
            // value; in a 32-bit process the int from GetWindowLong is widened unchanged.
            return IntPtr.Size == 8 ? GetWindowLongPtr64(hWnd, nIndex) : new IntPtr(GetWindowLong32(hWnd, nIndex));
        }

        /// <summary>
        /// The point is passed by value as two ints, matching the native POINT.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DragDetect")]
        private static extern bool DragDetect(IntPtr hWnd, POINT pt);

        /// <summary>
        /// Captures the mouse and returns true when it leaves the drag rectangle around the
        /// screen point (<paramref name="x"/>, <paramref name="y"/>) before the left button is released.
        /// </summary>
        public static bool DragDetect(IntPtr hWnd, int x, int y) => DragDetect(hWnd, new POINT(x, y));

        #endregion // user32

        #region comctl32

        /// <summary>
        /// A pointer made with Marshal.GetFunctionPointerForDelegate does not keep its SUBCLASSPROC
        /// alive, so the delegate must stay referenced until RemoveWindowSubclass is called with
        /// the same pointer and id.
        /// </summary>
        [DllImport("comctl32.dll", SetLastError = true)]
        public static extern bool SetWindowSubclass(IntPtr hWnd, IntPtr pfnSubclass, UIntPtr uIdSubclass, UIntPtr dwRefData);

        [DllImport("comctl32.dll", SetLastError = true)]
        public static extern bool RemoveWindowSubclass(IntPtr hWnd, IntPtr pfnSubclass, UIntPtr uIdSubclass);

        /// <summary>
        /// A subclass procedure passes the messages it does not handle to this call, so the next
        /// subclass or the window procedure still receives them.
        /// </summary>
        [DllImport("comctl32.dll")]
        public static extern IntPtr DefSubclassProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        #endregion // comctl32

        #region kernel32

        /// <summary>
        /// Returns the identifier of the active ANSI code page.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern uint GetACP();

        /// <summary>
        /// Elapsed seconds are the difference of two counter values divided by the frequency, e.g.
        /// 30,000,000 ticks at 10,000,000 per second is 3 seconds.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("kernel32.dll")]
        public static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// True in wow64Process means a 32-bit process running on 64-bit Windows; when the call
        /// itself returns false, Marshal.GetLastWin32Error holds the cause.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool IsWow64Process(IntPtr hProcess, out bool wow64Process);

        #endregion // kernel32

        #region ole32

        /// <summary>
        /// Returns an HRESULT that is 0 on success; reserved must be 0.
        /// </summary>
        [DllImport("ole32.dll")]
        public static extern int GetRunningObjectTable(int reserved, out IRunningObjectTable prot);

        /// <summary>
        /// Returns an HRESULT that is 0 on success; the bind context is written back through ppbc.
        /// </summary>
        [DllImport("ole32.dll")]
        public static extern int CreateBindCtx(int reserved, ref IBindCtx ppbc);

        #endregion // ole32
    }
}
