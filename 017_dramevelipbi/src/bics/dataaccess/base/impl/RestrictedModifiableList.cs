/*
 * Wraps UniqueModifiableList for the restricted-list interfaces. It binds the list to a session
 * anchor when it is constructed and forwards the Java List and Collection contracts to inherited
 * members. Each explicit interface member only delegates. containsAll, removeAll, retainAll and
 * toArray call the base class directly, while addAll, listIterator, subList, Equals and
 * GetHashCode go to the public members this type inherits.
 */
using System;
using System.Runtime.CompilerServices;


namespace dramevel.ip.bi.bics.dataaccess.@base.impl
{
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
	using IEventSourceBase = dramevel.ip.bi.@base.@event.IEventSourceBase;
	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;

	public class RestrictedModifiableList : UniqueModifiableList, IRestrictedModifiableListBase, IModifiableListBase, IModifiableList, global::java.util.List, global::java.util.Collection, global::java.lang.Iterable, IUnmodifiableList, IEventSource, IEventSourceBase, IEventListener, IDestructible, ISessionBoundObject, IRestrictedModifiableList
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RestrictedModifiableList(ISessionAnchor sessionAnchor) : base()
		{
			// Passes the anchor and 0 to the inherited setup right after the base constructor has
			// run, so the list is bound to its session before anyone can use it.
			setup(sessionAnchor, 0);
		}

		/// <summary>
		/// Virtual and returns null here, so callers get no supported-objects list unless a
		/// subclass overrides it.
		/// </summary>
		public virtual IUnmodifiableList getSupportedObjects()
		{
			return null;
		}

		/// <summary>
		/// An explicit implementation cannot be called by plain name inside its class, so this
		/// unqualified call binds to the public addAll inherited from UniqueModifiableList and not
		/// back to itself.
		/// </summary>
		bool global::java.util.List.addAll(int index, global::java.util.Collection collection)
		{
			return addAll(index, collection);
		}

		bool global::java.util.List.containsAll(global::java.util.Collection collection)
		{
			return base.containsAll(collection);
		}

		bool global::java.util.List.Equals(object @object)
		{
			return Equals(@object);
		}

		int global::java.util.List.GetHashCode()
		{
			return GetHashCode();
		}

		global::java.util.ListIterator global::java.util.List.listIterator(int index)
		{
			return listIterator(index);
		}

		bool global::java.util.List.removeAll(global::java.util.Collection collection)
		{
			return base.removeAll(collection);
		}

		bool global::java.util.List.retainAll(global::java.util.Collection collection)
		{
			return base.retainAll(collection);
		}

		global::java.util.List global::java.util.List.subList(int fromIndex, int toIndex)
		{
			return subList(fromIndex, toIndex);
		}

		object[] global::java.util.List.toArray(object[] typeArray)
		{
			return base.toArray(typeArray);
		}

		/// <summary>
		/// The Collection contract repeats the List forwarding, so a reference typed as Collection
		/// reaches the same base implementations.
		/// </summary>
		bool global::java.util.Collection.containsAll(global::java.util.Collection collection)
		{
			return base.containsAll(collection);
		}

		bool global::java.util.Collection.Equals(object @object)
		{
			return Equals(@object);
		}

		int global::java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		bool global::java.util.Collection.removeAll(global::java.util.Collection collection)
		{
			return base.removeAll(collection);
		}

		bool global::java.util.Collection.retainAll(global::java.util.Collection collection)
		{
			return base.retainAll(collection);
		}

		object[] global::java.util.Collection.toArray(object[] typeArray)
		{
			return base.toArray(typeArray);
		}

		/// <summary>
		/// IUnmodifiableList declares containsAll and toArray too; both forward to the base class
		/// just like the List and Collection versions.
		/// </summary>
		bool global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(global::java.util.Collection collection)
		{
			return base.containsAll(collection);
		}

		object[] global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] typeArray)
		{
			return base.toArray(typeArray);
		}
	}

}
