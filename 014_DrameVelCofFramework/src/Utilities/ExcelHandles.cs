/*
 * Finds window handles by walking the window tree one level at a time: XLMAIN windows under the
 * desktop, then XLDESK windows under those, then EXCEL6 or EXCEL7 windows under the XLDESK ones.
 * Each level's list is the parent list for the list overload of GetWindowHandles. The chain
 * returns an empty list as soon as a level finds nothing or the desktop handle is zero. The two
 * GetWindowHandles overloads return null on bad input rather than an empty list.
 * IsHandleAnExcel7Handle checks one handle's class name, while IsHandleAnExcel6Handle rescans the
 * whole tree and looks the handle up in the result.
 */
namespace DrameVel.Cof.Framework.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    public static class ExcelHandles
    {
        public static IntPtr GetDesktopWindowHandle()
        {
            return WindowsApi.GetDesktopWindow();
        }

        /// <summary>
        /// Retrieves all windows which are child windows of one parent windows described by its window
        /// handle. The children are found by its caption.
        /// </summary>
        public static List<IntPtr> GetWindowHandles(IntPtr iParentHandle, string windowName)
        {
            // A zero parent or an empty name gives null, not an empty list, so callers must test
            // for both.
            if (iParentHandle == IntPtr.Zero)
            {
                return null;
            }

            if (string.IsNullOrEmpty(windowName))
            {
                return null;
            }

            List<IntPtr> excelHandles = new List<IntPtr>();

            IntPtr childHandle = IntPtr.Zero;
            // windowName goes in the class-name position of FindWindowEx with a null title.
            // Starting from IntPtr.Zero asks for the first match, and each later call resumes
            // after the handle returned before it. The loop ends when a call returns zero, and
            // that last zero is not added.
            do
            {
                childHandle = WindowsApi.FindWindowEx(iParentHandle, childHandle, windowName, null);
                if (IsValidHandle(childHandle))
                {
                    excelHandles.Add(childHandle);
                }
            }
            while (IsValidHandle(childHandle));

            return excelHandles;
        }

        /// <summary>
        /// Retrieves all child windows of a lists of handles of parent windows.
        /// The children are found by their caption. 
        /// </summary>
        public static List<IntPtr> GetWindowHandles(List<IntPtr> parentHandles, string windowName)
        {
            if (parentHandles == null)
            {
                return null;
            }

            if (parentHandles.Count == 0)
            {
                return null;
            }

            if (string.IsNullOrEmpty(windowName))
            {
                return null;
            }

            List<IntPtr> windowHandles = new List<IntPtr>();

            // Each parent gets its own search starting again from IntPtr.Zero.
            foreach (IntPtr parent in parentHandles)
            {
                IntPtr childHandle = IntPtr.Zero;
                do
                {
                    childHandle = WindowsApi.FindWindowEx(parent, childHandle, windowName, null);
                    // The Contains test keeps a handle only once, even if searches under several
                    // parents return it.
                    if (IsValidHandle(childHandle) && !windowHandles.Contains(childHandle))
                    {
                        windowHandles.Add(childHandle);
                    }
                }
                while (IsValidHandle(childHandle));
            }

            return windowHandles;
        }

        public static List<IntPtr> GetExcel6Handles()
        {
            IntPtr desktopWindowHandle = GetDesktopWindowHandle();

            if (desktopWindowHandle == IntPtr.Zero)
            {
                return new List<IntPtr>();
            }

            List<IntPtr> excel6Handles = null;

            List<IntPtr> xlMains = GetWindowHandles(desktopWindowHandle, "XLMAIN");

            if (xlMains == null || xlMains.Count < 1)
            {
                return new List<IntPtr>();
            }

            List<IntPtr> xlDesks = GetWindowHandles(xlMains, "XLDESK");

            if (xlDesks == null || xlDesks.Count < 1)
            {
                return new List<IntPtr>();
            }

            excel6Handles = GetWindowHandles(xlDesks, "EXCEL6");

            return excel6Handles;
        }

        public static List<IntPtr> GetExcel7Handles()
        {
            return GetExcel7Handles(IntPtr.Zero);
        }

        public static List<IntPtr> GetExcel7Handles(IntPtr xlmainHwnd)
        {
            List<IntPtr> excel7Handles = null;
            List<IntPtr> parentHandles = new List<IntPtr>();
            List<IntPtr> xlDesks = null;

            // A zero handle means every XLMAIN window under the desktop is searched. Any other
            // value is taken as the only XLMAIN parent and is not checked.
            if (xlmainHwnd == IntPtr.Zero)
            {
                IntPtr desktopWindowHandle = GetDesktopWindowHandle();
                if (desktopWindowHandle == IntPtr.Zero)
                {
                    return new List<IntPtr>();
                }

                parentHandles = GetWindowHandles(desktopWindowHandle, "XLMAIN");

                // If no XLMAIN window exists, this returns an empty list and does not go on to the
                // XLDESK search.
                if (parentHandles == null || parentHandles.Count < 1)
                {
                    return new List<IntPtr>();
                }
            }
            else
            {
                parentHandles.Add(xlmainHwnd);
            }

            xlDesks = GetWindowHandles(parentHandles, "XLDESK");

            if (xlDesks == null || xlDesks.Count < 1)
            {
                return new List<IntPtr>();
            }

            excel7Handles = GetWindowHandles(xlDesks, "EXCEL7");

            return excel7Handles;
        }

        public static bool IsHandleAnExcel7Handle(IntPtr hwnd)
        {
            StringBuilder sb = new StringBuilder(256);

            try
            {
                // The class name is read into a buffer of 256 characters. If the call throws, the
                // handle counts as not EXCEL7.
                WindowsApi.GetClassName(hwnd, sb, 256);
            }
            catch (Exception)
            {
                return false;
            }

            // This is a substring test, so any class name that contains EXCEL7 anywhere in it
            // matches.
            return sb.ToString().Contains("EXCEL7");
        }

        public static bool IsHandleAnExcel6Handle(IntPtr hwnd)
        {
            // The full XLMAIN, XLDESK and EXCEL6 walk runs again on every call. Nothing is cached.
            List<IntPtr> excel6Handles = GetExcel6Handles();
            if (excel6Handles == null || excel6Handles.Count < 1)
            {
                return false;
            }

            if (excel6Handles.Contains(hwnd))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if a window handle is valid.
        /// </summary>
        /// <param name="iHandle">Window handle to check.</param>
        /// <returns>Window handle is valid or not.</returns>
        private static bool IsValidHandle(IntPtr iHandle)
        {
            if (iHandle == IntPtr.Zero)
            {
                return false;
            }

            if (iHandle.ToInt64() == 0)
            {
                return false;
            }

            return true;
        }
    }
}
