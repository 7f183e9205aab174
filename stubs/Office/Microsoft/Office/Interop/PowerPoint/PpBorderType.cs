// Stand-in for the office host's PpBorderType enum: the side of a table cell border.
namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpBorderType
    {
        ppBorderTop = 1,
        ppBorderLeft = 2,
        ppBorderBottom = 3,
        ppBorderRight = 4,
    }
}
