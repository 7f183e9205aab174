/*
 * Wraps a list reference and exposes it through the unmodifiable list interface. Every collection
 * and list method passes straight to the wrapped list, including add, remove, set and clear, so
 * those calls change that list and the caller that supplied it sees the changes. The methods
 * specific to the interface, such as event registration, name lookups and the unmodifiable views
 * and iterators, throw UnsupportedOperationException. The wrapper keeps no state of its own
 * besides the reference.
 */
using System;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{

	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using EventRegistrationEnumeration = dramevel.ip.bi.@base.@event.EventRegistrationEnumeration;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using EventType = dramevel.ip.bi.@base.@event.EventType;

	/// <summary>
	/// @prod visibility changed to public for serializer
	/// 
	/// </summary>
	public class TdUnmodifiableList : java.lang.Object, IUnmodifiableList
	{

		/// <summary>
		/// Holds the list passed to the constructor by reference; every delegated call reads or
		/// changes this same object.
		/// </summary>
		private readonly java.util.List list;

		public TdUnmodifiableList(java.util.List list)
		{
			this.list = list;
		}

		public virtual int size()
		{
			return list.size();
		}

		public virtual bool isEmpty()
		{
			return list.isEmpty();
		}

		public virtual bool contains(object o)
		{
			return list.contains(o);
		}

		public virtual java.util.Iterator iterator()
		{
			return list.iterator();
		}

		public virtual object[] toArray()
		{
			return list.toArray();
		}

		public virtual object[] toArray(object[] array)
		{
			return list.toArray(array);
		}

		public virtual bool add(object e)
		{
			return list.add(e);
		}

		public virtual bool remove(object o)
		{
			return list.remove(o);
		}

		public virtual bool containsAll(java.util.Collection c)
		{
			return list.containsAll(c);
		}

		public virtual bool addAll(java.util.Collection c)
		{
			return list.addAll(c);
		}

		public virtual bool addAll(int index, java.util.Collection c)
		{
			return list.addAll(index, c);
		}

		public virtual bool removeAll(java.util.Collection c)
		{
			return list.removeAll(c);
		}

		public virtual bool retainAll(java.util.Collection c)
		{
			return list.retainAll(c);
		}

		public virtual void clear()
		{
			list.clear();
		}

		public override bool equals(object o)
		{
			// Equality and hash code are those of the wrapped list, so they follow its contents,
			// not this wrapper's identity.
			return list.Equals(o);
		}

		public override int hashCode()
		{
			return list.GetHashCode();
		}

		public virtual object get(int index)
		{
			return list.get(index);
		}

		/// <summary>
		/// Replaces the element in the wrapped list and returns the element it held before.
		/// </summary>
		public virtual object set(int index, object element)
		{
			return list.set(index, element);
		}

		public virtual void add(int index, object element)
		{
			list.add(index, element);
		}

		/// <summary>
		/// Because the overloads differ by parameter type, an int argument removes by position
		/// here, while remove(object) removes by equality.
		/// </summary>
		public virtual object remove(int index)
		{
			return list.remove(index);
		}

		public virtual int indexOf(object o)
		{
			return list.indexOf(o);
		}

		public virtual int lastIndexOf(object o)
		{
			return list.lastIndexOf(o);
		}

		public virtual java.util.ListIterator listIterator()
		{
			return list.listIterator();
		}

		public virtual java.util.ListIterator listIterator(int index)
		{
			return list.listIterator(index);
		}

		public virtual java.util.List subList(int fromIndex, int toIndex)
		{
			return list.subList(fromIndex, toIndex);
		}

		/// <summary>
		/// Event support is not available; any caller that registers listeners on this list gets an
		/// exception.
		/// </summary>
		public virtual EventRegistrationEnumeration getEventRegistrations()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual void registerEventListener(EventType eventType, IEventListener listener)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual void unregisterEventListener(EventType eventType, IEventListener listener)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		/// <summary>
		/// The unmodifiable views are not provided here; callers must use list, iterator or
		/// listIterator, which give direct access to the wrapped list.
		/// </summary>
		public virtual java.util.List unmodifiableList()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual java.util.Iterator unmodifiableIterator()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		/// <summary>
		/// Lookups by name are not supported; only index-based access works.
		/// </summary>
		public virtual object get(string name)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual int indexOf(string name)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual int lastIndexOf(string o)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual java.util.ListIterator unmodifiableListIterator()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual java.util.ListIterator unmodifiableListIterator(int index)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		/// <summary>
		/// Listeners for state changes of list objects cannot be registered or removed; both calls
		/// throw.
		/// </summary>
		public virtual void registerListObjectStateChangedListener(IEventListener listener)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual void unregisterListObjectStateChangedListener(IEventListener listener)
		{
			throw new java.lang.UnsupportedOperationException();
		}
	}

}
