// Stand-in for the office host's PpParagraphAlignment enum: the alignment of a paragraph.
namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpParagraphAlignment
    {
        ppAlignLeft = 1,
        ppAlignRight = 3,
    }
}
