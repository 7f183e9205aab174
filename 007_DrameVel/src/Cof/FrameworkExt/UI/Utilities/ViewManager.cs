using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using DrameVel.Cof.Interfaces.Logging;
using System.Windows;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities
{
    /// <summary>
    /// This class contains methods regarding windows avoiding the need to have a references to WPF within framework
    /// </summary>
    public class ViewManager
    {
        /// <summary>
        /// Shows the window as office dialog window. Os file dialog style.
        /// </summary>
        /// <param name="wnd">The WND.</param>
        /// <param name="setOwner">if set to <c>true</c> [set owner].</param>
        public static void ShowAsOfficeDialog(Window wnd, bool setOwner = true)
        {
            ShowAsOfficeDialog(wnd, null, setOwner);
        }

        /// <summary>
        /// Shows the window as office dialog window. Os file dialog style.
        /// </summary>
        /// <param name="wnd">The WND.</param>
        /// <param name="ownerWindow">The owner window.</param>
        /// <param name="setOwner">if set to <c>true</c> [set owner].</param>
        public static void ShowAsOfficeDialog(Window wnd, Window ownerWindow, bool setOwner)
        {
            bool wasSet = false;

            // Centering happens only when the native window became the owner. An explicit WPF
            // owner is left to the window's own startup location.
            if (setOwner)
            {
                if (ownerWindow == null)
                {
                    wasSet = wnd.SetNativeOfficeWindowAsOwner(FrameworkGlobals.CofOfficeApplication.OfficeWindowHelper);
                }
                else
                {
                    wnd.Owner = ownerWindow;
                }
            }

            // The size must be set before ShowDialog, because the window is laid out when it is
            // shown.
            ResizeDialog(wnd);

            if (wasSet)
            {
                wnd.CenterWindowOnOwner();
            }

            // Blocks until the dialog closes.
            wnd.ShowDialog();
        }

        private static void ResizeDialog(Window wnd)
        {
            double top;
            double left;
            double width;
            double height;

            // The out arguments come in the order height, width, top, left.
            var officesHWndAvailable = FrameworkGlobals.CofOfficeApplication.OfficeWindowHelper.GetWpfCoordinates(out height, out width, out top, out left);

            if (!officesHWndAvailable)
            {
                TraceLog.Error(FrameworkLogCategory.Default, "Couldn't calculate size and position of native Office dialog. Can't center the dialog.");
                return;
            }

            // NaN means no size was set in XAML, so only unsized dimensions are changed. For
            // example, a 1600×900 host gives a 1200×675 dialog.
            if (double.IsNaN(wnd.Width))
            {
                wnd.Width = width * 0.75;
            }

            if(double.IsNaN(wnd.Height))
            {
                wnd.Height = height * 0.75;
            }

        }
    }
}
