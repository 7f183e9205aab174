// Stand-in office host: the presentation program, with its presentations held in memory.
namespace OfficeHost.PowerPoint
{
    public class Application : OfficeApplication
    {
        public Application() : base(typeof(Microsoft.Office.Interop.PowerPoint.Application), "Microsoft PowerPoint", "Microsoft.PowerPoint.Presentation")
        {
            Presentations = new Presentations(this);
        }

        public Presentations Presentations { get; }

        public Presentation ActivePresentation { get; internal set; }

        /// <summary>The host shows no window.</summary>
        public int HWND => 0;
    }
}
