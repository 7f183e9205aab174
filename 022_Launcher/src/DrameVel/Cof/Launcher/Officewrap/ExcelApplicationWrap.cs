/*
 * Wraps the spreadsheet program's automation object for the launcher. Its name, window handle and
 * add-ins are read live from that object on each access. Unlike the Word and PowerPoint wrappers,
 * it maps the mouse pointer both ways.
 */
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// The spreadsheet program.
    /// </summary>
    public class ExcelApplicationWrap : OfficeApplicationWrap
    {
        public ExcelApplicationWrap(Application iApplication) : base(iApplication)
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

        public override MsoMousePointerEnum Cursor
        {
            // The cast goes through int, so the number is kept: Wait (2) becomes the spreadsheet
            // pointer numbered 2, and back again.
            get { return (MsoMousePointerEnum)(int)App.Cursor; }
            set { App.Cursor = (XlMousePointer)(int)value; }
        }

        public override int Hwnd
        {
            get { return App.Hwnd; }
        }
    }
}
