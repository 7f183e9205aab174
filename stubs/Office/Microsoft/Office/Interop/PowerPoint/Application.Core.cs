// Stand-in for the office host's PowerPoint Application type: the members Core calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Application : _Application
    {
        string Version { get; }
        Presentation ActivePresentation { get; }
        Microsoft.Office.Core.LanguageSettings LanguageSettings { get; }
        float Height { get; set; }
        float Width { get; set; }
        float Top { get; set; }
        float Left { get; set; }
        PpWindowState WindowState { get; set; }
        event EApplication_PresentationBeforeSaveEventHandler PresentationBeforeSave;
        event EApplication_AfterPresentationOpenEventHandler AfterPresentationOpen;
        event EApplication_AfterNewPresentationEventHandler AfterNewPresentation;
    }
}
