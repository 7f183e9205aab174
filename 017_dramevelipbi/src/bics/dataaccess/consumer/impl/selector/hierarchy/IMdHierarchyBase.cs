namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
    using IProviderMdHierarchy = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy;

    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @since 2.4.2
    /// @history 23.01.2007 Introduction.
    /// @lastChange 29.08.2008 
    /// </summary>
    public interface IMdHierarchyBase : dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy, dramevel.ip.bi.@base.application.@base.IObject
    {
        /// <summary>
        /// Wires the hierarchy metadata to its characteristic and provider metadata; this is one
        /// step in the wiring of the selector.
        /// </summary>
        void setupMdHierarchy(ICharacteristicBase icb, IProviderMdHierarchy ipmh);
    }
}
