namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata
{
    /// <summary>
    /// The metadata of a structure.
    /// </summary>
    public interface IMdStructure : dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureWithKeyFigureCheck
    {
    }
}
