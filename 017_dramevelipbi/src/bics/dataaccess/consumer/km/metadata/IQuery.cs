namespace dramevel.ip.bi.bics.dataaccess.consumer.km.metadata
{
    /// <summary>
    /// The metadata of a query.
    /// </summary>
    public interface IQuery
    {
    }
}
