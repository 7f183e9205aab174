namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @version 2.1.1
    /// @since 2.1.1
    /// @history 12.09.2009 Creation.
    /// </summary>
    public interface IDesignTimeInfoBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.@base.application.@base.IObject
    {
        /// <summary>
        /// Wires the design-time information to both the consumer selector and the provider
        /// selector; the two belong to the same query.
        /// </summary>
        void setupDesignTimeInfo(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector @is, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector ips);
    }
}
