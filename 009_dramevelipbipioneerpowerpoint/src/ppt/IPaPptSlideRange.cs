namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface IPaPpSlideRange
    /// </summary>
    public interface IPaPptSlideRange : System.Collections.IEnumerable
    {
        /// <summary>
        /// Gets the Attribute Count
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the IPaPptSlide at position iIndex.
        /// </summary>
        /// <value>The IPaPptSlide this[int].</value>
        IPaPptSlide this[int iIndex] { get; }

        /// <summary>
        /// Gets the  Attribute Shapes
        /// </summary>
        IPaPptShapes Shapes { get; }

        /// <summary>
        /// Delete
        /// </summary>
        void Delete();

        /// <summary>
        /// Select
        /// </summary>
        void Select();
    }
}
