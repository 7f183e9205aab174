/*
 * Wraps a java.util.List in an AbstractList that adds a lock flag, sorting on demand through an
 * ObjectSorter, lookup by name, and change notification through an event helper. Each mutator
 * throws UnsupportedOperationException while locked, marks the list as needing a sort, and raises
 * LIST_CHANGED through raiseChangedEvent, which does nothing until a listener registration has
 * created the helper. Reads that depend on order first call applyAutoSort, which sorts the backing
 * list in place only when the dirty flag is set and a sorter exists. From the first state-changed
 * listener on, the list subscribes to its elements' STATE_CHANGED events, nested lists included,
 * and onEvent passes them on to matching registrations. The static factories build instances
 * through the object factory service and then call setup.
 */
using System;
using java;

namespace dramevel.ip.bi.@base.application.@base.impl
{
	/// <summary>
	/// One object serves as both the modifiable and the unmodifiable list type; the lock flag
	/// decides whether the mutators work, so the same instance can be handed out as read-only.
	/// </summary>
	[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>Ljava/util/AbstractList<TE;>;Lcom/sap/ip/bi/base/application/base/IModifiableListBase<TE;>;")]
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.base.IModifiableListBase" })]
	public class ModifiableList : java.util.AbstractList, IModifiableListBase, IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Source of the hash codes handed out by hashCode(); shared by all instances and reset to
		// 1 once it passes 65536.
		private static int hashCodeCounter;

		// Same as the two-argument overload with an initial capacity of 0.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;)Lcom/sap/ip/bi/base/application/base/IModifiableListBase<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(91)]
		public static IModifiableListBase createModifiableList(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor)
		{
			return createModifiableList(sessionAnchor, 0);
		}

		static ModifiableList()
		{
			hashCodeCounter = 0;
		}

		// The instance is created through the object factory service for this class rather than
		// with new, then setup gives it its session and a fresh backing list; the cast expects the
		// factory to return an IModifiableListBase.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;I)Lcom/sap/ip/bi/base/application/base/IModifiableListBase<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 54, 123, 136 })]
		public static IModifiableListBase createModifiableList(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, int initialCapacity)
		{
			IModifiableListBase modifiableListBase = (IModifiableListBase)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ModifiableList).TypeHandle));
			modifiableListBase.setup(sessionAnchor, initialCapacity);
			return modifiableListBase;
		}

		// Same as the capacity overload, except that setup adopts the given list as the backing
		// store, or an empty list for null.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/util/List<TE;>;)Lcom/sap/ip/bi/base/application/base/IModifiableListBase<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 70, 123, 136 })]
		public static IModifiableListBase createModifiableList(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, java.util.List list)
		{
			IModifiableListBase modifiableListBase = (IModifiableListBase)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ModifiableList).TypeHandle));
			modifiableListBase.setup(sessionAnchor, list);
			return modifiableListBase;
		}

		// Built directly with no session and then locked, so add, set and both remove overloads
		// throw UnsupportedOperationException; clear() still returns quietly because it checks the
		// lock only when the size is above 0.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>()Lcom/sap/ip/bi/base/application/base/IModifiableListBase<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 26, 102, 136, 103 })]
		public static IModifiableListBase createEmptyUnmodifiableList()
		{
			ModifiableList modifiableList = new ModifiableList();
			modifiableList.setup(null, 0);
			modifiableList.setLocked(true);
			return modifiableList;
		}

		// -1 marks that no hash code has been drawn from hashCodeCounter yet.
		private int m_hashCode = -1;

		// Count of listeners added through registerListObjectStateChangedListener; while it is
		// above 0 the list stays subscribed to its elements' state changes.
		private int m_stateChangedListeners;

		// While true, every mutator throws UnsupportedOperationException.
		private bool m_locked = false;

		// Checked by every raiseEvent overload; addAll turns it off to suppress events for single
		// elements.
		private bool m_raiseEvents = true;

		[global::IKVM.Attributes.Signature("Ljava/util/List<TE;>;")]
		private java.util.List m_list;

		private dramevel.ip.bi.@base.service.session.ISessionAnchor m_session;

		// Read-only Collections.unmodifiableList view over m_list, built on first use by
		// unmodifiableList().
		[global::IKVM.Attributes.Signature("Ljava/util/List<TE;>;")]
		private java.util.List m_unmodifiableList;

		private ObjectSorter m_objectSorter;

		// Created lazily by getEventSourceHelperNotNull when a listener registers; while it is
		// null, raising events does nothing.
		private dramevel.ip.bi.@base.@event.IEventSourceHelper m_eventSourceHelper;

		// Nesting depth from setAutoSorting; any value other than 0 makes applyAutoSort return,
		// which also keeps a running sort from starting another.
		private int m_noAutoSorting;

		// Dirty flag, set by each mutation, by setObjectSorter and by sorter events, and cleared
		// after a sort.
		private bool m_objectSortRequired;

		// The field initializers run first; when the static factories are used, setup replaces the
		// list allocated here.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 89, 232, 159, 158, 231, 76, 167, 135, 231, 160, 83, 108 })]
		public ModifiableList(int initialCapacity)
		{
			{
				m_list = new java.util.ArrayList(initialCapacity);
			}
		}

		// Used by createEmptyUnmodifiableList and by the factory path; setup later swaps the list
		// allocated here for a new one.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 79, 232, 159, 168, 231, 76, 167, 135, 231, 160, 73, 107 })]
		public ModifiableList()
		{
			m_list = new java.util.ArrayList();
		}

		// Discards any current backing list in favour of a fresh empty ArrayList; a negative
		// capacity makes the ArrayList constructor throw IllegalArgumentException.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 96, 103, 108 })]
		public virtual void setup(dramevel.ip.bi.@base.service.session.ISessionAnchor session, int initialCapacity)
		{
			m_session = session;
			m_list = new java.util.ArrayList(initialCapacity);
		}

		// The given list is stored as the backing list without copying, so writes through this
		// object change the caller's list and the reverse; null yields an empty list.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/util/List<TE;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 102, 135, 102, 103, 101, 140 })]
		public virtual void setup(dramevel.ip.bi.@base.service.session.ISessionAnchor session, java.util.List list)
		{
			m_session = session;
			if (list != null)
			{
				m_list = list;
			}
			else
			{
				m_list = new java.util.ArrayList(0);
			}
		}

		// Moves the STATE_CHANGED subscription from the old sorter to the new one, so a change to
		// the sorter's settings marks the list dirty through onEvent; passing null turns automatic
		// sorting off.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 108, 107, 177, 135, 107, 177, 135 })]
		public virtual void setObjectSorter(ObjectSorter sorter)
		{
			if (m_objectSorter != null)
			{
				m_objectSorter.unregisterEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
			}
			m_objectSorter = sorter;
			if (m_objectSorter != null)
			{
				m_objectSorter.registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
			}
			// Makes the next ordered read sort with the new sorter.
			m_objectSortRequired = true;
		}

		public virtual void setLocked(bool locked)
		{
			m_locked = locked;
		}

		// Teardown order: drop the subscriptions on the elements while the list can still be
		// walked, destroy the elements that are IDestructible, then release the references and the
		// event helper.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 113, 135, 140, 230, 69, 115, 141, 107, 235, 60, 232, 73, 103, 167, 107, 177, 167, 107, 171, 103 })]
		public virtual void destroy()
		{
			// The list is left unlocked after destroy.
			setLocked(false);
			// The element loop and the release of the sorter run only for a non-empty list; an
			// empty list keeps m_list and only loses its helper.
			if (size() > 0)
			{
				elementUnregisterStateChanged();
				for (int i = 0, count = m_list.size(); i < count; i++)
				{
					object element = m_list.get(i);
					if (element is IDestructible)
					{
						((IDestructible)element).destroy();
					}
				}
				// With m_list null, a later clear() returns without doing anything.
				m_list = null;
				m_unmodifiableList = null;
				if (m_objectSorter != null)
				{
					m_objectSorter.unregisterEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
				}
				m_objectSorter = null;
			}
			if (m_eventSourceHelper != null)
			{
				m_eventSourceHelper.destroy();
			}
			m_eventSourceHelper = null;
		}

		// The result is exactly size null entries: setSize(3) on [a, b] clears the list and then
		// leaves [null, null, null].
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 151, 107, 171, 102, 135, 103, 40, 200, 109 })]
		public virtual void setSize(int size)
		{
			if (m_locked)
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
			// clear() raises its own change event if the list was not empty.
			clear();
			java.util.ArrayList arrayList = new java.util.ArrayList(size);
			for (int i = 0; i < size; i++)
			{
				arrayList.add(null);
			}
			// The nulls are added straight to m_list, so no change event is raised, no element is
			// subscribed and the sort flag is not set.
			m_list.addAll(arrayList);
		}

		// Order has no effect on size, isEmpty or contains, so these skip applyAutoSort.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(411)]
		public override int size()
		{
			return m_list.size();
		}

		// Clearing an empty list is allowed even when locked and raises no event; otherwise the
		// element subscriptions are dropped before the entries go.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 105, 107, 161, 108, 107, 171, 102, 103, 107, 134 })]
		public override void clear()
		{
			if (m_list == null)
			{
				return;
			}
			if (size() > 0)
			{
				if (m_locked)
				{
					throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
				}
				elementUnregisterStateChanged();
				m_objectSortRequired = true;
				m_list.clear();
				raiseChangedEvent();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(I)TE;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 172, 102, 109 })]
		public override object get(int index)
		{
			// Sorting first makes index refer to the sorted order.
			applyAutoSort();
			object result = m_list.get(index);
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Iterator<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 218, 102 })]
		public override java.util.Iterator iterator()
		{
			applyAutoSort();
			// AbstractList's iterator reads each element through get(int), so the sort check keeps
			// being applied during iteration.
			return base.iterator();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(281)]
		public override bool contains(object o)
		{
			return m_list.contains(o);
		}

		// Returns a sorted snapshot copy; changing the copy leaves this list untouched.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 242, 102 })]
		public virtual java.util.List getList()
		{
			applyAutoSort();
			return new java.util.ArrayList(m_list);
		}

		// A locked list with no cached view returns itself, which already rejects changes;
		// otherwise the cached read-only view over m_list is returned, which shows later changes
		// to the backing list.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 248, 118, 162, 134, 107, 177 })]
		public virtual java.util.List unmodifiableList()
		{
			if (m_locked && m_unmodifiableList == null)
			{
				return this;
			}
			applyAutoSort();
			if (m_unmodifiableList == null)
			{
				m_unmodifiableList = java.util.Collections.unmodifiableList(m_list);
			}
			return m_unmodifiableList;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(383)]
		public override bool isEmpty()
		{
			return m_list.isEmpty();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Iterator<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 18, 102 })]
		public virtual java.util.Iterator unmodifiableIterator()
		{
			applyAutoSort();
			return unmodifiableList().iterator();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/ListIterator<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 30, 102 })]
		public virtual java.util.ListIterator unmodifiableListIterator()
		{
			applyAutoSort();
			return unmodifiableList().listIterator();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(I)Ljava/util/ListIterator<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(406)]
		public virtual java.util.ListIterator unmodifiableListIterator(int index)
		{
			return unmodifiableList().listIterator(index);
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 46, 102, 108 })]
		public override object[] toArray()
		{
			applyAutoSort();
			object[] result = m_list.toArray();
			return result;
		}

		// Events are off for all but the last element, so a bulk add raises one LIST_CHANGED
		// rather than one per element. For three elements the loop adds two silently and the third
		// is added after the flag is restored. For an empty collection the loop runs zero times (0
		// - 1 = -1), hasNext is false and the result is false.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<+TE;>;)Z")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 66, 98, 103, 103, 135, 103, 113, 2, 239, 69, 135, 124, 130 })]
		public override bool addAll(java.util.Collection c)
		{
			bool result = false;
			java.util.Iterator iterator = c.iterator();
			// The previous setting is saved, so a caller that had already turned events off still
			// gets no event for the last element.
			bool raiseEvents = getRaiseEvents();
			setRaiseEvents(false);
            {
                for (int i = 0; i < c.size() - 1; i++)
                {
                    if (add(iterator.next()))
                    {
                        result = true;
                    }
                }
            }
			setRaiseEvents(raiseEvents);
			if (iterator.hasNext())
			{
				if (add(iterator.next()))
				{
					result = true;
				}
			}
			return result;
		}

		// The subscriptions of all elements are dropped and then made again for all of them, so
		// the replaced element loses its subscription and the new one gains it.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(ITE;)TE;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 123, 107, 171, 102, 102, 103, 110, 102, 134 })]
		public override object set(int index, object element)
		{
			if (m_locked)
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
			elementUnregisterStateChanged();
			// Sorting before the write makes index refer to the sorted order; the flag is then set
			// again because the new element may be out of place.
			applyAutoSort();
			m_objectSortRequired = true;
			object result = m_list.set(index, element);
			elementRegisterStateChanged();
			raiseChangedEvent();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(ITE;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 139, 107, 171, 102, 103, 109, 103, 102 })]
		public override void add(int index, object element)
		{
			if (m_locked)
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
			// As in set(), index refers to the sorted order, and the inserted element marks the
			// list dirty again.
			applyAutoSort();
			m_objectSortRequired = true;
			m_list.add(index, element);
			elementRegisterStateChanged(element);
			raiseChangedEvent();
		}

		// No sort is done first because appending to the end does not depend on the order.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TE;)Z")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 53, 107, 171, 103, 109, 103, 102 })]
		public override bool add(object o)
		{
			if (m_locked)
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
			m_objectSortRequired = true;
			bool result = m_list.add(o);
			elementRegisterStateChanged(o);
			raiseChangedEvent();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(I)TE;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 152, 107, 171, 134, 108, 173, 103, 109, 134 })]
		public override object remove(int index)
		{
			if (m_locked)
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
			applyAutoSort();
			// The element at index, taken after sorting, is looked up only to drop its
			// subscription; the called method returns early unless at least one state-changed
			// listener is counted.
			if (m_stateChangedListeners >= 0)
			{
				elementUnregisterStateChanged(get(index));
			}
			m_objectSortRequired = true;
			object result = m_list.remove(index);
			raiseChangedEvent();
			return result;
		}

		// Both bounds are inclusive: remove(2, 4) unsubscribes and removes the entries at 2, 3 and
		// 4 through subList(2, 5), and raises one change event for the whole range.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 171, 102, 103, 116 })]
		public virtual void remove(int first, int last)
		{
			if (m_locked)
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
			applyAutoSort();
			for (int i = first; i <= last; i++)
			{
				elementUnregisterStateChanged(get(i));
			}
			m_objectSortRequired = true;
			m_list.subList(first, last + 1).clear();
			raiseChangedEvent();
		}

		// Finds an element by name in two passes over the backing list as it stands, without
		// sorting first; a null name returns null.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)TE;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 179, 102, 226, 69, 162, 115, 205, 107, 136, 114, 162, 127, 5, 130, 127, 7, 98, 113, 226, 46, 235, 86, 166, 115, 237, 69, 107, 136, 114, 162, 127, 5, 130, 127, 7, 98, 113, 226, 45, 235, 88 })]
		public virtual object get(string name)
		{
			if (name == null)
			{
				return null;
			}
			object result = null;
			int index = 0;
			int size = m_list.size();
			object element;
			IObject @object;
			// First pass, case-sensitive. A match on an IObject's primary name returns at once; a
			// match on an alternative name is only remembered, keeping the first one, in case a
			// later element matches by primary name.
			for (; index < size; index++)
			{
				element = m_list.get(index);
				if (element is IObject)
				{
					@object = (IObject)element;
					if (java.lang.String.instancehelper_equals(name, (object)@object.getName()))
					{
						return element;
					}
					if (result == null)
					{
						if (@object.hasAlternativeName())
						{
							if (java.lang.String.instancehelper_equals(name, (object)@object.getAlternativeName()))
							{
								result = element;
							}
						}
					}
				}
				else
				{
					// Constant elements are compared by their name and any other non-null element
					// by its string form, and either match returns at once.
					if (element is dramevel.ip.bi.@base.constants.Constant && java.lang.String.instancehelper_equals(((dramevel.ip.bi.@base.constants.Constant)element).getName(), (object)name))
					{
						return element;
					}
					if (element != null && java.lang.String.instancehelper_equals(name, (object)element.ToString()))
					{
						return element;
					}
				}
			}
			// The second pass runs only when the first found nothing at all, and compares without
			// regard to case except for Constant names, which still need an exact match. With A
			// named Sales (alternative Revenue) and B named revenue, looking up Revenue matches
			// A's alternative name in the first pass, so A is returned and the second pass is
			// skipped.
			if (result == null)
			{
				index = 0;
				size = m_list.size();
				for (; index < size; index++)
				{
					element = m_list.get(index);
					if (element is IObject)
					{
						@object = (IObject)element;
						if (java.lang.String.instancehelper_equalsIgnoreCase(name, @object.getName()))
						{
							return element;
						}
						if (result == null)
						{
							if (@object.hasAlternativeName())
							{
								if (java.lang.String.instancehelper_equalsIgnoreCase(name, @object.getAlternativeName()))
								{
									result = element;
								}
							}
						}
					}
					else
					{
						if (element is dramevel.ip.bi.@base.constants.Constant && java.lang.String.instancehelper_equals(((dramevel.ip.bi.@base.constants.Constant)element).getName(), (object)name))
						{
							return element;
						}
						if (element != null && java.lang.String.instancehelper_equalsIgnoreCase(name, element.ToString()))
						{
							return element;
						}
					}
				}
			}
			return result;
		}

		// Removes only the element that get(name) resolves to; an unmatched or null name returns
		// false and raises no event.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 178, 136, 102, 162 })]
		public virtual bool remove(string name)
		{
			object element = get(name);
			if (element == null)
			{
				return false;
			}
			return remove(element);
		}

		// The element is unsubscribed only if it was present, while the sort flag and the change
		// event follow whether or not anything was removed.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 86, 107, 171, 103, 141, 102, 167, 134 })]
		public override bool remove(object o)
		{
			if (m_locked)
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
			m_objectSortRequired = true;
			bool removed = m_list.remove(o);
			if (removed)
			{
				elementUnregisterStateChanged(o);
			}
			raiseChangedEvent();
			return removed;
		}

		// Has an effect only when the backing list is an ArrayList; a list of another type adopted
		// through setup is left as it is.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 189, 112, 145 })]
		public virtual void ensureCapacity(int minCapacity)
		{
			if (m_list is java.util.ArrayList)
			{
				((java.util.ArrayList)m_list).ensureCapacity(minCapacity);
			}
		}

		// Resolves the name with get(name), then returns the sorted position of the first equal
		// element, or -1 when nothing matches.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 196, 136, 102, 162 })]
		public virtual int indexOf(string name)
		{
			object element = get(name);
			if (element == null)
			{
				return -1;
			}
			return indexOf(element);
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 7, 102 })]
		public override int indexOf(object o)
		{
			applyAutoSort();
			return m_list.indexOf(o);
		}

		// Same lookup as indexOf(string), but gives the last position of an equal element.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 207, 136, 102, 162 })]
		public virtual int lastIndexOf(string name)
		{
			object element = get(name);
			if (element == null)
			{
				return -1;
			}
			return lastIndexOf(element);
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 24, 102 })]
		public override int lastIndexOf(object o)
		{
			applyAutoSort();
			return m_list.lastIndexOf(o);
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 224, 102 })]
		[global::IKVM.Attributes.Signature("()Ljava/util/ListIterator<TE;>;")]
		public override java.util.ListIterator listIterator()
		{
			applyAutoSort();
			return base.listIterator();
		}

		// Compares identity only: two instances holding the same elements are not equal.
		public override bool equals(object o)
		{
			if (this == o)
			{
				return true;
			}
			return false;
		}

		// Drawn once per instance from the shared counter, not from the contents. The instance
		// that raises the counter to 65537 keeps 65537 and resets the counter to 1, so the next
		// instance gets 2. Codes therefore repeat across instances after the counter wraps, which
		// equals allows because it compares identity.
		public override int hashCode()
		{
			if (m_hashCode == -1)
			{
				m_hashCode = ++hashCodeCounter;
				if (hashCodeCounter > 65536)
				{
					hashCodeCounter = 1;
				}
			}

			return m_hashCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 9, 113, 103, 145, 135, 155, 135, 101, 103, 103, 147, 104, 232, 58, 232, 76 })]
		public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			// A sorter event only marks the list dirty; the sort waits for the next ordered read.
			if (@event.getSourceObject() == m_objectSorter)
			{
				m_objectSortRequired = true;
				return;
			}
			// Events raised by this list itself are dropped so they are not sent back to its own
			// listeners.
			if (@event.getSourceObject() == this)
			{
				return;
			}
			dramevel.ip.bi.@base.@event.EventType type = @event.getType();
			// State changes from elements, including derived event types, go to each registration
			// whose type equals the event's type or is one of its ancestors; other event types are
			// ignored.
			if (type == dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED || type.isDescendant(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED))
			{
				dramevel.ip.bi.@base.@event.EventRegistrationEnumeration eventRegistrations = getEventRegistrations();
				while (eventRegistrations.hasMoreElements())
				{
					dramevel.ip.bi.@base.@event.IEventRegistration iEventRegistration = eventRegistrations.nextElement();
					dramevel.ip.bi.@base.@event.EventType type2 = iEventRegistration.getType();
					if (type2 == type || type.isDescendant(type2))
					{
						dramevel.ip.bi.@base.@event.IEventListener eventListener = iEventRegistration.getEventListener();
						// Listeners are called directly, so passing events on does not depend on
						// m_raiseEvents.
						eventListener.onEvent(@event);
					}
				}
				return;
			}
		}

		// Does nothing without a helper or while events are turned off.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 67, 107, 161, 107, 140 })]
		public virtual void raiseEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			if (m_eventSourceHelper == null)
			{
				return;
			}
			if (getRaiseEvents())
			{
				m_eventSourceHelper.raiseEvent(@event);
			}
		}

		// There is nothing to undo while no state-changed listener is counted, because elements
		// are only subscribed from the first listener on. Elements are read through get(i), so the
		// list may be sorted first.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 49, 108, 147, 136, 107, 177, 107, 236, 55, 232, 77 })]
		private void elementUnregisterStateChanged()
		{
			if (m_stateChangedListeners <= 0)
			{
				return;
			}
			for (int i = 0; i < m_list.size(); i++)
			{
				object element = get(i);
				if (element is dramevel.ip.bi.@base.@event.IEventSource)
				{
					((dramevel.ip.bi.@base.@event.IEventSource)element).unregisterEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
				}
				// Nested lists are released through their own listener count; the two checks are
				// independent, so one element can be released both ways.
				if (element is IModifiableList)
				{
					((IUnmodifiableList)(IModifiableList)element).unregisterListObjectStateChangedListener(this);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 36, 108, 107, 177, 107, 172 })]
		private void elementUnregisterStateChanged(object o)
		{
			if (m_stateChangedListeners <= 0)
			{
				return;
			}
			if (o is dramevel.ip.bi.@base.@event.IEventSource)
			{
				((dramevel.ip.bi.@base.@event.IEventSource)o).unregisterEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
			}
			if (o is IModifiableList)
			{
				((IUnmodifiableList)(IModifiableList)o).unregisterListObjectStateChangedListener(this);
			}
		}

		// Nested lists are joined through registerListObjectStateChangedListener, which raises
		// their own count and makes them subscribe to their own elements, so state changes climb
		// through every level; other event sources get a plain STATE_CHANGED subscription.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 222, 108, 107, 108, 112, 177 })]
		private void elementRegisterStateChanged(object o)
		{
			if (m_stateChangedListeners <= 0)
			{
				return;
			}
			if (o is IModifiableList)
			{
				((IUnmodifiableList)(IModifiableList)o).registerListObjectStateChangedListener(this);
			}
			else if (o is dramevel.ip.bi.@base.@event.IEventSource)
			{
				((dramevel.ip.bi.@base.@event.IEventSource)o).registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
			}
		}

		// Subscribes to every current element; called when the first listener arrives and after
		// set().
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 233, 108, 147, 136, 107, 108, 112, 241, 57, 232, 75 })]
		private void elementRegisterStateChanged()
		{
			if (m_stateChangedListeners <= 0)
			{
				return;
			}
			for (int i = 0; i < m_list.size(); i++)
			{
				object element = get(i);
				if (element is IModifiableList)
				{
					((IUnmodifiableList)(IModifiableList)element).registerListObjectStateChangedListener(this);
				}
				else
				{
					if (element is dramevel.ip.bi.@base.@event.IEventSource)
					{
						((dramevel.ip.bi.@base.@event.IEventSource)element).registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
					}
				}
			}
		}

		// Raises LIST_CHANGED. With no helper, no listener has registered yet, so there is nobody
		// to notify.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 188, 107, 161, 107 })]
		protected internal void raiseChangedEvent()
		{
			if (m_eventSourceHelper == null)
			{
				return;
			}
			raiseEvent(IUnmodifiableList.LIST_CHANGED);
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 78, 107, 161, 107, 140 })]
		public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType)
		{
			if (m_eventSourceHelper == null)
			{
				return;
			}
			if (getRaiseEvents())
			{
				m_eventSourceHelper.raiseEvent(eventType);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 89, 107, 161, 107, 141 })]
		public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType, object data)
		{
			if (m_eventSourceHelper == null)
			{
				return;
			}
			if (getRaiseEvents())
			{
				m_eventSourceHelper.raiseEvent(eventType, data);
			}
		}

		public bool getRaiseEvents()
		{
			return m_raiseEvents;
		}

		public void setRaiseEvents(bool active)
		{
			m_raiseEvents = active;
		}

		// The field is replaced outright, so registrations held by an earlier helper are no longer
		// reached through this list.
		public virtual void setEventSourceHelper(dramevel.ip.bi.@base.@event.IEventSourceHelper helper)
		{
			m_eventSourceHelper = helper;
		}

		public virtual dramevel.ip.bi.@base.@event.IEventSourceHelper getEventSourceHelper()
		{
			return m_eventSourceHelper;
		}

		// Mirrors registerListObjectStateChangedListener: the list itself is never counted. When
		// the last counted listener leaves, the element subscriptions are dropped first, while the
		// count is still 1, because elementUnregisterStateChanged returns early at 0.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 148, 107, 161, 115, 108, 166, 177, 108, 166, 142 })]
		public virtual void unregisterListObjectStateChangedListener(dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			if (m_eventSourceHelper == null)
			{
				return;
			}
			if (listener != this)
			{
				if (m_stateChangedListeners > 0)
				{
					if (m_stateChangedListeners == 1)
					{
						elementUnregisterStateChanged();
					}
					m_eventSourceHelper.unregisterEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, listener);
					m_stateChangedListeners--;
				}
			}
		}

		// Without a helper nothing can be registered, so there is nothing to remove.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 170, 107, 161, 109 })]
		public virtual void unregisterEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			if (m_eventSourceHelper == null)
			{
				return;
			}
			m_eventSourceHelper.unregisterEventListener(eventType, listener);
		}

		// Creates the helper on first registration.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 100, 103, 104 })]
		public virtual void registerEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			dramevel.ip.bi.@base.@event.IEventSourceHelper eventSourceHelperNotNull = getEventSourceHelperNotNull();
			eventSourceHelperNotNull.registerEventListener(eventType, listener);
		}

		// Registers the listener for STATE_CHANGED and counts it. On the step from 0 to 1 the list
		// subscribes to all of its elements, after the increment because
		// elementRegisterStateChanged returns early at 0. Registering the same listener twice
		// counts it twice.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 131, 167, 103, 140, 142, 140, 166 })]
		public virtual void registerListObjectStateChangedListener(dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			if (listener == this)
			{
				return;
			}
			dramevel.ip.bi.@base.@event.IEventSourceHelper eventSourceHelperNotNull = getEventSourceHelperNotNull();
			eventSourceHelperNotNull.registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, listener);
			m_stateChangedListeners++;
			if (m_stateChangedListeners == 1)
			{
				elementRegisterStateChanged();
			}
		}

		// The helper is bound to the session anchor given to setup; for the empty unmodifiable
		// list that anchor is null.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 105, 107, 178 })]
		private dramevel.ip.bi.@base.@event.IEventSourceHelper getEventSourceHelperNotNull()
		{
			if (m_eventSourceHelper == null)
			{
				m_eventSourceHelper = dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
			}
			return m_eventSourceHelper;
		}

		public dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return m_session;
		}

		// An empty enumeration while no helper exists lets onEvent loop without a null check.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 179, 107, 166 })]
		public virtual dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations()
		{
			if (m_eventSourceHelper == null)
			{
				return dramevel.ip.bi.@base.@event.EventSourceHelper.EMPTY;
			}
			return m_eventSourceHelper.getEventRegistrations();
		}

		// Creates the helper if needed; the queue setting is passed on only when the helper
		// implements IEventSourceHelperBase, and otherwise the call has no effect.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 158, 189, 163, 103, 107, 140 })]
		public void setQueueEvents(bool queueEvents)
		{
			dramevel.ip.bi.@base.@event.IEventSourceHelper eventSourceHelperNotNull = getEventSourceHelperNotNull();
			if (eventSourceHelperNotNull is dramevel.ip.bi.@base.@event.IEventSourceHelperBase)
			{
				dramevel.ip.bi.@base.@event.IEventSourceHelperBase iEventSourceHelperBase = (dramevel.ip.bi.@base.@event.IEventSourceHelperBase)eventSourceHelperNotNull;
				iEventSourceHelperBase.setQueueEvents(queueEvents);
			}
		}

		public virtual bool isLocked()
		{
			return m_locked;
		}

		// Sorts m_list in place only when the dirty flag is set, a sorter exists and no sort is
		// running. The nesting counter is raised around the sort so reads made during sorting skip
		// this method, and the lock is lifted for the sort and put back afterwards.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 90, 127, 2, 103, 103, 103, 113, 103, 103, 135 })]
		private void applyAutoSort()
		{
			if (m_noAutoSorting != 0)
			{
				return;
			}
			if ((!m_objectSortRequired) || m_objectSorter == null)
			{
				return;
			}
			setAutoSorting(true);
			bool locked = m_locked;
			setLocked(false);
			m_objectSorter.sort(m_list);
			setLocked(locked);
			setAutoSorting(false);
			m_objectSortRequired = false;
		}

		// Calls must come in pairs, each true matched by a false, or sorting stays off; wrapping a
		// batch of changes this way puts off sorting until the batch ends.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 82, 131, 102, 110, 101, 142 })]
		public virtual void setAutoSorting(bool activate)
		{
			if (activate)
			{
				m_noAutoSorting++;
			}
			else
			{
				m_noAutoSorting--;
			}
		}

		// The explicit interface members below send calls made through java.util.List,
		// java.util.Collection or IUnmodifiableList to the members this class has or inherits, so
		// each path reaches the same implementation.
		[global::IKVM.Attributes.HideFromJava]
		bool java.util.List.addAll(int index, java.util.Collection collection)
		{
			return addAll(index, collection);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool java.util.List.Equals(object obj)
		{
			return Equals(obj);
		}

		[global::IKVM.Attributes.HideFromJava]
		int java.util.List.GetHashCode()
		{
			return GetHashCode();
		}

		[global::IKVM.Attributes.HideFromJava]
		java.util.List java.util.List.subList(int from, int to)
		{
			return subList(from, to);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool java.util.List.containsAll(java.util.Collection collection)
		{
			return containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJava]
		java.util.ListIterator java.util.List.listIterator(int index)
		{
			return listIterator(index);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool java.util.List.removeAll(java.util.Collection collection)
		{
			return removeAll(collection);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool java.util.List.retainAll(java.util.Collection collection)
		{
			return retainAll(collection);
		}

		[global::IKVM.Attributes.HideFromJava]
		object[] java.util.List.toArray(object[] array)
		{
			return toArray(array);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool java.util.Collection.containsAll(java.util.Collection collection)
		{
			return containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool java.util.Collection.Equals(object obj)
		{
			return Equals(obj);
		}

		[global::IKVM.Attributes.HideFromJava]
		int java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[global::IKVM.Attributes.HideFromJava]
		bool java.util.Collection.removeAll(java.util.Collection collection)
		{
			return removeAll(collection);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool java.util.Collection.retainAll(java.util.Collection collection)
		{
			return retainAll(collection);
		}

		[global::IKVM.Attributes.HideFromJava]
		object[] java.util.Collection.toArray(object[] array)
		{
			return toArray(array);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool IUnmodifiableList.containsAll(java.util.Collection collection)
		{
			return containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJava]
		object[] IUnmodifiableList.toArray(object[] array)
		{
			return toArray(array);
		}

		// Sorts, then joins the elements' string forms with newlines, so [a, b] gives a, a
		// newline, then b; the size * 2 value is only a capacity hint. A newline is added only
		// once the text is non-empty, so leading elements that print as empty strings get no
		// separator. resolveAndRelease yields the result, and the builder is not touched after
		// that call.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 253, 102, 125, 115, 108, 140, 243, 60, 232, 70 })]
		public override string ToString()
		{
			applyAutoSort();
			dramevel.ip.bi.util.builder.bi.BiStringBuilder nextAvailable = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ModifiableList).TypeHandle), m_list.size() * 2);
			for (int i = 0; i < m_list.size(); i++)
			{
				if (nextAvailable.length() > 0)
				{
					nextAvailable.append("\n");
				}
				nextAvailable.append(m_list.get(i));
			}
			return nextAvailable.resolveAndRelease();
		}
	}
}
