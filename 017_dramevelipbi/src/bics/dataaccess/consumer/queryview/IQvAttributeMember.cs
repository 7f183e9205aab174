namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
    /// <summary>
    /// A member of a query view attribute.
    /// </summary>
    public interface IQvAttributeMember : dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember
    {
    }
}
