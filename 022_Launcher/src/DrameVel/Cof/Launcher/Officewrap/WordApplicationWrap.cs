using Microsoft.Office.Interop.Word;

namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// The word processor; its main window is the window of the active document.
    /// </summary>
    public class WordApplicationWrap : OfficeApplicationWrap
    {
        public WordApplicationWrap(Application iApplication) : base(iApplication)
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
            get { return new COMAddinsWrap(App.COMAddIns); }
        }

        public override int Hwnd
        {
            get { return App.ActiveWindow.Hwnd; }
        }
    }
}
