namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
    /// <summary>
    /// The internal side of a query view structure member.
    /// </summary>
    public interface IQvStructureMemberInternal : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicMemberInternal
    {
    }
}
