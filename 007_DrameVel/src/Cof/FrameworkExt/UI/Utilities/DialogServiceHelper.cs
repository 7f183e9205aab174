using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using System.Linq;
using System.Windows;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities
{
    /// <summary>
    /// Contains utility methods for dialog services, like Information, Warning and Exception dialogs.
    /// </summary>
    public static class DialogServiceHelper
    {
        /// <summary>
        /// Sets the owner window of the specified source window.
        /// As the MessageBoxServices are the same for all modules, the search for an owner window must be mpre sophisticated.
        /// Only the active window of the application is considered a valid owner.
        /// </summary>
        /// <param name="window">The window whose owner is set.</param>
        public static void SetWindowOwner(Window window)
        {
            // Do nothing if owner is already set
            if (window.Owner != null)
            {
                return;
            }

            // Do nothing in design mode
            if (Application.Current?.Windows == null)
            {
                return;
            }

            // Picks the first active WPF window. It is null when none is active, e.g. while focus
            // is in a native window.
            window.Owner = Application.Current.Windows.OfType<Window>().FirstOrDefault(x => x.IsActive);

            if( window.Owner != null )
            {
                // Only when a WPF owner was found is the dialog told not to attach to the native
                // host window. Otherwise that fallback stays available.
                if (window is BaseDialog dlg)
                {
                    dlg.SetOfficeWindowAsOwner = false;
                }
            }
        }
    }
}
