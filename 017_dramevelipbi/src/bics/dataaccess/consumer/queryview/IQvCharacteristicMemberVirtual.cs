namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
    /// <summary>
    /// A characteristic member that stands in no query.
    /// </summary>
    public interface IQvCharacteristicMemberVirtual : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember
    {
    }
}
