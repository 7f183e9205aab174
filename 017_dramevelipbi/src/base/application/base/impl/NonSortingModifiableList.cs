/*
 * Wraps a java.util.List in an insertion-ordered list that can be locked against changes, searched
 * by element name, and watched through events. Every mutator checks the lock, keeps its element
 * subscriptions in step, and then raises LIST_CHANGED through an event source helper that is
 * created lazily. While at least one list-level state listener is registered, the list subscribes
 * itself to STATE_CHANGED on each element, or to the list-level state hook of nested lists, and
 * onEvent passes those element events on to its own matching registrations. Instances come from
 * the static factories, which get the object from ObjectFactoryService and then call setup to bind
 * the session and the backing list.
 */
namespace dramevel.ip.bi.@base.application.@base.impl
{
    /// <summary>
    /// Order is that of insertion or explicit index, and setObjectSorter is rejected with
    /// UnsupportedOperationException. Equality and hashing go by identity, not by content.
    /// </summary>
    public class NonSortingModifiableList : java.util.AbstractList, IModifiableListBase, IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        /// <summary>
        /// Identity hash, assigned lazily; -1 means it has not been assigned yet.
        /// </summary>
        private int m_hashCode;
        /// <summary>
        /// Counts outside listeners registered through registerListObjectStateChangedListener.
        /// Element subscriptions exist only while this is above zero, so it must change in step
        /// with them.
        /// </summary>
        private int m_stateChangedListeners;
        /// <summary>
        /// While true, every mutator throws UnsupportedOperationException before it touches the
        /// backing list.
        /// </summary>
        private bool m_locked;
        /// <summary>
        /// Gates all raiseEvent overloads; onEvent relaying does not read it.
        /// </summary>
        private bool m_raiseEvents;
        /// <summary>
        /// Backing storage that all reads and writes delegate to. It becomes null after destroy
        /// runs on a non-empty list.
        /// </summary>
        private java.util.List m_list;
        private dramevel.ip.bi.@base.service.session.ISessionAnchor m_session;
        /// <summary>
        /// Read-only view over m_list, built on the first call to unmodifiableList and then reused.
        /// </summary>
        private java.util.List m_unmodifiableList;
        /// <summary>
        /// Created on the first listener registration or on setQueueEvents; while it is null,
        /// raising an event does nothing.
        /// </summary>
        private dramevel.ip.bi.@base.@event.IEventSourceHelper m_eventSourceHelper;

        /// <summary>
        /// Gets the instance from ObjectFactoryService instead of a constructor, then binds the
        /// session and an empty ArrayList of the given capacity through setup. The new list is
        /// unlocked and has raising events turned on.
        /// </summary>
        public static IModifiableListBase createNonSortingModifiableList(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, int initialCapacity)
        {
            var list = (IModifiableListBase)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(NonSortingModifiableList).TypeHandle));
            list.setup(sessionAnchor, initialCapacity);
            return list;
        }

        public virtual void setLocked(bool locked)
        {
            this.m_locked = locked;
        }

        public override int size()
        {
            return this.m_list.size();
        }

        /// <summary>
        /// Removes this list's subscription from every current element; it runs when the last
        /// list-level listener goes away and around whole-list changes. An element that is both an
        /// event source and a list has both of its subscriptions removed.
        /// </summary>
        private void elementUnregisterStateChanged()
        {
            if (this.m_stateChangedListeners > 0)
            {
                // Does nothing while no list-level listener exists, because then no element
                // subscriptions were made.
                for (int i = 0, count = this.m_list.size(); i < count; i++)
                {
                    var element = this.get(i);
                    if (element is dramevel.ip.bi.@base.@event.IEventSource)
                    {
                        ((dramevel.ip.bi.@base.@event.IEventSource)element).unregisterEventListener(EventTypes.STATE_CHANGED, this);
                    }
                    if (element is IModifiableList)
                    {
                        ((IUnmodifiableList)(IModifiableList)element).unregisterListObjectStateChangedListener(this);
                    }
                }
            }
        }

        /// <summary>
        /// Returns quietly when the backing list is null, as after destroy. An empty list is left
        /// as it is and raises no event, even when locked.
        /// </summary>
        public override void clear()
        {
            if (this.m_list == null)
            {
                return;
            }
            if (this.size() > 0)
            {
                if (this.m_locked)
                {
                    throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
                }
                // Unsubscribes first, because once the list is cleared its elements can no longer
                // be reached.
                this.elementUnregisterStateChanged();
                this.m_list.clear();
                this.raiseChangedEvent();
            }
        }

        /// <summary>
        /// When locked with no view cached yet, the list itself is returned, since its own mutators
        /// already reject changes. Otherwise a Collections.unmodifiableList view over the backing
        /// list is built once and reused, so it reflects later changes to that list.
        /// </summary>
        public virtual java.util.List unmodifiableList()
        {
            if (this.m_locked && this.m_unmodifiableList == null)
            {
                return this;
            }
            if (this.m_unmodifiableList == null)
            {
                this.m_unmodifiableList = java.util.Collections.unmodifiableList(this.m_list);
            }
            return this.m_unmodifiableList;
        }

        /// <summary>
        /// Subscribes to one new element. A nested IModifiableList is hooked through
        /// registerListObjectStateChangedListener, so that list in turn subscribes to its own
        /// elements; only other event sources get a plain STATE_CHANGED registration.
        /// </summary>
        private void elementRegisterStateChanged(object element)
        {
            if (this.m_stateChangedListeners > 0)
            {
                if (element is IModifiableList)
                {
                    ((IUnmodifiableList)(IModifiableList)element).registerListObjectStateChangedListener(this);
                }
                else if (element is dramevel.ip.bi.@base.@event.IEventSource)
                {
                    ((dramevel.ip.bi.@base.@event.IEventSource)element).registerEventListener(EventTypes.STATE_CHANGED, this);
                }
            }
        }

        /// <summary>
        /// Skips when no helper exists, so that no helper is created just to raise an event nobody
        /// listens to.
        /// </summary>
        private void raiseChangedEvent()
        {
            if (this.m_eventSourceHelper == null)
            {
                return;
            }
            this.raiseEvent(IUnmodifiableList.LIST_CHANGED);
        }

        private void elementUnregisterStateChanged(object element)
        {
            if (this.m_stateChangedListeners > 0)
            {
                if (element is dramevel.ip.bi.@base.@event.IEventSource)
                {
                    ((dramevel.ip.bi.@base.@event.IEventSource)element).unregisterEventListener(EventTypes.STATE_CHANGED, this);
                }
                if (element is IModifiableList)
                {
                    ((IUnmodifiableList)(IModifiableList)element).unregisterListObjectStateChangedListener(this);
                }
            }
        }

        /// <summary>
        /// Does the same as the single-element registration for all elements; it runs when the
        /// first list-level listener arrives and after set.
        /// </summary>
        private void elementRegisterStateChanged()
        {
            if (this.m_stateChangedListeners > 0)
            {
                for (int i = 0, count = this.m_list.size(); i < count; i++)
                {
                    var element = this.get(i);
                    if (element is IModifiableList)
                    {
                        ((IUnmodifiableList)(IModifiableList)element).registerListObjectStateChangedListener(this);
                    }
                    else if (element is dramevel.ip.bi.@base.@event.IEventSource)
                    {
                        ((dramevel.ip.bi.@base.@event.IEventSource)element).registerEventListener(EventTypes.STATE_CHANGED, this);
                    }
                }
            }
        }

        public override object get(int index)
        {
            var element = this.m_list.get(index);
            return element;
        }

        /// <summary>
        /// Looks an element up by name in two passes. The first pass is case-sensitive; the second
        /// ignores case and runs only if the first found no alternative-name match. In each pass a
        /// primary-name match returns at once, while an alternative-name match is only kept as a
        /// fallback. Example: A is named "X" with alternative "Total", B is named "total";
        /// get("TOTAL") finds nothing in pass one, then pass two keeps A as fallback and returns B
        /// by its primary name. A null name returns null.
        /// </summary>
        public virtual object get(string name)
        {
            if (name == null)
            {
                return null;
            }
            object alternativeMatch = null;
            int i = 0;
            int count = this.m_list.size();
            for (; i < count; i++)
            {
                var element = this.m_list.get(i);
                if (element is dramevel.ip.bi.@base.application.@base.IObject)
                {
                    var namedObject = (dramevel.ip.bi.@base.application.@base.IObject)element;
                    if (java.lang.String.instancehelper_equals(name, (object)namedObject.getName()))
                    {
                        return element;
                    }
                    // Only the first alternative match is kept, so among alternative names the
                    // earlier element wins.
                    if (alternativeMatch == null && namedObject.hasAlternativeName() && java.lang.String.instancehelper_equals(name, (object)namedObject.getAlternativeName()))
                    {
                        alternativeMatch = element;
                    }
                }
                else
                {
                    // Elements that are not IObject are matched as a Constant by name, or else by
                    // their ToString text. A null element matches neither.
                    if (element is dramevel.ip.bi.@base.constants.Constant && java.lang.String.instancehelper_equals(((dramevel.ip.bi.@base.constants.Constant)element).getName(), (object)name))
                    {
                        return element;
                    }
                    if (element != null && java.lang.String.instancehelper_equals(name, (object)((java.lang.Object)element).ToString()))
                    {
                        return element;
                    }
                }
            }
            // The second pass runs only when the first found no alternative match at all.
            if (alternativeMatch == null)
            {
                i = 0;
                count = this.m_list.size();
                for (; i < count; i++)
                {
                    var element = this.m_list.get(i);
                    if (element is dramevel.ip.bi.@base.application.@base.IObject)
                    {
                        var namedObject = (dramevel.ip.bi.@base.application.@base.IObject)element;
                        if (java.lang.String.instancehelper_equalsIgnoreCase(name, namedObject.getName()))
                        {
                            return element;
                        }
                        if (alternativeMatch == null && namedObject.hasAlternativeName() && java.lang.String.instancehelper_equalsIgnoreCase(name, namedObject.getAlternativeName()))
                        {
                            alternativeMatch = element;
                        }
                    }
                    else
                    {
                        // Constant names are still compared case-sensitively here; only IObject
                        // names and ToString text are compared ignoring case.
                        if (element is dramevel.ip.bi.@base.constants.Constant && java.lang.String.instancehelper_equals(((dramevel.ip.bi.@base.constants.Constant)element).getName(), (object)name))
                        {
                            return element;
                        }
                        if (element != null && java.lang.String.instancehelper_equalsIgnoreCase(name, ((java.lang.Object)element).ToString()))
                        {
                            return element;
                        }
                    }
                }
            }
            // Null when neither pass found anything.
            return alternativeMatch;
        }

        /// <summary>
        /// Removes the first equal element, as the backing list decides. The subscription is
        /// dropped only if something was removed, while the change event is raised in either case.
        /// </summary>
        public override bool remove(object o)
        {
            if (this.m_locked)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            bool removed = this.m_list.remove(o);
            if (removed)
            {
                this.elementUnregisterStateChanged(o);
            }
            this.raiseChangedEvent();
            return removed;
        }

        public override int indexOf(object o)
        {
            return this.m_list.indexOf(o);
        }

        public override int lastIndexOf(object o)
        {
            return this.m_list.lastIndexOf(o);
        }

        /// <summary>
        /// Returns the shared empty enumeration when no helper exists, so callers can iterate
        /// without a null check.
        /// </summary>
        public virtual dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations()
        {
            if (this.m_eventSourceHelper == null)
            {
                return dramevel.ip.bi.@base.@event.EventSourceHelper.EMPTY;
            }
            return this.m_eventSourceHelper.getEventRegistrations();
        }

        public bool getRaiseEvents()
        {
            return this.m_raiseEvents;
        }

        /// <summary>
        /// Creates a standalone helper bound to this list's session the first time one is needed;
        /// listener registration and queue settings use this path.
        /// </summary>
        private dramevel.ip.bi.@base.@event.IEventSourceHelper getEventSourceHelperNotNull()
        {
            if (this.m_eventSourceHelper == null)
            {
                this.m_eventSourceHelper = dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(this.getSessionAnchor(), this);
            }
            return this.m_eventSourceHelper;
        }

        public dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
        {
            return this.m_session;
        }

        /// <summary>
        /// Does nothing before any listener has registered or while raising events is turned off.
        /// </summary>
        public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType)
        {
            if (this.m_eventSourceHelper == null)
            {
                return;
            }
            if (this.getRaiseEvents())
            {
                this.m_eventSourceHelper.raiseEvent(eventType);
            }
        }

        /// <summary>
        /// Shared by all instances to hand out identity hash codes; see hashCode.
        /// </summary>
        private static int hashCodeCounter = 0;

        public static IModifiableListBase createNonSortingModifiableList(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor)
        {
            return createNonSortingModifiableList(sessionAnchor, 0);
        }

        /// <summary>
        /// Works like the capacity factory, but setup takes over the given list as backing storage
        /// without copying it, so changes made through either object are seen by both. A null list
        /// is replaced by an empty ArrayList.
        /// </summary>
        public static IModifiableListBase createNonSortingModifiableList(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, java.util.List list)
        {
            var result = (IModifiableListBase)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(NonSortingModifiableList).TypeHandle));
            result.setup(sessionAnchor, list);
            return result;
        }

        /// <summary>
        /// Leaves the session null; the factories call setup afterwards, which also replaces this
        /// ArrayList.
        /// </summary>
        public NonSortingModifiableList()
        {
            this.m_hashCode = -1;
            this.m_stateChangedListeners = 0;
            this.m_locked = false;
            this.m_raiseEvents = true;
            this.m_list = new java.util.ArrayList();
        }

        public NonSortingModifiableList(int initialCapacity)
        {
            this.m_hashCode = -1;
            this.m_stateChangedListeners = 0;
            this.m_locked = false;
            this.m_raiseEvents = true;
            this.m_list = new java.util.ArrayList(initialCapacity);
        }

        /// <summary>
        /// Replaces any backing list the constructor built, and drops its content.
        /// </summary>
        public virtual void setup(dramevel.ip.bi.@base.service.session.ISessionAnchor session, int initialCapacity)
        {
            this.m_session = session;
            this.m_list = new java.util.ArrayList(initialCapacity);
        }

        public virtual void setup(dramevel.ip.bi.@base.service.session.ISessionAnchor session, java.util.List list)
        {
            this.m_session = session;
            if (list != null)
            {
                this.m_list = list;
            }
            else
            {
                this.m_list = new java.util.ArrayList(0);
            }
        }

        /// <summary>
        /// Tears down the list and, in turn, each IDestructible element, such as nested lists.
        /// Element subscriptions are removed before the elements are destroyed. The backing list
        /// and cached view are dropped only when elements existed. Last, the helper is destroyed,
        /// which ends its listener registrations.
        /// </summary>
        public virtual void destroy()
        {
            // The lock flag is cleared in every case, so a destroyed list never reports itself as
            // locked.
            this.setLocked(false);
            if (this.size() > 0)
            {
                this.elementUnregisterStateChanged();
                for (int i = 0, count = this.m_list.size(); i < count; i++)
                {
                    var element = this.m_list.get(i);
                    if (element is dramevel.ip.bi.@base.application.@base.impl.IDestructible)
                    {
                        ((dramevel.ip.bi.@base.application.@base.impl.IDestructible)element).destroy();
                    }
                }
                this.m_list = null;
                this.m_unmodifiableList = null;
            }
            if (this.m_eventSourceHelper != null)
            {
                this.m_eventSourceHelper.destroy();
            }
            this.m_eventSourceHelper = null;
        }

        public virtual void setObjectSorter(ObjectSorter sorter)
        {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        public virtual bool isLocked()
        {
            return this.m_locked;
        }

        /// <summary>
        /// Replaces all content with size null entries; for example, setSize(3) on [a, b] gives
        /// [null, null, null]. The clear step unsubscribes the old elements and raises LIST_CHANGED
        /// when there were any.
        /// </summary>
        public virtual void setSize(int size)
        {
            if (this.m_locked)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            this.clear();
            var emptyElements = new java.util.ArrayList(size);
            for (int i = 0; i < size; i++)
            {
                emptyElements.add((object)null);
            }
            this.m_list.addAll((java.util.Collection)emptyElements);
        }

        public override bool contains(object o)
        {
            return this.m_list.contains(o);
        }

        /// <summary>
        /// Returns a new ArrayList copy, so the caller can change it without affecting this list or
        /// its events.
        /// </summary>
        public virtual java.util.List getList()
        {
            return new java.util.ArrayList((java.util.Collection)this.m_list);
        }

        public override bool isEmpty()
        {
            return this.m_list.isEmpty();
        }

        /// <summary>
        /// Built on unmodifiableList, so when the list is locked and no view is cached, the
        /// iterator comes from this list itself.
        /// </summary>
        public virtual java.util.Iterator unmodifiableIterator()
        {
            return this.unmodifiableList().iterator();
        }

        public virtual java.util.ListIterator unmodifiableListIterator()
        {
            return this.unmodifiableList().listIterator();
        }

        public virtual java.util.ListIterator unmodifiableListIterator(int index)
        {
            return this.unmodifiableList().listIterator(index);
        }

        public override object[] toArray()
        {
            object[] elements = this.m_list.toArray();
            return elements;
        }

        /// <summary>
        /// Appends the element, subscribes to it if list-level listeners exist, and then raises the
        /// change event.
        /// </summary>
        public override bool add(object o)
        {
            if (this.m_locked)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            bool added = this.m_list.add(o);
            this.elementRegisterStateChanged(o);
            this.raiseChangedEvent();
            return added;
        }

        /// <summary>
        /// Instead of swapping a single subscription, it unsubscribes every element, replaces the
        /// entry and subscribes every element again, so its cost grows with the list size. Returns
        /// the element that was replaced.
        /// </summary>
        public override object set(int index, object element)
        {
            if (this.m_locked)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            this.elementUnregisterStateChanged();
            var previous = this.m_list.set(index, element);
            this.elementRegisterStateChanged();
            this.raiseChangedEvent();
            return previous;
        }

        public override void add(int index, object element)
        {
            if (this.m_locked)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            this.m_list.add(index, element);
            this.elementRegisterStateChanged(element);
            this.raiseChangedEvent();
        }

        /// <summary>
        /// When the backing list is an ArrayList, the collection is inserted into it directly in
        /// one step. Otherwise AbstractList's addAll inserts the items one at a time through
        /// add(int, Object), which subscribes to each one and raises an event each time.
        /// </summary>
        public override bool addAll(int index, java.util.Collection c)
        {
            if (this.m_locked)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            if ((object)this.m_list is java.util.ArrayList)
            {
                return this.m_list.addAll(index, c);
            }
            return base.addAll(index, c);
        }

        /// <summary>
        /// The element is fetched and unsubscribed before removal, since its reference is needed
        /// for that. The single-element helper does nothing while no list-level listener exists.
        /// </summary>
        public override object remove(int index)
        {
            if (this.m_locked)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            if (this.m_stateChangedListeners >= 0)
            {
                this.elementUnregisterStateChanged(this.get(index));
            }
            var removed = this.m_list.remove(index);
            this.raiseChangedEvent();
            return removed;
        }

        /// <summary>
        /// Removes an inclusive range: remove(2, 4) unsubscribes indices 2, 3 and 4, clears
        /// subList(2, 5), and raises one LIST_CHANGED for the whole range.
        /// </summary>
        public virtual void remove(int first, int last)
        {
            if (this.m_locked)
            {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            for (int i = first; i <= last; i++)
            {
                this.elementUnregisterStateChanged(this.get(i));
            }
            this.m_list.subList(first, last + 1).clear();
            this.raiseChangedEvent();
        }

        /// <summary>
        /// Finds the element with get(string), so the same two-pass matching decides what is
        /// removed; returns false when nothing matches.
        /// </summary>
        public virtual bool remove(string name)
        {
            var element = this.get(name);
            if (element == null)
            {
                return false;
            }
            return this.remove(element);
        }

        /// <summary>
        /// Only an ArrayList backing list can preallocate; for other lists the call has no effect.
        /// </summary>
        public virtual void ensureCapacity(int minCapacity)
        {
            if ((object)this.m_list is java.util.ArrayList)
            {
                ((java.util.ArrayList)(object)this.m_list).ensureCapacity(minCapacity);
            }
        }

        /// <summary>
        /// Finds the element by name with get(string), then returns the position of the first
        /// element equal to it, or -1 if no element has that name.
        /// </summary>
        public virtual int indexOf(string name)
        {
            var element = this.get(name);
            if (element == null)
            {
                return -1;
            }
            return this.indexOf(element);
        }

        /// <summary>
        /// Like indexOf(string), but if the named element occurs more than once, the last position
        /// is reported.
        /// </summary>
        public virtual int lastIndexOf(string name)
        {
            var element = this.get(name);
            if (element == null)
            {
                return -1;
            }
            return this.lastIndexOf(element);
        }

        /// <summary>
        /// The inherited iterator works through this class's get and size, and its remove goes
        /// through remove(int), so lock checks and unsubscription still apply.
        /// </summary>
        public override java.util.Iterator iterator()
        {
            return base.iterator();
        }

        public override java.util.ListIterator listIterator()
        {
            return base.listIterator();
        }

        /// <summary>
        /// Equality by identity, which matches the counter-based hashCode; two lists with equal
        /// content are not equal.
        /// </summary>
        public override bool equals(object o)
        {
            return (object)this == o;
        }

        /// <summary>
        /// Takes the next counter value on the first call and keeps it. The counter wraps: when it
        /// reaches 65537, the list that gets it keeps 65537 and the counter resets to 1. Codes
        /// therefore fall between 1 and 65537, and different lists can share one.
        /// </summary>
        public override int hashCode()
        {
            if (this.m_hashCode == -1)
            {
                this.m_hashCode = hashCodeCounter = hashCodeCounter + 1;
                if (hashCodeCounter > 65536)
                {
                    hashCodeCounter = 1;
                }
            }
            return this.m_hashCode;
        }

        /// <summary>
        /// Passes on STATE_CHANGED events, including subtypes, from elements to this list's
        /// registrations whose type is the event type or one of its ancestors. Events whose source
        /// is this list are ignored, so the list never reacts to its own notifications. Delivery
        /// bypasses the helper and the raise-events flag and calls each matching listener directly
        /// with the original event.
        /// </summary>
        public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
        {
            if (@event.getSourceObject() != (object)this)
            {
                var eventType = @event.getType();
                if ((object)eventType == (object)EventTypes.STATE_CHANGED || eventType.isDescendant(EventTypes.STATE_CHANGED))
                {
                    var registrations = this.getEventRegistrations();
                    while (registrations.hasMoreElements())
                    {
                        var registration = registrations.nextElement();
                        var registeredType = registration.getType();
                        if ((object)registeredType == (object)eventType || eventType.isDescendant(registeredType))
                        {
                            var listener = registration.getEventListener();
                            listener.onEvent(@event);
                        }
                    }
                }
            }
        }

        public virtual void raiseEvent(dramevel.ip.bi.@base.@event.IEvent @event)
        {
            if (this.m_eventSourceHelper == null)
            {
                return;
            }
            if (this.getRaiseEvents())
            {
                this.m_eventSourceHelper.raiseEvent(@event);
            }
        }

        public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType, object data)
        {
            if (this.m_eventSourceHelper == null)
            {
                return;
            }
            if (this.getRaiseEvents())
            {
                this.m_eventSourceHelper.raiseEvent(eventType, data);
            }
        }

        /// <summary>
        /// Creates the helper if needed. Unlike registerListObjectStateChangedListener, this
        /// neither counts listeners nor subscribes to elements.
        /// </summary>
        public virtual void registerEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
        {
            var helper = this.getEventSourceHelperNotNull();
            helper.registerEventListener(eventType, listener);
        }

        public virtual void setEventSourceHelper(dramevel.ip.bi.@base.@event.IEventSourceHelper helper)
        {
            this.m_eventSourceHelper = helper;
        }

        public virtual dramevel.ip.bi.@base.@event.IEventSourceHelper getEventSourceHelper()
        {
            return this.m_eventSourceHelper;
        }

        /// <summary>
        /// Registers an outside STATE_CHANGED listener and counts it. The first such listener makes
        /// the list subscribe to all current elements, which can spread into nested lists. A list
        /// registering with itself is ignored.
        /// </summary>
        public virtual void registerListObjectStateChangedListener(dramevel.ip.bi.@base.@event.IEventListener listener)
        {
            if ((object)listener != (object)this)
            {
                var helper = this.getEventSourceHelperNotNull();
                helper.registerEventListener(EventTypes.STATE_CHANGED, listener);
                this.m_stateChangedListeners++;
                if (this.m_stateChangedListeners == 1)
                {
                    this.elementRegisterStateChanged();
                }
            }
        }

        /// <summary>
        /// Reverses registration: when the count goes from 1 to 0, the element subscriptions are
        /// removed first. Registering the list with itself, or calling when no listener is counted,
        /// changes nothing.
        /// </summary>
        public virtual void unregisterListObjectStateChangedListener(dramevel.ip.bi.@base.@event.IEventListener listener)
        {
            if (this.m_eventSourceHelper == null)
            {
                return;
            }
            if ((object)listener != (object)this && this.m_stateChangedListeners > 0)
            {
                if (this.m_stateChangedListeners == 1)
                {
                    this.elementUnregisterStateChanged();
                }
                this.m_eventSourceHelper.unregisterEventListener(EventTypes.STATE_CHANGED, listener);
                this.m_stateChangedListeners--;
            }
        }

        public virtual void unregisterEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
        {
            if (this.m_eventSourceHelper == null)
            {
                return;
            }
            this.m_eventSourceHelper.unregisterEventListener(eventType, listener);
        }

        public void setRaiseEvents(bool active)
        {
            this.m_raiseEvents = active;
        }

        /// <summary>
        /// Creates the helper if needed, but queueing is set only when the helper implements
        /// IEventSourceHelperBase.
        /// </summary>
        public void setQueueEvents(bool queueEvents)
        {
            var helper = this.getEventSourceHelperNotNull();
            if ((object)helper is dramevel.ip.bi.@base.@event.IEventSourceHelperBase)
            {
                ((dramevel.ip.bi.@base.@event.IEventSourceHelperBase)(object)helper).setQueueEvents(queueEvents);
            }
        }

        /// <summary>
        /// Joins the elements' text with newlines. A separator is added only once the builder
        /// already holds text, so a leading empty element adds none: ["", "b"] gives "b", while
        /// ["a", "", "b"] gives "a\n\nb". The builder comes from BiStringBuilderFactory and is
        /// released by resolveAndRelease, which also returns the string.
        /// </summary>
        public override string ToString()
        {
            var builder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(NonSortingModifiableList).TypeHandle), this.m_list.size() * 2);
            for (int i = 0, count = this.m_list.size(); i < count; i++)
            {
                if (builder.length() > 0)
                {
                    builder.append("\n");
                }
                builder.append((object)this.m_list.get(i));
            }
            return builder.resolveAndRelease();
        }

        /// <summary>
        /// These explicit interface members pass to the AbstractCollection implementations, which
        /// work through this class's own add, contains and iterator, so lock checks and events
        /// still apply.
        /// </summary>
        bool java.util.List.addAll(java.util.Collection collection)
        {
            return ((java.util.AbstractCollection)this).addAll(collection);
        }

        bool java.util.List.containsAll(java.util.Collection collection)
        {
            return ((java.util.AbstractCollection)this).containsAll(collection);
        }

        bool java.util.List.Equals(object other)
        {
            return Equals(other);
        }

        int java.util.List.GetHashCode()
        {
            return GetHashCode();
        }

        java.util.ListIterator java.util.List.listIterator(int index)
        {
            return this.listIterator(index);
        }

        bool java.util.List.removeAll(java.util.Collection collection)
        {
            return ((java.util.AbstractCollection)this).removeAll(collection);
        }

        bool java.util.List.retainAll(java.util.Collection collection)
        {
            return ((java.util.AbstractCollection)this).retainAll(collection);
        }

        java.util.List java.util.List.subList(int fromIndex, int toIndex)
        {
            return this.subList(fromIndex, toIndex);
        }

        object[] java.util.List.toArray(object[] array)
        {
            return ((java.util.AbstractCollection)this).toArray(array);
        }

        bool java.util.Collection.addAll(java.util.Collection collection)
        {
            return ((java.util.AbstractCollection)this).addAll(collection);
        }

        bool java.util.Collection.containsAll(java.util.Collection collection)
        {
            return ((java.util.AbstractCollection)this).containsAll(collection);
        }

        bool java.util.Collection.Equals(object other)
        {
            return Equals(other);
        }

        int java.util.Collection.GetHashCode()
        {
            return GetHashCode();
        }

        bool java.util.Collection.removeAll(java.util.Collection collection)
        {
            return ((java.util.AbstractCollection)this).removeAll(collection);
        }

        bool java.util.Collection.retainAll(java.util.Collection collection)
        {
            return ((java.util.AbstractCollection)this).retainAll(collection);
        }

        object[] java.util.Collection.toArray(object[] array)
        {
            return ((java.util.AbstractCollection)this).toArray(array);
        }

        bool IUnmodifiableList.containsAll(java.util.Collection collection)
        {
            return ((java.util.AbstractCollection)this).containsAll(collection);
        }

        object[] IUnmodifiableList.toArray(object[] array)
        {
            return ((java.util.AbstractCollection)this).toArray(array);
        }
    }
}
