/*
 * An abstract base that lets a subclass act as an event source by forwarding listener
 * registration, event raising and registration listing to a helper object. The helper is built
 * lazily from the session anchor that the subclass supplies. Each public method reaches the helper
 * through getEventSourceHelper. As a result, the first call of any kind creates the helper.
 * destroy releases the helper, and a later call builds a fresh one.
 */
using System;
using java;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.@event.impl;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.@event
{

    /// <summary>
    /// Subclasses only have to implement getSessionAnchor; all event behaviour comes from the
    /// shared helper.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.base.event.IEventSourceBase", "dramevel.ip.bi.base.event.IEventSourceHelper", "dramevel.ip.bi.base.service.session.ISessionBoundObject" })]
    public abstract class EventSource : java.lang.Object, IEventSourceBase, IEventSource, IEventSourceHelper, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        /**
   * This method return the SessionAnchor of this object.
   * 
   * @return The session anchor of this object. 
   */
        [HideFromReflection]
        public abstract dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor();
        [LineNumberTable(new byte[] { 10, 109 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void registerEventListener(EventType eventType, IEventListener listener)
        {
            // Registering a listener may be the first use, so this call can trigger the creation
            // of the helper and the call to getSessionAnchor.
            getEventSourceHelper().registerEventListener(eventType, listener);
        }
        



        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 15, 109 })]
        public virtual void unregisterEventListener(EventType eventType, IEventListener listener)
        {
            this.getEventSourceHelper().unregisterEventListener(eventType, listener);
        }
        



        // Single access point to the helper, so every public method goes through the same lazy
        // creation.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159, 173, 107, 178
        })]
        protected internal IEventSourceHelper getEventSourceHelper()
        {
            // The session anchor is read here on first use rather than in the constructor, so a
            // subclass can set up whatever getSessionAnchor depends on after the base constructor
            // has run.
            if (this.eventSourceHelper == null)
            {
                // The helper gets this object as its source, so events it raises are attributed to
                // the subclass instance.
                this.eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(this.getSessionAnchor(), this);
            }
            return this.eventSourceHelper;
        }
        



        // Null until first use, and null again after destroy.
        private IEventSourceHelper eventSourceHelper;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)11)]
        public EventSource()
        {
        }
        



        [LineNumberTable(new byte[]
        {
            159, 161, 107, 107, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void destroy()
        {
            // Destroying a source that never registered or raised anything does nothing.
            if (this.eventSourceHelper != null)
            {
                this.eventSourceHelper.destroy();
                // Clearing the field lets a later call build a new helper instead of reusing the
                // destroyed one.
                this.eventSourceHelper = null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 182, 108 })]
        public virtual void raiseEvent(IEvent @event)
        {
            // Every raiseEvent overload passes its arguments unchanged to the matching helper
            // method.
            this.getEventSourceHelper().raiseEvent(@event);
        }
        [LineNumberTable(new byte[] { 159, 187, 108 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void raiseEvent(EventType eventType)
        {
            this.getEventSourceHelper().raiseEvent(eventType);
        }
        [LineNumberTable(new byte[] { 0, 109 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void raiseEvent(EventType eventType, object data)
        {
            this.getEventSourceHelper().raiseEvent(eventType, data);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)55)]
        public virtual EventRegistrationEnumeration getEventRegistrations()
        {
            // Listing registrations on an unused source still creates the helper first.
            return this.getEventSourceHelper().getEventRegistrations();
        }
        [LineNumberTable(new byte[] { 20, 110 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void raiseEvent(EventType eventType, object data, IEvent causeEvent)
        {
            this.getEventSourceHelper().raiseEvent(eventType, data, causeEvent);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 25, 109 })]
        public virtual void raiseEvent(EventType eventType, IEvent causeEvent)
        {
            this.getEventSourceHelper().raiseEvent(eventType, causeEvent);
        }
        [LineNumberTable(new byte[] { 159, 122, 67, 110 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void raiseEvent(EventType eventType, IEvent causeEvent, bool excludeSelf)
        {
            bool exclude = excludeSelf;
            // Passes the excludeSelf flag unchanged, so the helper decides what excluding this
            // source means.
            this.getEventSourceHelper().raiseEvent(eventType, causeEvent, exclude);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159, 121, 99, 109
        })]
        public virtual void raiseEvent(IEvent @event, bool excludeSelf)
        {
            bool exclude = excludeSelf;
            this.getEventSourceHelper().raiseEvent(@event, exclude);
        }
        
    }
    
}
