// Stand-in for the office host's word processor Document type: the members the launcher calls.
namespace Microsoft.Office.Interop.Word
{
    public partial interface Document
    {
        Application Application { get; }
    }
}
