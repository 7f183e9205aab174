// Stand-in office host: the presentation program, with its presentations held in memory.
using System.Linq;

namespace OfficeHost.PowerPoint
{
    public class Application : OfficeApplication
    {
        public Application() : base(typeof(Microsoft.Office.Interop.PowerPoint.Application), "Microsoft PowerPoint", "Microsoft.PowerPoint.Presentation")
        {
            Presentations = new Presentations(this);
        }

        public Presentations Presentations { get; }

        /// <summary>With no presentation open, reading it fails with the program's COM error.</summary>
        public Presentation ActivePresentation
        {
            get => Active ?? throw new System.Runtime.InteropServices.COMException("There is no active presentation.");
            internal set => Active = value;
        }

        internal Presentation Active { get; private set; }

        /// <summary>The window of the active presentation; with none open, the COM error.</summary>
        public DocumentWindow ActiveWindow => ActivePresentation.Window;

        /// <summary>The host shows no window.</summary>
        public int HWND => 0;

        public string Caption { get; set; } = "PowerPoint";

        public Microsoft.Office.Interop.PowerPoint.PpAlertLevel DisplayAlerts { get; set; } = Microsoft.Office.Interop.PowerPoint.PpAlertLevel.ppAlertsAll;

        /// <summary>The slide last selected, which the host shows no window for.</summary>
        internal Slide SelectedSlide { get; set; }

        public void Activate()
        {
        }

        /// <summary>Closes the open presentations.</summary>
        public void Quit()
        {
            foreach (var presentation in Presentations.Cast<object>().Select(HostObject.Unwrap).Cast<Presentation>().ToList())
            {
                presentation.Close();
            }
        }
    }
}
