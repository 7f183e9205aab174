// Stand-in for the office host's presentation Application type: the members the add-in's wraps call.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Application
    {
        Presentations Presentations { get; }
        DocumentWindow ActiveWindow { get; }
        Microsoft.Office.Core.CommandBars CommandBars { get; }
        string Caption { get; set; }
        PpAlertLevel DisplayAlerts { get; set; }
        void Activate();
        void Quit();
        event EApplication_PresentationCloseEventHandler PresentationClose;
        event EApplication_PresentationSaveEventHandler PresentationSave;
        event EApplication_PresentationOpenEventHandler PresentationOpen;
        event EApplication_WindowBeforeRightClickEventHandler WindowBeforeRightClick;
        event EApplication_SlideSelectionChangedEventHandler SlideSelectionChanged;
        event EApplication_WindowActivateEventHandler WindowActivate;
        event EApplication_WindowDeactivateEventHandler WindowDeactivate;
        event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;
    }

    public delegate void EApplication_PresentationCloseEventHandler(Presentation Pres);

    public delegate void EApplication_PresentationSaveEventHandler(Presentation Pres);

    public delegate void EApplication_PresentationOpenEventHandler(Presentation Pres);

    public delegate void EApplication_WindowBeforeRightClickEventHandler(Selection Sel, ref bool Cancel);

    public delegate void EApplication_SlideSelectionChangedEventHandler(SlideRange SldRange);

    public delegate void EApplication_WindowActivateEventHandler(Presentation Pres, DocumentWindow Wn);

    public delegate void EApplication_WindowDeactivateEventHandler(Presentation Pres, DocumentWindow Wn);

    public delegate void EApplication_WindowSelectionChangeEventHandler(Selection Sel);
}
