namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
    /// <summary>
    /// A literal member of a query view characteristic.
    /// </summary>
    public interface IQvCharacteristicLiteralMember : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember
    {
    }
}
