// Stand-in for the office host's PpPasteDataType enum: the form in which the clipboard is pasted on a slide.
namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpPasteDataType
    {
        ppPasteDefault = 0,
        ppPasteBitmap = 1,
        ppPasteEnhancedMetafile = 2,
        ppPasteMetafilePicture = 3,
        ppPasteGIF = 4,
        ppPasteJPG = 5,
        ppPastePNG = 6,
        ppPasteText = 7,
        ppPasteHTML = 8,
        ppPasteRTF = 9,
        ppPasteOLEObject = 10,
        ppPasteShape = 11,
    }
}
