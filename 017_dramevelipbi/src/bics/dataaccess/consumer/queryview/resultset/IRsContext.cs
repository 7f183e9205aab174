namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// An object of a result set.
    /// </summary>
    public interface IRsContext : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext
    {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet();
    }
}
