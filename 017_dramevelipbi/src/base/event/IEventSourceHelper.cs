/*
 * Declares the helper operations an event source can delegate to: raising events through several
 * overloads, registering and unregistering listeners per EventType, listing registrations, and
 * destroying the helper. EMPTY is a shared empty registration enumeration.
 */
using java;

namespace dramevel.ip.bi.@base.@event
{
    public interface IEventSourceHelper
    {
        /// <summary>
        /// Read from EventSourceHelper.EMPTY once, when the interface initializes.
        /// </summary>
        public static readonly IEventRegistrationEnumeration EMPTY = EventSourceHelper.EMPTY;

        void raiseEvent(IEvent ie);

        void raiseEvent(EventType et);

        void raiseEvent(EventType et, object o);

        void registerEventListener(EventType et, IEventListener iel);

        void unregisterEventListener(EventType et, IEventListener iel);

        EventRegistrationEnumeration getEventRegistrations();

        void destroy();

        void raiseEvent(EventType et, object o, IEvent ie);

        void raiseEvent(EventType et, IEvent ie);

        void raiseEvent(EventType et, IEvent ie, bool b);

        void raiseEvent(IEvent ie, bool b);

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// Class-level copy of EMPTY, referring to the same object.
            /// </summary>
            public static readonly IEventRegistrationEnumeration EMPTY = IEventSourceHelper.EMPTY;

            /// <summary>
            /// This constructor has no functional meaning, it just avoids the creation of synthetic constructors.
            /// </summary>
            private __Fields()
            {
            }
        }
    }
}
