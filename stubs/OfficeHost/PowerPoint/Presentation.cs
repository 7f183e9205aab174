// Stand-in office host: a presentation, held in memory.
using Microsoft.Office.Core;

namespace OfficeHost.PowerPoint
{
    public class Presentation : HostItem
    {
        internal Presentation(Application application, string name) : base(typeof(Microsoft.Office.Interop.PowerPoint.Presentation))
        {
            Application = application;
            Name = name;
            Slides = new Slides(this);
        }

        public Application Application { get; }

        public string Name { get; }

        /// <summary>Not saved yet: no folder, and the full name is the name.</summary>
        public string Path => "";

        public string FullName => Name;

        public MsoTriState Saved { get; set; } = MsoTriState.msoTrue;

        public MsoTriState ReadOnly => MsoTriState.msoFalse;

        public bool Final { get; set; }

        public Slides Slides { get; }

        public void Close() => Application.Presentations.Close(this);
    }
}
