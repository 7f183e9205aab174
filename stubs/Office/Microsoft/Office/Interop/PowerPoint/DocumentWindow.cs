// Stand-in for the office host's presentation DocumentWindow type: only the members the program calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface DocumentWindow
    {
        Application Application { get; }
    }
}
