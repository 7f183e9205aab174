namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Interface IPaPppSlide.
    /// </summary>
    public interface IPaPptSlide
    {
        /// <summary>
        /// The table of contents skips slides for which this is true.
        /// </summary>
        bool Hidden { get; }
        /// <summary>
        /// Gets the Attribute pptShapes.
        /// </summary>
        /// <value>The IPaPptShapes pptShapes.</value>
        IPaPptShapes Shapes { get; }

        /// <summary>
        /// Get the Attribute SlideID
        /// </summary>
        /// <value>The string SlideID.</value>
        string SlideID { get; }

        /// <summary>
        /// Gets the Attribute SlideIndex
        /// </summary>
        /// <value>The Int16 SlideIndex.</value>
        int SlideIndex { get; }

        /// <summary>
        /// Gets the Attribute SlideIndex
        /// </summary>
        /// <value>The IPaPptPresentation SlideIndex.</value>
        IPaPptPresentation Presentation { get; }

        /// <summary>
        /// Selects this instance.
        /// </summary>
        void Select();

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        void Delete();

    }
}
