using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Delegate AfterNewPresentationEventHandler
    /// </summary>
    /// <param name="iNewPresentation">New presentation</param>
    public delegate void AfterNewPresentationEventHandler(IPaPptPresentation iNewPresentation);

    /// <summary>
    /// Delegate AfterPresentationCloseEventHandler
    /// </summary>
    /// <param name="iNewPresentation">New presentation</param>
    public delegate void AfterPresentationCloseEventHandler(IPaPptPresentation iNewPresentation);

    /// <summary>
    /// Delegate AfterPresentationOpenEventHandler
    /// </summary>
    /// <param name="iNewPresentation">New presentation</param>
    public delegate void AfterPresentationOpenEventHandler(IPaPptPresentation iNewPresentation);

    /// <summary>
    /// Delegate AfterPresentationSaveEventHandler
    /// </summary>
    /// <param name="iPresentation">The public presentation.</param>
    public delegate void AfterPresentationSaveEventHandler(IPaPptPresentation iPresentation);

    /// <summary>
    /// Delegate BeforePresentationSaveEventHandler
    /// </summary>
    /// <param name="iPresentation"> Thre public presentation. </param>
    /// <param name="cCancel">Cancel save</param>
    public delegate void BeforePresentationSaveEventHandler(IPaPptPresentation iPresentation, ref bool cCancel);

    /// <summary>
    /// The public interface IPaCustomXmlPart
    /// </summary>
    public interface IPaCustomXmlPart
    {
        /// <summary>
        /// Gets the Attribute Xml
        /// </summary>
        string Xml { get; }

        /// <summary>
        /// Delete
        /// </summary>
        void Delete();
    }

    /// <summary>
    /// The public interface IPaCustomXmlParts
    /// </summary>
    public interface IPaCustomXmlParts : System.Collections.IEnumerable
    {
        /// <summary>
        /// The SelectByNamespace.
        /// </summary>
        IPaCustomXmlParts SelectByNamespace(string iNamespace);

        /// <summary>
        /// Gets the public Attribute IPaCustomXmlPart at position iIndex.
        /// </summary>
        /// <value>The public IPaPptSlide this[int].</value>
        IPaCustomXmlPart this[int iIndex] { get; }

        /// <summary>
        /// Gets the Attribute Count.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Adds this instance.
        /// </summary>
        void Add(string iXml);
    }
    /// <summary>
    /// Raised when a presentation is opened; the handler receives the wrapper for that
    /// presentation.
    /// </summary>
    public delegate void PresentationOpenEventHandler(IPaPptPresentation iPresentation);

    /// <summary>
    /// Interface for IPaPpPresentation.
    /// </summary>
    public interface IPaPptPresentation : ICrOfficeDocument
    {
        /// <summary>
        /// The underlying host presentation object, kept untyped as object.
        /// </summary>
        object Presentation { get; }
        /// <summary>
        /// Returns the read only flag of the presentation.
        /// </summary>
        bool ReadOnly { get; }

        /// <summary>
        /// Initialize a presentation with settings of a template of given path.
        /// </summary>
        void ApplyTemplate(string iTemplatePath);

        /// <summary>
        /// Gets the Attribute Slides.
        /// </summary>
        IPaPptSlides Slides { get; }

        /// <summary>
        /// Gets the Attribute CustomXmlParts.
        /// </summary>
        IPaCustomXmlParts CustomXmlParts { get; }

        /// <summary>
        /// Gets the Attribute PageSetup.
        /// </summary>
        IPaPptPageSetup PageSetup { get; }

        /// <summary>
        /// Finds a shape by its ShapeId string within this presentation.
        /// </summary>
        IPaPptShape GetShape(string iShapeId);

    }
}
