namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// A data cell that takes delta updates.
    /// </summary>
    public interface IRsDataCellDeltaUpdate
    {
        void setDeltaUpdate(bool isDeltaUpdate);
    }
}
