namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Type definition for the IPaPppSelection interface.
    /// </summary>
    public interface IPaPptSelection
    {
        /// <summary>
        /// Type of the current selection.
        /// </summary>
        PaPpSelectionType Type { get; }

        /// <summary>
        /// Returns the <see cref="IPaPptSlideRange"/> object for the selection, or if the Selection object does not represent a slide, throws an exception.
        /// </summary>
        IPaPptSlideRange SlideRange { get; }

        /// <summary>
        /// Returns the ShapeRange object for the selection, or if the Selection object does not represent a shape or shapes, throws an exception.
        /// </summary>
        IPaPptShapeRange ShapeRange { get; }

        /// <summary>
        /// Unselect the current selection.
        /// </summary>
        void Unselect();
    }
}
