namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

    /// <summary>
    /// <para>Internal usage only.</para>
    /// @since 2.8.1
    /// @version 2.8.1
    /// @lastChangeVersion 4.0.1
    /// @history 08.11.2012     Introduction.
    ///
    /// </summary>
    public interface IInfoObjectMemberCacheUnique
    {
        /// <summary>
        /// <para>Returns a member with the designated member id without an
        /// additional dimension id or adds a new one with a new id.</para>
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getCachedMember(string memberId, Presentation p, bool tryHierarchyDimMem);

        /// <summary>
        /// <para>Returns a member with the designated member id and dimension id.</para>
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getCachedMember(string memberId, Presentation p, bool tryHierarchyDimMem, char dimensionId);

        /// <summary>
        /// <para>Returns a member with the designated member id without an
        /// additional dimension id or adds a new one with a new id. Therefore
        /// the returned member is FULLY setup.</para>
        /// @since 1.0
        /// @lastChange 14.07.2008 
        /// @lastChangeVersion 1.0
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string memberId, Presentation p, bool tryHierarchyDimMem);

        /// <summary>
        /// <para>Returns a member with the designated member id and dimension
        /// id. Therefore the returned member is FULLY setup.</para>
        /// @since 2.5.2
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string memberId, Presentation p, bool tryHierarchyDimMem, char dimensionId);

        /// <summary>
        /// <para>Returns if the members in this cache store can be converted by conversion
        /// exits. This information is used in
        /// IReferenceMember#identifyReferenceMemberByMemberId(...).</para>
        /// </summary>
        bool hasConversionExit();
    }
}
