namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @since 2.4.10
    /// @lastChange 09.09.2010 bug fix
    /// </summary>
    public interface IDrillManagerNodeInternal : dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        /// <summary>
        /// Returns the most recent drill operation on this node, which gives the node's current
        /// drill state.
        /// </summary>
        IDrillManagerOperationInternal getLastDrillOperation();
    }
}
