namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
    /// <summary>
    /// A table design operation that adds a line.
    /// </summary>
    public interface ITableDesignOperationAddLine : dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationLine, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine
    {
    }
}
