namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Interface IPaPppGroupShapes.
    /// </summary>
    public interface IPaPptGroupShapes : System.Collections.IEnumerable
    {
        /// <summary>
        /// Gets the Attribute Count.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Range
        /// </summary>
        IPaPptShapeRange Range(object index);

        /// <summary>
        /// Gets the IPaPptShape this[int iIndex].
        /// </summary>
        /// <value>The Attribute IPaPptShape this[int].</value>
        IPaPptShape this[int iIndex] { get; }

        /// <summary>
        /// Gets the IPaPptShape this[string iName].
        /// </summary>
        /// <value>The Attribute IPaPptShape this[string].</value>
        IPaPptShape this[string iName] { get; }
    }
}
