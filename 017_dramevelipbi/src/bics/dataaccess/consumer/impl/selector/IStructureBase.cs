/*
 * Internal contract for a structure, treated as a kind of characteristic. It extends
 * ICharacteristicBase, IInfoObjectBase and the public IStructure and IStructureWithKeyFigureCheck,
 * so every characteristic and InfoObject operation also applies to a structure. It adds an integer
 * structure index with a getter and setter. It also adds its own setup, which pairs the selector
 * with a provider structure.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    using IProviderStructure = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructure;
    using IStructureWithKeyFigureCheck = dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureWithKeyFigureCheck;

    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @version 2.1.2
    /// @lastChangeVersion 5.0.1
    /// @since 2.4.3
    /// @lastChange 02.09.2010
    /// @history 12.09.2009 Creation.
    /// </summary>
    public interface IStructureBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructure, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdStructure, IStructureWithKeyFigureCheck, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, ICharacteristicBase, dramevel.ip.bi.@base.@event.IEventListener, IInfoObjectBase, IInfoObjectMemberAccessorBase, IContextBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, IAttributeContainerBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible
    {
        // Read side of the structure index; setStructureIndex is the matching write.
        int getStructureIndex();

        // Stores the index as a plain int; the interface declares no bounds on it.
        void setStructureIndex(int i);

        // Structure-specific setup. Like setupCharacteristic, it takes the ISelectorBase first,
        // but its second argument is an IProviderStructure rather than an IProviderCharacteristic.
        void setupStructure(ISelectorBase isb, IProviderStructure ips);
    }
}
