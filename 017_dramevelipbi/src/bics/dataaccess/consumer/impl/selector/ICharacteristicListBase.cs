/*
 * Internal contract for a list that is modifiable, event-aware, session-bound, destructible and
 * able to extend state DOM handling, with one setup step added on top of the inherited list
 * members.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @version 2.7.1
    /// @since 2.5.1
    /// @history 07.10.2009 Creation.
    /// </summary>
    public interface ICharacteristicListBase : dramevel.ip.bi.@base.application.@base.IModifiableListBase, dramevel.ip.bi.@base.application.@base.IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomListExtension
    {
        /// <summary>
        /// Setup entry that receives the ISelector and an int; since an interface has no
        /// constructor, this call is how an implementation gets its selector.
        /// </summary>
        void setupCharacteristicList(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector @is, int i);
    }
}
