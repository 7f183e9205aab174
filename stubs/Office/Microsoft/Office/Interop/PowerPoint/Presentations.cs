// Stand-in for the office host's Presentations type: the open presentations of the presentation program.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Presentations : System.Collections.IEnumerable
    {
        int Count { get; }
        Presentation this[object Index] { get; }
        Presentation Add(Microsoft.Office.Core.MsoTriState WithWindow);
        Presentation Open(string FileName, Microsoft.Office.Core.MsoTriState ReadOnly, Microsoft.Office.Core.MsoTriState Untitled, Microsoft.Office.Core.MsoTriState WithWindow);
    }
}
