// Stand-in for the office host's EApplication_AfterPresentationOpenEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.PowerPoint
{
    public delegate void EApplication_AfterPresentationOpenEventHandler(Presentation Pres);
}
