namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
    /// <summary>
    /// The description of the query view service.
    /// </summary>
    public interface IQvServiceDescription : dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric
    {
    }
}
