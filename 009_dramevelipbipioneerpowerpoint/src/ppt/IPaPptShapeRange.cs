namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Interface IPaPppShapeRange.
    /// </summary>
    public interface IPaPptShapeRange : System.Collections.IEnumerable
    {
        /// <summary>
        /// Gets the Attribute Count.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Groups this instance.
        /// </summary>
        /// <returns>IPaPptShape.</returns>
        IPaPptShape Group();

        /// <summary>
        /// When iReplace is true, this selection replaces the current one; when false, it is added
        /// to it.
        /// </summary>
        void Select(bool iReplace);

        /// <summary>
        /// Returns the shape at position iIndex in this range.
        /// </summary>
        IPaPptShape this[int iIndex] { get; }
    }
}
