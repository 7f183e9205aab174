// Stand-in for the office host's Word Application type: the members Core calls.
namespace Microsoft.Office.Interop.Word
{
    public partial interface Application : _Application
    {
        string Version { get; }
        Document ActiveDocument { get; }
        Microsoft.Office.Core.LanguageSettings LanguageSettings { get; }
        int Height { get; set; }
        int Width { get; set; }
        int Top { get; set; }
        int Left { get; set; }
        WdWindowState WindowState { get; set; }
        event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
    }
}
