namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// A data cell that no provider result set cell stands behind, for example a cell of a
    /// line added in table design. Pivot cells built on such a cell report themselves as virtual.
    /// </summary>
    public interface IRsDataCellVirtual : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell
    {
    }
}
