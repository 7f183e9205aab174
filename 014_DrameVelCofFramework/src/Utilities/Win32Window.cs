namespace DrameVel.Cof.Framework.Utilities
{
    using System;
    using System.Windows.Forms;
    
    /// <summary>
    /// Implementation of IWin32Window to set the owner for Win32 FileDialog's
    /// </summary>
    public class Win32Window : IWin32Window
    {
        /// <summary>
        /// The handle is stored as given and never checked, so a zero handle gives the dialog no
        /// owner.
        /// </summary>
        public Win32Window(IntPtr handle)
        {
            this.Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
