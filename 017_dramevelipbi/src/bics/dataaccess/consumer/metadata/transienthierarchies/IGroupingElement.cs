namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
    /// <summary>
    /// An element that a transient hierarchy groups by.
    /// </summary>
    public interface IGroupingElement
    {
    }
}
