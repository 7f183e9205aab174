using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;

    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @version 2.9.6
    /// @since 2.4.2
    /// @history 12.09.2009 Creation.
    /// </summary>
    public interface IInfoObjectBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, dramevel.ip.bi.@base.@event.IEventListener, IInfoObjectMemberAccessorBase, IContextBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase
    {
        /// <summary>
        /// Returns the customer-exit extensions registered for this InfoObject. Callers should
        /// handle an empty array.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension[] getExtensions();

        /// <summary>
        /// Adds to the given collection the presentations that exits supply for the given
        /// presentation type. The collection is filled in place.
        /// </summary>
        void retrieveExitPresentations(java.util.Collection c, PresentationType pt);

        /// <summary>
        /// Returns the formatter used to turn member values of this InfoObject into display text.
        /// </summary>
        dramevel.ip.bi.@base.service.formatter.IFormatter getMemberFormatter();

        /// <summary>
        /// <para>Returns a <see cref="IInfoObjectMember" /> for the specified
        /// <see cref="IProviderInfoObjectMember" />. There will be long members or
        /// literal members with a negative key if the provider selector did
        /// not deliver an infoObject that matches the
        /// IProviderInfoObjectMember.</para>
        /// </summary>
        /// <param name="ipiom"> an <see cref="IProviderInfoObjectMember" />
        /// @return a <see cref="AbstractInfoObjectMember" />
        /// 
        /// @since 2.2.1 </param>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember ipiom);

        /// <summary>
        /// <para>Returns the InputString for the specified
        /// <see cref="IInfoObjectMember member" />. An extension point to support e.g.
        /// hierarchies or complex cell values.</para>
        /// </summary>
        /// <param name="iiom">
        /// @return Returns the inputString.
        /// @since 2.1.2 </param>
        String getInputStringForMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);

        /// <summary>
        /// Hands out a new member id. Each call should be balanced by removeMemberId when the
        /// member is dropped, so the ids stay consistent.
        /// </summary>
        int getNewMemberId();

        /// <summary>
        /// Gives back an id obtained from getNewMemberId. Calling it without a matching
        /// getNewMemberId can leave the id count out of step.
        /// </summary>
        void removeMemberId();

        /// <summary>
        /// @since 2.0.3 </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember lookupMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember ipiom);

        /// <summary>
        /// <para>Creates a copy of the specified selection component.</para>
        /// </summary>
        /// <seealso cref= IInfoObjectBase#createSelectionComponent(IComponent)  </seealso>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic, bool b);

        /// <summary>
        /// <para>Returns the root characteristic for this InfoObject.</para>
        /// @since 2.0.3
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic getRootCharacteristic();

        /// <summary>
        /// <para>Creates and returns a <see cref="IInfoObjectMember" /> that represents
        /// the specified <see cref="IProviderInfoObjectMember" />. <para>You should test
        /// <see cref="IInfoObject#canCreateMembers()" /> before you call this method.
        /// </para>
        /// @since 2.0.3
        /// </para></summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember ipiom);

        /// <summary>
        /// @since 2.0.3
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createLiteralMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember iplm);

        /// <summary>
        /// @since 2.0.3
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMembersExit(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit ipme);

        /// <summary>
        /// @since 2.0.3
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createSingleMemberExit(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit ipsme);

        /// <summary>
        /// Applies this InfoObject's casing rule to a member key. Keys should pass through here
        /// before they are compared, so equal keys written in different case still match.
        /// </summary>
        string applyMemberKeyCasing(string s);

        /// <summary>
        /// <para>Returns the InfoObjectMember referenced by the specified key if it was cached with the specified 
        ///  <see cref="Presentation" />. Returns null otherwise. If the provider has delivered new member it must be setup before.</para>
        /// <para>@since 2.8.1</para>
        /// </summary>
        /// <param name="key"> the member key </param>
        /// <param name="p"> the presentation </param>
        /// <returns> the cached member. </returns>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getCachedMember(string key, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);

        /// <summary>
        /// <para>Clears the member cache.</para>
        /// </summary>
        void clearMemberCache();
    }
}
