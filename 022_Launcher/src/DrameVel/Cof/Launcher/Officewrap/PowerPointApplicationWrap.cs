/*
 * Wraps the presentation program's automation object. Its name, add-ins and window handle are read
 * live on each access, and the mouse pointer stays the base class's Unknown.
 */
using Microsoft.Office.Interop.PowerPoint;

namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// The presentation program.
    /// </summary>
    public class PowerPointApplicationWrap : OfficeApplicationWrap
    {
        public PowerPointApplicationWrap(Application iApplication) : base(iApplication)
        {
        }

        private Application App
        {
            get { return (Application)Native; }
        }

        public override string ApplicationDisplayName
        {
            get { return App.Name; }
        }

        public override ICOMAddIns COMAddIns
        {
            // A new add-in wrapper is built on every read.
            get { return new COMAddinsWrap(App.COMAddIns); }
        }

        public override int Hwnd
        {
            get { return App.HWND; }
        }
    }
}
