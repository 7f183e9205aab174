// Stand-in office host: the word processor, with its documents held in memory.
namespace OfficeHost.Word
{
    public class Application : OfficeApplication
    {
        public Application() : base(typeof(Microsoft.Office.Interop.Word.Application), "Microsoft Word", "Microsoft.Word.Document")
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; }

        public Document ActiveDocument { get; internal set; }
    }
}
