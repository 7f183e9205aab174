namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy
{
    /// <summary>
    /// A structure node of a design time hierarchy.
    /// </summary>
    public interface IDtStructureNode : dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode
    {
    }
}
