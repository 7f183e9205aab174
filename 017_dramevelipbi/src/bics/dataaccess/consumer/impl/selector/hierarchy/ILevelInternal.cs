namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
    using ILevel = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel;

    /// <summary>
    /// Internal view of a hierarchy level. Levels are Comparable, so they can be put into order.
    /// </summary>
    public interface ILevelInternal : ILevel, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess
    {
        /// <summary>
        /// <para>Returns true if and only if the provider selector indicator
        /// isSelectionOfLevelLeavesSupported is true.</para>
        /// </summary>
        /// <returns> true if and only if the provider selector indicator is
        /// isSelectionOfLevelLeavesSupported is true. </returns>
        bool supportsNativeLevelVisibility();
    }
}
