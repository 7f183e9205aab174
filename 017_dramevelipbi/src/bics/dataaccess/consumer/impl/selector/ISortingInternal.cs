namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;

    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @since 2.6.19
    /// </summary>
    public interface ISortingInternal : dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventListener
    {
        /// <summary>
        /// Decides whether the consumer has to sort the members itself. The flag is passed through
        /// to the implementation.
        /// </summary>
        bool isConsumerSortingRequired(bool b);

        /// <summary>
        /// Returns true when the provider can sort, in which case the consumer does not need to
        /// sort.
        /// </summary>
        bool isSortingSupportedByProvider();

        /// <summary>
        /// <para>Setup the <see cref="ISorting" />. Show only retrieve the
        /// sortedResults, If the provider selector will not do the sorting,
        /// meaning when isSortingByProvider returns false.</para>
        /// </summary>
        void setupSorting(IInfoObjectBase iiob, PresentationType pt, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer iac, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting ips, bool b);

        /// <summary>
        /// Returns the object being sorted, which can be the InfoObject itself or one of its
        /// attribute containers.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer getBaseObject();

        /// <summary>
        /// Returns the InfoObject that owns the sorted object.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject getBaseInfoObject();

        /// <summary>
        /// While this is true, the sorting is being restored from serialized state. Set it back to
        /// false once restoring has finished.
        /// </summary>
        void setInDeserialization(bool b);
    }
}
