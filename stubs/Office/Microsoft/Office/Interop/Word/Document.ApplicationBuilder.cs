// Stand-in for the office host's word processor Document type: the members the application builder calls.
namespace Microsoft.Office.Interop.Word
{
    public partial interface Document
    {
        string Name { get; }
        string Path { get; }
        bool ReadOnly { get; }
    }
}
