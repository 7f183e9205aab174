namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
    /// <summary>
    /// The internal side of a query view attribute container.
    /// </summary>
    public interface IQvAttributeContainerInternal : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal
    {
    }
}
