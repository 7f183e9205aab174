namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// a control may allow for it's size to determine the size of the underling controls
    /// it container - this can result in unwanted sizes._
    /// </summary>
    public interface ISupportIgnoreSizeProperty
    {
        /// <summary>
        /// When true, this container's size is not applied to its children.
        /// </summary>
        bool IgnoreSize { get; set; }
    }
}
