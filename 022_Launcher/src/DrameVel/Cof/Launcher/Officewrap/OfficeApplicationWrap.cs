using System.Runtime.InteropServices;

namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// What the wrappers of the three office programs share: the program's automation object and
    /// its release. A program without a readable mouse pointer reports Unknown and ignores a new
    /// one.
    /// </summary>
    public abstract class OfficeApplicationWrap : IOfficeApplication
    {
        protected OfficeApplicationWrap(object iApplication)
        {
            Native = iApplication;
        }

        public object Native { get; private set; }

        public abstract string ApplicationDisplayName { get; }

        public abstract ICOMAddIns COMAddIns { get; }

        public virtual MsoMousePointerEnum Cursor
        {
            get { return MsoMousePointerEnum.Unknown; }
            set { }
        }

        public abstract int Hwnd { get; }

        /// <summary>
        /// Releases the automation object once; a plain object that is no COM object is only
        /// dropped.
        /// </summary>
        public void Dispose()
        {
            if (Native != null && Marshal.IsComObject(Native))
            {
                Marshal.ReleaseComObject(Native);
            }
            Native = null;
        }
    }
}
