namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
    /// <summary>
    /// A table design operation that places a formula in a cell.
    /// </summary>
    public interface ITableDesignOperationFormula : dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint
    {
    }
}
