namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
    /// <summary>
    /// A table design operation that adds a line for a characteristic.
    /// </summary>
    public interface ITableDesignOperationAddLineCharacteristic : dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine
    {
    }
}
