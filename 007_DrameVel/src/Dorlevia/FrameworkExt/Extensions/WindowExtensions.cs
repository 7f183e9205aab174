using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.FrameworkExt.Extensions
{
    /// <summary>
    ///   Windows Integration Helper Class.
    /// </summary>
    public static class WindowExtensions
    {
        /// <summary>
        /// Set the owning native Office window of this Control. If a WPF dialog is set as Owner the dialog is displayed over the other Office application windows and looses focus!
        /// </summary>
        /// <param name="window"></param>
        /// <param name="officeWindowHelper"></param>
        public static bool SetNativeOfficeWindowAsOwner(this Window window, IOfficeWindowHelper officeWindowHelper)
        {
            try
            {
                // Without a helper or an Office window handle, this only logs a warning and
                // returns false.
                if(officeWindowHelper != null && officeWindowHelper.TryGetHwndFromOfficeApplication(out IntPtr officeHwndHandle))
                {
                    return window.SetHandleAsOwner(officeHwndHandle);
                }

                TraceLog.Warn(FrameworkLogCategory.Default, "Couldn't access HWND handle for dialog. Can't set Office application as owner.");
            }
            catch(Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, "Exception occurred during setting Office application as owner of dialog.");
            }

            return false;
        }

        /// <summary>
        /// Sets a native owner handle through interop. It refuses when a WPF Owner is already set,
        /// because a window cannot carry both kinds of owner.
        /// </summary>
        public static bool SetHandleAsOwner(this Window window, IntPtr ownerHandle)
        {
            if(window == null || ownerHandle == IntPtr.Zero)
            {
                return false;
            }

            if(window.Owner != null)
            {
                TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Default, "Didn't set Owner Handle of WPF Dialog. WPF Owner Window was already set.");
                return false;
            }

            try
            {
                // Set the window as a child form of the Excel Window. When opening a modal form, this will cause the form to remain on top of the Excel window (which otherwise
                // causes unexpected behavior if the main Excel window is clicked. This is done through Windows Interop, and can not be done in normal WPF, since as soon as you set
                // the Owner property of a Window, it will be owned separate from the main Excel Window; however there is no Excel equivalent of WPF's Dialog support.
                var interopHelper = new WindowInteropHelper(window);
                // An existing, different native owner is replaced, but only after a warning is
                // logged.
                if(interopHelper.Owner != IntPtr.Zero && interopHelper.Owner != ownerHandle)
                {
                    TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Default, $"Window already had Owner handle {interopHelper.Owner}. Overwriting with {ownerHandle}");
                }

                interopHelper.Owner = ownerHandle;
                return true;
            }
            catch(Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, "Couldn't set Windows Forms Dialog as Owner of WPF Dialog.");
            }

            return false;
        }

        /// <summary>
        /// Returns false rather than throwing when the window has auto size (NaN), no native owner,
        /// no handle yet, or no composition target. In those cases the position is left unchanged.
        /// </summary>
        public static bool CenterWindowOnOwner(this Window window)
        {
            if(window == null)
            {
                throw new ArgumentNullException(nameof(window));
            }

            if(double.IsNaN(window.Height) || double.IsNaN(window.Width))
            {
                return false;
            }

            var interopHelper = new WindowInteropHelper(window);
            if(interopHelper.Owner == IntPtr.Zero || interopHelper.Handle == IntPtr.Zero)
            {
                return false;
            }

            // Try to center the dialog on the active office application
            var helper = HwndSource.FromHwnd(interopHelper.Handle);
            if(helper?.CompositionTarget == null)
            {
                return false;
            }

            var ownerRect = new WindowsApi.RECT();
            if(!WindowsApi.GetWindowRect(interopHelper.Owner, ref ownerRect))
            {
                return false;
            }

            // Startup location must be Manual, or WPF overrides the Left and Top set below.
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            System.Windows.Media.Matrix deviceToPixelMat = helper.CompositionTarget.TransformFromDevice;

            // WindowsApi gets size and pos in device coordinates while window works with pixels. -> So we have to calculate with device units.
            Point ownerBottomRightWithOutPix = deviceToPixelMat.Transform(new Point(ownerRect.Right - ownerRect.Left, ownerRect.Bottom - ownerRect.Top));
            Point ownerTopLeftWithOutPix = deviceToPixelMat.Transform(new Point(ownerRect.Left, ownerRect.Top));

            // For multiple screens the top left position of the owner may be negative.
            // To shift the window to the right position we have to add these to the positions.
            window.Left = ownerTopLeftWithOutPix.X + ((ownerBottomRightWithOutPix.X - window.Width) / 2);
            window.Top = ownerTopLeftWithOutPix.Y + ((ownerBottomRightWithOutPix.Y - window.Height) / 2);

            return true;
        }

        public static NativeWindow GetAsNativeWindow(this Window window)
        {
            if(window == null)
            {
                throw new ArgumentNullException(nameof(window));
            }

            var nativeWindow = new NativeWindow();
            // The handle is zero until the WPF window has been created.
            nativeWindow.AssignHandle(new WindowInteropHelper(window).Handle);

            return nativeWindow;
        }

        public static bool HasOwner(this Window window)
        {
            if(window == null)
            {
                throw new ArgumentNullException(nameof(window));
            }

            // Counts both a WPF owner and a native owner set through interop.
            return window.Owner != null || new WindowInteropHelper(window).Owner != IntPtr.Zero;
        }
    }
}
