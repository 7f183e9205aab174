namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @history 12.09.2009 Creation.
    /// </summary>
    public interface IContextBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext
    {
        /// <summary>
        /// Gives internal access to the selector as ISelectorBase, for callers that need more than
        /// the public ISelector contract offers.
        /// </summary>
        ISelectorBase getSelectorBase();
    }
}
