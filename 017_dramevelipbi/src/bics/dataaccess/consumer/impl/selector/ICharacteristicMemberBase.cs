namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// The internal side of a characteristic member.
    /// </summary>
    public interface ICharacteristicMemberBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember
    {
    }
}
