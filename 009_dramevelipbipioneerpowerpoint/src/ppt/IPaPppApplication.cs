using System;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Delegate RightClickEventHandler
    /// </summary>
    /// <param name="iSelection">Selection</param>
    /// <param name="cCancel">Cancel</param>
    public delegate void RightClickEventHandler(IPaPptSelection iSelection, ref bool cCancel);

    /// <summary>
    /// Delegate SlideSelectionChangedEventHandler
    /// </summary>
    /// <param name="iSlideRange">Slide range</param>
    public delegate void SlideSelectionChangedEventHandler(IPaPptSlideRange iSlideRange);

    /// <summary>
    /// Delegate WindowActivateEventHandler
    /// </summary>
    /// <param name="iPresentation">Presentation</param>
    /// <param name="iDocumentWindow">Presentation window of the document</param>
    public delegate void WindowActivateEventHandler(IPaPptPresentation iPresentation, IPaPptDocumentWindow iDocumentWindow);

    /// <summary>
    /// Delegate WindowDeactivateEventHandler
    /// </summary>
    /// <param name="iPresentation">Presentation</param>
    /// <param name="iDocumentWindow">Presentation window of the document</param>
    public delegate void WindowDeactivateEventHandler(IPaPptPresentation iPresentation, IPaPptDocumentWindow iDocumentWindow);

    /// <summary>
    /// Delegate WindowSelectionChangeEventHandler
    /// </summary>
    /// <param name="iSelection">Selection</param>
    public delegate void WindowSelectionChangeEventHandler(IPaPptSelection iSelection);

    /// <summary>
    /// MS PowerPoint Application interface.
    /// </summary>
    public interface IPaPptApplication : ICrOfficeApplication
    {
        /// <summary>
        /// Occurs when [after new presentation].
        /// </summary>
        event AfterNewPresentationEventHandler AfterNewPresentation;

        /// <summary>
        /// Occurs when [after presentation open].
        /// </summary>
        event AfterPresentationOpenEventHandler AfterPresentationOpen;

        /// <summary>
        /// Occurs when [after presentation close].
        /// </summary>
        event AfterPresentationCloseEventHandler AfterPresentationClose;

        /// <summary>
        /// Occurs when [slide selection changed].
        /// </summary>
        event SlideSelectionChangedEventHandler SlideSelectionChanged;

        /// <summary>
        /// Occurs when [window activate].
        /// </summary>
        event WindowActivateEventHandler WindowActivate;

        /// <summary>
        /// Occurs when window deactivate
        /// </summary>
        event WindowDeactivateEventHandler WindowDeactivate;

        /// <summary>
        /// Occurs when window selection change.
        /// </summary>
        event WindowSelectionChangeEventHandler WindowSelectionChange;

        /// <summary>
        /// Occurs when [before presentation save].
        /// </summary>
        event BeforePresentationSaveEventHandler BeforePresentationSave;


        /// <summary>
        /// Occurs when [after presentation save].
        /// </summary>
        event AfterPresentationSaveEventHandler AfterPresentationSave;

        /// <summary>
        /// Occurs when [presentation open].
        /// </summary>
        event PresentationOpenEventHandler PresentationOpen;

        /// <summary>
        /// Occurs when [right clicked].
        /// </summary>
        event RightClickEventHandler RightClicked;

        /// <summary>
        /// Activate this instance.
        /// </summary>
        void Activate();

        /// <summary>
        /// Gets the active presentation.
        /// </summary>
        /// <value>The active presentation.</value>
        IPaPptPresentation ActivePresentation { get; }

        /// <summary>
        /// Gets the active window.
        /// </summary>
        /// <value>The active window.</value>
        IPaPptDocumentWindow ActiveWindow { get; }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>The caption.</value>
        string Caption { get; set; }


        /// <summary>
        /// Gets or sets the presentations.
        /// </summary>
        /// <value>The presentations.</value>
        IPaPptPresentations Presentations { get; }


        /// <summary>
        /// Gets or sets a value indicating whether [display alerts].
        /// </summary>
        /// <value><c>true</c> if [display alerts]; otherwise, <c>false</c>.</value>
        bool DisplayAlerts { get; set; }

    }
}
