// Stand-in for the office host's presentation Font type: only the members the program calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Font
    {
        Microsoft.Office.Core.MsoTriState Bold { get; set; }
        Microsoft.Office.Core.MsoTriState Italic { get; set; }
        Microsoft.Office.Core.MsoTriState Underline { get; set; }
        ColorFormat Color { get; }
        string Name { get; set; }
        float Size { get; set; }
    }
}
