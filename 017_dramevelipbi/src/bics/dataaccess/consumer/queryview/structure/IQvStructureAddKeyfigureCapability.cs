namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.structure
{
    /// <summary>
    /// Adds key figures to a structure.
    /// </summary>
    public interface IQvStructureAddKeyfigureCapability
    {
        dramevel.ip.bi.@base.application.@base.IModifiableList getAddedStructureMembers();
        java.util.List getStructureMemberCandidates();
        bool supportsAddStructureMember();
    }
}
