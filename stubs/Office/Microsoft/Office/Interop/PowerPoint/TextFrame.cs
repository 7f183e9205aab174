// Stand-in for the office host's presentation TextFrame type: the text of a shape.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface TextFrame
    {
        TextRange TextRange { get; }
    }
}
