using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.utils.lowlevel
{
    /// <summary>
    /// Base class for getting unmanaged window handles.
    /// </summary>
    internal abstract class HandleProvider : DrameVel.Ao.BiControls.Subclassing.IHandleProvider
    {
        #region Fields

        /// <summary>
        /// Contains windows API functions.
        /// </summary>
        protected readonly IWindowsApi _windowsApi;

        #endregion Fields

        /// <summary>
        /// Returns the window handles.
        /// </summary>
        public abstract List<IntPtr> ControlHwndList { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HandleProvider"/> class.
        /// </summary>
        /// <param name="windowsApiAdapter">The block with windows API functions.</param>
        protected HandleProvider(IWindowsApi windowsApiAdapter)
        {
            // Fail at construction rather than on the first lookup, so every derived class can
            // call _windowsApi without a null check.
            _windowsApi = windowsApiAdapter ?? throw new ArgumentNullException(nameof(windowsApiAdapter));
        }

        #region Methods

        /// <summary>
        /// Get the child handles of the parent handle with the window name.
        /// </summary>
        /// <param name="parentHandle">The parent handle (mandatory).</param>
        /// <param name="windowName">The window name (mandatory).</param>
        /// <returns>The child handles.</returns>
        protected virtual List<IntPtr> GetWindowHandles(IntPtr parentHandle, string windowName)
        {
            // An empty class name is rejected like null, since it would not name a window class to
            // search for.
            if (string.IsNullOrEmpty(windowName))
            {
                throw new ArgumentNullException(nameof(windowName));
            }

            // The list is built before the parent check, but an invalid parent still returns null
            // rather than this empty list; callers treat null as failure and an empty list as
            // "none found".
            var controlHwndList = new List<IntPtr>();

            if (!IsValidHandle(parentHandle)) return null;

            IntPtr child;
            IntPtr prevChild = IntPtr.Zero;

            // FindWindowEx continues after prevChild, so feeding back each found handle walks
            // every direct child of this class; it starts at zero to begin with the first child.
            // The loop ends when no further match is returned.
            do
            {
                child = _windowsApi.FindWindowEx(parentHandle, prevChild, windowName, null);
                if (IsValidHandle(child)) controlHwndList.Add(child);
                // If child is invalid here, the while check stops the loop, so an invalid handle
                // is never used as a start point.
                prevChild = child;
            }
            while (IsValidHandle(child));

            return controlHwndList;
        }

        /// <summary>
        /// Checks the handle value is valid or not
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        protected virtual bool IsValidHandle(IntPtr handle)
        {
            // Both checks treat only a zero handle as invalid; any nonzero value is accepted
            // without asking Windows whether the window still exists.
            if (handle == IntPtr.Zero) return false;
            if (handle.ToInt64() == 0) return false;

            return true;
        }

        #endregion Methods
    }
}
