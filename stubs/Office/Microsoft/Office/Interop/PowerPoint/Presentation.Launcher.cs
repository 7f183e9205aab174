// Stand-in for the office host's Presentation type: the members the launcher calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Presentation
    {
        Application Application { get; }
    }
}
