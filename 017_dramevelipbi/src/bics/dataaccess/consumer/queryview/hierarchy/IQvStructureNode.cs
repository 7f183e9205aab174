namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy
{
    /// <summary>
    /// A node of a structure hierarchy.
    /// </summary>
    public interface IQvStructureNode
    {
    }
}
