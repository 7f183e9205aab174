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
            FullName = name;
            Slides = new Slides(this);
        }

        public Application Application { get; }

        public string Name { get; }

        /// <summary>Held in memory: no folder; the full name is the name until it is saved as a file.</summary>
        public string Path => "";

        public string FullName { get; private set; }

        public MsoTriState Saved { get; set; } = MsoTriState.msoTrue;

        public MsoTriState ReadOnly => MsoTriState.msoFalse;

        public bool Final { get; set; }

        public Slides Slides { get; }

        public PageSetup PageSetup { get; } = new PageSetup();

        public CustomXMLParts CustomXMLParts { get; } = new CustomXMLParts();

        public DocumentProperties BuiltInDocumentProperties { get; } = new DocumentProperties();

        /// <summary>The presentation's one window.</summary>
        internal DocumentWindow Window => _window ?? (_window = new DocumentWindow(this));

        private DocumentWindow _window;

        /// <summary>The host holds no designs: a template changes nothing.</summary>
        public void ApplyTemplate(string fileName)
        {
        }

        /// <summary>Nothing is written: the presentation is held in memory, and is marked as saved.</summary>
        public void Save()
        {
            bool cancel = false;
            object[] args = { this, cancel };
            Application.Raise("PresentationBeforeSave", args);
            if (!(bool)args[1])
            {
                Saved = MsoTriState.msoTrue;
                Application.Raise("PresentationSave", this);
            }
        }

        /// <summary>Takes the name of the file it is saved as; nothing is written.</summary>
        public void SaveAs(string fileName, object fileFormat, object embedTrueTypeFonts)
        {
            FullName = fileName;
            Save();
        }

        /// <summary>Nothing is written, and the presentation keeps its name.</summary>
        public void SaveCopyAs(string fileName, object fileFormat, object embedTrueTypeFonts)
        {
        }

        public void Close() => Application.Presentations.Close(this);
    }
}
