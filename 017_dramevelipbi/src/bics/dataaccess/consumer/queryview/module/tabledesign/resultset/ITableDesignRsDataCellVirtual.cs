namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset
{
    /// <summary>
    /// A table design data cell that no result set cell stands behind.
    /// </summary>
    public interface ITableDesignRsDataCellVirtual : dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsDataCell, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellVirtual
    {
    }
}
