// Stand-in for the office host's Presentation type: the members the add-in's wraps call.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Presentation
    {
        string FullName { get; }
        Slides Slides { get; }
        PageSetup PageSetup { get; }
        void ApplyTemplate(string FileName);
        void Close();
        void Save();
        void SaveAs(string FileName, PpSaveAsFileType FileFormat, Microsoft.Office.Core.MsoTriState EmbedTrueTypeFonts);
        void SaveCopyAs(string FileName, PpSaveAsFileType FileFormat, Microsoft.Office.Core.MsoTriState EmbedTrueTypeFonts);
    }
}
