namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
    /// <summary>
    /// A structure member that can be added to a structure.
    /// </summary>
    public interface IQvStructureMemberCandidate : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember
    {
    }
}
