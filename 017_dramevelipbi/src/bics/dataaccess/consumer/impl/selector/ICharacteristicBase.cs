namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @since 2.4.3
    /// @history 12.09.2009 Creation.
    /// @lastChange 01.12.2009 
    /// @version 2.6.1
    /// </summary>
    public interface ICharacteristicBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager, dramevel.ip.bi.@base.@event.IEventListener, IInfoObjectBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, IInfoObjectMemberAccessorBase, IContextBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, IAttributeContainerBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible
    {
        /// <summary>
        /// Returns the provider-side characteristic this consumer characteristic was set up with
        /// through setupCharacteristic.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic getProviderCharacteristic();

        /// <summary>
        /// Wires this characteristic to its selector and its provider counterpart. Other calls that
        /// reach the provider characteristic or the selector base rely on this having run first.
        /// </summary>
        void setupCharacteristic(ISelectorBase isb, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic ipc);

        /// <summary>
        /// Registers the consumer hierarchy for the given provider hierarchy, so that getHierarchy
        /// can return it instead of creating another one.
        /// </summary>
        void putHierarchy(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy iph, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase ihb);

        /// <summary>
        /// Removes a hierarchy that putHierarchy registered. Afterwards getHierarchy may create a
        /// new consumer hierarchy for the same provider hierarchy.
        /// </summary>
        void removeHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase ihb);

        /// <summary>
        /// <para>Looks up the <see cref="ICharacteristicMember" /> whose
        /// CharacteristicMember and InfoObjectMember is equals to the
        /// specified IProviderInfoObjectMember.</para>
        /// </summary>
        /// <returns> <see cref="IInfoObjectMember" /> </returns>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember lookupMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember ipiom);

        /// <summary>
        /// <para>Identifies the <see cref="IMdHierarchy" /> within the specified list either
        /// by name or by index.</para>
        /// </summary>
        /// <param name="c"> <see cref="dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy" />s
        /// </param>
        dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getMdHierarchy(java.util.Collection c, string s, string s1);

        /// <summary>
        /// <para>Gets (and if necessary create) a hierarchy in this
        /// Characteristic.</para>
        /// @since 2.3.3
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase getHierarchy(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy iph);
    }
}
