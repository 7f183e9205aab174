namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
    /// <summary>
    /// The history of changes of a query view.
    /// </summary>
    public interface IChangeHistory
    {
    }
}
