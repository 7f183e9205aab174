/*
 * Lets a session-bound object raise events and manage listener registrations by forwarding each
 * event and registration call to a helper object. The helper is created lazily on first use, from
 * the subclass's session anchor and this instance, and is then cached in a field until destroy
 * releases it. Subclasses supply only getSessionAnchor, which is first called when the first event
 * or registration call arrives.
 */
using System;

using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using java;

namespace dramevel.ip.bi.bics.poly.provider.qv.variables
{
/// <summary>
/// Default implementation of IEventSource interface
/// </summary>

public abstract class EventSource : java.lang.Object, IEventSourceBase, IEventSource, IEventSourceHelper, ISessionBoundObject
{
    /// <summary>
    /// Null until the first call that needs the helper, and set back to null by destroy.
    /// </summary>
    private IEventSourceHelper eventSourceHelper = null;

    
    public abstract ISessionAnchor getSessionAnchor();

    
    protected internal IEventSourceHelper getEventSourceHelper()
    {
        // Because creation is lazy, getSessionAnchor is called only here, on first use or on first
        // use after destroy. The new helper is also given this instance.
        if (eventSourceHelper == null)
        {
            eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
        }
        return eventSourceHelper;
    }

    // as destroy callback is triggered by session framework, no need
    // to trigger eventSourceHelper.destroy() from outside
    
    public virtual void destroy()
    {
        if (eventSourceHelper != null)
        {
            eventSourceHelper.destroy();
            // Clearing the field means a later raise or register call builds a fresh helper
            // instead of reusing the destroyed one.
            eventSourceHelper = null;
        }
    }

    
    /// <summary>
    /// This overload and each one below pass their arguments unchanged to the helper, creating the
    /// helper first if needed.
    /// </summary>
    public virtual void raiseEvent(IEvent evt)
    {
        getEventSourceHelper().raiseEvent(evt);
    }

    
    public virtual void raiseEvent(EventType eventType)
    {
        getEventSourceHelper().raiseEvent(eventType);
    }

    
    public virtual void raiseEvent(EventType eventType, Object data)
    {
        getEventSourceHelper().raiseEvent(eventType, data);
    }

    
    public virtual EventRegistrationEnumeration getEventRegistrations()
    {
        return getEventSourceHelper().getEventRegistrations();
    }

    
    public virtual void registerEventListener(EventType eventType, IEventListener listener)
    {
        getEventSourceHelper().registerEventListener(eventType, listener);
    }

    
    public virtual void unregisterEventListener(EventType eventType, IEventListener listener)
    {
        getEventSourceHelper().unregisterEventListener(eventType, listener);
    }

    
    public virtual void raiseEvent(EventType eventType, Object data, IEvent causeEvent)
    {
        getEventSourceHelper().raiseEvent(eventType, data, causeEvent);
    }

    
    public virtual void raiseEvent(EventType eventType, IEvent causeEvent)
    {
        getEventSourceHelper().raiseEvent(eventType, causeEvent);
    }

    
    public virtual void raiseEvent(EventType eventType, IEvent causeEvent, bool excludeSelf)
    {
        getEventSourceHelper().raiseEvent(eventType, causeEvent, excludeSelf);
    }

    
    public virtual void raiseEvent(IEvent evt, bool excludeSelf)
    {
        getEventSourceHelper().raiseEvent(evt, excludeSelf);
    }

	}

}
