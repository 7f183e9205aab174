using System;

using dramevel.ip.bi.@base.@event;

using dramevel.ip.bi.@base.@event.impl;

namespace dramevel.ip.bi.@base.@event
{
    ///  Single point of creation for IEvent classes.
public sealed class EventFactory : java.lang.Object
{
    //[JAVA2CS-GENERATED]
    /// Constructor of the EventFactory class.
    public EventFactory() : base()
    {
    }
    
    //[JAVA2CS-GENERATED]
    /// Creates an parameterless event.
    public static IEvent createEvent(EventType eventType, IEventSource source)
    {
        // With an IEventSource argument this overload wins over the object one, since it is the
        // more specific match.
        return new Event(eventType, source);
    }
    
    //[JAVA2CS-GENERATED]
    /// Creates an parameterless event.
    public static IEvent createEvent(EventType eventType, object source)
    {
        return new Event(eventType, source);
    }
    
    //[JAVA2CS-GENERATED]
    /// Creates an parameterized event.
    public static IEvent createEvent(EventType eventType, IEventSource source, object data)
    {
        // A null third argument binds to the IEvent eventCause overload, not to data, because
        // IEvent is more specific than object. Likewise, an IEvent passed as data becomes the
        // cause unless it is cast to object.
        return new Event(eventType, source, data);
    }
    
    //[JAVA2CS-GENERATED]
    /// Creates an parameterized event.
    public static IEvent createEvent(EventType eventType, object source, object data)
    {
        return new Event(eventType, source, data);
    }
    
    //[JAVA2CS-GENERATED]
    /// Creates a parameterless event with causing event.
    public static IEvent createEvent(EventType eventType, IEventSource source, IEvent eventCause)
    {
        // With source typed as object, createEvent(t, src, someEvent) also lands here, recording a
        // cause rather than data.
        return new Event(eventType, source, eventCause);
    }
    
    //[JAVA2CS-GENERATED]
    /// Creates an parameterless event with causing event.
    public static IEvent createEvent(EventType eventType, object source, IEvent eventCause)
    {
        return new Event(eventType, source, eventCause);
    }
    
    //[JAVA2CS-GENERATED]
    /// Creates an parameterized event with causing event.
    public static IEvent createEvent(EventType eventType, IEventSource source, object data, IEvent eventCause)
    {
        return new Event(eventType, source, data, eventCause);
    }
    
    //[JAVA2CS-GENERATED]
    /// Creates an parameterized event with causing event.
    public static IEvent createEvent(EventType eventType, object source, object data, IEvent eventCause)
    {
        return new Event(eventType, source, data, eventCause);
    }
    
    //[JAVA2CS-GENERATED]
    /// Creates an method context for an event.
    public static IEventContext createMethodContext(string methodName, object[] args)
    {
        // The args array is handed to EventContext as given. Whether it is copied is up to
        // EventContext.
        return new EventContext(methodName, args);
    }
}
}
