// Stand-in for the office host's Comment type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Comment
    {
        Application Application { get; }
        string Author { get; }
        object Parent { get; }
        Shape Shape { get; }
        bool Visible { get; set; }
        string Text(object Text, object Start, object Overwrite);
        void Delete();
    }
}
