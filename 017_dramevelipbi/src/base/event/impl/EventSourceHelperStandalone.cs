/*
 * Keeps, for one event source object, a list of event-type and listener registrations and delivers
 * each raised event to the listeners whose registration matches it. Every raiseEvent overload ends
 * in raiseEvent(IEvent, bool). That method either queues the event or picks the matching listeners
 * and calls onEvent on each of them. Queueing is a nesting counter changed by setQueueEvents, and
 * the queue is replayed in order once the counter drops to zero. Listeners that implement
 * IEventListenerDestroyable are told through addEventSource and removeEventSource when they are
 * registered, unregistered or destroyed, as long as the source is an IEventSource. A scratch
 * listener list and a lookup registration are kept in fields and reused across calls.
 */
using ikvm.runtime;
using java.lang;
using java.util;
using java;
using IKVM.Attributes;
using dramevel.ip.bi.@base.exception;
using p = dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.@event.impl
{
  [Implements(new string[] {
  "dramevel.ip.bi.base.event.IEventSourceHelperBase"})]
  public sealed class EventSourceHelperStandalone : Object, IEventSourceHelperBase, IEventSourceHelper
  {
    // Shared empty enumeration that getEventRegistrations returns whenever nothing is registered;
    // the static constructor builds it once over an empty UniqueEventRegistrationStorage.
    internal static EventRegistrationEnumeration emptyEnumeration;

    public static EventRegistrationEnumeration EMPTY
    {
      get
      {
        return emptyEnumeration;
      }
    }

    static  EventSourceHelperStandalone()
    {
      emptyEnumeration = new EventRegistrationEnumeration(new UniqueEventRegistrationStorage());
    }

    [Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
    public static IEventSourceHelperBase createEventSourceHelper(p.ISessionAnchor sessionAnchor, object eventSource)
    {
      IEventSourceHelperBase sourceHelperBase = (IEventSourceHelperBase) new EventSourceHelperStandalone(sessionAnchor, eventSource);
      return sourceHelperBase;
    }

    // The queue counter starts at zero, so events are delivered at once until setQueueEvents(true)
    // is called.
    public EventSourceHelperStandalone(p.ISessionAnchor sessionAnchor, object eventSource) : base()
    {
      queueEvents = 0;
      m_sessionAnchor = sessionAnchor;
      m_eventSource = eventSource;
    }

    public void raiseEvent(IEvent @event, bool excludeSelf)
    {
      int exclude = excludeSelf ? 1 : 0;
      // While queueing, the event is stored without checking registrations, so listeners are
      // chosen when it is replayed, not when it is raised.
      if (isQueueEventsActive())
      {
        if (eventQueue == null)
        {
          eventQueue = new ArrayList();
        }
        eventQueue.add((Object) new EventQueueItem(@event, exclude != 0));
      }
      else
      {
        List affectedListeners = null;
        if (m_eventRegistrations != null && m_eventRegistrations.size() > 0)
        {
          // Reference comparison. This check runs only when registrations exist, and an event
          // raised for a different source object throws BIBaseRuntimeException.
          if (@event.getSourceObject() != m_eventSource)
          {
            throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EventSourceHelper).TypeHandle), "EventSourceHelper_0002");
          }
          EventType eventType1 = @event.getType();
          // The cached scratch list is taken and its field set to null. A nested raiseEvent from
          // inside a listener's onEvent then builds its own list instead of clearing the one being
          // iterated here. The list is put back after dispatch.
          affectedListeners = this.m_affectedEventListeners;
          this.m_affectedEventListeners = (List) null;
          if (affectedListeners != null)
            affectedListeners.clear();
          int index = 0;
          int count = m_eventRegistrations.size();
          while (index < count)
          {
            IEventRegistration eventRegistration = (IEventRegistration) m_eventRegistrations.@get(index);
            if (eventRegistration != null)
            {
              IEventListener eventListener = eventRegistration.getEventListener();
              EventType type = eventRegistration.getType();
              // A registration matches when the event's type reports isDescendant of the
              // registered type.
              if (eventType1.isDescendant(type))
              {
                if (affectedListeners == null)
                  affectedListeners = new ArrayList(m_eventRegistrations.size());
                // A listener registered for several matching types is added only once, so it
                // receives the event once.
                if (!affectedListeners.contains((object) eventListener))
                {
                  // With excludeSelf set, a listener is skipped only when it is the same object as
                  // the event source.
                  if (exclude == 0 || (object) eventListener != m_eventSource)
                  {
                    affectedListeners.add((object) eventListener);
                  }
                }
              }
            }
            ++index;
          }
        }
        // Listeners are collected before any onEvent call, so registrations changed by a listener
        // take effect only on later raises. If onEvent throws, the scratch field stays null and
        // the next raise allocates a new list.
        if (affectedListeners != null)
        {
          if (affectedListeners.size() > 0)
          {
            int index1 = 0;
            int listenerCount = affectedListeners.size();
            while (index1 < listenerCount)
            {
              ((IEventListener) affectedListeners.@get(index1)).onEvent(@event);
              ++index1;
            }
            affectedListeners.clear();
          }
          this.m_affectedEventListeners = affectedListeners;
        }
      }
    }

    private bool isQueueEventsActive()
    {
      if (this.queueEvents > 0)
        return true;
      return false;
    }

    private void processQueuedEvents()
    {
      // Events are replayed in the order they were raised. The queue is detached before replay, so
      // events queued by listeners during the flush go into a fresh queue and nothing is delivered twice.
      if (eventQueue != null && !eventQueue.isEmpty())
      {
        List queued = eventQueue;
        eventQueue = null;
        Iterator iterator = queued.iterator();
        while (iterator.hasNext())
        {
          EventQueueItem eventQueueItem = (EventQueueItem) iterator.next();
          // Each replayed event goes back through raiseEvent. If a listener raises the queue
          // counter again during replay, the remaining items are queued again instead of being
          // delivered.
          raiseEvent(eventQueueItem.@event, eventQueueItem.excludeSelf);
        }
        queued.clear();
      }
    }

    // Tells each destroyable listener to drop this source, then clears the source and the
    // registrations. After that, the raise overloads that check registrations return early. The
    // queue and its counter are left as they are.
    public void destroy()
    {
      if (m_eventRegistrations != null && m_eventRegistrations.size() > 0)
      {
        int index = 0;
        int count = m_eventRegistrations.size();
        while (index < count)
        {
          IEventRegistration eventRegistration = (IEventRegistration) m_eventRegistrations.@get(index);
          if (eventRegistration != null)
          {
            IEventListener eventListener = eventRegistration.getEventListener();
            if (eventListener is IEventListenerDestroyable)
            {
              if (m_eventSource is IEventSource)
              {
                IEventListenerDestroyable eventListenerDestroyable = (IEventListenerDestroyable) eventListener;
                EventType type = eventRegistration.getType();
                IEventSource eventSource = (IEventSource) m_eventSource;
                eventListenerDestroyable.removeEventSource(type, eventSource);
              }
            }
          }
          ++index;
        }
      }
      m_eventSource = (Object) null;
      m_eventRegistrations = (List) null;
    }

    public void setEventSource(object eventSource)
    {
      m_eventSource = eventSource;
    }

    public object getEventSource()
    {
      return m_eventSource;
    }

    // Creates an event with no cause and raises it with excludeSelf true, so a source that is also
    // its own listener does not receive it.
    public void bubbleEvent(EventType eventType)
    {
      if (m_eventRegistrations == null || m_eventRegistrations.size() == 0)
        return;
      IEvent @event = EventFactory.createEvent(eventType, m_eventSource, (IEvent) null);
      raiseEvent(@event, true);
    }

    public void raiseEvent(EventType eventType, object data)
    {
      // Returning early when nothing is registered avoids building the event at all.
      // raiseEvent(IEvent) has no such check and still queues while queueing is active.
      if (m_eventRegistrations == null || m_eventRegistrations.size() == 0)
        return;
      IEvent @event = EventFactory.createEvent(eventType, m_eventSource, data);
      raiseEvent(@event, false);
    }

    public void raiseEvent(EventType eventType, IEvent causeEvent)
    {
      if (m_eventRegistrations == null || m_eventRegistrations.size() == 0)
        return;
      IEvent @event = EventFactory.createEvent(eventType, m_eventSource, causeEvent);
      raiseEvent(@event, false);
    }

    public void raiseEvent(EventType eventType, object data, IEvent causeEvent)
    {
      if (m_eventRegistrations == null || m_eventRegistrations.size() == 0)
        return;
      IEvent @event = EventFactory.createEvent(eventType, m_eventSource, data, causeEvent);
      raiseEvent(@event, false);
    }

    public void raiseEvent(EventType eventType, IEvent causeEvent, bool excludeSelf)
    {
      int exclude = excludeSelf ? 1 : 0;
      if (m_eventRegistrations == null || m_eventRegistrations.size() == 0)
        return;
      IEvent @event = EventFactory.createEvent(eventType, m_eventSource, causeEvent);
      raiseEvent(@event, exclude != 0);
    }

    // The null is cast to IEvent to pick the cause-event overload of createEvent.
    public void raiseEvent(EventType eventType)
    {
      if (m_eventRegistrations == null || m_eventRegistrations.size() == 0)
        return;
      IEvent @event = EventFactory.createEvent(eventType, m_eventSource, (IEvent) null);
      raiseEvent(@event, false);
    }

    public void raiseEvent(IEvent @event)
    {
      raiseEvent(@event, false);
    }

    public EventRegistrationEnumeration getEventRegistrations()
    {
      if (m_eventRegistrations == null || m_eventRegistrations.size() == 0)
        return EMPTY;
      // Built over the registration list held in m_eventRegistrations.
      return new EventRegistrationEnumeration((Collection) m_eventRegistrations);
    }

    // m_lookup is filled with the pair and used to test for a duplicate with contains. If the pair
    // is new, that same object becomes the stored registration and the field is set to null, so it
    // is never changed afterwards. If the pair is a duplicate, the object is blanked and kept for
    // reuse. addEventSource runs in both cases.
    public void registerEventListener(EventType eventType, IEventListener listener)
    {
      if (m_lookup == null)
      {
        m_lookup = new EventRegistration(eventType, listener);
      }
      else
      {
        m_lookup.set(eventType, listener);
      }
      if (m_eventRegistrations == null)
      {
        m_eventRegistrations = new ArrayList();
        m_eventRegistrations.add((Object) m_lookup);
        m_lookup = null;
      }
      else if (!m_eventRegistrations.contains((Object) m_lookup))
      {
        m_eventRegistrations.add((Object) m_lookup);
        m_lookup = null;
      }
      else
      {
        m_lookup.set((EventType) null, (IEventListener) null);
      }
      if (!(listener is IEventListenerDestroyable))
        return;
      if (!(m_eventSource is IEventSource))
        return;
      IEventListenerDestroyable listenerDestroyable = (IEventListenerDestroyable) listener;
      IEventSource eventSource = (IEventSource) m_eventSource;
      listenerDestroyable.addEventSource(eventType, eventSource);
    }

    public void unregisterEventListener(EventType eventType, IEventListener listener)
    {
      // With no registrations, this returns before removeEventSource is called.
      if (m_eventRegistrations == null || m_eventRegistrations.size() == 0)
        return;
      if (m_lookup == null)
      {
        m_lookup = new EventRegistration(eventType, listener);
      }
      else
      {
        m_lookup.set(eventType, listener);
      }
      // List.remove removes only the first equal registration; after that m_lookup is blanked and
      // kept. removeEventSource below runs even if nothing matched.
      m_eventRegistrations.remove((Object) m_lookup);
      m_lookup.set((EventType) null, (IEventListener) null);
      if (!(listener is IEventListenerDestroyable))
        return;
      if (!(m_eventSource is IEventSource))
        return;
      IEventListenerDestroyable listenerDestroyable = (IEventListenerDestroyable) listener;
      IEventSource eventSource = (IEventSource) m_eventSource;
      listenerDestroyable.removeEventSource(eventType, eventSource);
    }

    // Calls nest. Example: true, true, false leaves the counter at 1, so queueing continues; a
    // further false brings it to 0 and replays the queue. An extra false takes it to -1, and a
    // later true only brings it back to 0, so queueing stays off.
    public void setQueueEvents(bool queueEvents)
    {
      int queue = queueEvents ? 1 : 0;
      if (queue != 0)
        ++this.queueEvents;
      else
        --this.queueEvents;
      if (isQueueEventsActive())
        return;
      processQueuedEvents();
    }

    [NameSig("toString", "()Ljava.lang.String;")]
    public override string ToString()
    {
      string str;
      // When the helper is its own source, the class name is used, because calling the source's
      // ToString would recurse.
      if (m_eventSource == (Object) this)
      {
        str = getClass().getName();
      }
      else
      {
        Object source = (Object) m_eventSource;
        str = source.ToString();
      }
      if (m_eventRegistrations == null || m_eventRegistrations.size() == 0)
        return new StringBuilder("Source: ").append(str).ToString();
      // Produces "Source: x" and, when registrations exist, a second line "Registrations: " with
      // the list's string form.
      return new StringBuilder("Source: ").append(str).append("\n").append("Registrations: ").append(((Object) m_eventRegistrations).ToString()).ToString();
    }

    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private p.ISessionAnchor m_sessionAnchor;
    private object m_eventSource;
    [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/event/IEventRegistration;>;")]
    private List m_eventRegistrations;
    [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/event/impl/EventSourceHelperStandalone$EventQueueItem;>;")]
    private List eventQueue;
    // Nesting depth of setQueueEvents; queueing is active only while it is above zero.
    private int queueEvents;
    [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/event/IEventListener;>;")]
    private List m_affectedEventListeners;
    // Spare registration object used only for contains and remove lookups, so those lookups
    // allocate nothing.
    private EventRegistration m_lookup;

    // Pairs a queued event with its excludeSelf flag so that replay passes both back to
    // raiseEvent.
    [SourceFile("EventSourceHelperStandalone.java")]
    [InnerClass((string) null, Modifiers.Static)]
    internal sealed class EventQueueItem : Object
    {
      [Modifiers(Modifiers.Final)]
      internal IEvent @event;
      [Modifiers(Modifiers.Final)]
      internal bool excludeSelf;

      internal EventQueueItem(IEvent @event, bool excludeSelf)
        : base()
      {
        int exclude = excludeSelf ? 1 : 0;
        this.@event = @event;
        this.excludeSelf = exclude != 0;
      }
    }
  }
}
