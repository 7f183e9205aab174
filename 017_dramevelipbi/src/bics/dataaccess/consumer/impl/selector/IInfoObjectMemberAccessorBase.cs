using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;

    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @since 2.0.3
    /// @history 12.09.2009 Creation.
    /// </summary>
    public interface IInfoObjectMemberAccessorBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor
    {
        /// <summary>
        /// <para>Identifies the <see cref="IInfoObjectMember" /> that matches the
        /// specified member identifier through a call to
        /// identifyInfoObjectMemberByMemberIdentifier() of the provider
        /// selector.</para>
        /// @since 2.0.3
        /// </summary>
        /// <seealso cref= IInfoObjectMemberAccessor#getMemberByIdentifier(MemberType,
        ///  String[])  </seealso>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByIdentifier(MemberType mt, String[] sarr);

        /// <summary>
        /// <para>Identifies the <see cref="IInfoObjectMember" /> that matches the specified
        /// memberGlobalIdentifier  through a call to
        /// identifyInfoObjectMemberByMemberIdentifier() of the provider
        /// selector.</para>
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByGlobalIdentifier(MemberType mt, String[] sarr);
    }
}
