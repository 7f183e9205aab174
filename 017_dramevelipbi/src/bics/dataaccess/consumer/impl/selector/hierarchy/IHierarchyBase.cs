using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
    using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
    using IProviderHierarchy = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy;

    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @version 2.7.10
    /// @lastChange 15.03.2013
    /// @lastChangeVersion 6.0.3
    /// @since 2.4.2
    /// @history 23.01.2007 Introduction.
    /// @lastChange 21.09.2007 
    /// </summary>
    public interface IHierarchyBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, IContextBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, IInfoObjectMemberAccessorBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase
    {
        /// <summary>
        /// <para>Returns true if and only if the provider selector indicator
        /// isSelectionOfNodeLeavesSupported is true.</para>
        /// </summary>
        /// <returns> true if and only if the provider selector indicator is
        /// isSelectionOfNodeLeavesSupported is true. </returns>
        bool supportsNativeLeafVisibility();

        /// <summary>
        /// <para>Returns the Characteristic.</para>
        /// @lastChange 03.09.2009 Returns an ICharacteristicBase instead of an
        /// ICharacteristic.
        /// </summary>
        ICharacteristicBase getCharacteristicBase();

        /// <summary>
        /// <para>Converts a list of <see cref="IProviderNode" />s into a list of
        /// <see cref="ICharacteristicMember" />s. This method is part of the converter
        /// concept used to get instances of e.g. <see cref="IAbstractInfoObjectMember" />
        /// from a list of their underlying provider members.</para>
        /// </summary>
        /// <param name="l">
        /// 
        /// @since 2.3.2 </param>
        /// <returns> <see cref="IModifiableListBase" /> of <see cref="ICharacteristicMember" />s </returns>
        dramevel.ip.bi.@base.application.@base.IModifiableListBase getNodesFromProviderNodes(java.util.List l);

        /// <summary>
        /// <para>Returns the <see cref="INodeTypeBase" /> for the specified node type. As a
        /// prerequisite there must be a <see cref="NodeTypeProperties" />
        /// object present within the <see cref="#HierarchyProperties" />
        /// object where the hierarchy metadata object contains the node
        /// type identifier as nodeType, the separator as separator
        /// and the hierarchy id as id.</para>
        /// </summary>
        /// <param name="s">
        /// @return <see cref="INodeTypeBase" />
        /// 
        /// @history 23.01.2007 Creation.
        /// @history 27.02.2007 Nothing is created anymore by the
        /// specified hierarchy so that the <br> <see
        /// cref="NodeTypeProperties" />object is no longer required to
        /// be present. <br> Used as model for this docu. </param>
        INodeTypeBase getNodeTypeBase(string s);

        /// <summary>
        /// <para>This method is part of specialization of the
        /// <see cref="IMdHierarchyBase" /> concept.<br> This means it is part
        /// of the complex process of wiring the selector.</para>
        /// @since 2.3.2
        /// </summary>
        void setupHierarchy(dramevel.ip.bi.@base.application.service.IServiceBase isb, ICharacteristicBase icb, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy imh, IProviderHierarchy iph);
    }
}
