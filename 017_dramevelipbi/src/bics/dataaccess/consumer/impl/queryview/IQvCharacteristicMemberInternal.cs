namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
    /// <summary>
    /// The internal side of a query view characteristic member.
    /// </summary>
    public interface IQvCharacteristicMemberInternal : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember
    {
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getProviderMember();
    }
}
