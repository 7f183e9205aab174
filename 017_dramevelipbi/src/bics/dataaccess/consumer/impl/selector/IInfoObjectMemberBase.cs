namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @version 2.1.9
    /// @lastChange 10.07.2012 improvement of performance for key retrieval (creation of error sequence no.) with lookup - POI 4C08F4D8B8
    /// @lastChangeVersion 5.0.1
    /// @since 2.4.3
    /// @history 12.09.2009 Creation.
    /// </summary>
    public interface IInfoObjectMemberBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        /// <summary>
        /// <para>Returns the underlying <see cref="IProviderInfoObjectMember" />.</para>
        /// @since 2.0.3
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getProviderMember();
    }
}
