/*
 * Internal contract for the requested-attributes list. It combines the normal modifiable list with
 * a restricted modifiable list, adds event source and listener roles, session binding and
 * destruction, and declares a setup call and a check on whether the result set is changing.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;

    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @since 2.2.1
    /// @history 06.12.2009 Creation.
    /// </summary>
    public interface IRequestedAttributesBase : dramevel.ip.bi.@base.application.@base.IModifiableListBase, dramevel.ip.bi.@base.application.@base.IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase, dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList
    {
        /// <summary>
        /// The only member here that supplies a session anchor, an unmodifiable list, a
        /// java.util.List and a flag, so this is where an implementation gets its inputs.
        /// </summary>
        void setupRequestedAttributes(dramevel.ip.bi.@base.service.session.ISessionAnchor isa, dramevel.ip.bi.@base.application.@base.IUnmodifiableList iul, java.util.List l, bool b);

        /// <summary>
        /// Takes no parameters, so the answer depends only on the implementation's current state.
        /// </summary>
        bool isResultSetChanging();
    }
}
