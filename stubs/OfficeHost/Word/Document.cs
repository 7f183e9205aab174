// Stand-in office host: a document of the word processor, held in memory.
namespace OfficeHost.Word
{
    public class Document : HostItem
    {
        internal Document(Application application, string name) : base(typeof(Microsoft.Office.Interop.Word.Document))
        {
            Application = application;
            Name = name;
        }

        public Application Application { get; }

        public string Name { get; }

        /// <summary>Not saved yet: no folder, and the full name is the name.</summary>
        public string Path => "";

        public string FullName => Name;

        public bool Saved { get; set; } = true;

        public void Close() => Application.Documents.Close(this);
    }
}
