namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// The access mode of a selector.
    /// </summary>
    public interface IAccessMode
    {
    }
}
