namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// The internal side of an attribute container.
    /// </summary>
    public interface IAttributeContainerBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase
    {
    }
}
