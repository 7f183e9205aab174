// Stand-in for the office host's EApplication_PresentationBeforeSaveEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.PowerPoint
{
    public delegate void EApplication_PresentationBeforeSaveEventHandler(Presentation Pres, ref bool Cancel);
}
