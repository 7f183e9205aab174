// Stand-in for the office host's PpSaveAsFileType enum: the file format of a saved presentation.
namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSaveAsFileType
    {
        ppSaveAsDefault = 11,
    }
}
