namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// An object that belongs to a selector and names it.
    /// </summary>
    public interface IContext
    {
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getSelector();
    }
}
