namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// A result set that takes delta updates.
    /// </summary>
    public interface IResultSetDeltaUpdate
    {
    }
}
