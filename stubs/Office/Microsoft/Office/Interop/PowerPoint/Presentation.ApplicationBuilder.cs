// Stand-in for the office host's Presentation type: the members the application builder calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Presentation
    {
        string Name { get; }
        string Path { get; }
        Microsoft.Office.Core.MsoTriState ReadOnly { get; }
    }
}
